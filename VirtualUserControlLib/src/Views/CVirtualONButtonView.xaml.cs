/*
 * Code-behind whose only work is building the view from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Interaction logic for CVirtualONButtonView.xaml
    /// </summary>
    public partial class CVirtualONButtonView 
    {
        public CVirtualONButtonView()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }


    }
}
