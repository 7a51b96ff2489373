using System;
using System.Windows.Media;
using System.Collections.Generic;
using SiImpactEditor.Event_Handlers;
using VirtualUserControlLib.ViewModels;
using SiImpactEditor.ViewModels;
using SiImpactEditor.Models;
using VirtualUserControlLib.Common;
using SiImpactEditor.Common;
using SiImpactEditor.TestHarness;
using nsVirtualApiGc;


namespace SiImpactEditor.ViewModels
{
    /// <summary>
    /// Holds the CLR and SOLO CLR buttons and routes updates, LED reads and state capture to them
    /// by control ID.
    /// </summary>
    public class CClearGroupViewModel
    {
        /// <summary>
        /// The methods below use indexes 0 and 1 directly, so changing this count means changing
        /// each of them too.
        /// </summary>
        private const int m_nSOLOCLRBtnCount = 2; // if updated include in current UI Design.


        // Button Declarations for CLEAR section.
        private CButtonViewModel[] m_cClearBtnGroup;
         

        /// <summary>
        /// Constructor
        /// </summary>
        public CClearGroupViewModel()
        {
            // Button initialization for CLEAR section.
            m_cClearBtnGroup = new CButtonViewModel[m_nSOLOCLRBtnCount];

            // The last argument is the control ID passed to the constructor: 222 for CLR, 221
            // for SOLO CLR.
            m_cClearBtnGroup[0] = new CButtonViewModel(eButtonColor.RED_COLOR, eButtonColor.DARK_GREEN_COLOR, "CLR", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_CLEAR);
            m_cClearBtnGroup[1] = new CButtonViewModel(eButtonColor.ORANGE_COLOR, eButtonColor.DARK_GREEN_COLOR, "SOLO CLR", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_CLEAR_SOLO);

            // Must run after both buttons are created, since it sets the font on each.
            vSetSwitchFontSize();
        }

        /// <summary>
        /// set Font Size for Switches.
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_cClearBtnGroup[0].SetFontSize = 30;
            m_cClearBtnGroup[1].SetFontSize = 20;
        }

        /// <summary>
        /// Switch Update function for Clear Group Switches
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <param name="nColorIndex">Color ID</param>
        public void vUpdateClearGrpSwitch(int nControlID, int nColorIndex)
        {
            // An ID that matches neither button is ignored. Errors go to the crash report window
            // instead of reaching the caller.
            try
            {
            if (nControlID == m_cClearBtnGroup[0].ButtonTag)
            {
                m_cClearBtnGroup[0].vUpdateElement(nColorIndex);
            }
            else if (nControlID == m_cClearBtnGroup[1].ButtonTag)
            {
                m_cClearBtnGroup[1].vUpdateElement(nColorIndex);
            }
            }
            catch (Exception exInfo) { CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exInfo); }
        }

        /// <summary>
        /// This Function returns the LED status of the indivisual switch.
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        public SolidColorBrush GetClearGrpSwitchesLed(int nControlID)
        {
            // An ID outside this group returns the OFF brush.
            SolidColorBrush bg = ControlColorProperty.m_scbColor_OFF;

            if (nControlID == m_cClearBtnGroup[0].ButtonTag)
            {
                bg = m_cClearBtnGroup[0].ButtonBackGround;
            }
            else if (nControlID == m_cClearBtnGroup[1].ButtonTag)
            {
                bg = m_cClearBtnGroup[1].ButtonBackGround;
            }

            return bg;
        }

        /// <summary>
        /// Signature to Capture State of Switches.
        /// </summary>
        /// <param name="DictLEDStatus">Dic to Save LED Status.</param>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Each button's colour is stored as a string under its ButtonTag.
            CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;

            cCaptureState.vCaptureState(DictLEDStatus, m_cClearBtnGroup[0].ButtonTag, StringColorData.GetColorString(m_cClearBtnGroup[0].ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus, m_cClearBtnGroup[1].ButtonTag, StringColorData.GetColorString(m_cClearBtnGroup[1].ButtonBackGround));
        }

        /// <summary>
        /// Common Event handle.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get
            {
                return CCommonEventHandlers.CtrlEventHandler;
            }
        }

        /// <summary>
        /// Clear Button
        /// </summary>
        public CButtonViewModel ClearButton
        {
            get
            {
                return m_cClearBtnGroup[0];
            }
        }

        /// <summary>
        /// Solo-CLR Button
        /// </summary>
        public CButtonViewModel SoloClrButton
        {
            get
            {
                return m_cClearBtnGroup[1];
            }
        }
    }
}
