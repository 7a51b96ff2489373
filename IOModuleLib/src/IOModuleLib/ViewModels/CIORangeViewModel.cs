using Caliburn.Micro;

namespace IOModuleLib.ViewModels
{
    /// <summary>
    /// One range switch of an expansion card.
    /// </summary>
    public class CIORangeViewModel : PropertyChangedBase
    {
        private bool m_bEnabled;

        public CIORangeViewModel(uint nNumber, string strLabel)
        {
            Number = nNumber;
            Label = strLabel;
        }

        /// <summary>The range number: inputs first, outputs from m_nFIRST_OUTPUT_RANGES.</summary>
        public uint Number { get; }

        public string Label { get; }

        public bool Enabled
        {
            get { return m_bEnabled; }
            set { Set(ref m_bEnabled, value); }
        }
    }
}
