/*
 * Connects a TestHarnessLib test window to the virtual console: it builds the harness view model
 * and subscribes to its execute, reset, capture and diff events. Each executed test statement is
 * dispatched by verb. The object name is mapped to a control or response ID through the shared
 * CTestHarnessControlMapping and checked against the CValidateTHControls bounds. Then either
 * hardware events are sent through CVirtualConsoleInterface.IStartComms, or RaiseVerifyEvent is
 * raised for a subscriber to compare console state. Outcomes are written back into the sender,
 * which is cast to CTestCaseStatement. Snapshot dictionaries from the diff event are turned into
 * text statements such as "IsLed <object> <value>".
 */
using System;
using System.Collections.Generic;
using System.Threading;

using TestHarnessLib.Common;
using TestHarnessLib.Events;
using TestHarnessLib.Models;

using SiImpactEditor.Models;
using SiImpactEditor.TestHarness;

using nsVirtualApiGc;

namespace SiImpactEditor.ViewModels
{
    public class CTestHarnessViewModel
    {
        #region private/protected fields
        /// <summary>
        /// This instance owns the harness view model, and the events hooked in
        /// vInitializeEventHandlers come from its sub-view-models.
        /// </summary>
        TestHarnessLib.ViewModels.CTestHarnessWndViewModel m_cTestHarness;

        /// <summary>
        /// Both fields hold process-wide singletons, so mapping and bounds data are shared with any
        /// other user of Instance.
        /// </summary>
        CValidateTHControls m_ValidateObject;
        CTestHarnessControlMapping m_THControls;

        /// <summary>
        /// Tracks what IsShowWnd last set. The constructor sets this field without touching the
        /// window, so the window starts with whatever visibility the harness gives it.
        /// </summary>
        bool m_bShowTestWnd;
        #endregion

        #region events
        /// <summary>
        /// Handlers for verify-only verbs leave the statement's TestStatus to subscribers of this
        /// event. With no subscriber, such statements keep their prior status.
        /// </summary>
        public event EventHandler<CVerifyEventArgs> RaiseVerifyEvent;
        public event EventHandler<CCaptureStateEventArgs> RaiseCaptureSnapshotEvent;
        #endregion   

        #region constructor
        public CTestHarnessViewModel()
        {
            // The console type name and assembly and DLL versions are handed to the harness,
            // presumably for display.
            m_cTestHarness = new TestHarnessLib.ViewModels.CTestHarnessWndViewModel(
                                CVirtualConsoleInterface.eConsoleType.ToString(),
                                SiImpactEditor.Common.EventLogger.AssemblyTitle,
                                SiImpactEditor.Common.EventLogger.AssemblyVersion,
                                SiImpactEditor.Common.EventLogger.DllVersion
                                );
            m_bShowTestWnd = false;

            m_ValidateObject = CValidateTHControls.Instance;
            m_THControls = CTestHarnessControlMapping.Instance;

            // Handlers are attached once per instance and never detached, so the harness view
            // model keeps this object alive.
            vInitializeEventHandlers();
        }
        #endregion

        #region private helpers
        private void vInitializeEventHandlers()
        {
            m_cTestHarness.TestViewer.TestExecuteViewModel.RaiseResetConsoleEvent += new EventHandler<CResetEventArgs>(vOnResetConsole);
            m_cTestHarness.TestViewer.TestExecuteViewModel.RaiseExecuteEvent += new EventHandler<CExecuteEventArgs>(vExecuteAction);
            m_cTestHarness.TestStatus.RaiseCaptureStateEvent += new EventHandler<CCaptureStateEventArgs>(vOnCaptureState);
            m_cTestHarness.TestStatus.RaiseDiffMessagesEvent += new EventHandler<CDiffMsgEventArgs>(vOnGenerateDiffMsgs);
        }
               

        private int GetControlID(string strObjectID)
        {
            // The mapping result is cast to int. An unknown name becomes the invalid control ID,
            // which CheckWidgetBounds rejects.
            return (int)m_THControls.ControlMapping.GetControlID(strObjectID);
        }


        private int GetResponseID(string strObjectID)
        {
            return (int)m_THControls.ControlMapping.GetResponseID(strObjectID);
        }


        private string GetObjectID(int nControlID)
        {
            // This is the reverse lookup, used when snapshot keys are turned back into object
            // names for diff messages.
            return m_THControls.ControlMapping.GetObjectID((EGcControlID)nControlID);
        }


        private bool CheckWidgetBounds(int nControlID, EWidgetBounds eWidgetBounds)
        {
            bool bControlCheck = false;
            // An invalid ID returns false without consulting the validator, and so does any bounds
            // kind not listed in the switch.
            if ((int)EGcControlID.E_GC_CONTROL_INVALID != nControlID)
            {
                switch (eWidgetBounds)
                {
                    case EWidgetBounds.SWITCH:
                        bControlCheck = m_ValidateObject.SwitchInBounds(nControlID);
                        break;
                    case EWidgetBounds.ENCODER:
                        bControlCheck = m_ValidateObject.EncoderInBounds(nControlID);
                        break;
                    case EWidgetBounds.FADER:
                        bControlCheck = m_ValidateObject.FaderInBounds(nControlID);
                        break;
                    default:
                        break;
                }
            }
            return bControlCheck;
        }
        #endregion

        #region virtual api methods

        /// <summary>
        /// A click is a press (1), 50 ms, a release (0) and then 100 ms of settling. PASS means
        /// only that the bounds check passed: the send result is not read, and nothing is sent when
        /// the console is not invoked.
        /// </summary>
        private void vClickEvent(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (true == CheckWidgetBounds(nControlID, EWidgetBounds.SWITCH))
            {
                vSendHardwareEvent(nControlID, 1);
                Thread.Sleep(50);
                vSendHardwareEvent(nControlID, 0);
                Thread.Sleep(100);
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.PASS;
            }
            else
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.FAIL;
        }


        /// <summary>
        /// The click state comes from vExecuteAction: 1 for PRESS and 0 for RELEASE. The 500 ms
        /// wait gives the console time to react before the next statement.
        /// </summary>
        private void vPressOrRelease(object sender, int nClickState, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (true == CheckWidgetBounds(nControlID, EWidgetBounds.SWITCH))
            {
                vSendHardwareEvent(nControlID, nClickState);
                Thread.Sleep(500);
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.PASS;
            }
            else
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.FAIL;
        }


        /// <summary>
        /// The encoder value is sent unchanged as the event data, followed by a one-second wait.
        /// </summary>
        private void vRotateEvent(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (true == CheckWidgetBounds(nControlID, EWidgetBounds.ENCODER))
            {
                vSendHardwareEvent(nControlID, ExecuteEventArgs.Value);
                Thread.Sleep(1000);
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.PASS;
            }
            else
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.FAIL;
        }


        private void vSliderEvent(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (true == CheckWidgetBounds(nControlID, EWidgetBounds.FADER))
            {
                // Fader data is offset by 1024 before sending; for example, a slide value of 200
                // is sent as 1224.
                int nFaderDataOffset = 1024;
                int nFaderSendData = nFaderDataOffset + ExecuteEventArgs.Value;

                vSendHardwareEvent(nControlID, nFaderSendData);

                // The fader's position relative to the first fader control picks the matching
                // fader response. For example, the third fader control (FIRST + 2) maps to
                // FADER_01 + 2.
                int nResponseID = (int)EGcResponseID.E_GC_RESPONSE_FADER_01 + (nControlID - (int)EGcControlID.E_GC_CONTROL_ID_FADER_FIRST);
                // The verify is raised with the unoffset value. Because PASS is assigned right
                // after it, any status a verify subscriber sets here is overwritten.
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.VERIFY_SLIDER_EVENT, nResponseID, false, ExecuteEventArgs.Value);

                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.PASS;
            }
            else
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.FAIL;
        }


        private void vIsFaderGlow(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (true == CheckWidgetBounds(nControlID, EWidgetBounds.FADER))
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.VERIFY_FADER_GLOW_EVENT, nControlID, ExecuteEventArgs.RawData);
            else
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.FAIL;
        }


        private void vIsFaderValue(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (true == CheckWidgetBounds(nControlID, EWidgetBounds.FADER))
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.VERIFY_FADER_VALUE_EVENT, nControlID, false, ExecuteEventArgs.Value);
            else
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.FAIL;
        }


        /// <summary>
        /// bLEDStatus is true for ISENCODERBRIGHT and false for ISENCODERDARK. It is carried into
        /// the verify args only because this is the encoder event.
        /// </summary>
        private void vIsEncoderSegment(object sender, bool bLEDStatus, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            if (true == CheckWidgetBounds(nControlID, EWidgetBounds.ENCODER))
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.VERIFY_ENCODER_EVENT, nControlID, bLEDStatus, ExecuteEventArgs.Value);
            else
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.FAIL;
        }


        private void vIsLed(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            int nControlID = GetControlID(ExecuteEventArgs.ObjectName);
            // Switch LEDs are tried first as status LEDs. Only names that are not in-bounds
            // switches fall through to the response-ID lookup.
            if (CheckWidgetBounds(nControlID, EWidgetBounds.SWITCH))
            {
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.VERIFY_LED_EVENT, nControlID
                                                                                , ELedControlType.eStatusLed
                                                                                , ExecuteEventArgs.RawData);
                return;
            }

            // nControlID is reused here to hold a response ID. A valid one is verified as a
            // response LED, and an invalid one fails the statement.
            nControlID = GetResponseID(ExecuteEventArgs.ObjectName);
            if ((int)EGcResponseID.E_GC_RESPONSE_INVALID != nControlID)
            {
                vVerifyConsoleEvent(sender, EExecuteVerifyEvent.VERIFY_LED_EVENT, nControlID
                                                                                , ELedControlType.eResponseLed
                                                                                , ExecuteEventArgs.RawData);
            }
            else
                ((CTestCaseStatement)sender).TestStatus = ETestCaseStatus.FAIL;
        }


        /// <summary>
        /// This overload sends string data without the waits used by the LED overload.
        /// </summary>
        private void vVerifyConsoleEvent(object sender, EExecuteVerifyEvent eExecuteEvent, int nControlID, string strData)
        {
            if (null != RaiseVerifyEvent)
            {
                RaiseVerifyEvent(sender, new CVerifyEventArgs(eExecuteEvent, nControlID, strData));
            }
        }


        private void vVerifyConsoleEvent( object sender, 
                                          EExecuteVerifyEvent eExecuteEvent, 
                                          int nResponseID, 
                                          ELedControlType eLedControlType, 
                                          string strData
                                        )
        {
            if (null != RaiseVerifyEvent)
            {
                // The 10 ms pauses before and after the raise apply only to LED verification.
                Thread.Sleep(10);
                RaiseVerifyEvent(sender, new CVerifyEventArgs(eExecuteEvent, nResponseID, eLedControlType, strData));
                Thread.Sleep(10);
            }
        }


        private void vVerifyConsoleEvent(object sender, 
                                        EExecuteVerifyEvent eExecuteEvent, 
                                        int nControlID, 
                                        bool bStatus, 
                                        int nData)
        {
            if (null != RaiseVerifyEvent)
            {
                // Only encoder events carry bStatus. For every other event in this overload,
                // bStatus is dropped and only nData is sent.
                if (EExecuteVerifyEvent.VERIFY_ENCODER_EVENT == eExecuteEvent)
                    RaiseVerifyEvent(sender, new CVerifyEventArgs(eExecuteEvent, nControlID, bStatus, nData));
                else
                    RaiseVerifyEvent(sender, new CVerifyEventArgs(eExecuteEvent, nControlID, nData));
            }
        }


        private void vSendHardwareEvent(int nControlID, int nData)
        {
            // When the console is not invoked, the event is silently skipped and callers still
            // proceed as if it was sent.
            if (CVirtualConsoleInterface.IsConsoleInvoked == true)
            {
                CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);
            }
        }
        #endregion

        #region snapshot methods
      
        private void vBuildColorMsgs( Dictionary<int, string> SnapShotLedDict, 
                                      List<string> liColorStringMsgs, 
                                      EStatusMsgs StatusMsgs)
        {
            // The prefix is chosen by the message kind. For example, an LED entry for object X
            // with value V becomes "IsLed X V".
            string strColorMsg = (EStatusMsgs.StatusLeds == StatusMsgs) ? "IsLed " : "IsGlow ";
            foreach (KeyValuePair<int, string> element in SnapShotLedDict)
            {
                string strObjectName = GetObjectID(element.Key);
                liColorStringMsgs.Add(strColorMsg + strObjectName + " " + element.Value);
            }
        }


        private void vBuildFaderMsgs( Dictionary<int, int> SnapShotFaderDict, 
                                      List<string> liFaderMsgs)
        {
            foreach (KeyValuePair<int, int> element in SnapShotFaderDict)
            {
                string strObjectName = GetObjectID(element.Key);
                // Fader entries become "IsFader <object> <value>", using the integer value as
                // captured.
                liFaderMsgs.Add("IsFader " + strObjectName + " " + element.Value);
            }
        }


        private void vBuildEncoderMsgs( Dictionary<int, int[]> SnapShotEncoderDict, 
                                                                       List<string> liEncoderMsgs)
        {
            // Index 0 means dark and index 1 means bright. Each array element must be 0 or 1, or
            // the lookup throws IndexOutOfRangeException.
            string[] arrStrEncoMsg = {"IsDarkEncoder", "IsBrightEncoder"};

            foreach (KeyValuePair<int, int[]> element in SnapShotEncoderDict)
            {
                string strObjectName = GetObjectID(element.Key);
                // Exactly 15 segments are read per encoder, so each array needs at least 15
                // entries. Index 0 is reported as LED 1 and index 14 as LED 15.
                for (int nIndex = 0; nIndex < 15; ++nIndex)
                {
                    int nEncoderLedNumber = nIndex + 1;
                    liEncoderMsgs.Add(arrStrEncoMsg[element.Value[nIndex]] + " " + strObjectName + " " + nEncoderLedNumber);
                }
            }
        }
        #endregion

        #region event handlers
        public void vExecuteAction(object sender, CExecuteEventArgs ExecuteEventArgs)
        {
            // Verbs not listed here fall to default and leave the statement's status unchanged.
            switch (ExecuteEventArgs.ActionType)
            {
                case ETestCaseVerb.CLICK:
                    vClickEvent(sender, ExecuteEventArgs);
                    break;
                case ETestCaseVerb.ROTATE:
                    vRotateEvent(sender, ExecuteEventArgs);
                    break;
                case ETestCaseVerb.SLIDE:
                    vSliderEvent(sender, ExecuteEventArgs);
                    break;
                case ETestCaseVerb.ISFADERGLOW:
                    vIsFaderGlow(sender, ExecuteEventArgs);
                    break;
                case ETestCaseVerb.ISFADERVALUE:
                    vIsFaderValue(sender, ExecuteEventArgs);
                    break;
                case ETestCaseVerb.ISENCODERBRIGHT:
                    vIsEncoderSegment(sender, true, ExecuteEventArgs);
                    break;
                case ETestCaseVerb.ISENCODERDARK:
                    vIsEncoderSegment(sender, false, ExecuteEventArgs);
                    break;
                case ETestCaseVerb.ISLED:
                    vIsLed(sender, ExecuteEventArgs);
                    break;
                case ETestCaseVerb.PRESS:
                    vPressOrRelease(sender, 1, ExecuteEventArgs);
                    break;
                case ETestCaseVerb.RELEASE:
                    vPressOrRelease(sender, 0, ExecuteEventArgs);
                    break;
                default:
                    break;
            }
        }

        public void vOnResetConsole(object sender, CResetEventArgs ResetEventArgs)
        {
            // Unlike vSendHardwareEvent, this does not check IsConsoleInvoked before calling
            // through IStartComms.
            CVirtualConsoleInterface.IStartComms.ResetConsole((int)ResetEventArgs.ResetScope);
        }

        public void vOnCaptureState(object sender, CCaptureStateEventArgs CaptureStateEventArgs)
        {
            if (null != RaiseCaptureSnapshotEvent)
            {
                // The snapshot is rewrapped in new args and forwarded with a null sender, so
                // subscribers cannot identify the source.
                RaiseCaptureSnapshotEvent(null, new CCaptureStateEventArgs(CaptureStateEventArgs.SnapShot));
            }
        }

        public void vOnGenerateDiffMsgs(object sender, CDiffMsgEventArgs DiffMsgsEventArgs)
        {
            // Messages are appended to the caller's lists without clearing them: LEDs first, then
            // faders, encoders and finally fader glows.
            vBuildColorMsgs(DiffMsgsEventArgs.SnapShot.m_dictLEDStatus, DiffMsgsEventArgs.DiffStatusMsgs.m_LiLEDStatus, EStatusMsgs.StatusLeds);
            vBuildFaderMsgs(DiffMsgsEventArgs.SnapShot.m_dictFaderStatus, DiffMsgsEventArgs.DiffStatusMsgs.m_LiFaderStatus);
            vBuildEncoderMsgs(DiffMsgsEventArgs.SnapShot.m_dictEncoderStatus, DiffMsgsEventArgs.DiffStatusMsgs.m_LiEncoderStatus);
            vBuildColorMsgs(DiffMsgsEventArgs.SnapShot.m_dictFaderGlowStatus, DiffMsgsEventArgs.DiffStatusMsgs.m_LiFaderGlowStatus, EStatusMsgs.FaderGlows);
        }
        #endregion

        #region properties
        public bool IsShowWnd
        {
            get { return m_bShowTestWnd; }
            set
            {
                m_bShowTestWnd = value;
                // False maps to Hidden rather than Collapsed, so the window is hidden but keeps
                // its layout space.
                m_cTestHarness.TestHarnessWnd.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
            }
        }
        #endregion
    }
}
