using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using TestHarnessLib.Common;
using TestHarnessLib.Events;

namespace TestHarnessLib.ViewModels
{
    /// <summary>
    /// Captures the console state twice (baseline, then result) and turns what changed into
    /// script statements that can be saved and run.
    /// </summary>
    public class CTestStatusViewModel : CNotifyPropertyChanged
    {
        #region private fields
        private stSnapShot m_stBaseline;
        private stSnapShot m_stResult;
        private bool m_bBaselineCaptured;
        private List<string> m_liDiffMessages;
        private string m_strStatusText;
        #endregion

        #region events
        public event EventHandler<CCaptureStateEventArgs> RaiseCaptureStateEvent;
        public event EventHandler<CDiffMsgEventArgs> RaiseDiffMessagesEvent;
        #endregion

        #region constructor
        public CTestStatusViewModel()
        {
            m_stBaseline = new stSnapShot();
            m_stResult = new stSnapShot();
            m_liDiffMessages = new List<string>();
        }
        #endregion

        #region methods
        /// <summary>
        /// Raises a fresh snapshot for the console to fill. Captures alternate: baseline, result,
        /// baseline, ...
        /// </summary>
        public void vCaptureState()
        {
            stSnapShot stCapture = new stSnapShot();
            if (null != RaiseCaptureStateEvent)
                RaiseCaptureStateEvent(this, new CCaptureStateEventArgs(stCapture));

            if (!m_bBaselineCaptured)
            {
                m_stBaseline = stCapture;
                StatusText = "Baseline captured";
            }
            else
            {
                m_stResult = stCapture;
                StatusText = "Result captured";
            }
            m_bBaselineCaptured = !m_bBaselineCaptured;
        }

        /// <summary>
        /// Raises the entries of the result that are new or differ from the baseline, with empty
        /// message lists for the handler to fill, and lists the messages it wrote.
        /// </summary>
        public void vGenerateDiffMessages()
        {
            stDiffStatusMsgs stMsgs = new stDiffStatusMsgs();
            if (null != RaiseDiffMessagesEvent)
                RaiseDiffMessagesEvent(this, new CDiffMsgEventArgs(stDiffSnapShots(m_stBaseline, m_stResult), stMsgs));

            DiffMessages = stMsgs.m_LiLEDStatus.Concat(stMsgs.m_LiFaderStatus)
                                               .Concat(stMsgs.m_LiEncoderStatus)
                                               .Concat(stMsgs.m_LiFaderGlowStatus).ToList();
            StatusText = DiffMessages.Count + " diff messages";
        }

        /// <summary>
        /// Writes the listed messages one a line, so the file loads as a script.
        /// </summary>
        public void vSaveDiffMessages(string strFileName)
        {
            File.WriteAllLines(strFileName, DiffMessages);
        }

        /// <summary>
        /// The entries of stResult whose key is not in stBaseline or whose value differs (encoder
        /// segments compared element by element).
        /// </summary>
        private static stSnapShot stDiffSnapShots(stSnapShot stBaseline, stSnapShot stResult)
        {
            stSnapShot stDiff = new stSnapShot();
            vDiff(stBaseline.m_dictLEDStatus, stResult.m_dictLEDStatus, stDiff.m_dictLEDStatus, string.Equals);
            vDiff(stBaseline.m_dictFaderStatus, stResult.m_dictFaderStatus, stDiff.m_dictFaderStatus, (a, b) => a == b);
            vDiff(stBaseline.m_dictEncoderStatus, stResult.m_dictEncoderStatus, stDiff.m_dictEncoderStatus, Enumerable.SequenceEqual);
            vDiff(stBaseline.m_dictFaderGlowStatus, stResult.m_dictFaderGlowStatus, stDiff.m_dictFaderGlowStatus, string.Equals);
            return stDiff;
        }
        #endregion

        #region private helpers
        private static void vDiff<T>(Dictionary<int, T> dictBaseline, Dictionary<int, T> dictResult, Dictionary<int, T> dictDiff, Func<T, T, bool> fnEqual)
        {
            foreach (KeyValuePair<int, T> element in dictResult)
            {
                T oldValue;
                if (!dictBaseline.TryGetValue(element.Key, out oldValue) || !fnEqual(oldValue, element.Value))
                    dictDiff[element.Key] = element.Value;
            }
        }
        #endregion

        #region properties
        public List<string> DiffMessages
        {
            get { return m_liDiffMessages; }
            private set { m_liDiffMessages = value; vNotifyPropertyChanged(); }
        }

        public string StatusText
        {
            get { return m_strStatusText; }
            private set { m_strStatusText = value; vNotifyPropertyChanged(); }
        }
        #endregion
    }
}
