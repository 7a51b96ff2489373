namespace VirtualUserControlLib.Common
{
    /// <summary>
    /// Switch control ids by section. Each value is the control's id (its button tag); each _MIN/_MAX
    /// pair encloses its group. The screen range also spans ALT and the CLEAR pair (220-222), which
    /// CVerifyVTHResultData tests first. Names with no control take free ids (240-242) that no control uses.
    /// </summary>
    public enum EControlIDSwitchIndex
    {
        E_FADER_SWITCH_MIN = 67,
        E_FADER_SWITCH_MAX = 100,
        E_SELECT_LIST_MIN = 101,
        E_SELECT_LIST_MAX = 134,
        E_SOLO_LIST_MIN = 135,
        E_SOLO_LIST_MAX = 166,

        E_FADER_LAYER_SWITCH_MIN = 167,
        E_FADER_LAYER_SWITCH_A = 167,
        E_FADER_LAYER_SWITCH_B = 168,
        E_FADER_LAYER_SWITCH_C = 169,
        E_FADER_LAYER_SWITCH_D = 170,
        E_FADER_LAYER_GEQ_LO = 171,
        E_FADER_LAYER_GEQ_HI = 172,
        E_FADER_LAYER_SWITCH_MAX = 172,

        /// <summary>VCA setup 173, mute setup 174, mutes 175-182.</summary>
        E_EXTENDED_SWITCH_MIN = 173,
        E_EXTENDED_SWITCH_MAX = 182,
        E_FOLLOW_SWITCH_MIN = 183,
        E_FOLLOW_SWITCH_MAX = 204,
        /// <summary>The fat-channel switches 205-212.</summary>
        E_MONO_LIST_MIN = 205,
        E_MONO_LIST_MAX = 212,

        /// <summary>Display menu to Lexicon on 213-219, Lexicon taps and display encoder 223-227.</summary>
        E_SCREEN_SWITCH_MIN = 213,
        E_SCREEN_SWITCH_MAX = 227,
        E_FADER_ALT1_SWITCH = 220,
        /// <summary>SOLO CLR.</summary>
        E_HARD_SWITCH_PFL_CLEAR = 221,
        /// <summary>CLR.</summary>
        E_HARD_SWITCH_PAN_RST = 222,

        E_CONFIG_ENTER_SWITCH = 240,
        E_AW2244_CONFIGURATION_LANG_MONO = 241,
        E_AW2244_CONFIGURATION_MNO_MONO = 242
    }
}
