using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using TestHarnessLib.Common;
using TestHarnessLib.Events;
using TestHarnessLib.Models;

namespace TestHarnessLib.ViewModels
{
    /// <summary>
    /// Loads a script into a queue of statements and runs them in order off the UI thread, raising
    /// RaiseExecuteEvent with each statement as sender; the handlers set its status.
    /// </summary>
    public class CTestExecuteViewModel : CNotifyPropertyChanged
    {
        #region private fields
        private stTestCaseQueue m_stTestCaseQueue;
        private int m_nPassCount;
        private int m_nFailCount;
        #endregion

        #region events
        public event EventHandler<CResetEventArgs> RaiseResetConsoleEvent;
        public event EventHandler<CExecuteEventArgs> RaiseExecuteEvent;
        #endregion

        #region constructor
        public CTestExecuteViewModel()
        {
            m_stTestCaseQueue.m_queTestCaseStatement = new Queue<CTestCaseStatement>();
        }
        #endregion

        #region methods
        /// <summary>
        /// One statement a line; blank lines are skipped. Replaces the loaded script and clears the totals.
        /// </summary>
        public void vLoadTestCases(string strFileName)
        {
            Queue<CTestCaseStatement> queStatements = new Queue<CTestCaseStatement>();
            foreach (string strLine in File.ReadAllLines(strFileName))
            {
                if (0 != strLine.Trim().Length)
                    queStatements.Enqueue(new CTestCaseStatement(strLine));
            }
            m_stTestCaseQueue.m_queTestCaseStatement = queStatements;
            m_stTestCaseQueue.m_strFileName = strFileName;
            PassCount = 0;
            FailCount = 0;
            vNotifyPropertyChanged(nameof(TestCases));
            vNotifyPropertyChanged(nameof(FileName));
        }

        /// <summary>
        /// Runs the loaded statements on a worker thread. A statement with an unknown verb is not
        /// raised and counts as a failure, as does one whose handler throws (its actual value is the
        /// exception's message); one whose handler sets no status counts as neither.
        /// </summary>
        public Task RunTestCases()
        {
            Queue<CTestCaseStatement> queStatements = m_stTestCaseQueue.m_queTestCaseStatement;
            PassCount = 0;
            FailCount = 0;
            return Task.Run(() =>
            {
                foreach (CTestCaseStatement cStatement in queStatements)
                {
                    if (null != cStatement.Verb)
                    {
                        cStatement.TestStatus = ETestCaseStatus.NOT_RUN;
                        try
                        {
                            if (null != RaiseExecuteEvent)
                                RaiseExecuteEvent(cStatement, new CExecuteEventArgs(cStatement.Verb.Value, cStatement.ObjectName, cStatement.Value, cStatement.RawData));
                        }
                        catch (Exception exHandler)
                        {
                            cStatement.ActualValue = exHandler.Message;
                            cStatement.TestStatus = ETestCaseStatus.FAIL;
                        }
                    }
                    if (ETestCaseStatus.PASS == cStatement.TestStatus)
                        PassCount++;
                    else if (ETestCaseStatus.FAIL == cStatement.TestStatus)
                        FailCount++;
                }
            });
        }

        public void vResetConsole()
        {
            if (null != RaiseResetConsoleEvent)
                RaiseResetConsoleEvent(this, new CResetEventArgs(EResetScope.eResetAll));
        }
        #endregion

        #region properties
        public IEnumerable<CTestCaseStatement> TestCases
        {
            get { return m_stTestCaseQueue.m_queTestCaseStatement; }
        }

        public string FileName
        {
            get { return m_stTestCaseQueue.m_strFileName; }
        }

        public int PassCount
        {
            get { return m_nPassCount; }
            private set { m_nPassCount = value; vNotifyPropertyChanged(); }
        }

        public int FailCount
        {
            get { return m_nFailCount; }
            private set { m_nFailCount = value; vNotifyPropertyChanged(); }
        }
        #endregion
    }
}
