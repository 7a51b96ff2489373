namespace VCommonConsoleLib.Common
{
    /// <summary>
    /// Console sizes. The chooser's one-, two- and three-mixer names are the small (16 faders),
    /// medium (24) and full (32) variants under another name.
    /// </summary>
    public enum EConsoleVariant
    {
        E_CONSOLE_VARIANT_MONO,
        E_CONSOLE_VARIANT_STEREO,
        E_CONSOLE_VARIANT_DSTEREO,
        E_CONSOLE_VARIANT_SMALL,
        E_CONSOLE_VARIANT_MEDIUM,
        E_CONSOLE_VARIANT_FULL,
        SINGLE_MIXER_CONSOLE_WITH_FOUR_SURFACE_SCREEN,
        DUAL_MIXER_CONSOLE_WITH_FOUR_SURFACE_SCREEN,
        TRIPLE_MIXER_CONSOLE_WITH_FOUR_SURFACE_SCREEN,
        ONE_MIXER_CONSOLE = E_CONSOLE_VARIANT_SMALL,
        TWO_MIXER_CONSOLE = E_CONSOLE_VARIANT_MEDIUM,
        THREE_MIXER_CONSOLE = E_CONSOLE_VARIANT_FULL
    }
}
