using System.Windows;
using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// CVirtualONButtonView.xaml 的交互逻辑
    /// </summary>
    public partial class CVirtualONButtonView 
    {
        public CVirtualONButtonView()
        {
            // Loads the XAML markup, whose root element makes this class derive from Button.
            InitializeComponent();
        }


    }
}
