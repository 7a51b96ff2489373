/*
 * Builds one channel strip's view models from the tags and visuals handed to the constructor: a
 * fader, ON, SEL and SOLO buttons and a rotary encoder, each with its own tag, plus the strip's
 * label number, background and top image. The child view models are created once and exposed
 * through read-only properties for the strip view to bind to. Only IsGEQLabelEnabled changes after
 * construction; vEnableFaderGEQLabel sets it and raises PropertyChanged so a bound view updates.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// A channel strip: encoder, SEL, SOLO and ON buttons and fader, each built with the tag given.
    /// </summary>
    public class CVirtualFaderStripViewModel : INotifyPropertyChanged
    {
        #region Private Members
        /// <summary>
        /// These fields are set only in the constructor (the GEQ flag only in
        /// vEnableFaderGEQLabel), so the getters that read them raise no change notification.
        /// </summary>
        private CVirtualFaderViewModel m_cChannelFader;
        private CButtonViewModel m_cChannelFaderON;
        private CButtonViewModel m_cChannelFaderSEL;
        private CButtonViewModel m_cChannelFaderSOLO;
        private CRotaryEncoderViewModel m_cChannelFaderRotary;
        private int m_nFaderLabel;
        private SolidColorBrush m_scbStripBackGround;
        private BitmapImage m_imgFaderTop;
        /// <summary>
        /// False until vEnableFaderGEQLabel is called; no code here sets it back.
        /// </summary>
        private bool m_bIsGEQLabelEnabled;
        #endregion

        #region Constructor
        /// <summary>
        /// The meter and GEQ band images are not shown by the plain strip view.
        /// </summary>
        public CVirtualFaderStripViewModel(string strFaderStripName,
                                           int nFaderSliderTag,
                                           int nFaderONBtnTag,
                                           int nFaderSELBtnTag,
                                           int nFaderSOLOBtnTag,
                                           int nFaderRotaryKnobTag,
                                           int nFaderLabel,
                                           Style stFaderStyle,
                                           DrawingBrush dbFaderFillColor,
                                           DropShadowEffect dseFaderEffectColor,
                                           SolidColorBrush scbFaderStripBackGroundColor,
                                           BitmapImage imgFaderMeter,
                                           BitmapImage imgGEQband,
                                           BitmapImage imgFaderCap,
                                           BitmapImage imgFaderTop)
        {
            // Uses the internal int-tag constructor, so FaderTag is the strip's slider tag,
            // whereas master faders pass an eFaderSide value.
            m_cChannelFader = new CVirtualFaderViewModel(nFaderSliderTag, stFaderStyle, dbFaderFillColor, dseFaderEffectColor);
            // Same colours as the master ON and SEL buttons.
            m_cChannelFaderON = new CButtonViewModel(eButtonColor.RED_COLOR, eButtonColor.DARK_GREEN_COLOR, "ON", nFaderONBtnTag);
            // SEL shares ON's second colour, DARK_GREEN_COLOR; only its first colour differs.
            m_cChannelFaderSEL = new CButtonViewModel(eButtonColor.GREEN_COLOR, eButtonColor.DARK_GREEN_COLOR, "SEL", nFaderSELBtnTag);
            m_cChannelFaderSOLO = new CButtonViewModel(eButtonColor.eButtonColor_Yellow, eButtonColor.eButtonColor_Off, "SOLO", nFaderSOLOBtnTag);
            // The encoder takes only its tag, with no style or colours.
            m_cChannelFaderRotary = new CRotaryEncoderViewModel(nFaderRotaryKnobTag);
            // Label, background and top image are stored as given, with no null or range checks.
            m_nFaderLabel = nFaderLabel;
            m_scbStripBackGround = scbFaderStripBackGroundColor;
            m_imgFaderTop = imgFaderTop;
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties
        public CVirtualFaderViewModel ChannelFader => m_cChannelFader;

        public CButtonViewModel ChannelFaderON => m_cChannelFaderON;

        public CButtonViewModel ChannelFaderSEL => m_cChannelFaderSEL;

        public CButtonViewModel ChannelFaderSOLO => m_cChannelFaderSOLO;

        public CRotaryEncoderViewModel ChannelFaderRotary => m_cChannelFaderRotary;

        /// <summary>Strip number shown on the strip.</summary>
        public int FaderLabel => m_nFaderLabel;

        public SolidColorBrush StripBackGround => m_scbStripBackGround;

        public BitmapImage FaderTop => m_imgFaderTop;

        /// <summary>True once the strip shows its GEQ label.</summary>
        public bool IsGEQLabelEnabled => m_bIsGEQLabelEnabled;
        #endregion

        #region Public Methods
        /// <summary>Shows the strip's GEQ label.</summary>
        public void vEnableFaderGEQLabel()
        {
            m_bIsGEQLabelEnabled = true;
            // The string must equal the property name, or bindings on IsGEQLabelEnabled won't
            // refresh; the event is raised on every call, even when the flag was already true.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsGEQLabelEnabled"));
        }
        #endregion
    }
}
