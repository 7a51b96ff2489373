using System;
using System.ComponentModel;
using System.Windows.Media;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// A touch-screen knob (the screen's rotary knob or a Lexicon adjuster). A turn of n steps is sent
    /// as SendCount (|n|) events of one step each.
    /// </summary>
    public class CRotaryAdjusterViewModel : INotifyPropertyChanged
    {
        #region Private Members
        private int m_nRotaryAdjusterTag;
        private bool m_bIsTouchScreenAdjuster;
        private bool m_bIsAdjusterEnable = true;
        private bool m_bIsMousedown;
        private int m_nSendCount;
        private int m_nDelta;
        private Brush m_brKnobFill;
        #endregion

        #region Constructor
        /// <summary>
        /// The knob body is a gradient from the start colour (top) to the end colour (bottom).
        /// </summary>
        public CRotaryAdjusterViewModel(int nRotaryAdjusterTag, bool bIsTouchScreenAdjuster, Color colStart, Color colEnd)
        {
            m_nRotaryAdjusterTag = nRotaryAdjusterTag;
            m_bIsTouchScreenAdjuster = bIsTouchScreenAdjuster;
            LinearGradientBrush lgbFill = new LinearGradientBrush(colStart, colEnd, 90.0);
            lgbFill.Freeze();
            m_brKnobFill = lgbFill;
        }
        #endregion

        #region Events
        /// <summary>Raised with this view model as sender on a double click.</summary>
        public event EventHandler RaiseRotaryAdjusterDoubleClickEvent;

        /// <summary>Raised with this view model as sender on press and release (see IsMousedown).</summary>
        public event EventHandler RaiseRotaryMouseDownUPEvent;

        /// <summary>Raised with this view model as sender on a turn (see SendCount and Delta).</summary>
        public event EventHandler RaiseRotaryMouseMoveEvent;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties
        public int RotaryAdjusterTag => m_nRotaryAdjusterTag;

        /// <summary>True for the touch screen's own rotary knob, false for a Lexicon adjuster.</summary>
        public bool IsTouchScreenAdjuster => m_bIsTouchScreenAdjuster;

        public bool IsAdjusterEnable
        {
            get { return m_bIsAdjusterEnable; }
            set
            {
                m_bIsAdjusterEnable = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsAdjusterEnable"));
            }
        }

        public bool IsMousedown => m_bIsMousedown;

        /// <summary>Number of one-step events the last turn sends.</summary>
        public int SendCount => m_nSendCount;

        /// <summary>Step of the last turn: +1 clockwise, -1 anticlockwise.</summary>
        public int Delta => m_nDelta;

        /// <summary>The step the touch screen's knob sends; the same as Delta.</summary>
        public int AdjusterKnobDelta => m_nDelta;

        public Brush KnobFill => m_brKnobFill;
        #endregion

        #region Public Methods
        /// <summary>Called by the view on a double click.</summary>
        public void vOnDoubleClick()
        {
            RaiseRotaryAdjusterDoubleClickEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Called by the view on press (true) and release (false).</summary>
        public void vOnMouseDownUp(bool bIsMousedown)
        {
            m_bIsMousedown = bIsMousedown;
            RaiseRotaryMouseDownUPEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Called by the view when the knob is turned by nSteps (not 0).</summary>
        public void vOnRotate(int nSteps)
        {
            m_nSendCount = Math.Abs(nSteps);
            m_nDelta = Math.Sign(nSteps);
            RaiseRotaryMouseMoveEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
