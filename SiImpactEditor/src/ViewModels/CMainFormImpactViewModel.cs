using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;
using VirtualUserControlLib.ViewModels;
using TestHarnessLib.Common;
using nsVirtualApiGc;

using SiImpactEditor.Common;
using SiImpactEditor.Models;
using SiImpactEditor.Event_Handlers;
using SiImpactEditor.TestHarness;

namespace SiImpactEditor.ViewModels
{
    /// <summary>
    /// The console surface: owns the section view models, hooks their controls to the common
    /// event handlers, starts the console engine and routes the engine's responses and the test
    /// harness's checks to the section that owns each control.
    /// </summary>
    public class CMainFormImpactViewModel : ISiConsole
    {
        #region Members

        private CFaderSectionViewModel m_cFaderSection;
        private CMasterGroupViewModel m_cMaster;
        private CFatSectionViewModel m_cFatSection;
        private CMuteGroupViewModel m_cMuteGroup;
        private CClearGroupViewModel m_cClearGroup;
        private CFaderFollowViewModel m_cFaderFollow;
        private CFaderPgSelViewModel m_cFaderPgSel;
        private CAltSwitchViewModel m_cAltSwitch;
        private CSOLOIndicatorsViewModel m_cSOLOIndicators;
        private CImpactTouchScreenViewModel m_cTouchScreen;
        private CControlFaderViewModel m_cControlFader;

        private CCommonEventHandlers m_cEventHandler = CCommonEventHandlers.CtrlEventHandler;

        /// <summary>
        /// First and last SEL switch ids (strips, then LR and MONO); a lit SEL makes the
        /// control section follow that strip.
        /// </summary>
        private const int m_nSEL_SWITCH_FIRST = (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_FIRST;
        private const int m_nSEL_SWITCH_LAST = (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_MONO;

        /// <summary>
        /// The strip the control section shows: the index of the last lit SEL, -1 before any.
        /// </summary>
        private int m_nControlStrip = -1;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the surface for the console type and fader count already set on
        /// CVirtualConsoleInterface, then starts the engine on the touch-screen panel.
        /// </summary>
        public CMainFormImpactViewModel()
        {
            CVirtualConsoleInterface.GCForm = this;
            vAssignLCDColors();

            m_cFaderSection = new CFaderSectionViewModel();
            m_cMaster = new CMasterGroupViewModel();
            m_cFatSection = new CFatSectionViewModel();
            m_cMuteGroup = new CMuteGroupViewModel();
            m_cClearGroup = new CClearGroupViewModel();
            m_cFaderFollow = new CFaderFollowViewModel();
            m_cFaderPgSel = new CFaderPgSelViewModel();
            m_cAltSwitch = new CAltSwitchViewModel();
            m_cSOLOIndicators = new CSOLOIndicatorsViewModel();
            m_cTouchScreen = new CImpactTouchScreenViewModel();
            m_cControlFader = new CControlFaderViewModel(m_cFaderSection.FaderLists,
                                                         m_cMaster.LRChannelONSwitch, m_cMaster.LRChannelSELSwitch, m_cMaster.FaderChannelLR,
                                                         m_cMaster.MONOChannelONSwitch, m_cMaster.MONOChannelSELSwitch, m_cMaster.FaderMONOSEL);
            vSetEventHandlers();

            CVirtualConsoleInterface.Touchscreen = m_cTouchScreen.TouchScreenWnd.TouchScreen;
            CVirtualConsoleInterface.TouchPanel = m_cTouchScreen.TouchScreenWnd.TouchPanel;
            // Shown once here; closing it only hides it, and the surface buttons show it again.
            CVirtualConsoleInterface.Touchscreen.Show();

            ulong hInstance = 0;
            if (0 == CVirtualConsoleInterface.IStartComms.CreateVirtualConsoleInstance(ref hInstance,
                                                                                     (int)CVirtualConsoleInterface.eConsoleType,
                                                                                     CVirtualConsoleInterface.TouchPanel.Handle))
            {
                CVirtualConsoleInterface.IsConsoleInvoked = true;
                CVirtualConsoleInterface.MainWindow.IsRibbonWindowEnabled = true;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The LCD brushes: plain colours of their names, frozen so any thread may read them.
        /// </summary>
        private static void vAssignLCDColors()
        {
            CLCDColorProperty.m_scbSTR_LCD_BLACK = CLCDColorProperty.m_scbCol_LCD_BLACK = scbFrozen(Colors.Black);
            CLCDColorProperty.m_scbSTR_LCD_RED = CLCDColorProperty.m_scbCol_LCD_RED = scbFrozen(Colors.Red);
            CLCDColorProperty.m_scbSTR_LCD_ORANGE = CLCDColorProperty.m_scbCol_LCD_ORANGE = scbFrozen(Colors.Orange);
            CLCDColorProperty.m_scbSTR_LCD_YELLOW = CLCDColorProperty.m_scbCol_LCD_YELLOW = scbFrozen(Colors.Yellow);
            CLCDColorProperty.m_scbSTR_LCD_GREEN = CLCDColorProperty.m_scbCol_LCD_GREEN = scbFrozen(Colors.Lime);
            CLCDColorProperty.m_scbSTR_LCD_WHITE = CLCDColorProperty.m_scbCol_LCD_WHITE = scbFrozen(Colors.White);
            CLCDColorProperty.m_scbSTR_LCD_BLUE = CLCDColorProperty.m_scbCol_LCD_BLUE = scbFrozen(Colors.Blue);
            CLCDColorProperty.m_scbSTR_LCD_MAGENTA = CLCDColorProperty.m_scbCol_LCD_MAGENTA = scbFrozen(Colors.Magenta);
            CLCDColorProperty.m_scbSTR_LCD_CYAN = CLCDColorProperty.m_scbCol_LCD_CYAN = scbFrozen(Colors.Cyan);
            CLCDColorProperty.m_scbCol_LCD_OFF = scbFrozen(Color.FromRgb(0x20, 0x20, 0x20));
        }

        private static SolidColorBrush scbFrozen(Color color)
        {
            SolidColorBrush scbColor = new SolidColorBrush(color);
            scbColor.Freeze();
            return scbColor;
        }

        /// <summary>
        /// Buttons send press and release, faders their drag and press, encoders their turns. The
        /// touch-screen view model hooks its own buttons; the control section's move buttons step
        /// through the strips, and the touch-screen window's closing stores its placement.
        /// </summary>
        private void vSetEventHandlers()
        {
            foreach (object cSection in new object[] { m_cMaster, m_cFatSection, m_cMuteGroup, m_cClearGroup, m_cFaderFollow,
                                                       m_cFaderPgSel, m_cAltSwitch })
            {
                vHookControls(cSection);
            }
            foreach (CFaderStripViewModel cFaderStrip in m_cFaderSection.FaderLists)
            {
                vHookControls(cFaderStrip);
            }
            m_cControlFader.ControlON.RaiseOnMouseButtonEvnt += m_cEventHandler.OnMouseBtnEvent;
            m_cControlFader.ControlSOLO.RaiseOnMouseButtonEvnt += m_cEventHandler.OnMouseBtnEvent;
            m_cControlFader.ControlFaderMoveLeft.RaiseOnMouseButtonEvnt += m_cControlFader.OnMoveFaderStripLeft;
            m_cControlFader.ControlFaderMoveRight.RaiseOnMouseButtonEvnt += m_cControlFader.OnMoveFaderStripRight;
            m_cTouchScreen.TouchScreenWnd.TouchScreen.Closing += (sender, e) => m_cTouchScreen.vOnTouchScreenClosed();
        }

        /// <summary>
        /// Hooks every button, fader and encoder that the section exposes as a property.
        /// </summary>
        private void vHookControls(object cSection)
        {
            foreach (PropertyInfo property in cSection.GetType().GetProperties())
            {
                object control = property.GetValue(cSection);
                if (control is CButtonViewModel cButton)
                {
                    cButton.RaiseOnMouseButtonEvnt += m_cEventHandler.OnMouseBtnEvent;
                }
                else if (control is CVirtualFaderViewModel cFader)
                {
                    cFader.RaiseFaderSliderDragEvent += m_cEventHandler.OnFaderSliderDragEvent;
                    cFader.RaiseFaderSliderPressEvent += m_cEventHandler.OnFaderSliderPressEvent;
                }
                else if (control is CRotaryEncoderViewModel cEncoder)
                {
                    cEncoder.RaiseEncoderMoveEvent += m_cEventHandler.OnEncoderMoveEvent;
                }
            }
        }

        /// <summary>
        /// The section that owns a fader id: the master for LR and MONO, else the fader section.
        /// </summary>
        private bool bIsMasterFader(int nControlID)
        {
            return nControlID == m_cMaster.FaderChannelLR.FaderTag || nControlID == m_cMaster.FaderMONOSEL.FaderTag;
        }

        private bool bIsMasterSwitch(int nControlID)
        {
            return nControlID == m_cMaster.LRChannelONSwitch.ButtonTag || nControlID == m_cMaster.LRChannelSELSwitch.ButtonTag ||
                   nControlID == m_cMaster.MONOChannelONSwitch.ButtonTag || nControlID == m_cMaster.MONOChannelSELSwitch.ButtonTag;
        }

        /// <summary>
        /// A switch LED with a control id goes to every switch section; each ignores ids it does
        /// not own. One without a control id is a screen indicator or a fat-channel shelf or
        /// centre LED.
        /// </summary>
        private void vUpdateSwitchLED(EGcResponseID eResponseID, int nControlID, int nData)
        {
            if (EGcControlID.E_GC_CONTROL_INVALID == (EGcControlID)nControlID)
            {
                m_cSOLOIndicators.vUpdateScreenIndicators(eResponseID, nData);
                m_cFatSection.vUpdateEncoderCentreLED(eResponseID, nData);
                m_cFatSection.vUpdateShelfImage(eResponseID, (byte)nData);
                return;
            }
            m_cFaderSection.vUpdateSwitchOnControls(nControlID, nData, m_cControlFader);
            m_cFaderSection.vUpdateSwitchSelControls(nControlID, nData, m_cControlFader);
            m_cFaderSection.vUpdateSwitchSoloControls(nControlID, nData, m_cControlFader);
            m_cMaster.vUpdateMasterChannelSwitch(nControlID, nData, m_cControlFader);
            m_cFatSection.vUpdateSwitchControls(nControlID, nData);
            m_cFaderPgSel.vUpdateFaderLayerSwitch(nControlID, nData);
            m_cMuteGroup.vUpdateMuteGroupSwitch(nControlID, nData);
            m_cAltSwitch.vUpdateAltSwitch(nControlID, nData);
            m_cClearGroup.vUpdateClearGrpSwitch(nControlID, nData);
            if (m_nSEL_SWITCH_FIRST <= nControlID && m_nSEL_SWITCH_LAST >= nControlID && 0 != nData)
            {
                m_nControlStrip = nControlID - m_nSEL_SWITCH_FIRST;
                m_cControlFader.vControlSectionApply(m_nControlStrip);
            }
            // A fresh ON or SOLO state is copied again into the control section's buttons.
            EControlSection eSection = CVerifyVTHResultData.Instance.GetSwitchSection(nControlID);
            if (0 <= m_nControlStrip && (EControlSection.E_CONTROL_ON_SWITCH == eSection || EControlSection.E_CONTROL_SOLO_SWITCH == eSection))
            {
                m_cControlFader.vControlSectionApply(m_nControlStrip);
            }
        }

        /// <summary>
        /// The status LED of a switch, read from the section GetSwitchSection names.
        /// </summary>
        private SolidColorBrush scbGetSwitchLed(int nControlID)
        {
            switch (CVerifyVTHResultData.Instance.GetSwitchSection(nControlID))
            {
                case EControlSection.E_CONTROL_ON_SWITCH:
                    return bIsMasterSwitch(nControlID) ? m_cMaster.GetSwitchLed(nControlID) : m_cFaderSection.GetONSwitchLed(nControlID);
                case EControlSection.E_CONTROL_SEL_SWITCH:
                    return bIsMasterSwitch(nControlID) ? m_cMaster.GetSwitchLed(nControlID) : m_cFaderSection.GetSELSwitchLed(nControlID);
                case EControlSection.E_CONTROL_SOLO_SWITCH:
                    return m_cFaderSection.GetSOLOSwitchLed(nControlID);
                case EControlSection.E_CONTROL_FAT_SWITCH:
                    return m_cFatSection.GetFatSwitchLed(nControlID);
                case EControlSection.E_CONTROL_LAYER_SWITCH:
                    return m_cFaderPgSel.GetFaderLayerSwitchLed(nControlID);
                case EControlSection.E_CONTROL_ALT_SWITCH:
                    return m_cAltSwitch.GetAltSwitchLed(nControlID);
                case EControlSection.E_CONTROL_CLEAR_SWITCH:
                    return m_cClearGroup.GetClearGrpSwitchesLed(nControlID);
                case EControlSection.E_CONTROL_MUTE_SWITCH:
                    return m_cMuteGroup.GetMuteGroupSwitchesLed(nControlID);
                case EControlSection.E_CONTROL_FOLLOW_SWITCH:
                    return m_cFaderFollow.GetFaderFollowSwitchesLed(nControlID);
                case EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH:
                    return m_cTouchScreen.GetTouchScreenSwitchesLed(nControlID);
            }
            return null;
        }

        /// <summary>
        /// A plain window showing one text.
        /// </summary>
        private static void vShowTextWindow(string strTitle, string strText)
        {
            Window wndText = new Window
            {
                Title = strTitle,
                Content = new TextBlock { Text = strText, Margin = new Thickness(16) },
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                Owner = CVirtualConsoleInterface.TouchScreenOwner
            };
            wndText.ShowDialog();
        }

        #endregion

        #region Engine Responses

        /// <summary>
        /// A response from the engine: nIndex is the response id, which names the control type and
        /// the control; the data goes to the section that owns the control.
        /// </summary>
        public void vUpdateGCFormElement(int nData, int nIndex)
        {
            EGcResponseID eResponseID = (EGcResponseID)nIndex;
            int nControlID = (int)CVirtualConsoleInterface.PerformerInterop.GetControlId(eResponseID);

            switch (CVirtualConsoleInterface.PerformerInterop.GetControlType(eResponseID))
            {
                case EControlType.Fader:
                    if (!m_cMaster.bUpdateFaderSlider(nControlID, nData))
                    {
                        m_cFaderSection.vUpdateFaderSlider(nControlID, nData);
                    }
                    break;

                case EControlType.Switch_LED:
                    vUpdateSwitchLED(eResponseID, nControlID, nData);
                    break;

                case EControlType.Switch_DoubleLED:
                    m_cFaderFollow.vUpdateFollowFaderSwitch(nControlID, nData);
                    break;

                case EControlType.Switch_boxLED:
                    m_cTouchScreen.vUpdateTouchScreenControls(nControlID, nData);
                    break;

                case EControlType.Encoder_LED:
                    m_cFatSection.vUpdateEncoder(nControlID, nData);
                    break;

                case EControlType.FaderGlow_LED:
                    // Glow responses run channel 1 to 32, LR, MONO, as the faders 33 to 66 do.
                    int nFaderID = (int)EGcControlID.E_GC_CONTROL_ID_FADER_FIRST +
                                   (nIndex - (int)EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_01);
                    if (!m_cMaster.bUpdateMasterChannelFader(nFaderID, nData))
                    {
                        m_cFaderSection.vUpdateFaderGlow(nFaderID, nData);
                    }
                    break;

                case EControlType.FaderLCD_LED:
                    m_cFaderSection.vUpdateLCDDispChannelColor(nIndex, nData);
                    break;
            }
        }

        /// <summary>
        /// A text from the engine: the channel name of the LCD nIndex names.
        /// </summary>
        public void vUpdateGCFormElement(string strData, int nIndex)
        {
            m_cFaderSection.vUpdateLCDInputChannelName(nIndex, strData);
        }

        #endregion

        #region Test Harness

        public bool VerifyFaderGlow(int nControlID, string strColourData, string strActualValue)
        {
            DrawingBrush dbGlow = bIsMasterFader(nControlID) ? m_cMaster.GetFaderGlow(nControlID)
                                                             : m_cFaderSection.GetFaderGlow(nControlID);
            return CVerifyVTHResultData.Instance.VerifyColorData(strColourData, dbGlow);
        }

        /// <summary>
        /// A status LED is read from the section that owns the switch; a response LED (the screen
        /// indicators) from the SOLO indicators by its response id.
        /// </summary>
        public bool VerifyLed(int nControlID, ELedControlType eLedControlType, string strColourData, string strActualValue)
        {
            SolidColorBrush scbLed = (ELedControlType.eResponseLed == eLedControlType) ? m_cSOLOIndicators.GetLedStatus(nControlID)
                                                                                        : scbGetSwitchLed(nControlID);
            return CVerifyVTHResultData.Instance.VerifyColorData(strColourData, scbLed);
        }

        public bool VerifyFaderValue(int nControlID, int nFaderValue, string strActualValue)
        {
            int nValue = bIsMasterFader(nControlID) ? m_cMaster.GetFaderValue(nControlID) : m_cFaderSection.GetFaderValue(nControlID);
            return nValue == nFaderValue;
        }

        /// <summary>
        /// True when the fat-channel encoder's segment (1-based) is lit as bLEDStatus says.
        /// </summary>
        public bool GetEncoderSegment(int nControlID, bool bLEDStatus, int nEncoderSegment)
        {
            return m_cFatSection.GetEncoderSegment(nControlID, nEncoderSegment) == bLEDStatus;
        }

        /// <summary>
        /// Every section's LEDs, faders, glows and encoder segments into the snapshot.
        /// </summary>
        public void vCaptureState(stSnapShot snapShot)
        {
            m_cFaderSection.vCaptureLedStatus(snapShot.m_dictLEDStatus);
            m_cMaster.vCaptureLedStatus(snapShot.m_dictLEDStatus);
            m_cFatSection.vCaptureLedStatus(snapShot.m_dictLEDStatus);
            m_cMuteGroup.vCaptureLedStatus(snapShot.m_dictLEDStatus);
            m_cClearGroup.vCaptureLedStatus(snapShot.m_dictLEDStatus);
            m_cFaderFollow.vCaptureLedStatus(snapShot.m_dictLEDStatus);
            m_cFaderPgSel.vCaptureLedStatus(snapShot.m_dictLEDStatus);
            m_cAltSwitch.vCaptureLedStatus(snapShot.m_dictLEDStatus);
            m_cTouchScreen.vCaptureLedStatus(snapShot.m_dictLEDStatus);

            m_cFaderSection.vCaptureFaderStatus(snapShot.m_dictFaderStatus);
            m_cMaster.vCaptureFaderStatus(snapShot.m_dictFaderStatus);

            m_cFaderSection.vCaptureFaderGlowStatus(snapShot.m_dictFaderGlowStatus);
            m_cMaster.vCaptureFaderGlowStatus(snapShot.m_dictFaderGlowStatus);

            m_cFaderSection.vCaptureEncoderSegmentStatus(snapShot.m_dictEncoderStatus);
            m_cFatSection.vCaptureEncoderSegmentStatus(snapShot.m_dictEncoderStatus);
        }

        #endregion

        #region Keyboard

        /// <summary>
        /// Left Shift held on the viewer presses the surface's ALT (shift) switch.
        /// </summary>
        public void vOnKeyDown(object sender)
        {
            m_cEventHandler.OnMouseBtnEvent(m_cAltSwitch.AltSwitch.ButtonTag, true);
        }

        /// <summary>
        /// Left Shift released on the viewer releases the ALT switch.
        /// </summary>
        public void vOnKeyUp(object sender, KeyEventArgs e)
        {
            m_cEventHandler.OnMouseBtnEvent(m_cAltSwitch.AltSwitch.ButtonTag, false);
        }

        #endregion

        #region Help and About

        public void vShowDocumentationWindow()
        {
            vShowTextWindow(CVirtualConsoleInterface.AppTitle,
                            "Work the surface with the mouse: click buttons, drag faders, turn encoders.\n" +
                            "Zoom to panel, Zoom in and Zoom out fit or scale the surface; in Zoom mode\n" +
                            "left click zooms in and right click zooms out.\n" +
                            "Ctrl + drag pans the surface, Ctrl + mouse wheel zooms it.\n" +
                            "Left Shift works the ALT switch.\n" +
                            "MENU, CUE LIST, STORE, RECALL and NEXT press the surface buttons; I/O config\n" +
                            "edits the expansion cards. The show is saved when the program closes.");
        }

        public void vShowAboutWindow()
        {
            vShowTextWindow("About", CVirtualConsoleInterface.AppTitle + "\n" +
                                     "Version " + EventLogger.AssemblyVersion + "\n" +
                                     EventLogger.DllVersion + "\n" +
                                     EventLogger.AssemblyCopyrightHolder);
        }

        #endregion

        #region Properties

        public CFaderSectionViewModel FaderSection { get { return m_cFaderSection; } }

        public CMasterGroupViewModel Master { get { return m_cMaster; } }

        public CFatSectionViewModel FatSection { get { return m_cFatSection; } }

        public CMuteGroupViewModel MuteGroup { get { return m_cMuteGroup; } }

        public CClearGroupViewModel ClearGroup { get { return m_cClearGroup; } }

        public CFaderFollowViewModel FaderFollow { get { return m_cFaderFollow; } }

        public CFaderPgSelViewModel FaderPgSel { get { return m_cFaderPgSel; } }

        public CAltSwitchViewModel AltSwitch { get { return m_cAltSwitch; } }

        public CSOLOIndicatorsViewModel SOLOIndicators { get { return m_cSOLOIndicators; } }

        public CImpactTouchScreenViewModel TouchScreen { get { return m_cTouchScreen; } }

        public CControlFaderViewModel ControlFader { get { return m_cControlFader; } }

        public CButtonViewModel SurfaceMENUButton { get { return m_cTouchScreen.SurfaceMENUButton; } }

        public CButtonViewModel SurfaceCueList { get { return m_cTouchScreen.CueListBtn; } }

        public CButtonViewModel SurfaceStoreList { get { return m_cTouchScreen.StoreList; } }

        public CButtonViewModel SurfaceRecallButton { get { return m_cTouchScreen.RecallBtn; } }

        public CButtonViewModel SurfaceNextButton { get { return m_cTouchScreen.NextButton; } }

        #endregion
    }
}
