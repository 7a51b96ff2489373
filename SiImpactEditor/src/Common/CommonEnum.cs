using System;

namespace SiImpactEditor.Common
{
    /// <summary>
    /// Describe a Component name.
    /// </summary>
    public enum EComponent
    {
        /// <summary>
        /// Zero keeps a default-initialised value at None.
        /// </summary>
        None = 0,
        GcDLL,
        VirtualSi
    }

    /// <summary>
    /// Enums for Console Types
    /// </summary>
    public enum EConsoleType
    {
        /*----------------------------------------------------------
        Console Types - These are the possible product types. Make
        sure they match the Console._Product.eProductType values.
        ----------------------------------------------------------*/
        E_CONSOLE_TYPE_INVALID = 0,   // must be 0
        E_CONSOLE_TYPE_SI_IMPACT_1 = 0x80,   // 8400 - 8900 bx_1
        E_CONSOLE_TYPE_SI_IMPACT_2 = 0x81,   // 12000 
        E_CONSOLE_TYPE_SI_IMPACT_3 = 0x82,   // 18000
        /// <summary>
        /// The wildcard lies outside the 0x80 to 0x82 product range, so it never names a single
        /// console.
        /// </summary>
        E_CONSOLE_TYPE_ALL = 0xff    // May be used as a wildcard for db searches
    }

    /// <summary>
    /// Enum for LCD Colors
    /// </summary>
    public enum ELCDColor
    {
        /// <summary>
        /// The values have gaps (2, 4 and 10 to 13 are unused), so they cannot serve as consecutive
        /// array indexes. WHITE (15) and LCD_WHITE (7) are separate entries.
        /// </summary>
        E_LCD_COLOR_CHANNEL_BLACK = 0,
        E_LCD_COLOR_CHANNEL_RED = 1,
        E_LCD_COLOR_CHANNEL_ORANGE = 3,
        E_LCD_COLOR_CHANNEL_YELLOW = 5,
        E_LCD_COLOR_CHANNEL_GREEN = 6,
        E_LCD_WHITE_CHANNEL_LCD_WHITE = 7,
        E_LCD_COLOR_CHANNEL_BLUE = 8,
        E_LCD_COLOR_CHANNEL_PURPLE = 9,
        E_LCD_COLOR_CHANNEL_CYAN = 14,
        E_LCD_COLOR_CHANNEL_WHITE = 15
    }
}
