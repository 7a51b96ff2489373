using System;
using TestHarnessLib.Common;

namespace TestHarnessLib.Events
{
    /// <summary>
    /// A check to run against the surface. Each constructor fills the properties its handler reads;
    /// ControlID and ResponseID both return the second constructor argument.
    /// </summary>
    public class CVerifyEventArgs : EventArgs
    {
        /// <summary>Fader glow: the expected colour name.</summary>
        public CVerifyEventArgs(EExecuteVerifyEvent eExecuteVerifyEvent, int nControlID, string strColourData)
        {
            ExecuteVerifyEvent = eExecuteVerifyEvent;
            ControlID = nControlID;
            ColourData = strColourData;
        }

        /// <summary>LED: a switch id or a response id, as eLedControlType says, and the expected colour name.</summary>
        public CVerifyEventArgs(EExecuteVerifyEvent eExecuteVerifyEvent, int nResponseID, ELedControlType eLedControlType, string strColourData)
        {
            ExecuteVerifyEvent = eExecuteVerifyEvent;
            ControlID = nResponseID;
            LedControlType = eLedControlType;
            ColourData = strColourData;
        }

        /// <summary>Encoder: the expected state of one segment.</summary>
        public CVerifyEventArgs(EExecuteVerifyEvent eExecuteVerifyEvent, int nControlID, bool bLEDStatus, int nEncoderSegment)
        {
            ExecuteVerifyEvent = eExecuteVerifyEvent;
            ControlID = nControlID;
            LEDStatus = bLEDStatus;
            EncoderSegment = nEncoderSegment;
        }

        /// <summary>Fader value: a control id to verify, or a response id to update the screen with.</summary>
        public CVerifyEventArgs(EExecuteVerifyEvent eExecuteVerifyEvent, int nControlID, int nFaderValue)
        {
            ExecuteVerifyEvent = eExecuteVerifyEvent;
            ControlID = nControlID;
            FaderValue = nFaderValue;
        }

        public EExecuteVerifyEvent ExecuteVerifyEvent { get; }
        public int ControlID { get; }
        public int ResponseID { get { return ControlID; } }
        public string ColourData { get; }
        public ELedControlType LedControlType { get; }
        public bool LEDStatus { get; }
        public int EncoderSegment { get; }
        public int FaderValue { get; }
    }
}
