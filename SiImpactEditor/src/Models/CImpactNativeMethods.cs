using System;
using System.Runtime.InteropServices;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;

namespace SiImpactEditor.Models
{
    /// <summary>
    /// Bindings into the native engine, all using the cdecl convention. Strings use the default
    /// ANSI marshalling, char is sent as one ANSI byte and bool as a four-byte Win32 BOOL.
    /// Delegates passed as function pointers stay valid only while the managed delegate is alive,
    /// so callers must keep each one referenced for as long as the engine can call it.
    /// CreateVirtualConsoleInstance writes the new handle through its ref argument. The other
    /// handle-taking calls receive that handle by value as the same 64-bit unsigned type.
    /// </summary>
    internal static class CImpactNativeMethods
    {
        #region Impact Native calls

        /// <summary>
        /// Only a file name, so Windows resolves it through its normal DLL search order on the
        /// first call into this class.
        /// </summary>
        private const string strDllLocation = "GcDLL.dll";

        /// <summary>
        /// Create single virutal instance.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt16 CreateVirtualConsoleInstance(ref UInt64 hInstance, int consoleType);

        /// <summary>
        /// Set console instance
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt16 vSetConsoleInstance(UInt64 hConsoleInstance);

        /// <summary>
        /// Setup Console Instance
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt16 SetupVirtualConsoleInstance(UInt64 hInstance);

        /// <summary>
        /// Waiting for synchronised
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt16 errWaitForObjectsReady(UInt64 hConsoleInstance);

        /// <summary>
        /// Resuming for synchronised
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt16 errResumeConsoleInstanceStartup(UInt64 hConsoleInstance);

        /// <summary>
        /// Setup Touchscreen for the main window
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UInt16 SetupTouchscreen(IntPtr hMainWindow);
 
        /// <summary>
        /// Sends a hardware event.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool bSendHardwareEvent(int HardwareId, int ulData);

        /// <summary>
        /// To Setup HCA2K To visual mhxd callbacks
        /// </summary>
        /// <param name="hConsoleInstance"></param>
        /// <param name="pfnUlong"></param>
        /// <param name="pfnString"></param>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void vSetupVirtualCallbacksSimple(ulong hConsoleInstance, [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnLong pfnUlong, [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnString pfnString);

        /// <summary>
        /// To Setup KeyPress  message
        /// </summary>
        /// <param name="name"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendKeypressMessage(string name, char data);

        /// <summary>
        /// To Setup Button Switch  message
        /// </summary>
        /// <param name="name"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendSwitchMessage(string name, bool data);

        /// <summary>
        /// Export the console data to a file
        /// </summary>
        /// <param name="sExportFilename"></param>
        /// <returns></returns>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern DBErrcode Export(string sExportFilename);

        /// <summary>
        /// Reset virtual base.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool ResetConsole(Int32 nResetScope);

        /// <summary>
        /// Setup virtual console callbacks
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        public static extern void vSetupCallbacksHCA2KToVirtualMHxD(
            UInt64 hConsoleInstance, 
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnByte pfnByte,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnWord pfnWord,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnWord pfnLevelWord, 
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnWord pfnEncoderWord,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnString pfnString,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnExByte pfnEncoderLed, 
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnLong pfnEncoderSegmentLeds, 
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnBlock pfnBlock,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnStatus pfnStatus,
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnStringEx pfnStringEx, 
            [MarshalAs(UnmanagedType.FunctionPtr)]CallbackFnUInt16Ex pfnUInt16Ex);

        /// <summary>
        /// Send string value to the inner object.
        /// </summary>
        /// <param name="sObjectNameANSI"></param>
        /// <param name="sInnerObjectNameANSI"></param>
        /// <param name="nDestSv"></param>
        /// <param name="sValue"></param>
        /// <returns></returns>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendStringInner(string sObjectNameANSI, string sInnerObjectNameANSI, int nDestSv, string sValue);

        /// <summary>
        /// Send word value to the inner object.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SendUWordInner(string sObjectNameANSI, string sInnerObjectNameANSI, int nDestSv, UInt16 nValue, UInt32 extendedValue);

        /// <summary>
        /// Set the Byte value.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetValueUByte(string objectName, UInt16 svId, byte newValue);

        /// <summary>
        /// Set the Ulong value.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetValueULong(string objectName, UInt16 svId, UInt32 newValue);

        /// <summary>
        /// Set the Word value.
        /// </summary>
        [DllImport(strDllLocation, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetValueUWord(string objectName, UInt16 svId, UInt16 newValue);

        #endregion
    }
}
