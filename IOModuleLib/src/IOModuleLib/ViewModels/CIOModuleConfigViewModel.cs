using IOModuleLib.Common;
using IOModuleLib.Events;
using IOModuleLib.Views;
using nsIOModuleDatabase;

namespace IOModuleLib.ViewModels
{
    /// <summary>
    /// The I/O module window: one expansion card slot per module slot, and the engine data shown in them.
    /// </summary>
    public class CIOModuleConfigViewModel
    {
        #region CONSTANTS

        /// <summary>
        /// The low byte of an engine index names the module slot.
        /// </summary>
        private const uint m_nSLOT_INDEX_MASK = 0x000000FF;

        #endregion CONSTANTS

        #region MEMBERS

        private readonly string m_strTitle;
        private CIOModuleConfigView m_wndIoModule;

        #endregion MEMBERS

        #region CONSTRUCTORS

        public CIOModuleConfigViewModel(int nSlots, string strTitle)
        {
            m_strTitle = strTitle;
            Slot_Border = new CIOSlotCardViewModel[nSlots];
            for (int nSlot = 0; nSlot < nSlots; nSlot++)
                Slot_Border[nSlot] = new CIOSlotCardViewModel(nSlot);
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public CIOSlotCardViewModel[] Slot_Border { get; }

        /// <summary>
        /// The window, built on first use. Closing it only hides it, so Show() opens it again.
        /// </summary>
        public CIOModuleConfigView IoModuleWnd
        {
            get
            {
                if (m_wndIoModule == null)
                {
                    m_wndIoModule = new CIOModuleConfigView { Title = m_strTitle, DataContext = this };
                    m_wndIoModule.Closing += (sender, e) => { e.Cancel = true; m_wndIoModule.Hide(); };
                }
                return m_wndIoModule;
            }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Puts the MADI/USB combo card in the slot.
        /// </summary>
        public void vInitializeMADIUSBAddCard(int nSlotIndex)
        {
            Slot_Border[nSlotIndex].vSelectCard(EEmmaExpansionCardType.eMadiUsb);
        }

        /// <summary>
        /// Shows an engine card name in the slot the low byte of the index names.
        /// </summary>
        public void vProcessStringExData(CStringExEventEventArgs cArgs)
        {
            uint nSlot = cArgs.Index & m_nSLOT_INDEX_MASK;
            if (nSlot < Slot_Border.Length && cArgs.StateVariableId == CIOModuleStateVariables.m_nSV_CARD_NAME)
                Slot_Border[nSlot].vShowCardName(cArgs.Data);
        }

        /// <summary>
        /// Shows an engine card type or range flag in the slot the low byte of the index names.
        /// </summary>
        public void vProcessUInt16ExData(CUInt16ExEventArgs cArgs)
        {
            uint nSlot = cArgs.Index & m_nSLOT_INDEX_MASK;
            if (nSlot >= Slot_Border.Length)
                return;
            switch (cArgs.StateVariableId)
            {
                case CIOModuleStateVariables.m_nSV_EXPANSION_CARD_TYPE:
                    Slot_Border[nSlot].vShowCard((EEmmaExpansionCardType)cArgs.Data);
                    break;
                case CIOModuleStateVariables.m_nSV_RANGE_ENABLED:
                    Slot_Border[nSlot].Ranges[cArgs.ExtendedData].Enabled = cArgs.Data != 0;
                    break;
            }
        }

        #endregion METHODS
    }
}
