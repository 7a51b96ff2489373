using System;
using System.Collections.Generic;
using TestHarnessLib.Common;

namespace TestHarnessLib.Models
{
    /// <summary>
    /// One script line, "Verb ObjectPath [Value]". Handlers set TestStatus and ActualValue while it runs.
    /// </summary>
    public class CTestCaseStatement : CNotifyPropertyChanged
    {
        #region private fields
        /// <summary>
        /// Verb words, any letter case: the ETestCaseVerb names and the words the diff messages write.
        /// </summary>
        private static readonly Dictionary<string, ETestCaseVerb> m_dictVerbs = dictBuildVerbs();

        private ETestCaseStatus m_eTestStatus;
        private string m_strActualValue;
        #endregion

        #region constructor
        /// <summary>
        /// The value text is everything after the object path. A line whose verb is unknown is
        /// marked FAIL and has no Verb, so it is not run.
        /// </summary>
        public CTestCaseStatement(string strLine)
        {
            string[] arrStrParts = strLine.Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            VerbText = arrStrParts[0];
            ObjectName = (arrStrParts.Length > 1) ? arrStrParts[1] : string.Empty;
            RawData = (arrStrParts.Length > 2) ? arrStrParts[2] : string.Empty;

            ETestCaseVerb eVerb;
            if (m_dictVerbs.TryGetValue(VerbText, out eVerb))
                Verb = eVerb;
            else
                m_eTestStatus = ETestCaseStatus.FAIL;
        }
        #endregion

        #region private helpers
        private static Dictionary<string, ETestCaseVerb> dictBuildVerbs()
        {
            Dictionary<string, ETestCaseVerb> dictVerbs = new Dictionary<string, ETestCaseVerb>(StringComparer.OrdinalIgnoreCase);
            foreach (ETestCaseVerb eVerb in Enum.GetValues<ETestCaseVerb>())
                dictVerbs[eVerb.ToString()] = eVerb;
            dictVerbs["IsGlow"] = ETestCaseVerb.ISFADERGLOW;
            dictVerbs["IsFader"] = ETestCaseVerb.ISFADERVALUE;
            dictVerbs["IsBrightEncoder"] = ETestCaseVerb.ISENCODERBRIGHT;
            dictVerbs["IsDarkEncoder"] = ETestCaseVerb.ISENCODERDARK;
            return dictVerbs;
        }
        #endregion

        #region properties
        /// <summary>
        /// The verb as written in the script.
        /// </summary>
        public string VerbText { get; }

        /// <summary>
        /// Null when the verb is unknown.
        /// </summary>
        public ETestCaseVerb? Verb { get; }

        public string ObjectName { get; }

        /// <summary>
        /// The value text, empty when the line has none.
        /// </summary>
        public string RawData { get; }

        /// <summary>
        /// The value text as a number, 0 when it is not one.
        /// </summary>
        public int Value
        {
            get
            {
                int nValue;
                int.TryParse(RawData, out nValue);
                return nValue;
            }
        }

        public ETestCaseStatus TestStatus
        {
            get { return m_eTestStatus; }
            set { m_eTestStatus = value; vNotifyPropertyChanged(); }
        }

        public string ActualValue
        {
            get { return m_strActualValue; }
            set { m_strActualValue = value; vNotifyPropertyChanged(); }
        }
        #endregion
    }
}
