/*
 * Checks pieces of the program that need no window: CImpactInterop's lookups from response id to
 * control id and type, CControlMapping's maps between object paths and ids, the per-console bounds
 * of CValidateTHControls, the switch sections of CVerifyVTHResultData, the arguments the native
 * engine calls pass, and where EventLogger reads the program version. The engine test reads back
 * what GcDLL.dll recorded through GcStubRecord and compares the tail of that record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using nsVirtualApiGc;
using SiImpactEditor.Common;
using SiImpactEditor.Models;
using SiImpactEditor.TestHarness;
using VCommonConsoleLib.Common;
using Xunit;

namespace SiImpactEditor.Tests
{
    /// <summary>
    /// The console maps, the test-harness rules and the engine calls of the program.
    /// </summary>
    public class SiImpactEditorTests
    {
        [DllImport("GcDLL.dll")]
        private static extern IntPtr GcStubRecord();

        /// <summary>The calls the engine stand-in has received, one line a call.</summary>
        private static string[] strEngineRecord()
        {
            // The text is read as ANSI and split on newlines with empty entries dropped, so a
            // trailing newline adds no line.
            return Marshal.PtrToStringAnsi(GcStubRecord()).Split('\n', StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void InteropNamesTheControlAndTypeOfAResponse()
        {
            CImpactInterop cInterop = new CImpactInterop();

            Assert.Equal(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_02, cInterop.GetControlId(EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_02_BUTTON_SEL));
            Assert.Equal(EControlType.Switch_LED, cInterop.GetControlType(EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_02_BUTTON_SEL));
            // An unknown response id is not mapped to an invalid value: GetControlType throws
            // KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => cInterop.GetControlType((EGcResponseID)12345));
        }

        [Fact]
        public void ControlMappingTurnsPathsIntoIdsAndBack()
        {
            CControlMapping cMapping = new CControlMapping();
            const string strFader = "Coordinator\\UI\\FaderBay\\Slot01\\Fader";

            Assert.Equal(EGcControlID.E_GC_CONTROL_ID_FADER_FIRST, cMapping.GetControlID(strFader));
            Assert.Equal(strFader, cMapping.GetObjectID(EGcControlID.E_GC_CONTROL_ID_FADER_FIRST));
            Assert.Equal(EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_AFL, cMapping.GetResponseID("Coordinator\\UI\\Main\\AFL"));
            // Lookups are exact: the same path with slashes and lower case gives
            // E_GC_CONTROL_INVALID.
            Assert.Equal(EGcControlID.E_GC_CONTROL_INVALID, cMapping.GetControlID("coordinator/ui/faderbay/slot01/fader"));
            // A control path is not a response path, so it gives E_GC_RESPONSE_INVALID;
            // GetObjectID of the invalid id gives an empty string.
            Assert.Equal(EGcResponseID.E_GC_RESPONSE_INVALID, cMapping.GetResponseID(strFader));
            Assert.Equal(string.Empty, cMapping.GetObjectID(EGcControlID.E_GC_CONTROL_INVALID));
        }

        [Theory]
        [InlineData(EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_1, 80, true, 81, false, 47, false)]
        [InlineData(EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_2, 88, true, 89, false, 55, false)]
        [InlineData(EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_3, 90, true, 101, false, 60, true)]
        public void HarnessControlsMustExistOnTheConsole(EConsoleType eConsoleType, int nSwitch, bool bSwitch,
                                                         int nOtherSwitch, bool bOtherSwitch, int nFader, bool bFader)
        {
            // The bounds follow this static console type, so it is set before each check. For
            // example switch 80 is in bounds on type 1 and 81 is not, and of the three faders
            // tested only 60 on type 3 is in bounds.
            CVirtualConsoleInterface.eConsoleType = eConsoleType;

            Assert.Equal(bSwitch, CValidateTHControls.Instance.SwitchInBounds(nSwitch));
            Assert.Equal(bOtherSwitch, CValidateTHControls.Instance.SwitchInBounds(nOtherSwitch));
            Assert.Equal(bFader, CValidateTHControls.Instance.FaderInBounds(nFader));
        }

        [Theory]
        [InlineData(67, nameof(EControlSection.E_CONTROL_ON_SWITCH))]
        [InlineData(134, nameof(EControlSection.E_CONTROL_SEL_SWITCH))]
        [InlineData(166, nameof(EControlSection.E_CONTROL_SOLO_SWITCH))]
        [InlineData(205, nameof(EControlSection.E_CONTROL_FAT_SWITCH))]
        [InlineData(172, nameof(EControlSection.E_CONTROL_LAYER_SWITCH))]
        [InlineData(220, nameof(EControlSection.E_CONTROL_ALT_SWITCH))]
        [InlineData(221, nameof(EControlSection.E_CONTROL_CLEAR_SWITCH))]
        [InlineData(173, nameof(EControlSection.E_CONTROL_MUTE_SWITCH))]
        [InlineData(204, nameof(EControlSection.E_CONTROL_FOLLOW_SWITCH))]
        [InlineData(213, nameof(EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH))]
        [InlineData(33, nameof(EControlSection.E_CONTROL_INVALID_TYPE))]
        public void SwitchIdsFallInTheirSection(int nControlID, string strSection)
        {
            // Each id falls in one section; 33 is in none and gives E_CONTROL_INVALID_TYPE.
            Assert.Equal(strSection, CVerifyVTHResultData.Instance.GetSwitchSection(nControlID).ToString());
        }

        /// <summary>
        /// The engine bindings as CStartCommImpact calls them. CStartCommImpact itself cannot be
        /// run here: its catch blocks reach CMainWindowViewModel, whose layout needs
        /// PresentationCore.
        /// </summary>
        [Fact]
        public void EngineCallsReachTheEngineWithTheirValues()
        {
            CImpactInterop cInterop = new CImpactInterop();
            // Filled through ref by CreateVirtualConsoleInstance; the record shows the same handle
            // after the arrow.
            ulong hInstance = 0;

            // The console type goes over as an int, which the record shows as 129.
            CImpactNativeMethods.CreateVirtualConsoleInstance(ref hInstance, (int)EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_2);
            // The record ends this call's line with 2 and the next call's with 11, the number of
            // callbacks each passes.
            CImpactNativeMethods.vSetupVirtualCallbacksSimple(hInstance, cInterop.callbackLong, cInterop.callbackString);
            CImpactNativeMethods.vSetupCallbacksHCA2KToVirtualMHxD(hInstance, cInterop.callbackByte, cInterop.callbackWord,
                cInterop.callbackWord, cInterop.callbackWord, cInterop.callbackString, cInterop.callbackExByte, cInterop.callbackLong,
                cInterop.callbackBlock, cInterop.callbackStatus, cInterop.callbackStringEx, cInterop.callbackUint16Ex);
            CImpactNativeMethods.bSendHardwareEvent(67, 1);
            CImpactNativeMethods.SetValueUByte("PhysDev01", 5, 1);
            CImpactNativeMethods.SetValueUWord("PhysDev01", 8, 300);
            CImpactNativeMethods.SetValueULong("PhysDev01", 9, 70000);
            CImpactNativeMethods.SendUWordInner("PhysDev01", "Card", 11, 4, 2);
            CImpactNativeMethods.SendKeypressMessage("TSGUINAV", 'a');
            CImpactNativeMethods.ResetConsole(3);
            CImpactNativeMethods.Export("show");

            // Only the last 11 lines are compared, so earlier calls in the same process are
            // ignored, but these calls must be the final 11 and in this order.
            string[] strRecord = strEngineRecord();
            Assert.Equal(new[] { "CreateVirtualConsoleInstance 129 -> " + hInstance, "vSetupVirtualCallbacksSimple " + hInstance + " 2",
                                 "vSetupCallbacksHCA2KToVirtualMHxD " + hInstance + " 11", "bSendHardwareEvent 67 1",
                                 "SetValueUByte PhysDev01 5 1", "SetValueUWord PhysDev01 8 300", "SetValueULong PhysDev01 9 70000",
                                 "SendUWordInner PhysDev01 Card 11 4 2", "SendKeypressMessage TSGUINAV a", "ResetConsole 3",
                                 "Export show" },
                         strRecord[(strRecord.Length - 11)..]);
        }

        /// <summary>
        /// The program's version comes from its own folder, whatever the working directory. Linux
        /// builds name the program file without ".exe", so the test puts the program's assembly
        /// there under that name.
        /// </summary>
        [Fact]
        public void ProgramVersionIsReadFromTheProgramFolderWhateverTheWorkingDirectory()
        {
            // Creates SiImpactEditor.exe next to the test assembly when it is missing, copying
            // EventLogger's assembly.
            string strProgram = Path.Combine(AppContext.BaseDirectory, "SiImpactEditor.exe");
            if (!File.Exists(strProgram))
            {
                File.Copy(typeof(EventLogger).Assembly.Location, strProgram);
            }
            string strWorkingDirectory = Environment.CurrentDirectory;
            try
            {
                // Moving the working directory to the temp folder shows the version is not looked
                // up relative to it.
                Environment.CurrentDirectory = Path.GetTempPath();
                // The expected value is the AssemblyFileVersion of EventLogger's assembly.
                Assert.Equal(typeof(EventLogger).Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version, EventLogger.AssemblyVersion);
            }
            finally
            {
                // Restored in finally, so a failing assert doesn't leave the process in the temp
                // folder for later tests.
                Environment.CurrentDirectory = strWorkingDirectory;
            }
        }
    }
}
