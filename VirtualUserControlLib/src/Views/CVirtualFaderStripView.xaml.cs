using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Strip view of a CVirtualFaderStripViewModel: encoder, SEL, SOLO, ON and fader.
    /// </summary>
    public partial class CVirtualFaderStripView : UserControl
    {
        public CVirtualFaderStripView()
        {
            InitializeComponent();
        }
    }
}
