using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace VCommonConsoleLib.Views
{
    /// <summary>
    /// Content control that zooms and pans its content with a scale and a translate transform.
    /// A content point p is shown at Scale * p + Translate in the viewer.
    /// </summary>
    public class CPanAndZoomViewer : ContentControl
    {
        #region Members

        private const double m_dZOOM_IN_FACTOR = 1.25;
        private const double m_dZOOM_OUT_FACTOR = 0.8;

        private readonly ScaleTransform m_stScale = new ScaleTransform();
        private readonly TranslateTransform m_ttTranslate = new TranslateTransform();
        private readonly TransformGroup m_tgTransform = new TransformGroup();

        private bool m_bPanning = false;
        private Point m_ptPanStart;
        private Point m_ptTranslateStart;

        #endregion

        #region Constructor

        public CPanAndZoomViewer()
        {
            m_tgTransform.Children.Add(m_stScale);
            m_tgTransform.Children.Add(m_ttTranslate);
            ClipToBounds = true;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The content gets the zoom and pan transform.
        /// </summary>
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            if (newContent is UIElement uiContent)
            {
                uiContent.RenderTransform = m_tgTransform;
            }
        }

        #endregion

        #region Zoom

        /// <summary>
        /// Sets the scale and places the content's origin at (x, y) in the viewer.
        /// </summary>
        public void vZoomTo(double dScale, double dX, double dY)
        {
            m_stScale.ScaleX = dScale;
            m_stScale.ScaleY = dScale;
            m_ttTranslate.X = dX;
            m_ttTranslate.Y = dY;
        }

        /// <summary>
        /// Multiplies the scale by the factor, keeping the content under the anchor (viewer
        /// coordinates) in place.
        /// </summary>
        public void vDoZoom(double dFactor, Point ptAnchor)
        {
            vZoomTo(m_stScale.ScaleX * dFactor,
                    ptAnchor.X - dFactor * (ptAnchor.X - m_ttTranslate.X),
                    ptAnchor.Y - dFactor * (ptAnchor.Y - m_ttTranslate.Y));
        }

        /// <summary>
        /// Zooms by the factor about the mouse position.
        /// </summary>
        public void vDoZoom(double dFactor, MouseEventArgs e)
        {
            vDoZoom(dFactor, e.GetPosition(this));
        }

        /// <summary>
        /// Wheel forward zooms in, wheel back zooms out, about the mouse position.
        /// </summary>
        public void vOnContentMouseWheel(object sender, MouseWheelEventArgs e)
        {
            vDoZoom((e.Delta > 0) ? m_dZOOM_IN_FACTOR : m_dZOOM_OUT_FACTOR, e);
        }

        #endregion

        #region Pan

        /// <summary>
        /// Starts a pan with the left button.
        /// </summary>
        public void vOnPanAndZoomMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseButton.Left == e.ChangedButton)
            {
                m_bPanning = true;
                m_ptPanStart = e.GetPosition(this);
                m_ptTranslateStart = new Point(m_ttTranslate.X, m_ttTranslate.Y);
                CaptureMouse();
            }
        }

        /// <summary>
        /// Moves the content with the mouse while the left button is held.
        /// </summary>
        public void vOnPanAndZoomMouseMove(object sender, MouseEventArgs e)
        {
            if (m_bPanning && MouseButtonState.Pressed == e.LeftButton)
            {
                Vector vMove = e.GetPosition(this) - m_ptPanStart;
                m_ttTranslate.X = m_ptTranslateStart.X + vMove.X;
                m_ttTranslate.Y = m_ptTranslateStart.Y + vMove.Y;
            }
        }

        /// <summary>
        /// Ends the pan.
        /// </summary>
        public void vOnPanAndZoomMouseUp(object sender, MouseButtonEventArgs e)
        {
            vOnContentKeyUp();
        }

        /// <summary>
        /// Ends the pan (the Ctrl key that allowed it was released).
        /// </summary>
        public void vOnContentKeyUp()
        {
            m_bPanning = false;
            ReleaseMouseCapture();
        }

        #endregion
    }
}
