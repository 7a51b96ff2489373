namespace VirtualUserControlLib.Common
{
    /// <summary>
    /// Button colours. Each name is one of the eight shared ControlColorProperty colours; names for
    /// the same colour are aliases. The values are the console engine's colour codes (0 black, 1 red,
    /// 3 orange, 5 yellow, 6 green, 7 white, 8 blue, 9 purple), so a colour index from the engine
    /// casts to this enum.
    /// </summary>
    public enum eButtonColor
    {
        #region Unlit (OFF)
        BUTTON_COLOR_OFF = 0,
        BUTTONCOLOR_OFF = BUTTON_COLOR_OFF,
        E_BUTTON_COLOR_OFF = BUTTON_COLOR_OFF,
        eButtonColor_Off = BUTTON_COLOR_OFF,
        E_BUTTON_FOLLOW_OFF = BUTTON_COLOR_OFF,
        Black = BUTTON_COLOR_OFF,
        eDark = BUTTON_COLOR_OFF,
        eGraphite = BUTTON_COLOR_OFF,
        BUTTON_COLOR_GRAY = BUTTON_COLOR_OFF,
        /// <summary>Dark green is the unlit state of the master and CLEAR buttons.</summary>
        DARK_GREEN_COLOR = BUTTON_COLOR_OFF,
        #endregion

        #region Red
        RED_COLOR = 1,
        eButtonColor_Red = RED_COLOR,
        BUTTON_COLOR_MAROON = RED_COLOR,
        E_BUTTON_COLOR_DARK_RED = RED_COLOR,
        #endregion

        #region Orange
        ORANGE_COLOR = 3,
        BUTTON_COLOR_ORANGE = ORANGE_COLOR,
        Amber = ORANGE_COLOR,
        #endregion

        #region Yellow
        BUTTON_COLOR_YELLOW = 5,
        eButtonColor_Yellow = BUTTON_COLOR_YELLOW,
        E_BUTTON_COLOR_DARK_YELLOW = BUTTON_COLOR_YELLOW,
        #endregion

        #region Green
        GREEN_COLOR = 6,
        Green = GREEN_COLOR,
        BUTTON_COLOR_GREEN = GREEN_COLOR,
        eButtonColor_Green = GREEN_COLOR,
        /// <summary>Matrix follow buttons light with the select colour.</summary>
        E_BUTTON_SEL_ON = GREEN_COLOR,
        #endregion

        #region White
        BUTTONCOLOR_WHITE = 7,
        BUTTON_COLOR_CREAM = BUTTONCOLOR_WHITE,
        #endregion

        #region Blue
        E_BUTTON_COLOR_BLUE = 8,
        E_BUTTON_COLOR_LTBLUE = E_BUTTON_COLOR_BLUE,
        eBlue = E_BUTTON_COLOR_BLUE,
        E_BUTTON_FOLLOW_ON = E_BUTTON_COLOR_BLUE,
        #endregion

        #region Purple
        BUTTON_COLOR_PURPLE = 9,
        E_BUTTON_FX_FOLLOW_ON = BUTTON_COLOR_PURPLE,
        #endregion
    }

    /// <summary>
    /// Side of a master fader. The value is the fader's control id: LR 65, MONO 66.
    /// </summary>
    public enum eFaderSide
    {
        CHANNELLR_SIDE = 65,
        MONO_SIDE = 66
    }

    /// <summary>
    /// Hardware switch ids of controls that exist only on the virtual surface.
    /// </summary>
    public enum eHardSwitchID
    {
        /// <summary>Tag of a purely virtual button (no console control).</summary>
        E_VIRTUAL_BUTTON_VALID = 65535
    }
}
