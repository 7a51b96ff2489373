using System;
using System.ComponentModel;
using System.Windows.Media;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// A rotary encoder: its control id, the last turn and a ring of 15 LED segments.
    /// </summary>
    public class CRotaryEncoderViewModel : INotifyPropertyChanged
    {
        #region Private Members
        private const int m_nLED_COUNT = 15;
        private int m_nEncoderTag;
        private int m_nRotaryDelta;
        private CRotaryLEDViewModel[] m_cRotaryLED;
        private Brush m_brKnobFill;
        #endregion

        #region Constructor
        /// <summary>
        /// All segments start unlit; the knob starts with a plain grey gradient.
        /// </summary>
        public CRotaryEncoderViewModel(int nEncoderTag)
        {
            m_nEncoderTag = nEncoderTag;
            m_cRotaryLED = new CRotaryLEDViewModel[m_nLED_COUNT];
            for (int nSegment = 0; nSegment < m_nLED_COUNT; nSegment++)
            {
                m_cRotaryLED[nSegment] = new CRotaryLEDViewModel(DefaultLEDFill);
            }
            vSetEncoderGradient(Colors.Silver, Colors.DimGray);
        }
        #endregion

        #region Events
        /// <summary>Raised with this view model as sender on each turn; RotaryDelta holds the steps.</summary>
        public event EventHandler RaiseEncoderMoveEvent;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties
        public int EncoderTag => m_nEncoderTag;

        /// <summary>The last turn in steps: positive clockwise, negative anticlockwise.</summary>
        public int RotaryDelta => m_nRotaryDelta;

        /// <summary>Fill of an unlit segment.</summary>
        public SolidColorBrush DefaultLEDFill => ControlColorProperty.m_scbColor_OFF;

        /// <summary>The 15 ring segments, first to last.</summary>
        public CRotaryLEDViewModel[] RotaryLED => m_cRotaryLED;

        /// <summary>Fill of the knob body.</summary>
        public Brush KnobFill => m_brKnobFill;
        #endregion

        #region Public Methods
        /// <summary>
        /// Lights the segments whose bits are set in the engine value: bit 0 is segment 1, bit 14
        /// segment 15. The others show DefaultLEDFill.
        /// </summary>
        public void vSetEncoderData(int nData)
        {
            for (int nSegment = 0; nSegment < m_nLED_COUNT; nSegment++)
            {
                m_cRotaryLED[nSegment].LEDFillColor = (0 != ((nData >> nSegment) & 1)) ?
                    ControlColorProperty.m_scbColor_WHITE : DefaultLEDFill;
            }
        }

        /// <summary>
        /// Fills the knob body with a gradient from the start colour (top) to the end colour (bottom).
        /// </summary>
        public void vSetEncoderGradient(Color colStart, Color colEnd)
        {
            LinearGradientBrush lgbFill = new LinearGradientBrush(colStart, colEnd, 90.0);
            lgbFill.Freeze();
            m_brKnobFill = lgbFill;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("KnobFill"));
        }

        /// <summary>Called by the view when the knob is turned by nSteps.</summary>
        public void vOnRotate(int nSteps)
        {
            m_nRotaryDelta = nSteps;
            RaiseEncoderMoveEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
