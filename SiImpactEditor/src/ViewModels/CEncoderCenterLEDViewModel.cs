using System.ComponentModel;
using System.Windows.Media;
using VirtualUserControlLib.Common;

namespace SiImpactEditor.ViewModels
{
    /// <summary>
    /// The centre LED of an encoder: lit or dark as the console says.
    /// </summary>
    public class CEncoderCenterLEDViewModel : INotifyPropertyChanged
    {
        #region Members

        private SolidColorBrush m_scbCenterLED = ControlColorProperty.m_scbColor_OFF;

        #endregion

        #region Methods

        /// <summary>
        /// Colour index 0 darkens the LED, any other lights it.
        /// </summary>
        public void vUpdateCenterLED(int nColorIndex)
        {
            CenterLED = (0 == nColorIndex) ? ControlColorProperty.m_scbColor_OFF : ControlColorProperty.m_scbColor_RED;
        }

        #endregion

        #region Properties

        public event PropertyChangedEventHandler PropertyChanged;

        public SolidColorBrush CenterLED
        {
            get { return m_scbCenterLED; }
            private set
            {
                m_scbCenterLED = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CenterLED)));
            }
        }

        #endregion
    }
}
