/*
 * WPF user control code-behind whose constructor only builds the XAML-defined layout.
 */
namespace SiImpactEditor.Views
{
    using System.Windows.Controls;

    public partial class CMainFormPerfView : UserControl
    {
        public CMainFormPerfView()
        {
            // Without this call, the control's XAML content and named elements stay unloaded.
            InitializeComponent();
        }
    }
}
