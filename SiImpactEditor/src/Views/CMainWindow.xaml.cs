/*
 * Code-behind for the main ribbon window, whose constructor only loads the layout declared in its
 * XAML.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Interop;

using Microsoft.Win32;
using System.Windows.Controls.Ribbon;

using SiImpactEditor.Models;
using SiImpactEditor.Common;
using VirtualUserControlLib.Common;
using SiImpactEditor.ViewModels;
using VCommonConsoleLib.ViewModels;
using VirtualUserControlLib.ViewModels;

namespace SiImpactEditor.Views
{
    /// <summary>
    /// Interaction logic for CMainWindowView.xaml
    /// </summary>
    public partial class CMainWindowView : RibbonWindow
    {

        public CMainWindowView()
        {
            // Creates the elements declared in XAML, so it must run before any of them is
            // accessed.
            InitializeComponent();
        }
    }
}
