using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using VirtualUserControlLib.Views;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// The crash report: assembly and system information plus the last exception, shown in
    /// CrashReportWnd. Closing the window only hides it, so it can be shown again.
    /// </summary>
    public class CReportCrashViewModel : INotifyPropertyChanged
    {
        #region Private Members
        private CReportCrashView m_wndCrashReport;
        private string m_strAssemblyInfo;
        private string m_strExceptionInfo;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the window with the given owner and icon; null leaves the window's defaults.
        /// </summary>
        public CReportCrashViewModel(Window wndOwner, ImageSource imgIcon)
        {
            m_wndCrashReport = new CReportCrashView();
            m_wndCrashReport.Owner = wndOwner;
            m_wndCrashReport.Icon = imgIcon;
            m_wndCrashReport.DataContext = this;
        }
        #endregion

        #region Events
        /// <summary>Raised when the user closes the crash report window.</summary>
        public event EventHandler RaiseCloseEvent;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties
        public Window CrashReportWnd => m_wndCrashReport;

        public string AssemblyInfo => m_strAssemblyInfo;

        public string ExceptionInfo => m_strExceptionInfo;
        #endregion

        #region Public Methods
        public void vSetCrashReportAssembly(string strOSVersion, string strCLRVersion, string strSystemDirectory,
                                            string strCompany, string strProduct, string strVersion)
        {
            m_strAssemblyInfo = "Product: " + strProduct + " " + strVersion + Environment.NewLine +
                                "Company: " + strCompany + Environment.NewLine +
                                "OS: " + strOSVersion + Environment.NewLine +
                                "CLR: " + strCLRVersion + Environment.NewLine +
                                "System directory: " + strSystemDirectory;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AssemblyInfo"));
        }

        public void vDisplayExceptionInfo(string strMessage, string strCurrentDirectory, string strWorkingSet)
        {
            m_strExceptionInfo = "Message: " + strMessage + Environment.NewLine +
                                 "Current directory: " + strCurrentDirectory + Environment.NewLine +
                                 "Working set: " + strWorkingSet;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ExceptionInfo"));
        }

        /// <summary>
        /// Called by the window when the user closes it: it is hidden instead, and RaiseCloseEvent
        /// is raised.
        /// </summary>
        public void vOnWindowClosing(CancelEventArgs eArgs)
        {
            eArgs.Cancel = true;
            m_wndCrashReport.Hide();
            RaiseCloseEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
