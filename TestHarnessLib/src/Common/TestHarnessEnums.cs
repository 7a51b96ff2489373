namespace TestHarnessLib.Common
{
    /// <summary>
    /// The verbs a test case statement starts with. A script may write them in any letter case.
    /// </summary>
    public enum ETestCaseVerb
    {
        CLICK,
        ROTATE,
        SLIDE,
        ISFADERGLOW,
        ISFADERVALUE,
        ISENCODERBRIGHT,
        ISENCODERDARK,
        ISLED,
        PRESS,
        RELEASE
    }

    /// <summary>
    /// Result of one statement. ePass and eFail are the same values as PASS and FAIL.
    /// </summary>
    public enum ETestCaseStatus
    {
        NOT_RUN,
        PASS,
        FAIL,
        ePass = PASS,
        eFail = FAIL
    }

    /// <summary>
    /// The check a verify event asks for. The handler's names are aliases of the raised ones.
    /// </summary>
    public enum EExecuteVerifyEvent
    {
        VERIFY_SLIDER_EVENT,
        VERIFY_FADER_GLOW_EVENT,
        VERIFY_FADER_VALUE_EVENT,
        VERIFY_ENCODER_EVENT,
        VERIFY_LED_EVENT,
        eUpdateScreenControls = VERIFY_SLIDER_EVENT,
        eVerifyGlows = VERIFY_FADER_GLOW_EVENT,
        eVerifyFaderTravel = VERIFY_FADER_VALUE_EVENT,
        eVerifyLCRotaryMapping = VERIFY_ENCODER_EVENT,
        eVerifyMasterButton = VERIFY_LED_EVENT
    }

    /// <summary>
    /// eStatusLed: the id is a switch control id. eResponseLed: the id is a response id.
    /// </summary>
    public enum ELedControlType
    {
        eStatusLed,
        eResponseLed
    }

    /// <summary>
    /// Scope passed to the console reset; its value goes to the engine as an int.
    /// </summary>
    public enum EResetScope
    {
        eResetAll
    }
}
