/*
 * Code-behind for the test harness window. It binds to the window view model it is given, and its
 * button handlers call the script view model and the capture/diff view models. The Open and Save
 * handlers act only when the user confirms the file dialog.
 */
using System.ComponentModel;
using System.Windows;
using Microsoft.Win32;

using TestHarnessLib.ViewModels;

namespace TestHarnessLib.Views
{
    /// <summary>
    /// The test harness window. Buttons forward to the view models; closing only hides it.
    /// </summary>
    public partial class TestHarnessWnd : Window
    {
        private readonly CTestHarnessWndViewModel m_cViewModel;

        public TestHarnessWnd(CTestHarnessWndViewModel cViewModel)
        {
            InitializeComponent();
            m_cViewModel = cViewModel;
            DataContext = cViewModel;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is cancelled so this instance stays alive. The window view model holds it in
            // a read-only property and never creates another, so hiding lets it be shown again.
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        private void vOnOpenClick(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            // ShowDialog returns a nullable bool, so comparing with true treats both false and
            // null as a cancel.
            if (true == dlgOpen.ShowDialog(this))
                m_cViewModel.TestViewer.TestExecuteViewModel.vLoadTestCases(dlgOpen.FileName);
        }

        private void vOnRunClick(object sender, RoutedEventArgs e)
        {
            // The returned task is not awaited, so the click returns while statements run on a
            // worker thread. Results arrive through the PassCount and FailCount change
            // notifications.
            m_cViewModel.TestViewer.TestExecuteViewModel.RunTestCases();
        }

        private void vOnResetClick(object sender, RoutedEventArgs e)
        {
            m_cViewModel.TestViewer.TestExecuteViewModel.vResetConsole();
        }

        private void vOnCaptureClick(object sender, RoutedEventArgs e)
        {
            m_cViewModel.TestStatus.vCaptureState();
        }

        private void vOnDiffClick(object sender, RoutedEventArgs e)
        {
            m_cViewModel.TestStatus.vGenerateDiffMessages();
        }

        private void vOnSaveDiffClick(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlgSave = new SaveFileDialog();
            if (true == dlgSave.ShowDialog(this))
                m_cViewModel.TestStatus.vSaveDiffMessages(dlgSave.FileName);
        }
    }
}
