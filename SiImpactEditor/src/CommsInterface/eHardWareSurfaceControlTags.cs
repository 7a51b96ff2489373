namespace SiImpactEditor.CommsInterface
{
    /// <summary>
    /// Tags of the surface and touch-screen controls; each equals the control id the engine knows
    /// the control by (EGcControlID).
    /// </summary>
    public enum eHardWareSurfaceControlTags
    {
        TouchscreenRotaryKnob = 32,
        Menu = 213,
        Apply = 214,
        CueList = 215,
        Next = 216,
        Store = 217,
        Recall = 218,
        Lex = 219,
        RotaryDoubleClick = 227,
        TouchscreenExternalControlKnob = 228,
        Nav = 230
    }

    /// <summary>
    /// The screens of the console.
    /// </summary>
    public enum eScreenID
    {
        TOUCHSCREEN
    }
}
