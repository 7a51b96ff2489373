/*
 * Turns mouse input on the knob into calls on the CRotaryAdjusterViewModel in DataContext: press
 * and release report down and up, and a drag while the mouse is captured becomes whole rotation
 * steps.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Knob view of a CRotaryAdjusterViewModel: forwards press, release, double click and vertical
    /// drags (one step per 8 pixels, up is clockwise).
    /// </summary>
    public partial class CRotaryAdjusterView : UserControl
    {
        private const double m_dPIXELS_PER_STEP = 8;
        private double m_dLastY;

        public CRotaryAdjusterView()
        {
            InitializeComponent();
        }

        private void OnKnobDown(object sender, MouseButtonEventArgs e)
        {
            // The second press of a double click has ClickCount 2, so vOnDoubleClick comes before
            // that press's own down report.
            if (2 == e.ClickCount)
            {
                ((CRotaryAdjusterViewModel)DataContext).vOnDoubleClick();
            }
            m_dLastY = e.GetPosition(this).Y;
            ((UIElement)sender).CaptureMouse();
            ((CRotaryAdjusterViewModel)DataContext).vOnMouseDownUp(true);
        }

        private void OnKnobMove(object sender, MouseEventArgs e)
        {
            if (((UIElement)sender).IsMouseCaptured)
            {
                // Y grows downward, so dragging up gives positive steps; the cast truncates toward
                // zero: 20 pixels up gives 2, 7 gives 0, 12 down gives -1.
                int nSteps = (int)((m_dLastY - e.GetPosition(this).Y) / m_dPIXELS_PER_STEP);
                if (0 != nSteps)
                {
                    m_dLastY -= nSteps * m_dPIXELS_PER_STEP;
                    ((CRotaryAdjusterViewModel)DataContext).vOnRotate(nSteps);
                }
            }
        }

        private void OnKnobUp(object sender, MouseButtonEventArgs e)
        {
            ((UIElement)sender).ReleaseMouseCapture();
            ((CRotaryAdjusterViewModel)DataContext).vOnMouseDownUp(false);
        }
    }
}
