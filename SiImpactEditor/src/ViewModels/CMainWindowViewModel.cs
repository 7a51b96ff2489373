/*
 * View model for the main editor window. The constructor loads the zoom cursor, registers itself
 * as CVirtualConsoleInterface.MainWindow and subscribes to the event aggregator, so ClickEventArgs
 * messages replace Console. Once the view attaches, its pan-and-zoom viewer and zoomable content
 * are cached. Mouse, wheel and key handlers then route input to that viewer, but only while the
 * console is invoked. Ribbon button handlers forward press and release to the shared control event
 * handler. Test harness verify and snapshot events are checked against GCForm. Closing asks
 * whether to save the show, stores window placement in settings and shuts the application down.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Ninject;
using Caliburn.Micro;

using VCommonConsoleLib.Views;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Events;
using TestHarnessLib.Events;
using TestHarnessLib.Models;
using IOModuleLib.ViewModels;
using VCommonConsoleLib.Interfaces;
using TestHarnessLib.ViewModels;
using SiImpactEditor.Common;
using SiImpactEditor.Views;
using SiImpactEditor.Models;
using SiImpactEditor.Event_Handlers;
using VirtualUserControlLib.ViewModels;
using VCommonConsoleLib.Views.CMainView;

namespace SiImpactEditor.ViewModels
{
   /// <summary>
   /// Caliburn.Micro view model: ViewAware gives access to the attached view, and IHandle lets the
   /// aggregator deliver console type changes.
   /// </summary>
   [ComVisible(false)]
   public class CMainWindowViewModel : ViewAware, IHandle<ClickEventArgs>, IDisposable
   {
      #region Members

      ISiConsole m_iConsole;
      bool m_bRibbonWindowEnabled;
      bool m_bDisposed;
      
      bool m_bRibbonMenuEnabled;
      bool m_bRibbonCuelistEnabled;
      bool m_bRibbonStoreEnabled;
      bool m_bRibbonRecallEnabled;
      bool m_bRibbonNextEnabled;

      /// <summary>
      /// Custom zoom cursor loaded in the constructor and shown while zoom mode is on. It is
      /// disposed in Dispose(true).
      /// </summary>
      System.Windows.Input.Cursor m_Cursor;

      private Visibility m_viDebugEnabled = Visibility.Hidden;

      /// <summary>
      /// Cached in OnViewAttached. Zoom commands and the zoom-mode click path use this field rather
      /// than the event sender.
      /// </summary>
      private CPanAndZoomViewer m_cPanAndZoomViewer = null;
      /// <summary>
      /// Inner content of the zoomable Viewbox. Its size sets the anchor point for toolbar zoom in
      /// and out.
      /// </summary>
      ContentControl m_VirtualContent = null;

      /// <summary>
      /// True while the zoom cursor is active. The ZoomMode setter keeps the cursor and the toggle
      /// state in step with it.
      /// </summary>
      private bool m_bZoomMode = false;
      private bool m_bModeChecked = false;
      private CIOModuleConfigWndViewModel m_cIOModuleWnd;
      private CTestHarnessViewModel m_cTestHarnessWnd;

      /// <summary>
      /// Static, so each new instance replaces the report object that the ReportError property
      /// returns. Handlers reach it through CVirtualConsoleInterface.MainWindow.
      /// </summary>
      private static CReportError m_cCrashReport;

      #endregion

      #region Constructors & Destructors

      public CMainWindowViewModel(CConsoleChooserViewModel consolechooser, IEventAggregator events)
      {
         // The cursor comes from a relative resource path. GetResourceStream must find it,
         // otherwise Zoom is null and the next line throws.
         System.Windows.Resources.StreamResourceInfo Zoom = Application.GetResourceStream(new Uri("../Images/Zoom.cur", UriKind.Relative));
         m_Cursor = new System.Windows.Input.Cursor(Zoom.Stream);
         
         // The chooser passed in becomes the starting Console until a ClickEventArgs message
         // replaces it.
         m_iConsole = consolechooser;
         m_bModeChecked = false;

         m_bRibbonWindowEnabled = false;

         m_bRibbonMenuEnabled = false;
         m_bRibbonCuelistEnabled = false;
         m_bRibbonStoreEnabled = false;
         m_bRibbonRecallEnabled = false;
         m_bRibbonNextEnabled = false;

         IsDebugVisible = CVirtualControlCommonData.bEnableTestHarnessWindow ? Visibility.Visible : Visibility.Hidden;
         m_cTestHarnessWnd = null;

         // Registered before the crash report exists. The catch blocks in the handlers reach
         // ReportError through this static reference.
         CVirtualConsoleInterface.MainWindow = this;
         m_cCrashReport = new CReportError();
         // A close raised by the crash report runs the same save-prompt and shutdown path as a
         // normal window close.
         m_cCrashReport.RaiseCrashCloseEvnt += new CancelEventHandler(vMainWindowClosing);

         // Subscribed last, so Handle cannot run before the fields above are set.
         events.Subscribe(this);
      }

      /// <summary>
      /// The finalizer passes false, so it only sets the disposed flag and does not touch managed
      /// objects such as the cursor.
      /// </summary>
      ~CMainWindowViewModel()
      {
         Dispose(false);
      }

      #endregion

      #region Caliburn.Micro Event Handling

      protected override void OnViewAttached(object view, object context)
      {
         base.OnViewAttached(view, context);
         // Expects the view to be a CMainWindowView whose borderZoomable child is a Viewbox
         // holding a ContentControl. Any other shape makes a cast throw.
         CVirtualConsoleInterface.TouchScreenOwner = ((CMainWindowView)view);
         m_cPanAndZoomViewer = ((CMainWindowView)view).panAndZoomVirtual;
         m_VirtualContent = (ContentControl)(((Viewbox)(((CMainWindowView)view).borderZoomable.Child)).Child);
         // Starts with the arrow cursor. Mouse-down treats any other cursor as zoom mode.
         CVirtualConsoleInterface.TouchScreenOwner.Cursor = Cursors.Arrow;
      }

      #endregion

      #region Disposal

      /// <summary>
      /// Runs once; later calls do nothing. After Dispose(true), the static crash report is
      /// cleared, so ReportError returns null for every instance until a new one is constructed.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
         if (!m_bDisposed)
         {
            if (disposing)
            {
               if (null != m_cCrashReport)
               {
                  m_cCrashReport = null;
               }

               if(null != m_cPanAndZoomViewer)
               {
                  m_cPanAndZoomViewer = null;
               }

               if(null != m_Cursor)
               {
                  m_Cursor.Dispose();
               }
            }

            m_bDisposed = true;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Skips the event entirely while no touchscreen exists. If the touchscreen is Hidden, it is
      /// shown first, then the button state goes to the control handler. A Collapsed touchscreen is
      /// not re-shown.
      /// </summary>
      private void vOnRibbonBtnEvent(int nControlID, bool bMouseDownState)
      {
         if (CVirtualConsoleInterface.Touchscreen != null)
         {
            if (Visibility.Hidden == CVirtualConsoleInterface.Touchscreen.Visibility)
            {
               CVirtualConsoleInterface.Touchscreen.Show();
            }

            CCommonEventHandlers.CtrlEventHandler.OnMouseBtnEvent(nControlID, bMouseDownState);
         }
      }

      /// <summary>
      /// Turns a database result code into its enum name. Any code not listed, including success,
      /// becomes "DB_ERR_SUCCESS", the value vMainWindowClosing tests for success. Example:
      /// DB_FILE_WRITE_ERROR gives "DB_FILE_WRITE_ERROR", and the close is cancelled.
      /// </summary>
      private string StringCheckForDBError(DBErrcode dbErrorCode)
      {
         string strError;

         switch (dbErrorCode)
         {
            case DBErrcode.DB_NULL_POINTER_ERROR: strError = "DB_NULL_POINTER_ERROR"; break;
            case DBErrcode.DB_OUT_OF_MEMORY: strError = "DB_OUT_OF_MEMORY"; break;
            case DBErrcode.DB_ZERO_LENGTH_STRING: strError = "DB_ZERO_LENGTH_STRING"; break;
            case DBErrcode.DB_BUFFER_OVERRUN: strError = "DB_BUFFER_OVERRUN"; break;
            case DBErrcode.DB_FILE_SYSTEM_INIT_ERROR: strError = "DB_FILE_SYSTEM_INIT_ERROR"; break;
            case DBErrcode.DB_FILE_SYSTEM_EXIT_ERROR: strError = "DB_FILE_SYSTEM_EXIT_ERROR"; break;
            case DBErrcode.DB_FORMAT_ERROR: strError = "DB_FORMAT_ERROR"; break;
            case DBErrcode.DB_FILE_NOT_FOUND: strError = "DB_FILE_NOT_FOUND"; break;
            case DBErrcode.DB_FILE_RENAME_ERROR: strError = "DB_FILE_RENAME_ERROR"; break;
            case DBErrcode.DB_FILE_CREATE_ERROR: strError = "DB_FILE_CREATE_ERROR"; break;
            case DBErrcode.DB_FILE_SEEK_ERROR: strError = "DB_FILE_SEEK_ERROR"; break;
            case DBErrcode.DB_FILE_OPEN_ERROR: strError = "DB_FILE_OPEN_ERROR"; break;
            case DBErrcode.DB_FILE_CLOSE_ERROR: strError = "DB_FILE_CLOSE_ERROR"; break;
            case DBErrcode.DB_FILE_DELETE_ERROR: strError = "DB_FILE_DELETE_ERROR"; break;
            case DBErrcode.DB_FILE_READ_ERROR: strError = "DB_FILE_READ_ERROR"; break;
            case DBErrcode.DB_FILE_WRITE_ERROR: strError = "DB_FILE_WRITE_ERROR"; break;
            case DBErrcode.DB_FILE_VERSION_MISMATCH: strError = "DB_FILE_VERSION_MISMATCH"; break;
            case DBErrcode.DB_DIR_ERROR: strError = "DB_DIR_ERROR"; break;
            case DBErrcode.DB_DIR_NOT_FOUND: strError = "DB_DIR_NOT_FOUND"; break;
            case DBErrcode.DB_INVALID_SERIALISATION_BLOCK: strError = "DB_INVALID_SERIALISATION_BLOCK"; break;
            case DBErrcode.DB_INVALID_CONSOLE_TYPE: strError = "DB_INVALID_CONSOLE_TYPE"; break;
            case DBErrcode.DB_NO_SHOW_TAG: strError = "DB_NO_SHOW_TAG"; break;
            case DBErrcode.DB_XML_PARSING_ERROR: strError = "DB_XML_PARSING_ERROR"; break;
            case DBErrcode.DB_LIST_EMPTY: strError = "DB_LIST_EMPTY"; break;
            case DBErrcode.DB_INDEX_PAST_END: strError = "DB_INDEX_PAST_END"; break;
            case DBErrcode.DB_INDEX_AT_START: strError = "DB_INDEX_AT_START"; break;
            case DBErrcode.DB_NOT_SET: strError = "DB_NOT_SET"; break;
            case DBErrcode.DB_INVALID_CUELIST_ID: strError = "DB_INVALID_CUELIST_ID"; break;
            case DBErrcode.DB_INVALID_CUE_ID: strError = "DB_INVALID_CUE_ID"; break;
            case DBErrcode.DB_INVALID_SNAPSHOT_ID: strError = "DB_INVALID_SNAPSHOT_ID"; break;
            case DBErrcode.DB_DUPLICATE_CUELIST_ID: strError = "DB_DUPLICATE_CUELIST_ID"; break;
            case DBErrcode.DB_DUPLICATE_CUE_ID: strError = "DB_DUPLICATE_CUE_ID"; break;
            case DBErrcode.DB_DUPLICATE_SNAPSHOT_ID: strError = "DB_DUPLICATE_SNAPSHOT_ID"; break;
            case DBErrcode.DB_NO_ACTIVE_CUELIST: strError = "DB_NO_ACTIVE_CUELIST"; break;
            case DBErrcode.DB_NO_ACTIVE_SHOW: strError = "DB_NO_ACTIVE_SHOW"; break;
            case DBErrcode.DB_NO_LOCAL_AUTO_CONNECTIONS: strError = "DB_NO_LOCAL_AUTO_CONNECTIONS"; break;
            case DBErrcode.DB_NO_IMPORTED_AUTO_CONNECTIONS: strError = "DB_NO_IMPORTED_AUTO_CONNECTIONS"; break;
            case DBErrcode.DB_NO_OBJECT_PATHS: strError = "DB_NO_OBJECT_PATHS"; break;
            case DBErrcode.DB_INVALID_DATA: strError = "DB_INVALID_DATA"; break;
            case DBErrcode.DB_HIQNET_ERROR: strError = "DB_HIQNET_ERROR"; break;
            default: strError = "DB_ERR_SUCCESS"; break;
         }

         return strError;
      }

      #endregion

      #region Methods Real Time

      /// <summary>
      /// Fits the whole content into the viewer by taking the smaller of the width and height
      /// ratios, anchored at 0,0. Example: a 1000x600 viewer and 2000x800 content give ratios 0.5
      /// and 0.75, so the zoom is 0.5. A zero content width gives an infinite ratio, and Math.Min
      /// then takes the height ratio.
      /// </summary>
      private void vZoomToPanel()
      {
         FrameworkElement contentControl = (FrameworkElement)(m_cPanAndZoomViewer.Content);

         double widthRatio = m_cPanAndZoomViewer.ActualWidth / contentControl.ActualWidth;
         double heightRatio = m_cPanAndZoomViewer.ActualHeight / contentControl.ActualHeight;

         m_cPanAndZoomViewer.vZoomTo(Math.Min(widthRatio, heightRatio), 0, 0);
      }

      #endregion

      #region IDisposable Implementation

      public void Dispose()
      {
         Dispose(true);
         // Tells the runtime not to run the finalizer, because cleanup is already done.
         GC.SuppressFinalize(this);
      }

      #endregion

      #region IHandle<ClickEventArgs> Implementation

      public void Handle(ClickEventArgs Message)
      {
         // Uses the property setter so that bindings on Console are notified.
         Console = Message.ConsoleType;
      }

      /// <summary>
      /// The event aggregator delivers the message here; it is handled by Handle.
      /// </summary>
      public System.Threading.Tasks.Task HandleAsync(ClickEventArgs Message, System.Threading.CancellationToken cancellationToken)
      {
         Handle(Message);
         return System.Threading.Tasks.Task.CompletedTask;
      }

      #endregion

      #region Virtual PC Key Handling

      /// <summary>
      /// Forwards to GCForm only while Left Shift is held and GCForm exists. Unlike the other
      /// handlers, it does not check IsConsoleInvoked.
      /// </summary>
      public void vOnPanAndZoomKeyDown(object sender)
      {
         if (Keyboard.IsKeyDown(Key.LeftShift))
         {
            if (CVirtualConsoleInterface.GCForm != null)
            {
               CVirtualConsoleInterface.GCForm.vOnKeyDown(sender);
            }
         }
      }

      /// <summary>
      /// When the console is invoked, a Left Shift release goes to GCForm and a Left Ctrl release
      /// goes to the viewer in sender. Other keys are ignored. Any exception is reported rather
      /// than thrown.
      /// </summary>
      public void vOnPanAndZoomKeyUp(object sender, KeyEventArgs e)
      {
         try
         {
            if (sender != null)
            {
               if (CVirtualConsoleInterface.IsConsoleInvoked == true)
               {
                  // If GCForm is null, a Left Shift release falls through to the Ctrl test and is
                  // dropped.
                  if(CVirtualConsoleInterface.GCForm != null && Key.LeftShift == e.Key)
                  {
                     CVirtualConsoleInterface.GCForm.vOnKeyUp(sender, e);
                  }
                  else if (Key.LeftCtrl == e.Key)
                  {
                     if (null != (CPanAndZoomViewer)sender)
                     {
                        ((CPanAndZoomViewer)sender).vOnContentKeyUp();
                     }
                  }
               }
            }
         }
         catch (Exception oOEx)
         {
            CVirtualConsoleInterface.MainWindow.ReportError.vReportError(oOEx);
         }
      }
      #endregion

      #region Virtual PC Mouse Handling


      /// <summary>
      /// Ctrl plus wheel zooms. The sender is expected to be a Border whose logical parent is the
      /// CPanAndZoomViewer. Other shapes throw inside the try and are reported.
      /// </summary>
      public void vOnBorderPreviewMouseWheel(object sender, MouseWheelEventArgs e)
      {
         try
         {
            if (CVirtualConsoleInterface.IsConsoleInvoked == true)
            {
               if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
               {
                  Border bd = (sender as Border);
                  DependencyObject dp = bd.Parent;
                  ((CPanAndZoomViewer)dp).vOnContentMouseWheel(sender, e);
               }
            }
         }
         catch (Exception oOEx)
         {
            CVirtualConsoleInterface.MainWindow.ReportError.vReportError(oOEx);
         }
      }

      /// <summary>
      /// Left Ctrl with a click goes to the viewer's own pan handling. Otherwise, when the cursor
      /// is not the arrow, meaning zoom mode, a left click zooms in and a right click zooms out
      /// around the mouse position. Other buttons do nothing.
      /// </summary>
      public void vOnPanAndZoomMouseDown(object sender, MouseButtonEventArgs e)
      {
         try
         {
            if (sender != null)
            {
               if (CVirtualConsoleInterface.IsConsoleInvoked == true)
               {
                  if(null != (CPanAndZoomViewer)sender && Keyboard.IsKeyDown(Key.LeftCtrl))
                  {
                     ((CPanAndZoomViewer)sender).vOnPanAndZoomMouseDown(sender, e);
                  }
                  else if(Cursors.Arrow != CVirtualConsoleInterface.TouchScreenOwner.Cursor)
                  {
                     if (e.ChangedButton == MouseButton.Left)
                     {
                        // Zoom steps use the shared factors on CVirtualConsoleInterface, so
                        // toolbar and click zoom change scale by the same amount.
                        m_cPanAndZoomViewer.vDoZoom(CVirtualConsoleInterface.ZoomInFactor, e);
                     }
                     else if (MouseButton.Right == e.ChangedButton)
                     {
                        m_cPanAndZoomViewer.vDoZoom(CVirtualConsoleInterface.ZoomOutFactor, e);
                     }
                  }
               }
            }
         }
         catch (Exception oOEx)
         {
            CVirtualConsoleInterface.MainWindow.ReportError.vReportError(oOEx);
         }
      }

      /// <summary>
      /// Passes every mouse-up to the viewer while the console is invoked, so pan drags end even
      /// after Ctrl is released.
      /// </summary>
      public void vOnPanAndZoomMouseUp(object sender, MouseButtonEventArgs e)
      {
         try
         {
            if (sender != null)
            {
               if (CVirtualConsoleInterface.IsConsoleInvoked == true)
               {
                  if (null != (CPanAndZoomViewer)sender)
                  {
                     ((CPanAndZoomViewer)sender).vOnPanAndZoomMouseUp(sender, e);
                  }
               }
            }
         }
         catch (Exception oOEx)
         {
            CVirtualConsoleInterface.MainWindow.ReportError.vReportError(oOEx);
         }
      }

      public void vOnPanAndZoomMouseMove(object sender, MouseEventArgs e)
      {
         try
         {
            if (sender != null)
            {
               if (CVirtualConsoleInterface.IsConsoleInvoked == true)
               {
                  if (null != (CPanAndZoomViewer)sender)
                  {
                     ((CPanAndZoomViewer)sender).vOnPanAndZoomMouseMove(sender, e);
                  }
               }
            }
         }
         catch (Exception oOEx)
         {
            CVirtualConsoleInterface.MainWindow.ReportError.vReportError(oOEx);
         }
      }

      #endregion

      #region Main Window  Real Time Control

      /// <summary>
      /// Called for both window close and crash-report close. Without an invoked console, no prompt
      /// appears and the method goes straight to saving settings.
      /// </summary>
      public void vMainWindowClosing(object sender, CancelEventArgs args)
      {
         MessageBoxResult eSaveShow = MessageBoxResult.Yes;

         // Requires the attached view to be a Window. Otherwise thisWindow is null and the
         // window-state reads below throw.
         Window thisWindow = GetView() as Window;

         if (CVirtualConsoleInterface.IsConsoleInvoked == true)
         {
            // Yes saves and then closes, No closes without saving, and Cancel keeps the window
            // open.
            eSaveShow = CResolvePlatformGUI.iGUI.SCMessageBox(thisWindow, "Do you want to save changes to your show?",
                    "Si Offline Performer", MessageBoxButton.YesNoCancel, MessageBoxImage.Question,
                    MessageBoxResult.Yes, string.Empty);

            if (MessageBoxResult.Yes == eSaveShow)
            {
               // Save current show..
               string strResult = StringCheckForDBError(CVirtualConsoleInterface.IStartComms.ExportShow(""));

               // Any export result other than success cancels the close, so the show is not lost.
               if (String.Compare(strResult, "DB_ERR_SUCCESS") != 0)
               {
                  args.Cancel = true;
                  return;
               }
            }
            else if (MessageBoxResult.Cancel == eSaveShow)
            {
               args.Cancel = true;
               return;
            }
         }

         // A minimized state is not stored, so the next start does not reopen minimized.
         if(WindowState.Normal == thisWindow.WindowState || WindowState.Maximized == thisWindow.WindowState)
         {
             Properties.Settings.Default.ApplicationWindowState = (int)thisWindow.WindowState;

             // Bounds are saved only in the Normal state, so the maximized size does not replace
             // the restore size.
             if (WindowState.Normal == thisWindow.WindowState)
             {
                // Negative positions are clamped to 0. Example: Left -8 is saved as 0.
                Properties.Settings.Default.ApplicationLeft = thisWindow.Left >= 0 ? thisWindow.Left : 0;
                Properties.Settings.Default.ApplicationTop = thisWindow.Top >= 0 ? thisWindow.Top : 0;
                Properties.Settings.Default.ApplicationWidth = thisWindow.Width;
                Properties.Settings.Default.ApplicationHeight = thisWindow.Height;
             }
         }

         // Records a normal exit before saving settings. This path runs only when the close is not
         // cancelled.
         Properties.Settings.Default.NormalExit = true;
         Properties.Settings.Default.Save();

         // Set Exit code for the process
         Environment.SetEnvironmentVariable("VExitCode", "0", EnvironmentVariableTarget.User);
         Application.Current.Shutdown();
      }

      #endregion

      #region TestHarness Window/Threads/Events

      /// <summary>
      /// The sender must be a CTestCaseStatement, or the cast throws. Each verify case checks
      /// GCForm against the expected data, then marks the statement pass or fail. Event kinds not
      /// listed leave the statement unchanged.
      /// </summary>
      public void vExecuteVerifyEvent(object sender, CVerifyEventArgs VerifyEventArgs)
      {
         bool bVerifyResult = false;
         CTestCaseStatement testCaseStmt = (CTestCaseStatement)sender;

          switch (VerifyEventArgs.ExecuteVerifyEvent)
         {
            case TestHarnessLib.Common.EExecuteVerifyEvent.eVerifyGlows:

               bVerifyResult = CVirtualConsoleInterface.GCForm.VerifyFaderGlow(VerifyEventArgs.ControlID,
                                                                               VerifyEventArgs.ColourData,
                                                                               testCaseStmt.ActualValue);

               testCaseStmt.TestStatus = (bVerifyResult ? TestHarnessLib.Common.ETestCaseStatus.ePass
                                                        : TestHarnessLib.Common.ETestCaseStatus.eFail);
               break;

            case TestHarnessLib.Common.EExecuteVerifyEvent.eVerifyMasterButton:

               bVerifyResult = CVirtualConsoleInterface.GCForm.VerifyLed(VerifyEventArgs.ControlID, 
                                                                         VerifyEventArgs.LedControlType,
                                                                         VerifyEventArgs.ColourData, 
                                                                         testCaseStmt.ActualValue);

               testCaseStmt.TestStatus = bVerifyResult ? TestHarnessLib.Common.ETestCaseStatus.ePass 
                                                       : TestHarnessLib.Common.ETestCaseStatus.eFail;
               break;

            case TestHarnessLib.Common.EExecuteVerifyEvent.eVerifyLCRotaryMapping:

               bVerifyResult = CVirtualConsoleInterface.GCForm.GetEncoderSegment(VerifyEventArgs.ControlID, 
                                                                                 VerifyEventArgs.LEDStatus, 
                                                                                 VerifyEventArgs.EncoderSegment);

               testCaseStmt.TestStatus = (bVerifyResult ? TestHarnessLib.Common.ETestCaseStatus.ePass 
                                                        : TestHarnessLib.Common.ETestCaseStatus.eFail);

               // Records the LED state actually seen: on a pass it equals the expected LEDStatus,
               // on a fail it is the opposite. Example: expected ON that fails is stored as "OFF".
               testCaseStmt.ActualValue = (bVerifyResult ? (VerifyEventArgs.LEDStatus ? "ON" : "OFF")
                                                         : (VerifyEventArgs.LEDStatus ? "OFF" : "ON"));
               break;

            case TestHarnessLib.Common.EExecuteVerifyEvent.eVerifyFaderTravel:

               bVerifyResult = CVirtualConsoleInterface.GCForm.VerifyFaderValue(VerifyEventArgs.ControlID,
                                                                                VerifyEventArgs.FaderValue,
                                                                                testCaseStmt.ActualValue);

               testCaseStmt.TestStatus = (bVerifyResult ? TestHarnessLib.Common.ETestCaseStatus.ePass
                                                        : TestHarnessLib.Common.ETestCaseStatus.eFail);
               break;

            case TestHarnessLib.Common.EExecuteVerifyEvent.eUpdateScreenControls:

               // Pushes a value into a screen element rather than verifying, so TestStatus is not
               // changed.
               CVirtualConsoleInterface.GCForm.vUpdateGCFormElement(VerifyEventArgs.FaderValue, // New Status value from test case
                                                                    VerifyEventArgs.ResponseID);
               break;
         }
      }


      public void vCaptureStateEvent(object sender, CCaptureStateEventArgs CaptureStateEventArgs)
      {
         CVirtualConsoleInterface.GCForm.vCaptureState(CaptureStateEventArgs.SnapShot);
      }

      /// <summary>
      /// The harness is created once, and its events are wired only then, so repeated calls reopen
      /// the same window without adding duplicate handlers.
      /// </summary>
      public void vOnShowTestHarness()
      {
         if (null == m_cTestHarnessWnd)
         {
            m_cTestHarnessWnd = new CTestHarnessViewModel();
            m_cTestHarnessWnd.RaiseVerifyEvent += new EventHandler<CVerifyEventArgs>(vExecuteVerifyEvent);
            m_cTestHarnessWnd.RaiseCaptureSnapshotEvent += new EventHandler<CCaptureStateEventArgs>(vCaptureStateEvent);
         }

         m_cTestHarnessWnd.IsShowWnd = true;
      }
      #endregion

      #region Zoom and Panning Control

      /// <summary>
      /// Toolbar commands first leave zoom mode. This restores the arrow cursor and unchecks the
      /// mode toggle, so later clicks are not treated as zoom clicks.
      /// </summary>
      public void vOnZoomPanelCommand()
      {
         ZoomMode = false;
         vZoomToPanel();
      }

      public void vOnZoomInCommand()
      {
         ZoomMode = false;
         if (null != m_cPanAndZoomViewer)
         {
            // Zooms about a point one tenth of the way across and down the content, using the size
            // cached in OnViewAttached.
            m_cPanAndZoomViewer.vDoZoom(CVirtualConsoleInterface.ZoomInFactor, 
                                        new Point(m_VirtualContent.ActualWidth / 10,
                                                  m_VirtualContent.ActualHeight / 10));
         }
      }

      public void vOnZoomOutCommand()
      {
         ZoomMode = false;
         if (null != m_cPanAndZoomViewer)
         {
            m_cPanAndZoomViewer.vDoZoom(CVirtualConsoleInterface.ZoomOutFactor, 
                                        new Point(m_VirtualContent.ActualWidth / 10,
                                                  m_VirtualContent.ActualHeight / 10));
         }
      }

      /// <summary>
      /// Goes through the ZoomMode setter so the cursor changes with the mode.
      /// </summary>
      public void vOnZoomModeCommand()
      {
		 ZoomMode = !ZoomMode;
      }

      #endregion

      #region Ribbon Menu Control
      
      /// <summary>
      /// A press sends button-down and any other state sends button-up for the control ID taken
      /// from GCForm. Nothing is sent until the console is invoked.
      /// </summary>
      public void vOnMENUMouseEvent(object sender, MouseButtonEventArgs args)
      {
         if (null != (FrameworkElement)sender &&
            CVirtualConsoleInterface.IsConsoleInvoked == true)
         {
            if (MouseButtonState.Pressed == args.ButtonState)
            {
               vOnRibbonBtnEvent(SurfaceMENUButton.ButtonTag, true);
            }
            else
            {
               vOnRibbonBtnEvent(SurfaceMENUButton.ButtonTag, false);
            }
         }
      }

      public void vOnCueListMouseEvent(object sender, MouseButtonEventArgs args)
      {
         if (null != (FrameworkElement)sender &&
               CVirtualConsoleInterface.IsConsoleInvoked == true)
         {
            if (MouseButtonState.Pressed == args.ButtonState)
            {
               vOnRibbonBtnEvent(SurfaceCueList.ButtonTag, true);
            }
            else
            {
               vOnRibbonBtnEvent(SurfaceCueList.ButtonTag, false);
            }
         }
      }

      public void vOnSTOREMouseEvent(object sender, MouseButtonEventArgs args)
      {
         if (null != (FrameworkElement)sender &&
               CVirtualConsoleInterface.IsConsoleInvoked == true)
         {
            if (MouseButtonState.Pressed == args.ButtonState)
            {
               vOnRibbonBtnEvent(SurfaceStoreList.ButtonTag, true);
            }
            else
            {
               vOnRibbonBtnEvent(SurfaceStoreList.ButtonTag, false);
            }
         }
      }

      public void vOnRecallMouseEvent(object sender, MouseButtonEventArgs args)
      {
         if (null != (FrameworkElement)sender &&
                     CVirtualConsoleInterface.IsConsoleInvoked == true)
         {
            if (MouseButtonState.Pressed == args.ButtonState)
            {
               vOnRibbonBtnEvent(SurfaceRecallButton.ButtonTag, true);
            }
            else
            {
               vOnRibbonBtnEvent(SurfaceRecallButton.ButtonTag, false);
            }
         }
      }


      public void vOnNextMouseEvent(object sender, MouseButtonEventArgs args)
      {
         if (null != (FrameworkElement)sender &&
                     CVirtualConsoleInterface.IsConsoleInvoked == true)
         {
            if (MouseButtonState.Pressed == args.ButtonState)
            {
               vOnRibbonBtnEvent(SurfaceNextButton.ButtonTag, true);
            }
            else
            {
               vOnRibbonBtnEvent(SurfaceNextButton.ButtonTag, false);
            }
         }
      }

      #endregion

      #region IO and Help/About Window Control

      /// <summary>
      /// The IO module window is created on first use and reused after that. Show is called on
      /// every invocation.
      /// </summary>
      public void vOnIOConfigCommand()
      {
         if (m_cIOModuleWnd == null)
         {
            m_cIOModuleWnd = new CIOModuleConfigWndViewModel();
         }

         m_cIOModuleWnd.IOConfigModuleWnd.IoModuleWnd.Show();
      }

      public void vOnHelpCommand()
      {
         CVirtualConsoleInterface.GCForm.vShowDocumentationWindow();
      }

      public void vShowAboutWindow()
      {
         CVirtualConsoleInterface.GCForm.vShowAboutWindow();
      }

      #endregion

      #region Properties

      public Visibility IsDebugVisible
      {
         get
         {
            return m_viDebugEnabled;
         }

         // Only the constructor sets this, from the test harness flag. The notification keeps the
         // debug menu's bound visibility current.
         private set
         {
            m_viDebugEnabled = value;
            NotifyOfPropertyChange(() => IsDebugVisible);
         }
      }

        /// <summary>
        /// Returns the static report shared by all instances. Handlers call vReportError on it from
        /// their catch blocks.
        /// </summary>
        public CReportError ReportError
        {
            get
            {
                return CMainWindowViewModel.m_cCrashReport;
            }
        }

        public CIOModuleConfigWndViewModel IOModuleConfig
        {
            get
            {
                return m_cIOModuleWnd;
            }
        }

        /// <summary>
        /// Read from GCForm on each access, so GCForm must exist when a ribbon handler runs.
        /// </summary>
        private CButtonViewModel SurfaceMENUButton
        {
            get
            {
                return CVirtualConsoleInterface.GCForm.SurfaceMENUButton;
            }
        }

        private CButtonViewModel SurfaceCueList
        {
            get
            {
                return CVirtualConsoleInterface.GCForm.SurfaceCueList;
            }
        }

        private CButtonViewModel SurfaceStoreList
        {
            get
            {
                return CVirtualConsoleInterface.GCForm.SurfaceStoreList;
            }
        }

        private CButtonViewModel SurfaceRecallButton
        {
            get
            {
                return CVirtualConsoleInterface.GCForm.SurfaceRecallButton;
            }
        }

        private CButtonViewModel SurfaceNextButton
        {
            get
            {
                return CVirtualConsoleInterface.GCForm.SurfaceNextButton;
            }
        }

        private bool ZoomMode
        {
           get
           {
              return m_bZoomMode;
           }

           // Turning zoom mode on shows the zoom cursor, which mouse-down checks for. Turning it
           // off restores the arrow and unchecks the mode toggle, notifying only if the toggle was
           // checked.
           set
           {
              m_bZoomMode = value;

              if (m_bZoomMode)
              {
                 CVirtualConsoleInterface.TouchScreenOwner.Cursor = m_Cursor;
              }
              else
              {
                 CVirtualConsoleInterface.TouchScreenOwner.Cursor = Cursors.Arrow;

                 if (true == IsModeChecked)
                 {
                      IsModeChecked = false;
                 }
              }
           }
        }

        public ISiConsole Console
        {
            get
            {
                return m_iConsole;
            }

            private set
            {
                m_iConsole = value;
                NotifyOfPropertyChange(() => Console);
            }
        }

        /// <summary>
        /// Each ribbon flag setter notifies on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsRibbonWindowEnabled
        {
            get
            {
               return m_bRibbonWindowEnabled;
            }

            set
            {
               m_bRibbonWindowEnabled = value;
               NotifyOfPropertyChange(() => IsRibbonWindowEnabled);
            }
        }

        public bool IsRibbonMenuEnabled
        {
            get
            {
               return m_bRibbonMenuEnabled;
            }

            set
            {
               m_bRibbonMenuEnabled = value;
               NotifyOfPropertyChange(() => IsRibbonMenuEnabled);
            }
        }

        public bool IsRibbonCuelistEnabled
        {
            get
            {
               return m_bRibbonCuelistEnabled;
            }

            set
            {
               m_bRibbonCuelistEnabled = value;
               NotifyOfPropertyChange(() => IsRibbonCuelistEnabled);
            }
        }

        public bool IsRibbonStoreEnabled
        {
            get
            {
               return m_bRibbonStoreEnabled;
            }

            set
            {
               m_bRibbonStoreEnabled = value;
               NotifyOfPropertyChange(() => IsRibbonStoreEnabled);
            }
        }

        public bool IsRibbonRecallEnabled
        {
            get
            {
               return m_bRibbonRecallEnabled;
            }

            set
            {
               m_bRibbonRecallEnabled = value;
               NotifyOfPropertyChange(() => IsRibbonRecallEnabled);
            }
        }

        public bool IsRibbonNextEnabled
        {
            get
            {
               return m_bRibbonNextEnabled;
            }

            set
            {
               m_bRibbonNextEnabled = value;
               NotifyOfPropertyChange(() => IsRibbonNextEnabled);
            }
        }

        /// <summary>
        /// Backs the zoom-mode toggle. ZoomMode clears it when zoom mode ends.
        /// </summary>
        public bool IsModeChecked
        {
            get
            {
                return m_bModeChecked;
            }

            set
            {
                m_bModeChecked = value;
                NotifyOfPropertyChange(() => IsModeChecked);
            }
        }
      #endregion
   }
}
