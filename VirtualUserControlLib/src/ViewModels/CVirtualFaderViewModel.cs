using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// A fader: its control id, slider value (0-1023) and glow. Its background is always one of the
    /// shared ControlColorProperty fader brushes.
    /// </summary>
    public class CVirtualFaderViewModel : INotifyPropertyChanged
    {
        #region Private Members
        private int m_nFaderTag;
        private double m_dSliderValue;
        private DrawingBrush m_dbFaderBackGround;
        private Style m_stFaderStyle;
        private DropShadowEffect m_dseFaderEffect;
        #endregion

        #region Constructors
        /// <summary>
        /// A master fader; its tag is the side's control id (LR 65, MONO 66).
        /// </summary>
        public CVirtualFaderViewModel(eFaderSide eSide, Style stFaderStyle, DrawingBrush dbFaderFillColor,
                                      DropShadowEffect dseFaderEffectColor, BitmapImage imgFaderCap)
            : this((int)eSide, stFaderStyle, dbFaderFillColor, dseFaderEffectColor)
        {
            // The cap image is the shared placeholder; the plain slider view does not show it.
        }

        /// <summary>
        /// A fader with the given control id (a strip's slider tag).
        /// </summary>
        internal CVirtualFaderViewModel(int nFaderTag, Style stFaderStyle, DrawingBrush dbFaderFillColor,
                                        DropShadowEffect dseFaderEffectColor)
        {
            m_nFaderTag = nFaderTag;
            m_stFaderStyle = stFaderStyle;
            m_dbFaderBackGround = dbFaderFillColor;
            m_dseFaderEffect = dseFaderEffectColor;
        }
        #endregion

        #region Events
        /// <summary>Raised with this view model as sender while the slider is dragged.</summary>
        public event EventHandler RaiseFaderSliderDragEvent;

        /// <summary>Raised with this view model as sender when the slider is pressed.</summary>
        public event EventHandler RaiseFaderSliderPressEvent;

        public event PropertyChangedEventHandler PropertyChanged;

        private void vNotify(string strProperty)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(strProperty));
        }
        #endregion

        #region Properties
        public int FaderTag => m_nFaderTag;

        public Style FaderStyle => m_stFaderStyle;

        public DropShadowEffect FaderEffect => m_dseFaderEffect;

        public DrawingBrush FaderBackGround => m_dbFaderBackGround;

        public double SliderValue
        {
            get { return m_dSliderValue; }
            set
            {
                m_dSliderValue = value;
                vNotify("SliderValue");
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the glow to the engine colour index (0 is off).
        /// </summary>
        public void vUpdateFaderElement(int nColorIndex)
        {
            m_dbFaderBackGround = ControlColorProperty.GetFaderGlow(nColorIndex);
            vNotify("FaderBackGround");
        }

        /// <summary>Called by the view while the slider is dragged.</summary>
        public void vOnSliderDrag()
        {
            RaiseFaderSliderDragEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Called by the view when the slider is pressed.</summary>
        public void vOnSliderPress()
        {
            RaiseFaderSliderPressEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
