using System;
using TestHarnessLib.Common;

namespace TestHarnessLib.Events
{
    /// <summary>
    /// One statement to execute. Value is the value text as a number (0 when it is not one), RawData
    /// the value text itself.
    /// </summary>
    public class CExecuteEventArgs : EventArgs
    {
        public CExecuteEventArgs(ETestCaseVerb eActionType, string strObjectName, int nValue, string strRawData)
        {
            ActionType = eActionType;
            ObjectName = strObjectName;
            Value = nValue;
            RawData = strRawData;
        }

        public ETestCaseVerb ActionType { get; }
        public string ObjectName { get; }
        public int Value { get; }
        public string RawData { get; }
    }
}
