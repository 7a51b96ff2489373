/*
 * WPF user control code-behind whose constructor only loads its XAML-defined layout.
 */
namespace SiImpactEditor.Views {
    
    
    /// <summary>
    /// CConsoleChooserView
    /// </summary>
    public partial class CConsoleChooserView : System.Windows.Controls.UserControl {
        
        public CConsoleChooserView() {
            // Elements named in the XAML stay null until this call.
            InitializeComponent();
        }
    }
}
