using System;
using TestHarnessLib.Common;

namespace TestHarnessLib.Events
{
    /// <summary>
    /// Carries an empty snapshot for the console to fill.
    /// </summary>
    public class CCaptureStateEventArgs : EventArgs
    {
        public CCaptureStateEventArgs(stSnapShot snapShot)
        {
            SnapShot = snapShot;
        }

        public stSnapShot SnapShot { get; }
    }

    /// <summary>
    /// Carries the changed entries of a capture and the empty message lists a handler fills.
    /// </summary>
    public class CDiffMsgEventArgs : EventArgs
    {
        public CDiffMsgEventArgs(stSnapShot snapShot, stDiffStatusMsgs diffStatusMsgs)
        {
            SnapShot = snapShot;
            DiffStatusMsgs = diffStatusMsgs;
        }

        public stSnapShot SnapShot { get; }
        public stDiffStatusMsgs DiffStatusMsgs { get; }
    }

    public class CResetEventArgs : EventArgs
    {
        public CResetEventArgs(EResetScope eResetScope)
        {
            ResetScope = eResetScope;
        }

        public EResetScope ResetScope { get; }
    }
}
