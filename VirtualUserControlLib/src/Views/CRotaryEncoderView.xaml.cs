/*
 * Turns mouse input on the encoder into vOnRotate calls on the CRotaryEncoderViewModel in
 * DataContext: a drag while the mouse is captured gives whole steps, and each wheel event gives
 * one step; press and release only capture and free the mouse.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// Encoder view of a CRotaryEncoderViewModel: a vertical drag (one step per 8 pixels, up is
    /// clockwise) or a wheel notch turns it.
    /// </summary>
    public partial class CRotaryEncoderView : UserControl
    {
        private const double m_dPIXELS_PER_STEP = 8;
        private double m_dLastY;

        public CRotaryEncoderView()
        {
            InitializeComponent();
        }

        private void OnKnobDown(object sender, MouseButtonEventArgs e)
        {
            m_dLastY = e.GetPosition(this).Y;
            ((UIElement)sender).CaptureMouse();
        }

        private void OnKnobMove(object sender, MouseEventArgs e)
        {
            if (((UIElement)sender).IsMouseCaptured)
            {
                int nSteps = (int)((m_dLastY - e.GetPosition(this).Y) / m_dPIXELS_PER_STEP);
                if (0 != nSteps)
                {
                    // Only the pixels used are taken off, so the rest carries over: 13 pixels up
                    // gives 1 step and keeps 5 toward the next.
                    m_dLastY -= nSteps * m_dPIXELS_PER_STEP;
                    ((CRotaryEncoderViewModel)DataContext).vOnRotate(nSteps);
                }
            }
        }

        private void OnKnobUp(object sender, MouseButtonEventArgs e)
        {
            ((UIElement)sender).ReleaseMouseCapture();
        }

        /// <summary>
        /// A Delta of 0 counts as -1.
        /// </summary>
        private void OnKnobWheel(object sender, MouseWheelEventArgs e)
        {
            ((CRotaryEncoderViewModel)DataContext).vOnRotate(e.Delta > 0 ? 1 : -1);
        }
    }
}
