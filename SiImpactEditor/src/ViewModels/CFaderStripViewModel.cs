/*
 * Builds the view model for one fader strip by passing every tag, style, brush, effect and image
 * straight to CVirtualFaderStripViewModel. It then adds an encoder LED view model and a meter view
 * model, and gives the channel rotary a grey gradient. The two added view models are created once
 * in the constructor and exposed through read-only properties, so bindings keep seeing the same
 * instances.
 */
using System.Windows;
using System.Windows.Media;
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using SiImpactEditor.Common;
using SiImpactEditor.Models;


namespace SiImpactEditor.ViewModels
{
    public class CFaderStripViewModel : CVirtualFaderStripViewModel
    {
        #region private member variables

        /// <summary>
        /// Created in the constructor and never replaced; exposed through FaderEncoderLED.
        /// </summary>
        private CEncoderCenterLEDViewModel m_cFaderEncoderLED;
        /// <summary>
        /// Created in the constructor and never replaced; exposed through ChannelLCD.
        /// </summary>
        private CFaderMetersViewModel m_cFaderMeter; 
        #endregion

        /// <summary>
        /// Every argument goes unchanged to the base constructor, so this class adds no checks of
        /// its own on tags or resources.
        /// </summary>
        public CFaderStripViewModel(string strFaderStripName,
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
            : base(strFaderStripName,
                   nFaderSliderTag,
                    nFaderONBtnTag,
                    nFaderSELBtnTag,
                   nFaderSOLOBtnTag,
                   nFaderRotaryKnobTag,
                   nFaderLabel,                 
                   stFaderStyle,
                   dbFaderFillColor,
                   dseFaderEffectColor,
                    scbFaderStripBackGroundColor,
                    imgFaderMeter,
                    imgGEQband,
                    imgFaderCap,
                    imgFaderTop)
        {
            m_cFaderEncoderLED =  new CEncoderCenterLEDViewModel();
            m_cFaderMeter = new CFaderMetersViewModel();
           
            //Set the gradient colors for the rotary.
            Color colRotaryStartColor = Color.FromRgb(229, 228, 226); 
            // A light start colour fading to a darker end colour; the touch-screen rotary in
            // CImpactTouchScreenViewModel uses the same pair.
            Color colRotaryEndColor = Color.FromRgb(115, 111, 110);
       
            // Applied to the rotary exposed by the base class, once the base constructor has
            // received all its arguments.
            this.ChannelFaderRotary.vSetEncoderGradient(colRotaryStartColor, colRotaryEndColor);
        }

        #region public properties ...

        /// <summary>
        /// Property to get faderEncoderLED viewModel
        /// </summary>
        public CEncoderCenterLEDViewModel FaderEncoderLED
        {
            get
            {
                return m_cFaderEncoderLED;
            }
        }

      
       /// <summary>
        /// Property to get fader meter viewModel
        /// </summary>
        public CFaderMetersViewModel ChannelLCD
        {
            get
            {
                return m_cFaderMeter;
            }
        }

        /// <summary>
        /// Read-only pass-through of the base FaderTop image under the name FdaerTop.
        /// </summary>
        public BitmapImage FdaerTop
        {
            get
            {
                return this.FaderTop;
            }
        }
        #endregion
    }
}
