using System.ComponentModel;
using System.Windows;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Crash report window of a CReportCrashViewModel; closing is forwarded to it.
    /// </summary>
    public partial class CReportCrashView : Window
    {
        public CReportCrashView()
        {
            InitializeComponent();
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            ((CReportCrashViewModel)DataContext).vOnWindowClosing(e);
        }
    }
}
