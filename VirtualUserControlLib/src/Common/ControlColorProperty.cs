/*
 * Builds, in the static field initialisers, every shared brush, glow brush, effect, slider style
 * and image, and freezes or seals each one before storing it. Static initialisers run in
 * declaration order, so each glow brush is made from a button brush that already exists above it.
 * The two lookups map a colour value to one of these stored instances and never create a new one.
 * That keeps reference comparison of colours valid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace VirtualUserControlLib.Common
{
    /// <summary>
    /// The shared brushes, effect, style and images of the surface controls. Each is created once and
    /// frozen (or sealed), so any thread may read it. Colours are compared by reference, so the view
    /// models hand out only these instances.
    /// </summary>
    public static class ControlColorProperty
    {
        #region Button Colours
        public static readonly SolidColorBrush m_scbColor_GREEN = scbCreate(Colors.LimeGreen);
        public static readonly SolidColorBrush m_scbColor_BLUE = scbCreate(Colors.DodgerBlue);
        public static readonly SolidColorBrush m_scbColor_ORANGE = scbCreate(Colors.Orange);
        public static readonly SolidColorBrush m_scbColor_PURPLE = scbCreate(Colors.MediumPurple);
        public static readonly SolidColorBrush m_scbColor_RED = scbCreate(Colors.Red);
        public static readonly SolidColorBrush m_scbColor_WHITE = scbCreate(Colors.White);
        public static readonly SolidColorBrush m_scbColor_YELLOW = scbCreate(Colors.Yellow);
        public static readonly SolidColorBrush m_scbColor_OFF = scbCreate(Color.FromRgb(0x40, 0x40, 0x40));
        #endregion

        #region Fader Glow
        /// <summary>
        /// Moving these fields above the button brushes would pass still-null brushes to dbCreate,
        /// because fields are initialised top to bottom.
        /// </summary>
        public static readonly DrawingBrush m_dbfad_GREEN = dbCreate(m_scbColor_GREEN);
        public static readonly DrawingBrush m_dbfad_BLUE = dbCreate(m_scbColor_BLUE);
        public static readonly DrawingBrush m_dbfad_ORANGE = dbCreate(m_scbColor_ORANGE);
        public static readonly DrawingBrush m_dbfad_PURPLE = dbCreate(m_scbColor_PURPLE);
        public static readonly DrawingBrush m_dbfad_RED = dbCreate(m_scbColor_RED);
        public static readonly DrawingBrush m_dbfad_WHITE = dbCreate(m_scbColor_WHITE);
        public static readonly DrawingBrush m_dbfad_YELLOW = dbCreate(m_scbColor_YELLOW);
        public static readonly DrawingBrush m_dbfad_OFF = dbCreate(m_scbColor_OFF);

        /// <summary>Glow effect of an unlit fader: no visible shadow.</summary>
        public static readonly DropShadowEffect m_dseGlo_OFF = dseCreate();
        #endregion

        #region Fader Style and Images
        /// <summary>Vertical slider over the engine's fader range 0-1023.</summary>
        public static readonly Style m_stfad_style = stCreateFaderStyle();
        /// <summary>
        /// A missing resource makes EndInit throw during static initialisation, so the first use of
        /// this class throws a TypeInitializationException.
        /// </summary>
        public static readonly BitmapImage m_imgFaderCap = imgLoad("FaderCap.png");
        public static readonly BitmapImage m_imgFaderTopLight = imgLoad("FaderTopLight.png");
        public static readonly BitmapImage m_imgFaderTopDark = imgLoad("FaderTopDark.png");
        #endregion

        #region Lookup
        /// <summary>
        /// Returns the shared button brush of a colour; an unknown value gives the OFF brush.
        /// </summary>
        internal static SolidColorBrush GetButtonColor(eButtonColor eColor)
        {
            // Every alias has the same value as the member named in its case, so an alias matches
            // too. BUTTON_COLOR_OFF (0) and unlisted values fall to default. For example,
            // (eButtonColor)2 returns the OFF brush.
            switch (eColor)
            {
                case eButtonColor.RED_COLOR: return m_scbColor_RED;
                case eButtonColor.ORANGE_COLOR: return m_scbColor_ORANGE;
                case eButtonColor.BUTTON_COLOR_YELLOW: return m_scbColor_YELLOW;
                case eButtonColor.GREEN_COLOR: return m_scbColor_GREEN;
                case eButtonColor.BUTTONCOLOR_WHITE: return m_scbColor_WHITE;
                case eButtonColor.E_BUTTON_COLOR_BLUE: return m_scbColor_BLUE;
                case eButtonColor.BUTTON_COLOR_PURPLE: return m_scbColor_PURPLE;
                default: return m_scbColor_OFF;
            }
        }

        /// <summary>
        /// Returns the shared fader glow brush of an engine colour index; an unknown index gives OFF.
        /// </summary>
        internal static DrawingBrush GetFaderGlow(int nColorIndex)
        {
            // Casting an int to the enum never throws, so any index reaches the switch. For
            // example, 8 returns the blue glow, while 2 or -1 returns OFF.
            switch ((eButtonColor)nColorIndex)
            {
                case eButtonColor.RED_COLOR: return m_dbfad_RED;
                case eButtonColor.ORANGE_COLOR: return m_dbfad_ORANGE;
                case eButtonColor.BUTTON_COLOR_YELLOW: return m_dbfad_YELLOW;
                case eButtonColor.GREEN_COLOR: return m_dbfad_GREEN;
                case eButtonColor.BUTTONCOLOR_WHITE: return m_dbfad_WHITE;
                case eButtonColor.E_BUTTON_COLOR_BLUE: return m_dbfad_BLUE;
                case eButtonColor.BUTTON_COLOR_PURPLE: return m_dbfad_PURPLE;
                default: return m_dbfad_OFF;
            }
        }
        #endregion

        #region Creation
        private static SolidColorBrush scbCreate(Color colValue)
        {
            SolidColorBrush scbBrush = new SolidColorBrush(colValue);
            // Freezing makes the brush read-only and usable from any thread; setting a property on
            // it afterwards throws InvalidOperationException.
            scbBrush.Freeze();
            return scbBrush;
        }

        private static DrawingBrush dbCreate(SolidColorBrush scbFill)
        {
            // The drawing is a one-by-one square filled with the button brush. A DrawingBrush
            // stretches its drawing by default, so it paints the whole area as one plain colour.
            DrawingBrush dbBrush = new DrawingBrush(new GeometryDrawing(scbFill, null, new RectangleGeometry(new Rect(0, 0, 1, 1))));
            dbBrush.Freeze();
            return dbBrush;
        }

        private static DropShadowEffect dseCreate()
        {
            // Zero depth, blur and opacity make the effect draw nothing.
            DropShadowEffect dseEffect = new DropShadowEffect { ShadowDepth = 0, BlurRadius = 0, Opacity = 0 };
            dseEffect.Freeze();
            return dseEffect;
        }

        private static Style stCreateFaderStyle()
        {
            Style stFader = new Style(typeof(Slider));
            stFader.Setters.Add(new Setter(Slider.OrientationProperty, Orientation.Vertical));
            stFader.Setters.Add(new Setter(RangeBase.MinimumProperty, 0.0));
            stFader.Setters.Add(new Setter(RangeBase.MaximumProperty, 1023.0));
            // Sealing stops further changes, so any setter must be added before this call.
            stFader.Seal();
            return stFader;
        }

        private static BitmapImage imgLoad(string strFileName)
        {
            BitmapImage imgImage = new BitmapImage();
            imgImage.BeginInit();
            // The pack URI names a resource compiled into the VirtualUserControlLib assembly under
            // src/Resources.
            imgImage.UriSource = new Uri("pack://application:,,,/VirtualUserControlLib;component/src/Resources/" + strFileName);
            // OnLoad reads the whole image at EndInit and keeps no stream open, which lets the
            // image be frozen right after.
            imgImage.CacheOption = BitmapCacheOption.OnLoad;
            imgImage.EndInit();
            imgImage.Freeze();
            return imgImage;
        }
        #endregion
    }
}
