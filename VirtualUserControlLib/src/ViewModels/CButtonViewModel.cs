using System;
using System.ComponentModel;
using System.Windows.Media;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// A surface button: caption, tag, lit/unlit colour and enable state. Its background is always
    /// one of the shared ControlColorProperty brushes.
    /// </summary>
    public class CButtonViewModel : INotifyPropertyChanged
    {
        #region Private Members
        private SolidColorBrush m_scbLitColor;
        private SolidColorBrush m_scbUnlitColor;
        private SolidColorBrush m_scbBackGround;
        private string m_strCaption;
        private int m_nButtonTag;
        private double m_dFontSize = 20;
        private bool m_bIsMouseDown;
        private bool m_bIsBtnEnable = true;
        #endregion

        #region Constructor
        /// <summary>
        /// A new button shows its unlit colour and is enabled.
        /// </summary>
        public CButtonViewModel(eButtonColor eLitColor, eButtonColor eUnlitColor, string strCaption, int nButtonTag)
        {
            m_scbLitColor = ControlColorProperty.GetButtonColor(eLitColor);
            m_scbUnlitColor = ControlColorProperty.GetButtonColor(eUnlitColor);
            m_scbBackGround = m_scbUnlitColor;
            m_strCaption = strCaption;
            m_nButtonTag = nButtonTag;
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised with this view model as sender on press (IsMouseDown true) and release (false).
        /// </summary>
        public event EventHandler RaiseOnMouseButtonEvnt;

        public event PropertyChangedEventHandler PropertyChanged;

        private void vNotify(string strProperty)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(strProperty));
        }
        #endregion

        #region Properties
        public int ButtonTag => m_nButtonTag;

        public string ButtonCaption => m_strCaption;

        public SolidColorBrush ButtonBackGround => m_scbBackGround;

        public bool IsMouseDown => m_bIsMouseDown;

        public bool IsBtnEnable => m_bIsBtnEnable;

        /// <summary>
        /// Caption font size.
        /// </summary>
        public double SetFontSize
        {
            get { return m_dFontSize; }
            set
            {
                m_dFontSize = value;
                vNotify("SetFontSize");
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Colour index 0 shows the unlit colour, any other the lit one. The button is enabled.
        /// </summary>
        public void vUpdateElement(int nColorIndex)
        {
            m_scbBackGround = (0 == nColorIndex) ? m_scbUnlitColor : m_scbLitColor;
            m_bIsBtnEnable = true;
            vNotify("ButtonBackGround");
            vNotify("IsBtnEnable");
        }

        /// <summary>
        /// Enables (true) or disables (false) the button.
        /// </summary>
        public void vUpdateElement(bool bEnable)
        {
            m_bIsBtnEnable = bEnable;
            vNotify("IsBtnEnable");
        }

        /// <summary>
        /// Greys the button out.
        /// </summary>
        public void vDisableElement()
        {
            vUpdateElement(false);
        }

        /// <summary>
        /// Mirrors another button's tag, caption, colours and state into this instance, so a view
        /// bound to it stays bound.
        /// </summary>
        public void vAssignElement(CButtonViewModel cSource)
        {
            m_nButtonTag = cSource.m_nButtonTag;
            m_strCaption = cSource.m_strCaption;
            m_scbLitColor = cSource.m_scbLitColor;
            m_scbUnlitColor = cSource.m_scbUnlitColor;
            m_scbBackGround = cSource.m_scbBackGround;
            m_dFontSize = cSource.m_dFontSize;
            m_bIsBtnEnable = cSource.m_bIsBtnEnable;
            vNotify(string.Empty);
        }

        /// <summary>
        /// Called by the view on press (true) and release (false).
        /// </summary>
        public void vOnMouseButton(bool bIsMouseDown)
        {
            m_bIsMouseDown = bIsMouseDown;
            RaiseOnMouseButtonEvnt?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
