/*
 * Holds the display state for one fader's LCD strip: the channel name, its background brush, its
 * meter brush and the brush for the channel name text. Each setter raises PropertyChanged so that
 * bound views refresh. vUpdateLCDColor is the only way callers change colors, because the brush
 * setters are private. It casts an integer index to ELCDColor and maps it through two switch
 * converters to brushes held in CLCDColorProperty. A flag chooses whether the display background
 * and name colour change together or only the meter colour changes.
 */
#region Using Directives
using System.ComponentModel;
using System.Windows.Media;
using SiImpactEditor.Common;
#endregion

namespace SiImpactEditor.ViewModels
{
    public class CFaderMetersViewModel : INotifyPropertyChanged
    {
        #region Private Members
        private string m_strInputChannelName;
        private SolidColorBrush m_scbLCDColor;
        private SolidColorBrush m_scbLCDMeterColor;
        private SolidColorBrush m_scbLCDChannelForeGround;
        #endregion

        #region Constructor
        public CFaderMetersViewModel()
        {
            // The name text starts dark gray, while the background and meter brushes stay null
            // until the first vUpdateLCDColor call for each, so bound views see no brush at first.
            m_scbLCDChannelForeGround = new SolidColorBrush(Colors.DarkGray);
            m_scbLCDColor = null;
            m_scbLCDMeterColor = null;
            m_strInputChannelName = string.Empty;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Function is used to update the LCD Color respectively
        /// </summary>
        /// <param name="nColorIndex">Color Index to be updated</param>
        /// <param name="bLCDDispColor">Boolean indicating the LCD color to be updated</param>
        public void vUpdateLCDColor(int nColorIndex,bool bLCDDispColor)
        {
            // True repaints the background and the name text together so the text colour always
            // matches its background; false touches only the meter brush. The integer cast is
            // unchecked, so an index outside the listed cases gives a null background or meter
            // brush and a black name brush.
            if (bLCDDispColor)
            {
                LCDColor = LcdColorConverter((ELCDColor)nColorIndex);
                LCDChannelStringForeGround = LCDStringColorConverter((ELCDColor)nColorIndex);
            }
            else
                LCDMeterColor = LcdColorConverter((ELCDColor)nColorIndex);
        }
        #endregion

        #region Event Handlers
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local before the null check stops a handler removed on
            // another thread between the check and the call from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets/Sets the channel Name
        /// </summary>
        public string ChannelName
        {
            get { return m_strInputChannelName; }
            // The change notification is raised on every assignment, even when the new name equals
            // the old one.
            set
            {
                m_strInputChannelName = value;
                OnPropertyChanged("ChannelName");
            }
        }

        /// <summary>
        /// Returns the color for pad
        /// </summary>
        public SolidColorBrush LCDColor
        {
            get { return m_scbLCDColor; }
            // Private so that background colour only changes through vUpdateLCDColor, keeping it
            // paired with the name text colour.
            private set
            {
                m_scbLCDColor = value;
                OnPropertyChanged("LCDColor");
            }
        }

        /// <summary>
        /// Returns the meter color for LCD 
        /// </summary>
        public SolidColorBrush LCDMeterColor
        {
            get { return m_scbLCDMeterColor; }
            // Set only from the false branch of vUpdateLCDColor, independently of the display
            // background.
            private set
            {
                m_scbLCDMeterColor = value;
                OnPropertyChanged("LCDMeterColor");
            }
        }

        /// <summary>
        /// Returns the LCD Channel name color
        /// </summary>
        public SolidColorBrush LCDChannelStringForeGround
        {
            get { return m_scbLCDChannelForeGround; }
            // Only LCDStringColorConverter feeds this setter, so after the first display update it
            // never returns to the constructor's dark gray.
            private set
            {
                m_scbLCDChannelForeGround = value;
                OnPropertyChanged("LCDChannelStringForeGround");
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Function is used to convert the LCDColor based on the input value
        /// </summary>
        /// <param name="eLCDColor">Input Enum value to be updated</param>
        /// <returns>based on Value, returns color</returns>
        private SolidColorBrush LcdColorConverter(ELCDColor eLCDColor)
        {
            // There is no default case, so any value not listed leaves this null and the bound
            // background or meter is left without a brush.
            SolidColorBrush scbLCDModeColor = null;
            switch(eLCDColor)
            {
                case ELCDColor.E_LCD_COLOR_CHANNEL_BLACK:
                    scbLCDModeColor = CLCDColorProperty.m_scbCol_LCD_BLACK;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_BLUE:
                    scbLCDModeColor = CLCDColorProperty.m_scbCol_LCD_BLUE;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_CYAN:
                    scbLCDModeColor = CLCDColorProperty.m_scbCol_LCD_CYAN;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_GREEN:
                    scbLCDModeColor = CLCDColorProperty.m_scbCol_LCD_GREEN;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_ORANGE:
                    scbLCDModeColor = CLCDColorProperty.m_scbCol_LCD_ORANGE;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_PURPLE:
                    scbLCDModeColor = CLCDColorProperty.m_scbCol_LCD_MAGENTA;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_RED:
                    scbLCDModeColor = CLCDColorProperty.m_scbCol_LCD_RED;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_YELLOW:
                    scbLCDModeColor = CLCDColorProperty.m_scbCol_LCD_YELLOW;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_WHITE:
                // Both white values share one brush, so either index paints the same white.
                case ELCDColor.E_LCD_WHITE_CHANNEL_LCD_WHITE:
                    scbLCDModeColor = CLCDColorProperty.m_scbCol_LCD_WHITE;
                    break;
            }
            return scbLCDModeColor;
        }

        /// <summary>
        /// Function is used to convert the LCD Channel String Colors
        /// </summary>
        /// <param name="eLCDColorValue">Input Enum value to be updated</param>
        /// <returns>based on Input Enum value, returns color</returns>
        private SolidColorBrush LCDStringColorConverter(ELCDColor eLCDColorValue)
        {
            // Unlike LcdColorConverter this never returns null: black has no case of its own and
            // falls to the default along with any unlisted value.
            SolidColorBrush scbStrColor = null;
            switch (eLCDColorValue)
            {
                case ELCDColor.E_LCD_COLOR_CHANNEL_BLUE:
                    scbStrColor = CLCDColorProperty.m_scbSTR_LCD_BLUE;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_CYAN:
                    scbStrColor = CLCDColorProperty.m_scbSTR_LCD_CYAN;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_GREEN:
                    scbStrColor = CLCDColorProperty.m_scbSTR_LCD_GREEN;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_ORANGE:
                    scbStrColor = CLCDColorProperty.m_scbSTR_LCD_ORANGE;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_PURPLE:
                    scbStrColor = CLCDColorProperty.m_scbSTR_LCD_MAGENTA;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_RED:
                    scbStrColor = CLCDColorProperty.m_scbSTR_LCD_RED;
                    break;
                case ELCDColor.E_LCD_COLOR_CHANNEL_YELLOW:
                    scbStrColor = CLCDColorProperty.m_scbSTR_LCD_YELLOW;
                    break;
                case ELCDColor.E_LCD_WHITE_CHANNEL_LCD_WHITE:
                case ELCDColor.E_LCD_COLOR_CHANNEL_WHITE:
                    scbStrColor = CLCDColorProperty.m_scbSTR_LCD_WHITE;
                    break;
                default:
                    // The default uses the background brush set's black rather than a string
                    // brush, since the string set shown here has no black entry.
                    scbStrColor = CLCDColorProperty.m_scbCol_LCD_BLACK;
                    break;
            }
            return scbStrColor;
        }
        #endregion
    }
}
