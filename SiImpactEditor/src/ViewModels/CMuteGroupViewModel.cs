/*
 * Holds the view-model state for a ten-button mute-group panel: one mute setup button, eight
 * numbered mute buttons and one VCA setup button, each tagged with a control ID. Updates arrive by
 * control ID through vUpdateMuteGroupSwitch, which finds the button carrying that tag and recolors
 * it. GetMuteGroupSwitchesLed reads a button's current background back by the same ID, and
 * vCaptureLedStatus records every button's color into a caller-supplied dictionary. The bound
 * properties expose the buttons at fixed array slots, and Handle exposes the shared control event
 * handler taken at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;
using SiImpactEditor.Event_Handlers;
using System.Windows.Media;
using SiImpactEditor.Common;
using SiImpactEditor.TestHarness;
using SiImpactEditor.Models;
using nsVirtualApiGc;

namespace SiImpactEditor.ViewModels
{
    public class CMuteGroupViewModel
    {
        private const int m_nMUTE_BTN_COUNT = 8;
        //################################################
        //#  Definitions
        //################################################
        private CButtonViewModel[] m_cSetUpBtnGrp;
        /// <summary>
        /// Taken from the shared CCommonEventHandlers.CtrlEventHandler in the constructor and
        /// exposed unchanged through Handle.
        /// </summary>
        private CCommonEventHandlers m_MuteGroupEvent;


        //################################################                
        //#  Constructor
        //################################################
        public CMuteGroupViewModel()
        {
            // Fixed layout of ten slots: 0 is the mute setup button, 1 to 8 are the numbered mute
            // buttons in order, and 9 is the VCA setup button. The named properties below depend
            // on these indexes. Every slot must be filled before vSetSwitchFontSize and the lookup
            // loops run, because they dereference each element, so an empty slot would throw a
            // NullReferenceException.
            m_cSetUpBtnGrp = new CButtonViewModel[10];
            m_cSetUpBtnGrp[0] = new CButtonViewModel(eButtonColor.eDark, eButtonColor.eGraphite, "MUTE", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_SETUP);
            // The VCA button takes the last slot, so slots 1 to 8 stay aligned with the labels "1"
            // to "8".
            m_cSetUpBtnGrp[9] = new CButtonViewModel(eButtonColor.eBlue, eButtonColor.eGraphite, "VCA", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_VCA_SETUP);
            m_cSetUpBtnGrp[1] = new CButtonViewModel(eButtonColor.eDark, eButtonColor.eGraphite, "1", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_01);
            m_cSetUpBtnGrp[2] = new CButtonViewModel(eButtonColor.eDark, eButtonColor.eGraphite, "2", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_02);
            m_cSetUpBtnGrp[3] = new CButtonViewModel(eButtonColor.eDark, eButtonColor.eGraphite, "3", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_03);
            m_cSetUpBtnGrp[4] = new CButtonViewModel(eButtonColor.eDark, eButtonColor.eGraphite, "4", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_04);
            m_cSetUpBtnGrp[5] = new CButtonViewModel(eButtonColor.eDark, eButtonColor.eGraphite, "5", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_05);
            m_cSetUpBtnGrp[6] = new CButtonViewModel(eButtonColor.eDark, eButtonColor.eGraphite, "6", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_06);
            m_cSetUpBtnGrp[7] = new CButtonViewModel(eButtonColor.eDark, eButtonColor.eGraphite, "7", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_07);
            m_cSetUpBtnGrp[8] = new CButtonViewModel(eButtonColor.eDark, eButtonColor.eGraphite, "8", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_08);
            // Must come after all ten slots are assigned, because it sets the font size on every
            // element.
            vSetSwitchFontSize();
            m_MuteGroupEvent = CCommonEventHandlers.CtrlEventHandler;
        }

        //################################################                
        //#  Initialization 
        //################################################
        private void vSetSwitchFontSize()
        {
            // The text-labelled setup buttons use 25, and the single-digit mute buttons use the
            // larger 30.
            m_cSetUpBtnGrp[0].SetFontSize = 25.0f;
            m_cSetUpBtnGrp[9].SetFontSize = 25.0f;
            m_cSetUpBtnGrp[1].SetFontSize = 30.0f;
            m_cSetUpBtnGrp[2].SetFontSize = 30.0f;
            m_cSetUpBtnGrp[3].SetFontSize = 30.0f;
            m_cSetUpBtnGrp[4].SetFontSize = 30.0f;
            m_cSetUpBtnGrp[5].SetFontSize = 30.0f;
            m_cSetUpBtnGrp[6].SetFontSize = 30.0f;
            m_cSetUpBtnGrp[7].SetFontSize = 30.0f;
            m_cSetUpBtnGrp[8].SetFontSize = 30.0f;
        }


        //################################################                
        //#  Reference from Virtual Control.
        //################################################
        public void vUpdateMuteGroupSwitch(int nControlID, int nColorIndex)
        {
            // Any error inside the search goes to the main window's error reporter instead of
            // propagating to the caller.
            try
            {
                // A linear search over all slots by ButtonTag that acts on the first match only.
                // For example, the MUTE_03 ID is tested at slots 0, 1 and 2, matches at slot 3,
                // which is recolored, and then the loop stops. An ID that matches no button leaves
                // every button unchanged.
                for (int nCount = 0; nCount <= m_cSetUpBtnGrp.GetUpperBound(0); nCount++)
                {
                    if (nControlID == m_cSetUpBtnGrp[nCount].ButtonTag)
                    {
                        m_cSetUpBtnGrp[nCount].vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }


        //################################################                
        //#  Getter/Setter Methods
        //################################################
        public SolidColorBrush GetMuteGroupSwitchesLed(int nControlID)
        {
            // Returned when no button carries nControlID, so an unknown ID reads as the off color
            // rather than failing.
            SolidColorBrush resultSwitchesLed = ControlColorProperty.m_scbColor_OFF;
            for (int nCount = 0; nCount <= m_cSetUpBtnGrp.GetUpperBound(0); nCount++)
            {
                if (nControlID == m_cSetUpBtnGrp[nCount].ButtonTag)
                {
                    resultSwitchesLed = m_cSetUpBtnGrp[nCount].ButtonBackGround;
                    break;
                }
            }
            return resultSwitchesLed;
        }

        /// <summary>
        /// Walks all ten buttons, including both setup buttons. For each one it passes the
        /// dictionary, the button's tag and its background converted to a color string into the
        /// capture singleton. What gets stored is decided by vCaptureState.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            CCaptureState AutoCaptureStateInstance = CCaptureState.CaptureStateInstance;
            for (int nCount = 0; nCount <= m_cSetUpBtnGrp.GetUpperBound(0); nCount++)
            {
                AutoCaptureStateInstance.vCaptureState(DictLEDStatus,
                    m_cSetUpBtnGrp[nCount].ButtonTag,
                    StringColorData.GetColorString(m_cSetUpBtnGrp[nCount].ButtonBackGround));
            }
        }


        //################################################                
        //#  Spawn : Property "Handle" of Attribute "CCommonEventHandlers".
        //################################################
        public CCommonEventHandlers Handle { get { return m_MuteGroupEvent; } }


        //################################################                
        //#  Spawn : Property "XXXButton" of Attribute "CButtonViewModel".
        //################################################
        public CButtonViewModel MuteSetupButton { get { return m_cSetUpBtnGrp[0]; } }
        /// <summary>
        /// Reads slot 9 rather than slot 1, because the numbered buttons occupy slots 1 to 8.
        /// </summary>
        public CButtonViewModel VCASetupButton { get { return m_cSetUpBtnGrp[9]; } }
        /// <summary>
        /// Mute1Button to Mute8Button map directly to slots 1 to 8.
        /// </summary>
        public CButtonViewModel Mute1Button { get { return m_cSetUpBtnGrp[1]; } }
        public CButtonViewModel Mute2Button { get { return m_cSetUpBtnGrp[2]; } }
        public CButtonViewModel Mute3Button { get { return m_cSetUpBtnGrp[3]; } }
        public CButtonViewModel Mute4Button { get { return m_cSetUpBtnGrp[4]; } }
        public CButtonViewModel Mute5Button { get { return m_cSetUpBtnGrp[5]; } }
        public CButtonViewModel Mute6Button { get { return m_cSetUpBtnGrp[6]; } }
        public CButtonViewModel Mute7Button { get { return m_cSetUpBtnGrp[7]; } }
        public CButtonViewModel Mute8Button { get { return m_cSetUpBtnGrp[8]; } }

    }
}
