namespace VCommonConsoleLib.Common
{
    /// <summary>
    /// The kind of surface control a console response drives.
    /// </summary>
    public enum EControlType
    {
        Encoder_LED,
        Fader,
        Switch_LED,
        Switch_DoubleLED,
        Switch_boxLED,
        FaderGlow_LED,
        FaderLCD_LED
    }
}
