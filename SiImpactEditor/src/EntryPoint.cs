using System;
using System.Linq;
using System.Windows;
using SiImpactEditor.Common;
using System.Windows.Threading;

namespace SiImpactEditor
{
    /// <summary>
    /// Class containing entry point for Offline Si Performer.
    /// <remarks>
    /// Arguments to EntryPoint are processed to allow:-
    /// Display of Si Performer Development Test Harness.
    /// Setting of logging level in Designer Offline mode.
    /// </remarks>
    /// </summary>
    public class EntryPoint
    {
        private static App app;

        private static System.Threading.Mutex mOfflineEditorApp;

        /// <summary>
        /// Static method to process command line arguments 
        /// </summary>
        /// <param name="args">string array passed to from main</param>
        private static bool ParseCmdArgs(string[] args)
        {
            // Only a single argument equal to /DEBUG, in any letter case, is accepted; any other
            // argument list returns false, and Main then exits without starting the application.
            if((1 == args.Length) && (0 == args[0].ToUpper().CompareTo("/DEBUG")))
            {
                // The assignment sets the shared test harness flag and also supplies the true
                // return value.
                return( CVirtualControlCommonData.bEnableTestHarnessWindow = true);
            }
            
            return false;
        }

        [STAThread()]
        public static void Main(string[] args)
        {
            bool isNew = false;

            // Ensure only one instance of Si Impact Offline Editor is open
            mOfflineEditorApp = new System.Threading.Mutex(true,
                                                   "SI_OFFLINE_EDITOR", out isNew);
            // The named mutex is requested already owned; isNew is false when another process
            // holds a mutex of that name, so this copy shows a notice and exits at once.
            if (!isNew)
            {
                MessageBox.Show("The another instance of Si Offline Editor is already running. " +
                                "You cannot run more than one instance. " +
                                " Terminating Si Offline Performer",
                                "Notification",
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation);


                System.Environment.Exit(0);
                return;
            }

            try
            {
                // With no arguments the editor starts normally; with unrecognised arguments it
                // exits quietly, releasing the mutex this thread owns.
                if ((args.Length > 0) && (!ParseCmdArgs(args)))
                {
                    mOfflineEditorApp.ReleaseMutex();
                    return;
                }

                app = new App();
                app.InitializeComponent();
                app.Run();

                // Run returns only when the application shuts down, so the mutex is held for the
                // whole session.
                mOfflineEditorApp.ReleaseMutex();
            }
            catch (Exception e)
            {
                 MessageBox.Show(e.Message);

                 mOfflineEditorApp.ReleaseMutex();
            }
        }
    }
}
