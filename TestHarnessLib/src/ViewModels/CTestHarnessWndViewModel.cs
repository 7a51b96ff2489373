using TestHarnessLib.Views;

namespace TestHarnessLib.ViewModels
{
    /// <summary>
    /// The test harness window and its two parts: the script viewer and the capture/diff status.
    /// The window starts hidden; closing it only hides it.
    /// </summary>
    public class CTestHarnessWndViewModel
    {
        public CTestHarnessWndViewModel(string strConsoleType, string strAssemblyTitle, string strAssemblyVersion, string strDllVersion)
        {
            ConsoleType = strConsoleType;
            AssemblyTitle = strAssemblyTitle;
            AssemblyVersion = strAssemblyVersion;
            DllVersion = strDllVersion;
            TestViewer = new CTestViewerViewModel();
            TestStatus = new CTestStatusViewModel();
            TestHarnessWnd = new TestHarnessWnd(this);
        }

        public string ConsoleType { get; }
        public string AssemblyTitle { get; }
        public string AssemblyVersion { get; }
        public string DllVersion { get; }
        public CTestViewerViewModel TestViewer { get; }
        public CTestStatusViewModel TestStatus { get; }
        public TestHarnessWnd TestHarnessWnd { get; }
    }
}
