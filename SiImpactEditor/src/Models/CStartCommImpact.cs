/*
 * Each IStartComm call is forwarded to the static CImpactNativeMethods class, and any exception is
 * turned into a report through MainWindow.ReportError. The instance itself holds no state, so the
 * console handle lives only in the caller's variable that is passed by ref.
 * CreateVirtualConsoleInstance carries the one multi-step sequence here. It registers the
 * PerformerInterop delegates with the native side before the touchscreen, setup, ready-wait and
 * resume steps run. The other methods each wrap a single native call.
 */
using System;

namespace SiImpactEditor.Models
{
    /// <summary>
    /// Adapter that forwards each IStartComm call to CImpactNativeMethods. Exceptions are passed to
    /// ReportError. Only SendStringInner and SendUWordInner rethrow; the other methods return a
    /// failure value or return nothing.
    /// </summary>
    public class CStartCommImpact: VCommonConsoleLib.Interfaces.IStartComm
    {
        #region constructors
        /// <summary>
        /// Nothing is initialised because every method calls static members of
        /// CImpactNativeMethods.
        /// </summary>
        public CStartCommImpact()
        {
        }
        #endregion


        #region IStartComm methods
        /// <summary>
        /// Creates and starts a console only when hInstance is 0. A nonzero handle returns 0 and
        /// nothing is called. The first step that returns an error ends the setup, and that error
        /// is returned; a throw returns a nonzero status.
        /// </summary>
        public ushort CreateVirtualConsoleInstance(ref ulong hInstance, int nConsoleType, IntPtr nptrPopup)
        {
            // Starting at 0 means a caller passing an existing nonzero handle gets 0 back, which
            // reads as success although no work was done.
            ushort nStatus = 0;

            try {
                if (0 == hInstance) {
                    // The native call writes the new handle into the caller's variable. If a later
                    // step fails, that variable stays nonzero, so calling this method again with
                    // it skips the whole setup and returns 0.
                    nStatus = CImpactNativeMethods.CreateVirtualConsoleInstance(ref hInstance, nConsoleType);
                    if (nStatus == 0) {
                        // An early return here happens before any callbacks are registered with
                        // the native side.
                        nStatus = CImpactNativeMethods.vSetConsoleInstance(hInstance);
                        if (nStatus != 0) { return nStatus; }
                        // Impact setup callbacks
                        CImpactNativeMethods.vSetupVirtualCallbacksSimple(hInstance, CVirtualConsoleInterface.PerformerInterop.callbackLong,
                                                                          CVirtualConsoleInterface.PerformerInterop.callbackString);
                        // This registration and the one above it are not checked for a status, so
                        // setup always goes on to the touchscreen step. callbackWord fills three
                        // consecutive delegate slots.
                        CImpactNativeMethods.vSetupCallbacksHCA2KToVirtualMHxD(
                                                                          hInstance,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackByte,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackWord,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackWord,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackWord,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackString,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackExByte,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackLong,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackBlock,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackStatus,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackStringEx,
                                                                           CVirtualConsoleInterface.PerformerInterop.callbackUint16Ex);
                        // This step takes the popup window pointer rather than the console handle.
                        nStatus = CImpactNativeMethods.SetupTouchscreen(nptrPopup);
                        if (nStatus != 0) { return nStatus; }
                        nStatus = CImpactNativeMethods.SetupVirtualConsoleInstance(hInstance);
                        if (nStatus != 0) { return nStatus; }
                        nStatus = CImpactNativeMethods.errWaitForObjectsReady(hInstance);
                        if (nStatus != 0) { return nStatus; }
                        nStatus = CImpactNativeMethods.errResumeConsoleInstanceStartup(hInstance);
                        if (nStatus != 0) { return nStatus; }
                        nStatus = CImpactNativeMethods.errWaitForObjectsReady(hInstance);
                    }
                }
            }
            catch(Exception ex) {
                // Not rethrown. The nonzero status tells the caller the console was not set up.
                nStatus = UInt16.MaxValue;
                // The report is made after nStatus is set, so a failure inside the reporter still
                // leaves the 65535 status in place for the return, provided the reporter does not
                // itself throw.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
            return nStatus;
        }


        public bool SendHardwareEvent(int nHardwareid, int nData)
        {
            bool bIsEventSent = false;

            try {
                // A thrown exception and a native false both return false, so the caller cannot
                // tell them apart.
                bIsEventSent = CImpactNativeMethods.bSendHardwareEvent(nHardwareid, nData);
            }
            catch(Exception ex) {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
            return bIsEventSent;
        }


        public void SendKeypressMessage(string strControlID, char chVal)
        {
            try {
                // Any failure is only reported; the caller gets no signal that the keypress was
                // not delivered.
                CImpactNativeMethods.SendKeypressMessage(strControlID, chVal);
            }
            catch(Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }


        /// <summary>
        /// Returns DB_FILE_WRITE_ERROR when the native call throws, as the show was not exported.
        /// </summary>
        public VCommonConsoleLib.Common.DBErrcode ExportShow(string strShowFilename)
        {
            // PASS is only a default; on success it is replaced by whatever code the native export
            // returns.
            VCommonConsoleLib.Common.DBErrcode eErrorCode = VCommonConsoleLib.Common.DBErrcode.PASS;
            try {
                eErrorCode = CImpactNativeMethods.Export(strShowFilename);
            }
            catch(Exception ex) {
                eErrorCode = VCommonConsoleLib.Common.DBErrcode.DB_FILE_WRITE_ERROR;
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
            return eErrorCode;
        }


        public void SendStringInner(string strObjectName, string strInnerObjectName, int nDestSV, string strNewValue)
        {
            try {
                CImpactNativeMethods.SendStringInner(strObjectName, strInnerObjectName, nDestSV, strNewValue);
            }
            catch(Exception ex) {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
                // The bare throw rethrows the original exception with its stack trace, after it
                // has already been reported.
                throw;
            }
        }

        public void SendUWordInner(string strObjectName, string strInnerObjectName, int nDestSV, ushort nNewValue, uint nExtendedValue)
        {
            try {
                CImpactNativeMethods.SendUWordInner(strObjectName, strInnerObjectName, nDestSV, nNewValue, nExtendedValue);
            }
            catch (Exception ex) {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
                throw;
            }
        }

        /// <summary>
        /// Overloads are picked by the compile-time type of nNewValue. For example, a constant 5
        /// binds here as byte, a constant 300 does not fit a byte and binds to the ushort overload,
        /// and a uint variable binds to the ULong one.
        /// </summary>
        public void SetValue(string strObjectName, ushort nStateVariableId, byte nNewValue)
        {
            try {
                CImpactNativeMethods.SetValueUByte(strObjectName, nStateVariableId, nNewValue);
            }
            catch (Exception ex) {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }


        /// <summary>
        /// Same pattern as the byte overload, but the value goes to the 16-bit native setter.
        /// </summary>
        public void SetValue(string strObjectName, ushort nStateVariableId, ushort nNewValue)
        {
            try {
                CImpactNativeMethods.SetValueUWord(strObjectName, nStateVariableId, nNewValue);
            }
            catch (Exception ex) {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }


        /// <summary>
        /// Same pattern again, with the 32-bit native setter.
        /// </summary>
        public void SetValue(string strObjectName, ushort nStateVariableId, uint nNewValue)
        {
            try {
                CImpactNativeMethods.SetValueULong(strObjectName, nStateVariableId, nNewValue);
            }
            catch (Exception ex) {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }


        public void ResetConsole(int nResetScope)
        {
            try {
                // The scope value is passed through unchanged. Its meaning is defined by the
                // native side.
                CImpactNativeMethods.ResetConsole(nResetScope);
            }
            catch (Exception ex) {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }
        #endregion
    }
}
