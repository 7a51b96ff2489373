using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Fader view of a CVirtualFaderViewModel: forwards slider drags and presses to it.
    /// </summary>
    public partial class CVirtualFaderView : UserControl
    {
        public CVirtualFaderView()
        {
            InitializeComponent();
            // The slider handles the thumb drag itself (moving Value first), so listen to handled
            // events too.
            FaderSlider.AddHandler(Thumb.DragDeltaEvent, new DragDeltaEventHandler(OnSliderDrag), true);
        }

        private void OnSliderDrag(object sender, DragDeltaEventArgs e)
        {
            ((CVirtualFaderViewModel)DataContext).vOnSliderDrag();
        }

        private void OnSliderPress(object sender, MouseButtonEventArgs e)
        {
            ((CVirtualFaderViewModel)DataContext).vOnSliderPress();
        }
    }
}
