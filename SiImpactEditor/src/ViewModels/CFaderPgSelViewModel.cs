/*
 * Holds the six fader-layer selection buttons and keeps their LED state in step with control-ID
 * updates. The constructor builds a dictionary keyed by EFaderSwitchIndex. Each entry is a
 * CButtonViewModel carrying its off and on colors, its label and its control ID as ButtonTag, and
 * font sizes are set afterwards. The update, LED query and capture methods all walk the enum range
 * from E_FADER_INPUT_A to E_FADER_INPUT_GEQ_HI, comparing ButtonTag with the incoming control ID.
 * The Faders...Button properties expose each entry directly.
 */
using System;
using System.Windows;
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;
using VCommonConsoleLib.Common;
using System.Collections.Generic;
using System.Windows.Media;
using SiImpactEditor.Event_Handlers;
using SiImpactEditor.Models;
using SiImpactEditor.TestHarness;
using SiImpactEditor.Common;



namespace SiImpactEditor.ViewModels
{
    public class CFaderPgSelViewModel
    {
        public CFaderPgSelViewModel()
        {
            vInitializeFaderLayerSwitch();
        }

        /// <summary>
        /// Filled once by vInitializeFaderLayerSwitch. Every enum value from E_FADER_INPUT_A
        /// through E_FADER_INPUT_GEQ_HI must be a key, because the loops below index it by each
        /// value in that range and a missing key throws KeyNotFoundException.
        /// </summary>
        private Dictionary<EFaderSwitchIndex, CButtonViewModel> m_FaderLayerSwitch;

        /// <summary>
        /// Single-letter labels use size 30 and the two-line GEQ labels size 20. This must run
        /// after the dictionary is populated, or the indexer throws.
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_A].SetFontSize = 30;
            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_B].SetFontSize = 30;
            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_BUS].SetFontSize = 30;
            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_MATRIX].SetFontSize = 30;

            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_GEQ_LO].SetFontSize = 20;
            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_GEQ_HI].SetFontSize = 20;
        }

        private void vInitializeFaderLayerSwitch()
        {
            m_FaderLayerSwitch = new Dictionary<EFaderSwitchIndex, CButtonViewModel>();
            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_A] = new CButtonViewModel(eButtonColor.BUTTON_COLOR_OFF,
                eButtonColor.BUTTON_COLOR_ORANGE, "A", (int)EControlIDSwitchIndex.E_FADER_LAYER_SWITCH_A);

            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_B] = new CButtonViewModel(eButtonColor.BUTTON_COLOR_OFF,
                eButtonColor.BUTTON_COLOR_ORANGE, "B", (int)EControlIDSwitchIndex.E_FADER_LAYER_SWITCH_B);

            // The bus button is labeled C and the matrix button D, although their keys are BUS and
            // MATRIX.
            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_BUS] = new CButtonViewModel(eButtonColor.BUTTON_COLOR_OFF,
                eButtonColor.BUTTON_COLOR_ORANGE, "C", (int)EControlIDSwitchIndex.E_FADER_LAYER_SWITCH_C);

            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_MATRIX] = new CButtonViewModel(eButtonColor.BUTTON_COLOR_OFF,
                eButtonColor.BUTTON_COLOR_ORANGE, "D", (int)EControlIDSwitchIndex.E_FADER_LAYER_SWITCH_D);

            // The GEQ buttons light purple rather than orange, and their labels break onto two
            // lines.
            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_GEQ_LO] = new CButtonViewModel(eButtonColor.BUTTON_COLOR_OFF,
                eButtonColor.BUTTON_COLOR_PURPLE, "GEQ\nLO", (int)EControlIDSwitchIndex.E_FADER_LAYER_GEQ_LO);

            m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_GEQ_HI] = new CButtonViewModel(eButtonColor.BUTTON_COLOR_OFF,
                eButtonColor.BUTTON_COLOR_PURPLE, "GEQ\nHI", (int)EControlIDSwitchIndex.E_FADER_LAYER_GEQ_HI);

            vSetSwitchFontSize();

        }

        /// <summary>
        /// Applies nColorIndex only to the first button whose ButtonTag equals nControlID; an ID
        /// that matches none leaves every button unchanged. For example,
        /// (int)E_FADER_LAYER_SWITCH_B matches at E_FADER_INPUT_B, updates that button and stops.
        /// Any exception, such as a missing key, goes to the main window's error reporter instead
        /// of propagating.
        /// </summary>
        public void vUpdateFaderLayerSwitch(int nControlID, int nColorIndex)
        {
            try
            {
                for (int nIndex = (int)EFaderSwitchIndex.E_FADER_INPUT_A;
                    nIndex <= (int)EFaderSwitchIndex.E_FADER_INPUT_GEQ_HI; nIndex++)
                {
                    EFaderSwitchIndex eIndex = (EFaderSwitchIndex)nIndex;
                    if (nControlID == m_FaderLayerSwitch[eIndex].ButtonTag)
                    {
                        m_FaderLayerSwitch[eIndex].vUpdateElement(nColorIndex);
                        break;
                    }
                }

            }
            catch (Exception oException)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(oException);
            }
        }


        /// <summary>
        /// Returns the matching button's current background, or m_scbColor_OFF when no button
        /// carries nControlID. Unlike vUpdateFaderLayerSwitch, this has no try block, so a missing
        /// dictionary key propagates to the caller.
        /// </summary>
        public SolidColorBrush GetFaderLayerSwitchLed(int nControlID)
        {
            SolidColorBrush scbSwitchColor = ControlColorProperty.m_scbColor_OFF;
            for (int nIndex = (int)EFaderSwitchIndex.E_FADER_INPUT_A; nIndex <= (int)EFaderSwitchIndex.E_FADER_INPUT_GEQ_HI; nIndex++)
            {
                if (nControlID == m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonTag)
                {
                    scbSwitchColor = m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonBackGround;
                    break;
                }
            }
            return scbSwitchColor;
        }

        /// <summary>
        /// For every button, passes the caller's dictionary, the button's control ID and its
        /// background converted to a color string to CCaptureState.vCaptureState, so all six
        /// buttons are recorded whatever their state.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            CCaptureState StateInstance = CCaptureState.CaptureStateInstance;
            for (int nIndex = (int)EFaderSwitchIndex.E_FADER_INPUT_A; nIndex <= (int)EFaderSwitchIndex.E_FADER_INPUT_GEQ_HI; nIndex++)
            {
                StateInstance.vCaptureState(DictLEDStatus, m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonTag,
                    StringColorData.GetColorString(m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonBackGround));
            }
        }

        /// <summary>
        /// Returns the shared CtrlEventHandler rather than a handler owned by this instance.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        public CButtonViewModel FadersInAButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_A]; }
        }

        public CButtonViewModel FadersInBButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_B]; }
        }
        
        public CButtonViewModel FadersBusButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_BUS]; }
        }
        
        public CButtonViewModel FadersMtxButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_MATRIX]; }
        }
        
        public CButtonViewModel FadersGeqLoButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_GEQ_LO]; }
        }

        public CButtonViewModel FadersGeqHiButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.E_FADER_INPUT_GEQ_HI]; }
        }


    }
}
