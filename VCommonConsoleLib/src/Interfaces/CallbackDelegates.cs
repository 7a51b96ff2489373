/*
 * Delegate types for functions the console engine calls back through native function pointers.
 * Each is marked cdecl to match the native caller's calling convention. A delegate handed to
 * native code must stay referenced from managed code for as long as the engine may call it.
 */
using System.Runtime.InteropServices;

namespace VCommonConsoleLib.Interfaces
{
    #region Console engine callbacks

    /// <summary>
    /// Callbacks the console engine calls (cdecl) to hand data back to the surface. Each returns
    /// true when the data was taken.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CallbackFnString(string strData, int nIndex);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CallbackFnLong(int nData, int nIndex);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CallbackFnStringEx(uint nHcaClass, uint nStateVariable, uint nIndex, string strData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CallbackFnUInt16Ex(uint nHcaClass, uint nStateVariable, uint nIndex, ushort nData, uint nExtendedData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CallbackFnByte(byte data, int index);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CallbackFnWord(short data, int index);

    /// <summary>
    /// SizeParamIndex = 1 tells the marshaller that uwDataLen, the second parameter, holds the
    /// element count of data. A native buffer of that many bytes is then copied into the managed
    /// array.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CallbackFnBlock([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] data, ushort uwDataLen, int index);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CallbackFnStatus(int index);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CallbackFnExByte(byte ledType, byte data, int index);

    #endregion
}
