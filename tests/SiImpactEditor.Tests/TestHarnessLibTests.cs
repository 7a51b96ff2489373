/*
 * Tests the test-harness library in three parts: parsing one script line into a statement, running
 * a loaded script whose statements reach a subscriber through an event, and diffing two captured
 * state snapshots. Each view model is driven only through its public calls and events, and the
 * event handlers fill snapshots or set statuses. The last test loads the saved diff messages back
 * into the execute view model, so the message format must remain a loadable script.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TestHarnessLib.Common;
using TestHarnessLib.Events;
using TestHarnessLib.Models;
using TestHarnessLib.ViewModels;
using Xunit;

namespace SiImpactEditor.Tests
{
    public class TestHarnessLibTests
    {
        /// <summary>
        /// Verb matching ignores case and accepts the alternate spelling IsGlow, runs of spaces
        /// separate fields, and a missing or non-numeric value leaves Value at 0, so only "5"
        /// yields 5.
        /// </summary>
        [Theory]
        [InlineData("cLiCk  Coordinator\\UI\\Main\\AFL  5", ETestCaseVerb.CLICK, "Coordinator\\UI\\Main\\AFL", "5", 5)]
        [InlineData("IsLed A RED", ETestCaseVerb.ISLED, "A", "RED", 0)]
        [InlineData("IsGlow A GREEN", ETestCaseVerb.ISFADERGLOW, "A", "GREEN", 0)]
        [InlineData("release A", ETestCaseVerb.RELEASE, "A", "", 0)]
        public void Statement_parses_verb_in_either_spelling_object_and_value(string strLine, ETestCaseVerb eVerb, string strObject, string strRaw, int nValue)
        {
            CTestCaseStatement cStatement = new CTestCaseStatement(strLine);

            Assert.Equal(eVerb, cStatement.Verb);
            Assert.Equal(strObject, cStatement.ObjectName);
            Assert.Equal(strRaw, cStatement.RawData);
            Assert.Equal(nValue, cStatement.Value);
            Assert.Equal(ETestCaseStatus.NOT_RUN, cStatement.TestStatus);
        }

        [Fact]
        public void Unknown_verb_is_marked_failed()
        {
            // A verb that matches nothing is expected to leave Verb null and mark the statement
            // FAIL at parse time, without throwing.
            CTestCaseStatement cStatement = new CTestCaseStatement("Tap A 1");

            Assert.Null(cStatement.Verb);
            Assert.Equal(ETestCaseStatus.FAIL, cStatement.TestStatus);
        }

        [Fact]
        public async Task Run_raises_known_statements_in_order_off_the_calling_thread_fails_a_throwing_one_and_totals_them()
        {
            string strFile = Path.GetTempFileName();
            // Blank and whitespace-only lines are expected to be dropped, so these seven lines
            // load as five statements; the unknown "Bogus" line is kept.
            File.WriteAllLines(strFile, new[] { "CLICK A", "", "Bogus B", "ISLED C RED", "IsDarkEncoder E", "  ", "ROTATE D 4" });
            CTestExecuteViewModel cExecute = new CTestExecuteViewModel();
            cExecute.vLoadTestCases(strFile);
            List<CTestCaseStatement> liRaised = new List<CTestCaseStatement>();
            List<CExecuteEventArgs> liArgs = new List<CExecuteEventArgs>();
            // The gate holds each handler call, so the test can see RunTestCases return before any
            // statement is raised; the 5000 ms wait bounds a stuck run.
            ManualResetEventSlim evtGate = new ManualResetEventSlim(false);
            cExecute.RaiseExecuteEvent += (sender, e) =>
            {
                evtGate.Wait(5000);
                CTestCaseStatement cStatement = (CTestCaseStatement)sender;
                liRaised.Add(cStatement);
                liArgs.Add(e);
                // CLICK passes, ISLED fails, ISENCODERDARK throws, ROTATE sets no status.
                if (ETestCaseVerb.CLICK == e.ActionType) cStatement.TestStatus = ETestCaseStatus.ePass;
                if (ETestCaseVerb.ISLED == e.ActionType) cStatement.TestStatus = ETestCaseStatus.eFail;
                if (ETestCaseVerb.ISENCODERDARK == e.ActionType) throw new System.IndexOutOfRangeException("segment 0");
            };

            Task taskRun = cExecute.RunTestCases();
            // A run on the calling thread would block in the handler before returning and fill
            // liRaised, so this would be false.
            bool bReturnedBeforeRunning = !taskRun.IsCompleted && 0 == liRaised.Count;
            evtGate.Set();
            await taskRun;

            Assert.True(bReturnedBeforeRunning);
            Assert.Equal(new[] { "CLICK A", "Bogus B", "ISLED C RED", "IsDarkEncoder E", "ROTATE D 4" },
                         cExecute.TestCases.Select(c => (c.VerbText + " " + c.ObjectName + " " + c.RawData).Trim()));
            // Only statements with a recognized verb are raised, as the same instances and in file
            // order.
            Assert.Equal(cExecute.TestCases.Where(c => null != c.Verb), liRaised);
            Assert.Equal(new[] { ETestCaseVerb.CLICK, ETestCaseVerb.ISLED, ETestCaseVerb.ISENCODERDARK, ETestCaseVerb.ROTATE }, liArgs.Select(e => e.ActionType));
            Assert.Equal(("RED", 4), (liArgs[1].RawData, liArgs[3].Value));
            // The handler's exception is expected to mark its statement FAIL with the message as
            // ActualValue, and the run still goes on to ROTATE.
            Assert.Equal((ETestCaseStatus.FAIL, "segment 0"), (liRaised[2].TestStatus, liRaised[2].ActualValue));
            // One pass from CLICK; three failures from Bogus, ISLED and the throwing statement;
            // ROTATE has no status and counts in neither total.
            Assert.Equal((1, 3), (cExecute.PassCount, cExecute.FailCount));
            File.Delete(strFile);
        }

        [Fact]
        public void Capture_twice_then_diff_raises_only_the_changed_or_new_entries_and_lists_the_messages_as_a_runnable_script()
        {
            CTestStatusViewModel cStatus = new CTestStatusViewModel();
            bool bResult = false;
            // The handler runs once per capture, and bResult is false only on the first call, so
            // the two snapshots differ at chosen keys.
            cStatus.RaiseCaptureStateEvent += (sender, e) =>
            {
                stSnapShot stCapture = e.SnapShot;
                stCapture.m_dictLEDStatus[1] = "RED";
                stCapture.m_dictLEDStatus[2] = bResult ? "GREEN" : "RED";
                stCapture.m_dictLEDStatus[bResult ? 3 : 4] = bResult ? "OFF" : "RED";
                stCapture.m_dictFaderStatus[33] = 10;
                stCapture.m_dictFaderStatus[34] = bResult ? 20 : 10;
                stCapture.m_dictEncoderStatus[0] = new int[15];
                stCapture.m_dictEncoderStatus[1] = Enumerable.Repeat(bResult ? 1 : 0, 15).ToArray();
                stCapture.m_dictFaderGlowStatus[33] = "BLUE";
                if (bResult) stCapture.m_dictFaderGlowStatus[35] = "BLUE";
                bResult = true;
            };
            stSnapShot stRaised = new stSnapShot();
            cStatus.RaiseDiffMessagesEvent += (sender, e) =>
            {
                stRaised = e.SnapShot;
                e.DiffStatusMsgs.m_LiFaderGlowStatus.Add("IsGlow A GREEN");
                e.DiffStatusMsgs.m_LiLEDStatus.Add("IsLed B RED");
                e.DiffStatusMsgs.m_LiFaderStatus.Add("IsFader C 20");
                e.DiffStatusMsgs.m_LiEncoderStatus.Add("IsDarkEncoder D 1");
            };

            cStatus.vCaptureState();
            cStatus.vCaptureState();
            cStatus.vGenerateDiffMessages();

            // LED 1 is unchanged, 2 changed, 3 new, and 4 appears only in the first capture, so
            // removed entries are not reported.
            Assert.Equal(new Dictionary<int, string> { [2] = "GREEN", [3] = "OFF" }, stRaised.m_dictLEDStatus);
            Assert.Equal(new Dictionary<int, int> { [34] = 20 }, stRaised.m_dictFaderStatus);
            // Encoder 0 gets a fresh all-zero array on each capture yet is dropped, so arrays are
            // compared by content; encoder 1 changes from zeros to ones.
            Assert.Equal(new[] { 1 }, stRaised.m_dictEncoderStatus.Keys);
            Assert.Equal(new Dictionary<int, string> { [35] = "BLUE" }, stRaised.m_dictFaderGlowStatus);
            // Messages are listed as LED, fader, encoder, then glow, even though the handler added
            // the glow message first.
            Assert.Equal(new[] { "IsLed B RED", "IsFader C 20", "IsDarkEncoder D 1", "IsGlow A GREEN" }, cStatus.DiffMessages);

            string strFile = Path.GetTempFileName();
            cStatus.vSaveDiffMessages(strFile);
            CTestExecuteViewModel cExecute = new CTestExecuteViewModel();
            cExecute.vLoadTestCases(strFile);
            // The saved file reloads with IsFader read as ISFADERVALUE and IsDarkEncoder as
            // ISENCODERDARK, in the listed order.
            Assert.Equal(new ETestCaseVerb?[] { ETestCaseVerb.ISLED, ETestCaseVerb.ISFADERVALUE, ETestCaseVerb.ISENCODERDARK, ETestCaseVerb.ISFADERGLOW },
                         cExecute.TestCases.Select(c => c.Verb));
            File.Delete(strFile);
        }
    }
}
