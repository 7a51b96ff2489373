/*
 * Wraps a crash-report window. The constructor fills it with OS, runtime, system-directory and
 * assembly details and subscribes to its close event. vReportError writes an exception's message,
 * the current directory and the working set into it, then shows it. Closing that window clears
 * IsConsoleInvoked, which stops hardware events from being sent, and then raises
 * RaiseCrashCloseEvnt.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using System.ComponentModel;
using SiImpactEditor.Common;
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;
using SiImpactEditor.Models;


namespace SiImpactEditor.ViewModels
{
    public class CReportError
    {
        private CReportCrashViewModel m_cCrashReport;

        /// <summary>
        /// Event for Window being closed
        /// </summary>
        public event CancelEventHandler RaiseCrashCloseEvnt;

        /// <summary>
        /// Constructor
        /// </summary>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public CReportError()
        {
            // Get the Crash Report Display Window.
            m_cCrashReport = new CReportCrashViewModel(null, null);

            if (m_cCrashReport != null)
            {
                m_cCrashReport.vSetCrashReportAssembly(Environment.OSVersion.VersionString,
                                                       Environment.Version.ToString(),
                                                       Environment.SystemDirectory,
                                                       EventLogger.AssemblyCompany,
                                                       EventLogger.AssemblyProduct,
                                                       EventLogger.AssemblyVersion);

                // Closing the crash window is routed through vMainWindowClosing.
                m_cCrashReport.RaiseCloseEvent += new EventHandler(vMainWindowClosing);
            }
        }

        /// <summary>
        /// Main Window is closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void vMainWindowClosing(object sender, EventArgs args)
        {
            // Close Event is about to expire, lets close the port.
            CVirtualConsoleInterface.IsConsoleInvoked = false;
            // Subscribers receive a null sender and null CancelEventArgs, so they get no way to
            // cancel or inspect the close.
            RaiseCrashCloseEvnt(null, null);
        }


        /// <summary>
        /// Method to Report Errors.
        /// </summary>
        /// <param name="exInfo">Exception Information</param>
        public void vReportError(Exception exInfo)
        {
            if (m_cCrashReport != null)
            {
                // Each reported error overwrites the window's contents. Environment.WorkingSet is
                // the process's physical memory in bytes.
                m_cCrashReport.vDisplayExceptionInfo(exInfo.Message, Environment.CurrentDirectory, Environment.WorkingSet.ToString(CultureInfo.CurrentCulture));
                m_cCrashReport.CrashReportWnd.Show();
            }
        }
    }

}
