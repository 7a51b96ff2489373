using System.Windows;

namespace VCommonConsoleLib.Views
{
    /// <summary>
    /// The touch-screen window of a CTouchScreenViewModel.
    /// </summary>
    public partial class CTouchScreenView : Window
    {
        public CTouchScreenView()
        {
            InitializeComponent();
        }
    }
}
