/*
 * Converts a WPF brush into an upper-case color name by testing it against the fixed brushes
 * exposed by ControlColorProperty, with one overload for DrawingBrush values and one for
 * SolidColorBrush values. Both overloads test the same eight colors in the same order and return
 * the name of the first brush that matches. They return an empty string when none matches, so
 * callers can treat empty as an unknown color.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VirtualUserControlLib.Common;


namespace SiImpactEditor.Common
{
    public static class StringColorData
    {
        /// <summary>
        /// Tries to retrive the color name from the drawingbrush message
        /// </summary>
        /// <param name="dbColorInfo">color to decode</param>
        /// <returns>color name</returns>
        public static string GetColorString(DrawingBrush dbColorInfo)
        {
            // The == test on these brush types compares object identity, so only the very brush
            // instance held in ControlColorProperty matches; a new brush painted the same color
            // falls through to the empty result.
            if (ControlColorProperty.m_dbfad_GREEN == dbColorInfo)
            {
                return "GREEN";
            }
            else if (ControlColorProperty.m_dbfad_BLUE == dbColorInfo)
            {
                return "BLUE";
            }
            else if (ControlColorProperty.m_dbfad_ORANGE == dbColorInfo)
            {
                return "ORANGE";
            }
            else if (ControlColorProperty.m_dbfad_PURPLE == dbColorInfo)
            {
                return "PURPLE";
            }
            else if (ControlColorProperty.m_dbfad_RED == dbColorInfo)
            {
                return "RED";
            }
            else if (ControlColorProperty.m_dbfad_WHITE == dbColorInfo)
            {
                return "WHITE";
            }
            else if (ControlColorProperty.m_dbfad_YELLOW == dbColorInfo)
            {
                return "YELLOW";
            }
            else if (ControlColorProperty.m_dbfad_OFF == dbColorInfo)
            {
                return "OFF";
            }

            // Reached for any brush that is not one of the eight listed instances; callers get an
            // empty string rather than null.
            return string.Empty;
        }

        /// <summary>
        /// Tries to retrive the color name from the solidcolorbrush message
        /// </summary>
        /// <param name="scbColorInfo">color to decode</param>
        /// <returns>color name</returns>
        public static string GetColorString(SolidColorBrush scbColorInfo)
        {
            // Same rule as the DrawingBrush overload: a match needs the identical SolidColorBrush
            // instance, and the checks run in the listed order, so the first identical field
            // decides the name.
            if (ControlColorProperty.m_scbColor_GREEN == scbColorInfo)
            {
                return "GREEN";
            }
            else if (ControlColorProperty.m_scbColor_BLUE == scbColorInfo)
            {
                return "BLUE";
            }
            else if (ControlColorProperty.m_scbColor_ORANGE == scbColorInfo)
            {
                return "ORANGE";
            }
            else if (ControlColorProperty.m_scbColor_PURPLE == scbColorInfo)
            {
                return "PURPLE";
            }
            else if (ControlColorProperty.m_scbColor_RED == scbColorInfo)
            {
                return "RED";
            }
            else if (ControlColorProperty.m_scbColor_WHITE == scbColorInfo)
            {
                return "WHITE";
            }
            else if (ControlColorProperty.m_scbColor_YELLOW == scbColorInfo)
            {
                return "YELLOW";
            }
            else if (ControlColorProperty.m_scbColor_OFF == scbColorInfo)
            {
                return "OFF";
            }

            return string.Empty;
        }
      
    }
}
