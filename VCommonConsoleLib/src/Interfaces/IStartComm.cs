/*
 * Contract for the surface's link to the console engine. It creates the engine instance, forwards
 * hardware and key input, exports the show and writes state-variable values by object name.
 */
using System;
using VCommonConsoleLib.Common;

namespace VCommonConsoleLib.Interfaces
{
    /// <summary>
    /// The program's link to the console engine: starts the engine and sends it surface events and
    /// state-variable values.
    /// </summary>
    public interface IStartComm
    {
        /// <summary>
        /// hInstance is passed by ref so the implementation can write the created instance's handle
        /// back to the caller.
        /// </summary>
        ushort CreateVirtualConsoleInstance(ref ulong hInstance, int nConsoleType, IntPtr nptrPopup);

        bool SendHardwareEvent(int nHardwareid, int nData);

        void SendKeypressMessage(string strControlID, char chVal);

        DBErrcode ExportShow(string strShowFilename);

        void SendStringInner(string strObjectName, string strInnerObjectName, int nDestSV, string strNewValue);

        void SendUWordInner(string strObjectName, string strInnerObjectName, int nDestSV, ushort nNewValue, uint nExtendedValue);

        /// <summary>
        /// These overloads differ only in value width. A constant int such as 5 fits byte and picks
        /// this overload, while an int variable matches none of them without a cast.
        /// </summary>
        void SetValue(string strObjectName, ushort nStateVariableId, byte nNewValue);

        void SetValue(string strObjectName, ushort nStateVariableId, ushort nNewValue);

        void SetValue(string strObjectName, ushort nStateVariableId, uint nNewValue);

        void ResetConsole(int nResetScope);
    }
}
