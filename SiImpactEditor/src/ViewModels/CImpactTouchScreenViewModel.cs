/*
 * Keeps two copies of the same console switches in step: seven surface buttons, and a touch-screen
 * window model with its own matching switches, a navigation rotary and four LEX adjusters. The
 * constructor gives each button a hardware tag and builds the touch window with the same tags,
 * then wires every event. User input flows outward: presses, rotary moves, key presses and wheel
 * turns become hardware events sent through CVirtualConsoleInterface.IStartComms. State flows
 * inward through vUpdateTouchScreenControls, which updates both copies and mirrors enable state
 * onto main-window ribbon flags. The touch window model lives in a static field, so all instances
 * share it and each constructor call replaces it.
 */
using System;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows;
using System.Collections.Generic;

using VCommonConsoleLib.ViewModels;
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;


using SiImpactEditor.Common;
using SiImpactEditor.Models;
using SiImpactEditor.Event_Handlers;
using SiImpactEditor.TestHarness;
using SiImpactEditor.CommsInterface;
using System.Windows.Forms.Integration;

namespace SiImpactEditor.ViewModels
{
    /// <summary>
    /// Class encapsulating the touch screen and surface switch view models.
    /// </summary>
    public class CImpactTouchScreenViewModel
    {
        #region Constants..
    
       /// <summary>
       /// Tag string passed as the first argument of SendKeypressMessage in OnWinFormHostTextEvnt.
       /// </summary>
       private static string m_strtagTSGUINAV = "TSGUINAV";
              
        #endregion  
        #region TouchScreen
        /// <summary>
        /// Static, so it is shared by all instances; each constructor call overwrites it, and
        /// TouchScreenWnd returns whichever window model was built last.
        /// </summary>
        private static CTouchScreenViewModel m_cTouchWindow = null;
        /// <summary>
        /// Each surface button is created with the same hardware tag as the matching switch in
        /// m_cTouchWindow, which is what lets one control id update both copies.
        /// </summary>
        private CButtonViewModel m_cMENUButton = null;
        private CButtonViewModel m_cAPPLYButton = null;
        private CButtonViewModel m_cLEXButton = null;
        private CButtonViewModel m_cCueListButton = null;
        private CButtonViewModel m_cStoreButton = null;
        private CButtonViewModel m_cNextButton = null;        
        private CButtonViewModel m_cRecallButton = null;
        /// <summary>
        /// Shared handler object that receives presses on the touch window's own switches; it is
        /// assigned in the constructor before vSetEventHandler subscribes to it.
        /// </summary>
        private CCommonEventHandlers m_cEventHandler = null;

        public CButtonViewModel SurfaceMENUButton
        {
            get
            {
                return m_cMENUButton;
            }
        }
        public CButtonViewModel ApplyButton
        {
            get
            {
                return m_cAPPLYButton;
            }
        }

        public CButtonViewModel LexButton
        {
            get
            {
                return m_cLEXButton;
            }
        }
        public CButtonViewModel CueListBtn
        {
            get
            {
                return m_cCueListButton;
            }
        }
        public CButtonViewModel StoreList
        {
            get
            {
                return m_cStoreButton;
            }
        }
        public CButtonViewModel NextButton
        {
            get
            {
                return m_cNextButton;
            }
        }
       
        public CButtonViewModel RecallBtn
        {
            get
            {
                return m_cRecallButton;
            }
        }
        /// <summary>
        /// Returns the static window model, so it reflects the most recently constructed instance.
        /// </summary>
        public CTouchScreenViewModel TouchScreenWnd
        {
            get
            {
                return m_cTouchWindow;
            }
        }

        /// <summary>
        /// CImpactTouchScreenViewModel constructor.
        /// </summary>
        public CImpactTouchScreenViewModel()
        {
            // Create the Switch Controls without Glow Effect
            m_cAPPLYButton = new CButtonViewModel(eButtonColor.Green,
                                       eButtonColor.Black,
                                       "APPLY",
                                       (int)eHardWareSurfaceControlTags.Apply);
            m_cMENUButton = new CButtonViewModel(eButtonColor.Green,
                                       eButtonColor.Black,
                                       "MENU",
                                       (int)eHardWareSurfaceControlTags.Menu);
            // The LEX button is labelled FX and is the only one created amber; the other six are
            // green, and all seven use black as the second colour.
            m_cLEXButton = new CButtonViewModel(eButtonColor.Amber,
                                       eButtonColor.Black,
                                       "FX",
                                       (int)eHardWareSurfaceControlTags.Lex);
            m_cCueListButton = new CButtonViewModel(eButtonColor.Green,
                                       eButtonColor.Black,
                                       "CUE LIST",
                                       (int)eHardWareSurfaceControlTags.CueList);
            m_cNextButton = new CButtonViewModel(eButtonColor.Green,
                                       eButtonColor.Black,
                                       "NEXT",
                                       (int)eHardWareSurfaceControlTags.Next);
            m_cRecallButton = new CButtonViewModel(eButtonColor.Green,
                                       eButtonColor.Black,
                                       "RECALL",
                                       (int)eHardWareSurfaceControlTags.Recall);
            m_cStoreButton = new CButtonViewModel(eButtonColor.Green,
                                       eButtonColor.Black,
                                       "STORE",
                                       (int)eHardWareSurfaceControlTags.Store);

            // Same grey pair as the fader strip rotary, but passed to CTouchScreenViewModel end
            // colour first, then start colour.
            Color colRotaryStartColor = Color.FromRgb(229, 228, 226);
            Color colRotaryEndColor = Color.FromRgb(115, 111, 110);
            // Each label is paired with the same hardware tag its surface button uses, followed by
            // the screen id, the rotary knob tag, the navigation tag, two null arguments and the
            // rotary colours.
            m_cTouchWindow = new CTouchScreenViewModel("MENU",
                                         (int)eHardWareSurfaceControlTags.Menu,
                                         "APPLY",
                                         (int)eHardWareSurfaceControlTags.Apply, 
                                         "CUE LIST",
                                         (int)eHardWareSurfaceControlTags.CueList,
                                         "STORE",
                                         (int)eHardWareSurfaceControlTags.Store, 
                                         "NEXT",
                                         (int)eHardWareSurfaceControlTags.Next, 
                                         "RECALL",
                                         ((int)eHardWareSurfaceControlTags.Recall), 
                                         "FX",
                                         (int)eHardWareSurfaceControlTags.Lex, 
                                         (int)eScreenID.TOUCHSCREEN, 
                                         (int)eHardWareSurfaceControlTags.TouchscreenRotaryKnob, 
                                         (int)eHardWareSurfaceControlTags.Nav,
                                         null, 
                                         null, 
                                         colRotaryEndColor, 
                                         colRotaryStartColor);

            // The LEX encoders start hidden.
            TouchScreenWnd.vSetLexEncoderVisibility(Visibility.Hidden);
            // Must be assigned before vSetEventHandler runs, because that method builds delegates
            // to this object's OnMouseBtnEvent.
            m_cEventHandler = CCommonEventHandlers.CtrlEventHandler;

            // Both helpers read the buttons and m_cTouchWindow created above, so they have to run
            // last.
            vSetSwitchFontSize();
            vSetEventHandler();

        }

        /// <summary>
        /// Sets the same font size on all seven surface buttons; the touch window's switches are
        /// not changed here.
        /// </summary>
        private void vSetSwitchFontSize()
        {
            // Font size is 30
            m_cAPPLYButton.SetFontSize = 30;
            m_cMENUButton.SetFontSize = 30;
            m_cLEXButton.SetFontSize = 30;
            m_cCueListButton.SetFontSize = 30;
            m_cNextButton.SetFontSize = 30;
            m_cRecallButton.SetFontSize = 30;
            m_cStoreButton.SetFontSize = 30;
            
        }

        /// <summary>
        /// Sets up TouchScreen Event Handlers for the UIman events.
        /// </summary>
        private void vSetEventHandler()
        {
            
            // Switches inside the touch window, including LexButton and the four tap buttons, go
            // to the shared CCommonEventHandlers handler rather than to a method of this class.
            m_cTouchWindow.LexButton.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.Tap1Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.Tap2Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.Tap3Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.Tap4Button.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenCUEList.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenNEXT.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenSTORE.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenRECALL.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenMENU.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            m_cTouchWindow.TouchScreenApply.RaiseOnMouseButtonEvnt += new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            // The navigation knob and the four LEX adjusters share the same three handlers; each
            // handler casts sender to CRotaryAdjusterViewModel and uses its IsTouchScreenAdjuster
            // flag and tag to decide what to send.
            m_cTouchWindow.RotaryKnob.RaiseRotaryAdjusterDoubleClickEvent+= new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.RotaryKnob.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.RotaryKnob.RaiseRotaryMouseMoveEvent+= new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            m_cTouchWindow.AdjusterLEX1.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX1.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX1.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            m_cTouchWindow.AdjusterLEX2.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX2.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX2.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            m_cTouchWindow.AdjusterLEX3.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX3.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX3.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            m_cTouchWindow.AdjusterLEX4.RaiseRotaryAdjusterDoubleClickEvent += new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX4.RaiseRotaryMouseDownUPEvent += new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX4.RaiseRotaryMouseMoveEvent += new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            // Keyboard, text and wheel input from the touch window's hosted control is routed to
            // the key, text and wheel handlers below.
            m_cTouchWindow.RaiseTouchControlEvent += new EventHandler(OnWinFormHostKeyEvnt);
            m_cTouchWindow.RaiseTextInputEvent += new EventHandler(OnWinFormHostTextEvnt);
            m_cTouchWindow.RaiseMouseEvent += new MouseWheelEventHandler(OnMouseWheelEvent);

            // Surface buttons go to OnMainSurfaceBtnEvnt, which also reopens a hidden touch window
            // before sending the press.
            m_cMENUButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cLEXButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cCueListButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cStoreButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cNextButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cRecallButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cAPPLYButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
        }

          
        #endregion
        #region Hardware Event handler methods...
        /// <summary>
        /// Method to send HardWareEvent
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="nData"></param>
        private void vSendHardwareEvent(int nControlID, int nData)
        {
            // Every outgoing hardware event from this class passes through here as a control tag
            // plus a signed value.
            CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);
        }

        /// <summary>
        /// Method to enable/DisableRotary Adjuster.
        /// </summary>
        /// <param name="bEnableAdjuster"></param>
        private void vEnableRotaryAdjuster(bool bEnableAdjuster)
        {
            // All five adjusters, the navigation knob included, receive the same flag; in the code
            // shown this is only called with true.
            TouchScreenWnd.AdjusterLEX1.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.AdjusterLEX2.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.AdjusterLEX3.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.AdjusterLEX4.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.RotaryKnob.IsAdjusterEnable = bEnableAdjuster;
        }

        /// <summary>
        /// Method to sendMouseWheel Event when  selected control is 
        /// TouchscreenRotaryKnob(32)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseWheelEvent(object sender, MouseWheelEventArgs e)
        {
            // Only IsNavPressedUP decides the value: +1 when it is true and -1 otherwise, always
            // sent under the TouchscreenRotaryKnob tag whatever the wheel's own delta.
            vSendHardwareEvent(
                (int)eHardWareSurfaceControlTags.TouchscreenRotaryKnob,
                (m_cTouchWindow.IsNavPressedUP == true) ? 1 : -1);
        }

        #endregion

        #region Update Touch and Surface Controls.

        /// <summary>
        /// Method to update Switch Control Properties
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="nColorIndex"></param>
        public void vUpdateTouchScreenControls(int nControlID, int nColorIndex)
        {
            // Each branch compares the id with a touch-window switch tag. On a match it updates
            // that switch and the surface button with the same tag using the same colour index. An
            // id that matches none of them changes nothing.
            if (nControlID == TouchScreenWnd.TouchScreenCUEList.ButtonTag)
            {
                TouchScreenWnd.TouchScreenCUEList.vUpdateElement(nColorIndex);
                CueListBtn.vUpdateElement(nColorIndex);
                // Read after vUpdateElement, so the ribbon flag mirrors the surface button's
                // updated enable state.
                CVirtualConsoleInterface.MainWindow.IsRibbonCuelistEnabled = CueListBtn.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.TouchScreenNEXT.ButtonTag)
            {
                TouchScreenWnd.TouchScreenNEXT.vUpdateElement(nColorIndex);
                NextButton.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonNextEnabled = NextButton.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.TouchScreenSTORE.ButtonTag)
            {
                TouchScreenWnd.TouchScreenSTORE.vUpdateElement(nColorIndex);
                StoreList.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonStoreEnabled = StoreList.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.TouchScreenRECALL.ButtonTag)
            {
                TouchScreenWnd.TouchScreenRECALL.vUpdateElement(nColorIndex);
                RecallBtn.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonRecallEnabled = RecallBtn.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.TouchScreenMENU.ButtonTag)
            {
                TouchScreenWnd.TouchScreenMENU.vUpdateElement(nColorIndex);
                SurfaceMENUButton.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonMenuEnabled = SurfaceMENUButton.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.TouchScreenApply.ButtonTag)
            {
                // The Apply and LEX branches update both copies but set no ribbon flag.
                TouchScreenWnd.TouchScreenApply.vUpdateElement(nColorIndex);
                ApplyButton.vUpdateElement(nColorIndex);
            }
            else if (nControlID == TouchScreenWnd.LexButton.ButtonTag)
            {
                TouchScreenWnd.LexButton.vUpdateElement(nColorIndex);
                LexButton.vUpdateElement(nColorIndex);
                // Updating the LEX switch with any colour index also sets IsAdjusterEnable on all
                // five adjusters.
                vEnableRotaryAdjuster(true);
            }
        }

        /// <summary>
        /// Method to Get TouchScreen LED Color
        /// </summary>
        /// <param name="nControlID"></param>
        /// <returns></returns>
        public SolidColorBrush GetTouchScreenSwitchesLed(int nControlID)
        {
            // Returned for an id that matches none of the seven surface buttons; the lookup checks
            // only surface buttons, not the touch window's copies.
            SolidColorBrush scrb = ControlColorProperty.m_scbColor_OFF;
            // Example: the Store tag fails the first four tests and returns m_cStoreButton's
            // current background.
            if (nControlID == m_cAPPLYButton.ButtonTag)
            {
                scrb = m_cAPPLYButton.ButtonBackGround;
            }
            else if (nControlID == m_cMENUButton.ButtonTag)
            {
                scrb = m_cMENUButton.ButtonBackGround;
            }
            else if (nControlID == m_cLEXButton.ButtonTag)
            {
                scrb = m_cLEXButton.ButtonBackGround;
            }
            else if (nControlID == m_cCueListButton.ButtonTag)
            {
                scrb = m_cCueListButton.ButtonBackGround;
            }
            else if (nControlID == m_cStoreButton.ButtonTag)
            {
                scrb = m_cStoreButton.ButtonBackGround;
            }
            else if (nControlID == m_cNextButton.ButtonTag)
            {
                scrb = m_cNextButton.ButtonBackGround;
            }
            else if (nControlID == m_cRecallButton.ButtonTag)
            {
                scrb = m_cRecallButton.ButtonBackGround;
            }
            return scrb;
        }
        #endregion

        #region Test Harness Method
        /// <summary>
        /// Method to capture TouchScreenController LED State when test
        /// harness is enabled.
        /// </summary>
        /// <param name="DictLEDStatus"></param>
        public void vCaptureLedStatus(Dictionary<int, string>
                         DictLEDStatus)
        {
            // One vCaptureState call per surface button, each keyed by the button tag with its
            // background converted to a string by StringColorData.GetColorString; the touch
            // window's copies are not captured.
            CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;
            cCaptureState.vCaptureState(DictLEDStatus,
                                   m_cAPPLYButton.ButtonTag,
                                   StringColorData.GetColorString(
                                   m_cAPPLYButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus,
                                   m_cMENUButton.ButtonTag,
                                   StringColorData.GetColorString(
                                   m_cMENUButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus,
                                   m_cLEXButton.ButtonTag,
                                   StringColorData.GetColorString(
                                   m_cLEXButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus,
                                   m_cCueListButton.ButtonTag,
                                   StringColorData.GetColorString(
                                   m_cCueListButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus,
                                   m_cStoreButton.ButtonTag,
                                   StringColorData.GetColorString(
                                   m_cStoreButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus,
                                  m_cNextButton.ButtonTag,
                                  StringColorData.GetColorString(
                                  m_cNextButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus,
                                  m_cRecallButton.ButtonTag,
                                  StringColorData.GetColorString(
                                  m_cRecallButton.ButtonBackGround));
        }

        #endregion

        #region Handler Methods ...
        /// <summary>
        /// Method to Send  Hardware Event for Double Click 
        /// of adjuster knob
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRotaryAdjusterDoubleClickEvnt(object sender, EventArgs e)
        {
            try
            {
                // The cast throws for a sender that is not a rotary adjuster; the catch reports
                // the error through the main window instead of letting it escape the event.
                CRotaryAdjusterViewModel cAdjViewModel = (CRotaryAdjusterViewModel)sender;
                // Only the touch-screen adjuster sends anything, always the value 1 under the
                // RotaryDoubleClick tag; double clicks on the other adjusters are ignored.
                if (cAdjViewModel.IsTouchScreenAdjuster)
                {
                    vSendHardwareEvent((int)eHardWareSurfaceControlTags.RotaryDoubleClick, 1);
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Method to Send Hardware Event for MouseUp  and Down events
        /// of adjuster knob
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRotaryAdjusterMouseDownUpEvnt(object sender, EventArgs e)
        {
            try
            {
                CRotaryAdjusterViewModel cAdjViewModel = (CRotaryAdjusterViewModel)sender;
                // A touch-screen adjuster's press and release go out under the RotaryDoubleClick
                // tag, and the other adjusters' under their own tag; in both cases 1 means mouse
                // down and 0 means up.
                if (cAdjViewModel.IsTouchScreenAdjuster)
                {
                    vSendHardwareEvent(
                        (int)eHardWareSurfaceControlTags.RotaryDoubleClick,
                        (cAdjViewModel.IsMousedown == true) ? 1 : 0);
                }
                else
                {
                    vSendHardwareEvent(cAdjViewModel.RotaryAdjusterTag,
                        (cAdjViewModel.IsMousedown == true) ? 1 : 0);
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Method to Send Hardware Event for MouseMove
        /// of adjuster knob
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRotaryAdjusterMouseMoveEvnt(object sender, EventArgs e)
        {
            try
            {
                CRotaryAdjusterViewModel cAdjViewModel = (CRotaryAdjusterViewModel)sender;

                // Sends the same event SendCount times; for example, SendCount 3 with Delta -2
                // sends three events of -2, and a count of zero or less sends nothing. The
                // touch-screen adjuster sends AdjusterKnobDelta in place of Delta.
                for (int i = 0; i < cAdjViewModel.SendCount; i++)
                {
                    vSendHardwareEvent(
                    cAdjViewModel.RotaryAdjusterTag,
                    (cAdjViewModel.IsTouchScreenAdjuster == true) ?
                                    cAdjViewModel.AdjusterKnobDelta :
                                            cAdjViewModel.Delta);
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }
        
        /// <summary>
        /// Method invoked on WinFormHost text Input 
        /// of switch control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnWinFormHostTextEvnt(object sender, EventArgs e)
        {
            // Forwards the touch window's KeyPressVal as a keypress under m_strtagTSGUINAV;
            // exceptions raised here are not caught inside this method.
            CVirtualConsoleInterface.IStartComms.SendKeypressMessage(
                m_strtagTSGUINAV, TouchScreenWnd.KeyPressVal);
        }

        /// <summary>
        /// Method invoked on Winform Host KeyDown events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnWinFormHostKeyEvnt(object sender, EventArgs e)
        {
            try
            {
                // Both this cast and the KeyEventArgs cast throw on other types, and the catch
                // reports the error. Keys other than Return, Down and Up do nothing.
                CTouchScreenViewModel cWinFormHost = (CTouchScreenViewModel)sender;
                Key keyOfWFH = ((KeyEventArgs)e).Key;
                switch (keyOfWFH)
                {
                    // Return is sent as a press (value 1) of the Apply switch's tag; no release
                    // value follows it.
                    case Key.Return:
                        {
                            vSendHardwareEvent(cWinFormHost.TouchScreenApply.ButtonTag, 1);
                            break;
                        }
                    case Key.Down:
                        {
                            // When the knob carries the TouchscreenRotaryKnob tag, arrow keys are
                            // sent under TouchscreenExternalControlKnob; otherwise they go under
                            // the knob's own tag. Down sends -1.
                            if (cWinFormHost.RotaryKnob.RotaryAdjusterTag ==
                                (int)eHardWareSurfaceControlTags.TouchscreenRotaryKnob)
                            {
                                vSendHardwareEvent(
                                    (int)eHardWareSurfaceControlTags.
                                    TouchscreenExternalControlKnob, -1);
                            }
                            else
                            {
                                vSendHardwareEvent(
                                    cWinFormHost.RotaryKnob.RotaryAdjusterTag, -1);
                            }

                            //Set the fOcus back
                            cWinFormHost.TouchScreenWFH.Focus();
                            break;
                        }
                    case Key.Up:
                        {
                            // Same tag choice as the Down case but with +1; focus is handed back
                            // to the hosted control in both cases.
                            if (cWinFormHost.RotaryKnob.RotaryAdjusterTag ==
                                     (int)eHardWareSurfaceControlTags.TouchscreenRotaryKnob)
                            {
                                vSendHardwareEvent(
                                    (int)eHardWareSurfaceControlTags.
                                   TouchscreenExternalControlKnob, 1);
                            }
                            else
                            {
                                vSendHardwareEvent(
                                    cWinFormHost.RotaryKnob.RotaryAdjusterTag, 1);
                            }

                            //Set the fOcus back
                            cWinFormHost.TouchScreenWFH.Focus();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Method to send Hardware Event for Recall,Store
        /// Menu Cuelist and Next button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMainSurfaceBtnEvnt(object sender, EventArgs e)
        {
            try
            {
                // A surface press first makes a hidden touch window visible again, on mouse down
                // and on mouse up alike.
                if (Visibility.Hidden == TouchScreenWnd.TouchScreen.Visibility)
                {
                    TouchScreenWnd.TouchScreen.Visibility = Visibility.Visible;
                }
                // Sends the button's own tag with 1 for mouse down and 0 for mouse up.
                vSendHardwareEvent(
                    ((CButtonViewModel)sender).ButtonTag,
                    (((CButtonViewModel)sender).IsMouseDown == true) ? 1 : 0);
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
}

        /// <summary>
        /// If Touch screen is clised in the minimized or Maximized mode sets the state and 
        /// stores the state in settings.
        /// </summary>
        public void vOnTouchScreenClosed()
        {
            // Visibility is stored as 1 when the window is visible and as 0 for any other state.
            Visibility visibility = TouchScreenWnd.TouchScreen.Visibility;
            Properties.Settings.Default.TouchScreenWindowState = (visibility == Visibility.Visible) ? 1 : 0;

            // Position is saved only in the normal state, so closing while minimized or maximized
            // keeps the last normal-state Left and Top in settings.
            if (TouchScreenWnd.TouchScreen.WindowState == WindowState.Normal)
            {
                Properties.Settings.Default.TouchscreenLeft = TouchScreenWnd.TouchScreen.Left;
                Properties.Settings.Default.TouchscreenTop = TouchScreenWnd.TouchScreen.Top;
            }
           
            // Persists the visibility flag and any updated position together.
            Properties.Settings.Default.Save();
        }

        #endregion
    }
}
