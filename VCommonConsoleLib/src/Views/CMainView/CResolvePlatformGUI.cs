using System.Windows;

namespace VCommonConsoleLib.Views.CMainView
{
    /// <summary>
    /// Dialogs the editor shows through the platform's GUI.
    /// </summary>
    public interface IPlatformGUI
    {
        /// <summary>
        /// Shows a modal message box over the owner and returns the user's answer.
        /// </summary>
        MessageBoxResult SCMessageBox(Window owner, string strText, string strCaption,
                                      MessageBoxButton eButton, MessageBoxImage eImage,
                                      MessageBoxResult eDefaultResult, string strExtra);
    }

    /// <summary>
    /// Gives the GUI of the platform the editor runs on (WPF).
    /// </summary>
    public static class CResolvePlatformGUI
    {
        /// <summary>
        /// The platform GUI.
        /// </summary>
        public static IPlatformGUI iGUI { get; } = new CWpfGUI();

        /// <summary>
        /// WPF dialogs.
        /// </summary>
        private class CWpfGUI : IPlatformGUI
        {
            /// <summary>
            /// strExtra is not shown: the WPF message box has no place for it.
            /// </summary>
            public MessageBoxResult SCMessageBox(Window owner, string strText, string strCaption,
                                                 MessageBoxButton eButton, MessageBoxImage eImage,
                                                 MessageBoxResult eDefaultResult, string strExtra)
            {
                return MessageBox.Show(owner, strText, strCaption, eButton, eImage, eDefaultResult);
            }
        }
    }
}
