using System;
using System.Threading;
using IOModuleLib.Common;
using IOModuleLib.ViewModels;
using SiImpactEditor.Common;
using SiImpactEditor.Models;
using IOModuleLib.Events;

namespace SiImpactEditor.ViewModels
{
    /// <summary>
    /// Class to implement IO Config window where host card could be plugged in.
    /// </summary>
    public class CIOModuleConfigWndViewModel
    {
        #region CONSTANTS

        /// <summary>
        /// The mimum ui slots required for the both windows(Touch Screen and external window).
        /// </summary>
        private const int m_nIO_MODULE_EXPANSION_CARD_SLOT = 2;

        #endregion CONSTANTS

        #region MEMBERS
        
        /// <summary>
        /// Instance of IO Config window.
        /// </summary>
        private CIOModuleConfigViewModel m_cIOConfigWnd;
        #endregion MEMBERS

        #region CONSTRUCTORS

        /// <summary>
        /// Initializes the IoConfigwindow and register the events.
        /// </summary>
        public CIOModuleConfigWndViewModel()
        {
            // The registration loops below index Slot_Border from 0 up to this count minus one, so
            // the window must provide at least this many slots.
            m_cIOConfigWnd = new CIOModuleConfigViewModel(m_nIO_MODULE_EXPANSION_CARD_SLOT, EventLogger.AssemblyTitle);

            //Request card addition on stage box.
            vRegisterExpansionCardEvent();
            
            //Register events.
            vRegisterStageBoxSlotEvents();

            // All handlers are attached and the MADI USB card is placed before the initialization
            // requests below are sent to the device.
            vInitializeMADIUSBAddCard();

            //Initial table  initialization request to physical device.
            CVirtualConsoleInterface.IStartComms.SendUWordInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, CVirtualConsoleInterface.SiPhysDevTagNames[0], 5, 0, 0);

            // State 9 is set before state 5 requests the card table initialization.
            CVirtualConsoleInterface.IStartComms.SetValue(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, 9, (byte)1);
            //Request for initialization of card tables.
            CVirtualConsoleInterface.IStartComms.SetValue(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, 5, (byte)1);
        }
        
        #endregion CONSTRUCTORS

        #region PUBLIC AND PRIVATE FUNCTIONS

        /// <summary>
        /// Method to initialize the MADIUSB card.
        /// </summary>
        private void vInitializeMADIUSBAddCard()
        {
            // The MADI USB card always goes into slot 0.
            int nSlotIndex = 0;
            m_cIOConfigWnd.vInitializeMADIUSBAddCard(nSlotIndex);
        }

        /// <summary>
        /// Method to register expansion card events.
        /// </summary>
        private void vRegisterExpansionCardEvent()
        {
            // The card and its stage box send change-info and mirror updates to the same handlers,
            // so those handlers cannot tell which one raised the event.
            for (int nIndex = 0; nIndex < m_nIO_MODULE_EXPANSION_CARD_SLOT; nIndex++)
            {
                CIOSlotCardViewModel Card = m_cIOConfigWnd.Slot_Border[nIndex];
                Card.RaiseRequestAddCard += vOnRequestAddCard;
                Card.RaiseChangeCardInfo += vOnRequestSetCardInfo;
                Card.RaiseUpdateMirrors += vUpdateMirrors;
                Card.RaiseRequestRemoveCard += vOnRequestRemoveCard;
                Card.RaiseRangeToggleEvent += vOnRangeToggleEvent;
                // Selection changes reuse the range toggle handler, and both forward the event
                // fields unchanged.
                Card.RaiseRequestExpansionCardSelectionChange += vOnRangeToggleEvent;
                Card.StageBoxInstance.RaiseChangeCardInfo += vOnRequestSetCardInfo;
                Card.StageBoxInstance.RaiseUpdateMirrors += vUpdateMirrors;
            }
        }

        /// <summary>
        /// Method to register stage box slot events.
        /// </summary>
        private void vRegisterStageBoxSlotEvents()
        {
            for (int nIndex = 0; nIndex < m_nIO_MODULE_EXPANSION_CARD_SLOT; nIndex++)
            {
                CIOStageBoxViewModel StageBox = m_cIOConfigWnd.Slot_Border[nIndex].StageBoxInstance;
                // Twelve stage box slots per stage box are fixed here, so StageBoxSlot must hold
                // at least 12 entries or indexing throws. With two slots this gives 24
                // registrations.
                for (int nStageBoxSlotIndex = 0; nStageBoxSlotIndex < CIOModuleCommonData.m_nSTAGE_BOX_SLOTS; nStageBoxSlotIndex++)
                {
                    var StageBoxSlot = StageBox.StageBoxSlot[nStageBoxSlotIndex];
                    StageBoxSlot.RaiseRequestAddCard += vOnRequestStageBoxAddCard;
                    // Stage box slot removal shares the expansion card removal handler, and the
                    // two are told apart only by the event fields.
                    StageBoxSlot.RaiseRequestRemoveCard += vOnRequestRemoveCard;
                    StageBoxSlot.RaiseUpdateMirrors += vUpdateMirrors;
                }
            }
        }

        /// <summary>
        /// Event handler to handle the range toggle event.
        /// </summary>
        /// <param name="sender">Emitter of the event</param>
        /// <param name="IOEventArgs">The new state of the range.</param>
        private void vOnRangeToggleEvent(object sender, CIOCardEventArgs IOEventArgs)
        {
            // SlotIndex selects the device tag name, and a value outside 0 to 3 throws here.
            CVirtualConsoleInterface.IStartComms.SendUWordInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName,
            CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.StateVariable, IOEventArgs.ExpansionCardType,
            IOEventArgs.ExtendedValue);
        }

        /// <summary>
        /// EventHandler to handle the UpdateMirror event.
        /// </summary>
        private static void vUpdateMirrors(object sender, EventArgs args)
        {
            // The sleep blocks the thread that raised the event for 100 ms on every mirror update.
            CVirtualConsoleInterface.IStartComms.SetValue(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, 8, (byte)1);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Event Handler to handle the event of request for removal of an expansion card or stagebox.
        /// </summary>
        /// <param name="sender">Event emitter.</param>
        /// <param name="IOEventArgs">Data information for which expansion card to be removed.</param>
        private void vOnRequestRemoveCard(object sender, CIOCardEventArgs IOEventArgs)
        {
            // The payload is identical to the range toggle; removal is expressed only through the
            // StateVariable and card type carried in the event.
            CVirtualConsoleInterface.IStartComms.SendUWordInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName,
            CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.StateVariable, IOEventArgs.ExpansionCardType,
            IOEventArgs.ExtendedValue);
        }

        /// <summary>
        /// Method to send Set card information to CoreEd.
        /// </summary>
        /// <param name="sender">Event Emitter.</param>
        /// <param name="IOEventArgs">IoCard information.</param>
        public void vOnRequestSetCardInfo(object sender, CIOCardEventArgs IOEventArgs)
        {
            // Unlike the other handlers, this sends a string value instead of an unsigned word.
            CVirtualConsoleInterface.IStartComms.SendStringInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName, CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.StateVariable, IOEventArgs.NewValue);
        }

        /// <summary>
        /// Event Handler to handle the event of expansion card addition request.
        /// </summary>
        /// <param name="sender">Event emitter.</param>
        /// <param name="IOEventArgs">The module and expansion card instance sesion variable and the expansion card type.</param>
        public void vOnRequestAddCard(object sender, CIOCardEventArgs IOEventArgs)
        {
            // Two writes in a fixed order: the module type goes to the module state variable, then
            // the card type goes to the card state variable. Both use the event's API tag and an
            // extended value of 0.
            CVirtualConsoleInterface.IStartComms.SendUWordInner(IOEventArgs.IoModuleAPITag,
                CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.DestModuleSV, IOEventArgs.ModuleType, 0);
            CVirtualConsoleInterface.IStartComms.SendUWordInner(IOEventArgs.IoModuleAPITag,
                CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.DestCardSV, IOEventArgs.ExpansionCardType, 0);
        }

        /// <summary>
        /// Event Handler to handle the event of expansion card addition on a stage box.
        /// </summary>
        /// <param name="sender">Event emitter.</param>
        /// <param name="IOEventArgs">The module and expansion card instance sesion variable and the expansion card type.</param>
        public void vOnRequestStageBoxAddCard(object sender, CIOCardEventArgs IOEventArgs)
        {
            // Unlike vOnRequestAddCard, this is a single write that uses the surface tag and the
            // event's extended value.
            CVirtualConsoleInterface.IStartComms.SendUWordInner(CIOModuleCommonData.m_strSiModuleDatabaseEditingAPISurfaceTagName,
                CVirtualConsoleInterface.SiPhysDevTagNames[IOEventArgs.SlotIndex], IOEventArgs.StateVariable, IOEventArgs.ExpansionCardType, IOEventArgs.ExtendedValue);
        }

        /// <summary>
        /// Method to process the ioModule status string returned by the HCA.
        /// </summary>
        /// <param name="nHcaClass">hca class information</param>
        /// <param name="nStateVariable">The IO Config events sent by the HCA.</param>
        /// <param name="nIndex">Index value</param>
        /// <param name="strData">The IO Config string data sent by the HCA.</param>
        public void vProcessIOModuleStringData(UInt32 nHcaClass,
            UInt32 nStateVariable, UInt32 nIndex, String strData)
        {
            // When the window is null the data is dropped silently.
            if (IOConfigModuleWnd != null)
                IOConfigModuleWnd.vProcessStringExData(new CStringExEventEventArgs(nHcaClass, nStateVariable, nIndex, strData));        
        }

        /// <summary>
        /// Method to process the ioModule UInt16 server data returned by the HCA.
        /// </summary>
        /// <param name="nHcaClass">The Hca Class Information</param>
        /// <param name="nStateVariable">The UI State variable information.</param>
        /// <param name="nIndex">The slot Index information.</param>
        /// <param name="nData">The data.</param>
        /// <param name="nExtendedData">Extended data information: For a grid value, it represents the compact grid row information.</param>
        public void vProcessIoModuleUInt16ExData(UInt32 nHcaClass, UInt32 nStateVariable, UInt32 nIndex, UInt16 nData, UInt32 nExtendedData)
        {
            // As above, the data is dropped silently when no window exists.
            if (IOConfigModuleWnd != null)
                IOConfigModuleWnd.vProcessUInt16ExData(new CUInt16ExEventArgs(nHcaClass, nStateVariable, nIndex, nData, nExtendedData));
        }
        #endregion PUBLIC AND PRIVATE FUNCTIONS

        #region PROPERTY GETTERS AND SETTERS

        /// <summary>
        /// Method to get the IO config window.
        /// </summary>
        public CIOModuleConfigViewModel IOConfigModuleWnd
        {
            get { return m_cIOConfigWnd; }
        }
        #endregion PROPERTY GETTERS AND SETTERS
    }
}
