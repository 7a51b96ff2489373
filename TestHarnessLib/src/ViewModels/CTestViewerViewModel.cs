namespace TestHarnessLib.ViewModels
{
    /// <summary>
    /// The script part of the test harness window.
    /// </summary>
    public class CTestViewerViewModel
    {
        public CTestExecuteViewModel TestExecuteViewModel { get; } = new CTestExecuteViewModel();
    }
}
