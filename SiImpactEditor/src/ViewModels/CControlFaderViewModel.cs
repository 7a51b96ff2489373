#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using SiImpactEditor.Models;
using SiImpactEditor.Common;
using SiImpactEditor.Event_Handlers;
using nsVirtualApiGc;
#endregion

namespace SiImpactEditor.ViewModels
{
    /// <summary>
    /// Control section view model: mirrors the ON, SOLO and fader of the selected strip, and steps
    /// left or right through the strips. Strip IDs 0 to LayerFaderCount - 1 are layer strips, 32 is
    /// the LR master and 33 is mono.
    /// </summary>
    public class CControlFaderViewModel : INotifyPropertyChanged
    {
        #region Private Members
        private VirtualUserControlLib.ViewModels.CButtonViewModel m_cMoveLeft;
        private VirtualUserControlLib.ViewModels.CButtonViewModel m_cMoveRight;
        private List<SiImpactEditor.ViewModels.CFaderStripViewModel> m_FaderLists;
        private VirtualUserControlLib.ViewModels.CButtonViewModel m_cLRONSwitch;
        private VirtualUserControlLib.ViewModels.CButtonViewModel m_cLRSELSwitch;
        private VirtualUserControlLib.ViewModels.CVirtualFaderViewModel m_cLRFader;
        private VirtualUserControlLib.ViewModels.CButtonViewModel m_cMonoONSwitch;
        private VirtualUserControlLib.ViewModels.CButtonViewModel m_cMonoSELSwitch;
        private VirtualUserControlLib.ViewModels.CVirtualFaderViewModel m_cMonoFader;
        private VirtualUserControlLib.ViewModels.CButtonViewModel m_cControlON;
        private VirtualUserControlLib.ViewModels.CButtonViewModel m_cControlSOLO;
        private VirtualUserControlLib.ViewModels.CVirtualFaderViewModel m_cControlFader;
        /// <summary>
        /// Set on the first vControlSectionApply call so ON and SOLO are enabled only once. Nothing
        /// in this class sets it back to false.
        /// </summary>
        private bool m_bEnableCtrlButtons = false;
        /// <summary>
        /// Position in the control order: 0 to LayerFaderCount - 1 are strips, LayerFaderCount is
        /// LR, and LayerFaderCount + 1 is mono. The move handlers change it only on mouse-down.
        /// vControlSectionApply then sets it again from the strip ID that was actually selected.
        /// </summary>
        private int m_nFaderIterator = 0;
        #endregion

        #region Constructor
        public CControlFaderViewModel(List<CFaderStripViewModel> FaderLists,
                                      CButtonViewModel LRChannelONSwitch, CButtonViewModel LRChannelSELSwitch, CVirtualFaderViewModel FaderChannelLR,
                                      CButtonViewModel MONOChannelONSwitch, CButtonViewModel MONOChannelSELSwitch, CVirtualFaderViewModel FaderChannelMono)
        {
            // The list is indexed directly by strip ID, so it must hold at least LayerFaderCount
            // entries.
            m_FaderLists = FaderLists;
            m_cLRONSwitch = LRChannelONSwitch;
            m_cLRSELSwitch = LRChannelSELSwitch;
            m_cLRFader = FaderChannelLR;
            m_cMonoONSwitch = MONOChannelONSwitch;
            m_cMonoSELSwitch = MONOChannelSELSwitch;
            m_cMonoFader = FaderChannelMono;

            // Initialising the Control Move Buttons
            m_cMoveLeft = new CButtonViewModel(eButtonColor.E_BUTTON_COLOR_BLUE, eButtonColor.E_BUTTON_COLOR_LTBLUE, "<", (UInt16)VirtualUserControlLib.Common.eHardSwitchID.E_VIRTUAL_BUTTON_VALID) { SetFontSize = 25 };
            // vUpdateCtrlMoveButtons disables Left at position 0 and Right at the mono position.
            m_cMoveRight = new CButtonViewModel(eButtonColor.E_BUTTON_COLOR_BLUE, eButtonColor.E_BUTTON_COLOR_LTBLUE, ">", (UInt16)VirtualUserControlLib.Common.eHardSwitchID.E_VIRTUAL_BUTTON_VALID) { SetFontSize = 25 };
            // ON and SOLO are created blank. They only show a channel's state after
            // vControlSectionApply assigns a strip's switches to them.
            m_cControlON = new CButtonViewModel(eButtonColor.E_BUTTON_COLOR_OFF, eButtonColor.E_BUTTON_COLOR_DARK_RED, string.Empty, (UInt16)VirtualUserControlLib.Common.eHardSwitchID.E_VIRTUAL_BUTTON_VALID);
            m_cControlSOLO = new CButtonViewModel(eButtonColor.E_BUTTON_COLOR_DARK_YELLOW, eButtonColor.E_BUTTON_COLOR_LTBLUE, string.Empty, (UInt16)VirtualUserControlLib.Common.eHardSwitchID.E_VIRTUAL_BUTTON_VALID);
        }
        #endregion

        #region Private Methods
        #region Control Select/Move Button
        /// <summary>
        /// Function is used to Update Control Section Left-Right Buttons based on the selction and number of Layers/FaderStrips in the console
        /// </summary>
        private void vUpdateCtrlMoveButtons()
        {
            //if faderID zero, no need to enable left fader
            if (0 == m_nFaderIterator)
            {
                // Disable Move Left button
                ControlFaderMoveLeft.vDisableElement();
                //if Move Right is disabled, Enable it
                if (!ControlFaderMoveRight.IsBtnEnable)
                    // Enable Move Right button
                    ControlFaderMoveRight.vUpdateElement(true);
            }
            //if select Mono (controlFader) is on (last fader), no need to enable Right fader
            else if ((CVirtualConsoleInterface.LayerFaderCount + 1) == m_nFaderIterator)
            {
                //Disable Move Right button
                ControlFaderMoveRight.vDisableElement();
                //if Move Left is disabled, Enable it
                if (!ControlFaderMoveLeft.IsBtnEnable)
                    //Enable Move Left button
                    ControlFaderMoveLeft.vUpdateElement(true);
            }
            //else enable all 
            else
            {
                //if Move Right is disabled, Enable it
                if (!ControlFaderMoveRight.IsBtnEnable)
                    //Enable Move Right button
                    ControlFaderMoveRight.vUpdateElement(true);

                //if Move Left is disabled, Enable it
                if (!ControlFaderMoveLeft.IsBtnEnable)
                    //Enable Move Left button
                    ControlFaderMoveLeft.vUpdateElement(true);
            }
        }

        /// <summary>
        /// Function is used to update Fader Iterator based on Layer Selction
        /// </summary>
        /// <param name="nFaderStrip"></param>
        private void vUpdateFaderIterator(int nFaderStrip)
        {
            //update the iterator for the respective operations
            if (nFaderStrip >= 0 && nFaderStrip < CVirtualConsoleInterface.LayerFaderCount)
                m_nFaderIterator = nFaderStrip;

            //update the iterator as last one (it assumes its LR Fader)
            else if (32 == nFaderStrip)
                m_nFaderIterator = CVirtualConsoleInterface.LayerFaderCount;

            //update the iterator as mono fader
            else if (33 == nFaderStrip)
                m_nFaderIterator = CVirtualConsoleInterface.LayerFaderCount + 1;
        }

        /// <summary>
        /// Function to update Select SwitchID for showing the respective Layer
        /// </summary>
        private void OnSelectFaderStrip(bool bMouseDown)
        {
            //update the actual value from fader strip
            int nFaderStrip = GetActualFaderStripValue();

            //event set for pointing to the respective fader channels to focus/show
            CVirtualConsoleInterface.IStartComms.SendHardwareEvent((int)EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_FIRST + nFaderStrip, bMouseDown ? 1 : 0);
        }

        /// <summary>
        /// Function is used to get the actual fader strip value, according to the model type
        /// for updating the control section to access layer/fader strips
        /// </summary>
        /// <returns>returns the faderstripID</returns>
        private int GetActualFaderStripValue()
        {
            // Strip positions pass through unchanged. Only the LR and mono positions are shifted
            // so they reach the hardware IDs past the layer strips.
            int nFaderStrip = m_nFaderIterator;
            // For example, with LayerFaderCount 16, LR position 16 becomes 32 and mono 17 becomes
            // 33. On Impact 2 with LayerFaderCount 24, the +8 shift gives the same 32 and 33.
            if (EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_1 == CVirtualConsoleInterface.eConsoleType
                && nFaderStrip >= CVirtualConsoleInterface.LayerFaderCount)
                nFaderStrip += 16;

            //update it for Console type SI IMPACT 2, to move to respective faders
            if (EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_2 == CVirtualConsoleInterface.eConsoleType
                && nFaderStrip >= CVirtualConsoleInterface.LayerFaderCount)
                nFaderStrip += 8;

            // OnSelectFaderStrip adds 101 to this to form the hardware event ID. For example,
            // strip 3 sends event 104.
            return nFaderStrip;
        }

        /// <summary>
        /// Function is used to enable control fader buttons, if enabled
        /// </summary>
        private void vEnableControlButtons()
        {
            // Enable Control ON button
            m_cControlON.vUpdateElement(true);
            // Enable Control SOLO button
            m_cControlSOLO.vUpdateElement(true);
        }
        #endregion
        #endregion

        #region Public Methods
        /// <summary>
        /// Function is used for update (Sel button Navigation) Control SEL-ON-SOLO Buttons, based on selection
        /// </summary>
        /// <param name="nFaderStrip"></param>
        public void vControlSectionApply(int nFaderStrip)
        {
            //on initial selection, if close, reopen the control buttons
            if (!m_bEnableCtrlButtons)
            {
                //Enable Control Buttons
                vEnableControlButtons();
                //update control enable switch, once enabled
                m_bEnableCtrlButtons = true;
            }

            //update the iterator accordingly
            vUpdateFaderIterator(nFaderStrip);

            //if on the range of faderstripids, assign the respective values to control faders
            if (nFaderStrip >= 0 && nFaderStrip < CVirtualConsoleInterface.LayerFaderCount)
            {
                // Fader SEL On switch assigned to Control
                ControlON.vAssignElement(m_FaderLists[nFaderStrip].ChannelFaderON);
                //Fader SEL SOLO switch assigned to Control
                ControlSOLO.vAssignElement(m_FaderLists[nFaderStrip].ChannelFaderSOLO);
                //Fader SEL Fader Strip assigned to Control
                ControlFader = m_FaderLists[nFaderStrip].ChannelFader;
            }
            //assign LR Fader strip values to Control fader
            else if (32 == nFaderStrip)
            {
                // LR SEL On switch assigned to Control
                ControlON.vAssignElement(m_cLRONSwitch);
                //Control SOLO switch disabled for LR
                ControlSOLO.vDisableElement();
                //LR SEL Fader Strip assigned to Control
                ControlFader = m_cLRFader;
            }
            //assign Mono Fader strip values to Control fader
            else if (33 == nFaderStrip)
            {
                // MONO SEL On switch assigned to Control
                ControlON.vAssignElement(m_cMonoONSwitch);
                //Control SOLO switch disabled for MONO
                ControlSOLO.vDisableElement();
                //MONO SEL Fader Strip assigned to Control
                ControlFader = m_cMonoFader;
            }
            //update move buttons based on selections
            vUpdateCtrlMoveButtons();
        }

        /// <summary>
        /// Function is used to Move the Control Fader to Right, based on the selection
        /// </summary>
        public void OnMoveFaderStripRight(object sender, EventArgs e)
        {
            //if on range, move to the next one
            if (((CButtonViewModel)sender).IsMouseDown && (m_nFaderIterator >= 0 && (m_nFaderIterator < (CVirtualConsoleInterface.LayerFaderCount + 1))))
                m_nFaderIterator++;

            //navigate/select fader strip to the next Fader Strip
            OnSelectFaderStrip(((CButtonViewModel)sender).IsMouseDown);
        }

        /// <summary>
        /// Function is used to Move the Control Fader to Left, based on the selection
        /// </summary>
        public void OnMoveFaderStripLeft(object sender, EventArgs e)
        {
            //if on range, move to the previous one
            if (((CButtonViewModel)sender).IsMouseDown && (m_nFaderIterator > 0 && (m_nFaderIterator <= (CVirtualConsoleInterface.LayerFaderCount + 1))))
                m_nFaderIterator--;

            //navigate/select fader strip to the previous Fader Strip
            OnSelectFaderStrip(((CButtonViewModel)sender).IsMouseDown);
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // The handler is copied first so that an unsubscribe between the null check and the
            // call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Shared control event handler, exposed to the view.
        /// </summary>
        public CCommonEventHandlers Handle => CCommonEventHandlers.CtrlEventHandler;

        /// <summary>
        /// Return's the Control Fader Move Left Button
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel ControlFaderMoveLeft => m_cMoveLeft;

        /// <summary>
        /// Return's the Control Fader Move Right Button
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel ControlFaderMoveRight => m_cMoveRight;

        /// <summary>
        /// vControlSectionApply keeps this instance and calls vAssignElement on it rather than
        /// replacing it. The view therefore stays bound to the same button object.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel ControlON
        {
            get { return m_cControlON; }
            private set
            {
                m_cControlON = value;
                OnPropertyChanged("ControlON");
            }
        }

        /// <summary>
        /// Kept as one instance like ControlON. For LR and mono it is disabled instead of assigned,
        /// because those have no SOLO.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CButtonViewModel ControlSOLO
        {
            get { return m_cControlSOLO; }
            private set
            {
                m_cControlSOLO = value;
                OnPropertyChanged("ControlSOLO");
            }
        }

        /// <summary>
        /// Unlike ON and SOLO, this is replaced by the selected strip's own fader instance, so the
        /// notification here is what rebinds the view. It stays null until the first valid
        /// selection.
        /// </summary>
        public VirtualUserControlLib.ViewModels.CVirtualFaderViewModel ControlFader
        {
            get { return m_cControlFader; }
            private set
            {
                m_cControlFader = value;
                // The literal name must match the property name, or the binding will not refresh.
                OnPropertyChanged("ControlFader");
            }
        }
        #endregion
    }
}
