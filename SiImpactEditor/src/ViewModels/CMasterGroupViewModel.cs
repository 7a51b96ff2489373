/*
 * View model for the master section: two faders (L-R and MONO) and an ON and a SEL switch for
 * each. Incoming hardware state arrives as a control ID plus a colour index or slider value. Each
 * update or lookup method compares that ID against each control's tag in a fixed order, acts on
 * the first match, and ignores or defaults any other ID. The capture methods copy the current
 * switch colours, fader levels and fader glows into caller-supplied dictionaries through the
 * shared CCaptureState. UI events are routed to the shared CCommonEventHandlers exposed by Handle.
 */
using System;
using System.Collections.Generic;
using SiImpactEditor.TestHarness;
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;
using SiImpactEditor.Models;
using SiImpactEditor.Event_Handlers;
using System.Windows.Media;
using SiImpactEditor.Common;
using nsVirtualApiGc;

namespace SiImpactEditor.ViewModels
{
    public class CMasterGroupViewModel
    {
        // For Controls of Master Section
        private CVirtualFaderViewModel m_cMONOFader;        // Fader for MONOSEL Channel
        private CVirtualFaderViewModel m_cLRFader;          // Fader for Channel L-R
        private CButtonViewModel m_cLRChannelONBtn;         // LR Channel ON Switch
        private CButtonViewModel m_cLRChannelSELBtn;        // LR Channel SEL Switch
        private CButtonViewModel m_cMONOChannelONBtn;       // MONOSEL Channel ON Switch
        private CButtonViewModel m_cMONOChannelSELBtn;      // MONOSEL Channel SEL Switch

        /// <summary>
        /// Constructor
        /// </summary>
        public CMasterGroupViewModel()
        {
            // Both are process-wide singletons, so this group shares the same capture helper and
            // event handler as the other section view models. They are assigned before anything
            // else because the capture methods and Handle read them.
            m_cCaptureState = CCaptureState.CaptureStateInstance;
            m_cMasterHandle = CCommonEventHandlers.CtrlEventHandler;

            // Unlike the buttons, the faders are given a side rather than a control ID here. Both
            // start with the OFF glow brush m_dbfad_OFF, which is also the brush GetFaderGlow
            // returns for an unknown ID.
            m_cLRFader = new CVirtualFaderViewModel(eFaderSide.CHANNELLR_SIDE,
                                                    ControlColorProperty.m_stfad_style,
                                                    ControlColorProperty.m_dbfad_OFF,
                                                    ControlColorProperty.m_dseGlo_OFF,
                                                    ControlColorProperty.m_imgFaderCap);

            m_cMONOFader = new CVirtualFaderViewModel(eFaderSide.MONO_SIDE,
                                                      ControlColorProperty.m_stfad_style,
                                                      ControlColorProperty.m_dbfad_OFF,
                                                      ControlColorProperty.m_dseGlo_OFF,
                                                      ControlColorProperty.m_imgFaderCap);

            // The labels are empty and the last argument is the switch's control ID. ON switches
            // use red and SEL switches use green, and all four share dark green as their second
            // colour.
            m_cLRChannelONBtn = new CButtonViewModel(eButtonColor.RED_COLOR, eButtonColor.DARK_GREEN_COLOR, "", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_LR);
            m_cLRChannelSELBtn = new CButtonViewModel(eButtonColor.GREEN_COLOR, eButtonColor.DARK_GREEN_COLOR, "", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_LR);

            m_cMONOChannelONBtn = new CButtonViewModel(eButtonColor.RED_COLOR, eButtonColor.DARK_GREEN_COLOR, "", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_MONO);
            m_cMONOChannelSELBtn = new CButtonViewModel(eButtonColor.GREEN_COLOR, eButtonColor.DARK_GREEN_COLOR, "", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_MONO);

        }

        /// <summary>
        /// Update Function for Master Channel Switches
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <param name="nColorIndex">Color To Applied</param>
        /// <param name="cCtrlSectVM">Control Center</param>
        public void vUpdateMasterChannelSwitch(int nControlID, int nColorIndex, CControlFaderViewModel cCtrlSectVM)
        {
            // Any exception from an update is passed to the main window's crash report instead of
            // reaching the caller.
            try
            {
            // Only the first switch whose tag matches is updated. An ID matching none of the four
            // is ignored silently, and unlike the fader methods nothing tells the caller whether a
            // switch was hit.
            if (nControlID == m_cLRChannelONBtn.ButtonTag)
            {
                m_cLRChannelONBtn.vUpdateElement(nColorIndex);
            }
            else if (nControlID == m_cLRChannelSELBtn.ButtonTag)
            {
                m_cLRChannelSELBtn.vUpdateElement(nColorIndex);
            }
            else if (nControlID == m_cMONOChannelONBtn.ButtonTag)
            {
                m_cMONOChannelONBtn.vUpdateElement(nColorIndex);
            }
            else if (nControlID == m_cMONOChannelSELBtn.ButtonTag)
            {
                m_cMONOChannelSELBtn.vUpdateElement(nColorIndex);
            }
            }
            catch (Exception exInfo) { CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exInfo); }
        }

        /// <summary>
        /// Applies a glow colour index to the matching fader. Returns true only when the ID matched
        /// one of the two faders and the update completed. Returns false for any other ID, or when
        /// an exception was reported.
        /// </summary>
        public bool bUpdateMasterChannelFader(int nControlID, int nColorindex)
        {
            bool succeed = false;

            try
            {
                if (nControlID == m_cLRFader.FaderTag)
                {
                    m_cLRFader.vUpdateFaderElement(nColorindex);
                    // The flag is set after the update call, so an exception thrown inside
                    // vUpdateFaderElement leaves the result false.
                    succeed = true;
                }
                else if (nControlID == m_cMONOFader.FaderTag)
                {
                    m_cMONOFader.vUpdateFaderElement(nColorindex);
                    succeed = true;
                }
            }
            catch (Exception exInfo) { CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exInfo); }

            return succeed;
        }

        /// <summary>
        /// Fow updating The Internal PCB Fader. Call form Property change in Main window.
        /// </summary>
        /// <param name="nFaderControlID">Fader ID</param>
        /// <param name="nData">Data that needs to Update</param>
        public bool bUpdateFaderSlider(int nFaderControlID, int nData)
        {
            // Stays false unless a fader tag matched and the slider assignment completed without
            // throwing.
            bool succeed = false;

            try
            {
                if (nFaderControlID == m_cLRFader.FaderTag)
                {
                    // nData is assigned as given. Unlike OnFaderSliderDragEvent, which adds 1024
                    // before sending, no offset is applied or removed here.
                    m_cLRFader.SliderValue = nData;
                    succeed = true;
                }
                else if (nFaderControlID == m_cMONOFader.FaderTag)
                {
                    m_cMONOFader.SliderValue = nData;
                    succeed = true;
                }
            }
            catch (Exception exInfo) { CVirtualConsoleInterface.MainWindow.ReportError.vReportError(exInfo); }

            return succeed;
        }

        /// <summary>
        /// This Function returns the fader Glow LED Status.
        /// </summary>
        /// <param name="nControlID">ControlID of requested Fader</param>
        public DrawingBrush GetFaderGlow(int nControlID)
        {
            // Default for any ID that matches neither fader.
            DrawingBrush dGlow = ControlColorProperty.m_dbfad_OFF;

            if (nControlID == m_cLRFader.FaderTag)
            {
                dGlow = m_cLRFader.FaderBackGround;
            }
            else if (nControlID == m_cMONOFader.FaderTag)
            {
                dGlow = m_cMONOFader.FaderBackGround;
            }

            return dGlow;
        }

        /// <summary>
        /// This Function returns the fader values.
        /// </summary>
        /// <param name="nControlID">ControlID of requested Fader</param>
        /// <returns>Fader Value</returns>
        public int GetFaderValue(int nControlID)
        {
            // An ID matching neither fader yields 0, which cannot be told apart from a fader
            // sitting at 0.
            int nFaderValue = 0;

            if (nControlID == m_cLRFader.FaderTag)
            {
                // The checked cast truncates toward zero, so 512.9 becomes 512. It throws
                // OverflowException for values outside int range, and with no try block here that
                // exception goes to the caller.
                nFaderValue = checked((int)m_cLRFader.SliderValue);
            }
            else if (nControlID == m_cMONOFader.FaderTag)
            {
                nFaderValue = checked((int)m_cMONOFader.SliderValue);
            }

            return nFaderValue;
        }

        /// <summary>
        /// This Function returns the LED status of the indivisual switch.
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        public SolidColorBrush GetSwitchLed(int nControlID)
        {
            // OFF brush for any ID that matches none of the four switches.
            SolidColorBrush bg = ControlColorProperty.m_scbColor_OFF;

            if (nControlID == m_cLRChannelONBtn.ButtonTag)
            {
                bg = m_cLRChannelONBtn.ButtonBackGround;
            }
            else if (nControlID == m_cLRChannelSELBtn.ButtonTag)
            {
                bg = m_cLRChannelSELBtn.ButtonBackGround;
            }
            else if (nControlID == m_cMONOChannelONBtn.ButtonTag)
            {
                bg = m_cMONOChannelONBtn.ButtonBackGround;
            }
            else if (nControlID == m_cMONOChannelSELBtn.ButtonTag)
            {
                bg = m_cMONOChannelSELBtn.ButtonBackGround;
            }

            return bg;
        }

        /// <summary>
        /// Signature to Capture State of Switches.
        /// </summary>
        /// <param name="DictLEDStatus">Dic to Save LED Status.</param>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Keys are switch control IDs and values are colour names from StringColorData. The
            // two ON switches are written before the two SEL switches, and how an existing key is
            // treated is decided by vCaptureState.
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cLRChannelONBtn.ButtonTag, StringColorData.GetColorString(m_cLRChannelONBtn.ButtonBackGround));
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cMONOChannelONBtn.ButtonTag, StringColorData.GetColorString(m_cMONOChannelONBtn.ButtonBackGround));
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cLRChannelSELBtn.ButtonTag, StringColorData.GetColorString(m_cLRChannelSELBtn.ButtonBackGround));
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cMONOChannelSELBtn.ButtonTag, StringColorData.GetColorString(m_cMONOChannelSELBtn.ButtonBackGround));
        }

        /// <summary>
        /// Signature to Capture State of Fader Levels.
        /// </summary>
        /// <param name="DictFaderStatus"></param>
        public void vCaptureFaderStatus(Dictionary<int, int> DictFaderStatus)
        {
            // Stores each fader's slider value truncated to int under its tag. An out-of-range
            // value throws from the checked cast, and nothing here catches it.
            m_cCaptureState.vCaptureState(DictFaderStatus, m_cLRFader.FaderTag, checked((int)m_cLRFader.SliderValue));
            m_cCaptureState.vCaptureState(DictFaderStatus, m_cMONOFader.FaderTag, checked((int)m_cMONOFader.SliderValue));
        }

        /// <summary>
        /// Signature to Capture State of Fader Glow.
        /// </summary>
        /// <param name="DictFaderGlowStatus"></param>
        public void vCaptureFaderGlowStatus(Dictionary<int, string> DictFaderGlowStatus)
        {
            // Records each fader's glow brush as a colour name, keyed by fader tag.
            m_cCaptureState.vCaptureState(DictFaderGlowStatus, m_cLRFader.FaderTag, StringColorData.GetColorString(m_cLRFader.FaderBackGround));
            m_cCaptureState.vCaptureState(DictFaderGlowStatus, m_cMONOFader.FaderTag, StringColorData.GetColorString(m_cMONOFader.FaderBackGround));
        }

        /// <summary>
        /// Common Event handle.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            // Returns the handler captured in the constructor, so bindings from every section
            // reach the same CCommonEventHandlers instance.
            get
            {
                return m_cMasterHandle;
            }
        }

        /// <summary>
        /// LR Fader.
        /// </summary>
        public CVirtualFaderViewModel FaderChannelLR
        {
            get
            {
                return m_cLRFader;
            }
        }

        /// <summary>
        /// MONO Fader(MONOSEL Fader)
        /// </summary>
        public CVirtualFaderViewModel FaderMONOSEL
        {
            get
            {
                return m_cMONOFader;
            }
        }

        /// <summary>
        /// L-R Channel Switch (ON)
        /// </summary>
        public CButtonViewModel LRChannelONSwitch
        {
            get
            {
                return m_cLRChannelONBtn;
            }
        }

        /// <summary>
        /// L-R Channel Switch 
        /// </summary>
        public CButtonViewModel LRChannelSELSwitch
        {
            get
            {
                return m_cLRChannelSELBtn;
            }
        }

        /// <summary>
        /// MONO-SEL Channel Switch (ON)
        /// </summary>
        public CButtonViewModel MONOChannelONSwitch
        {
            get
            {
                return m_cMONOChannelONBtn;
            }
        }

        /// <summary>
        /// MONO-SEL Channel Switch
        /// </summary>
        public CButtonViewModel MONOChannelSELSwitch
        {
            get
            {
                return m_cMONOChannelSELBtn;
            }
        }

        /// <summary>
        /// Both are assigned once in the constructor from singletons and never replaced.
        /// </summary>
        private CCommonEventHandlers m_cMasterHandle;
        private CCaptureState m_cCaptureState;
    }
}
