namespace SiImpactEditor.TestHarness
{
    /// <summary>
    /// The kind of control whose id range a test statement is checked against.
    /// </summary>
    public enum EWidgetBounds
    {
        SWITCH,
        ENCODER,
        FADER
    }

    /// <summary>
    /// Which colour dictionary a diff message is built from.
    /// </summary>
    public enum EStatusMsgs
    {
        StatusLeds,
        FaderGlows
    }
}
