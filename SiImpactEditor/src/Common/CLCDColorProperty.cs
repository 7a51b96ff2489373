/*
 * Holds two sets of shared LCD colour brushes, STR and Col, as public static fields that any code
 * can read or replace. Nothing in this class gives them a value, so each stays null until
 * something assigns it.
 */
using System.Windows.Media;

namespace SiImpactEditor.Common
{
    public static class CLCDColorProperty
    {
        /// <summary>
        /// LCD Colors.
        /// </summary>  
        public static SolidColorBrush m_scbSTR_LCD_BLACK;
        public static SolidColorBrush m_scbSTR_LCD_RED;
        public static SolidColorBrush m_scbSTR_LCD_ORANGE;
        public static SolidColorBrush m_scbSTR_LCD_YELLOW;
        public static SolidColorBrush m_scbSTR_LCD_GREEN;
        public static SolidColorBrush m_scbSTR_LCD_WHITE;
        public static SolidColorBrush m_scbSTR_LCD_BLUE;
        public static SolidColorBrush m_scbSTR_LCD_MAGENTA;
        public static SolidColorBrush m_scbSTR_LCD_CYAN;

        /// <summary>
        /// LCD Colors.
        /// </summary>  
        public static SolidColorBrush m_scbCol_LCD_BLACK;
        public static SolidColorBrush m_scbCol_LCD_RED;
        public static SolidColorBrush m_scbCol_LCD_ORANGE;
        public static SolidColorBrush m_scbCol_LCD_YELLOW;
        public static SolidColorBrush m_scbCol_LCD_GREEN;
        public static SolidColorBrush m_scbCol_LCD_WHITE;
        public static SolidColorBrush m_scbCol_LCD_BLUE;
        public static SolidColorBrush m_scbCol_LCD_MAGENTA;
        public static SolidColorBrush m_scbCol_LCD_CYAN;
        /// <summary>
        /// Only the Col set has an OFF brush. The STR set ends at cyan, so code that maps between
        /// the two sets has no STR match for this entry.
        /// </summary>
        public static SolidColorBrush m_scbCol_LCD_OFF;

    }
}
