namespace VCommonConsoleLib.Common
{
    /// <summary>
    /// The fader page (layer) select switches, A to GEQ HI in surface order.
    /// </summary>
    public enum EFaderSwitchIndex
    {
        E_FADER_INPUT_A,
        E_FADER_INPUT_B,
        E_FADER_INPUT_BUS,
        E_FADER_INPUT_MATRIX,
        E_FADER_INPUT_GEQ_LO,
        E_FADER_INPUT_GEQ_HI
    }

    /// <summary>
    /// The fat-channel encoders, in the order the fat section adds them; the two shelf Q knobs
    /// come after the pan.
    /// </summary>
    public enum EFatSectEncoder
    {
        FAT_CH_IN_GAIN,
        FAT_CH_IN_HPF_FREQ,
        FAT_CH_DS_GT_ATTACK,
        FAT_CH_DS_GT_RELEASE,
        FAT_CH_DS_GT_DEPTH,
        FAT_CH_DS_GT_THRESH,
        FAT_CH_DS_GT_SCLPF_FREQ,
        FAT_CH_DS_GT_SCHPF_FREQ,
        FAT_CH_DS_CP_ATTACK,
        FAT_CH_DS_CP_RELEASE,
        FAT_CH_DS_CP_GAIN,
        FAT_CH_DS_CP_THRESH,
        FAT_CH_DS_CP_RATIO,
        FAT_CH_DS_EQ_HF_GAIN,
        FAT_CH_DS_EQ_HF_FREQ,
        FAT_CH_DS_EQ_HIMID_GAIN,
        FAT_CH_DS_EQ_HIMID_FREQ,
        FAT_CH_DS_EQ_HIMID_Q,
        FAT_CH_DS_EQ_LOMID_GAIN,
        FAT_CH_DS_EQ_LOMID_FREQ,
        FAT_CH_DS_EQ_LOMID_Q,
        FAT_CH_DS_EQ_LF_GAIN,
        FAT_CH_DS_EQ_LF_FREQ,
        FAT_CH_OUT_DELAY,
        FAT_CH_OUT_PAN,
        FAT_CH_DS_EQ_S_HF_Q,
        FAT_CH_DS_EQ_S_LF_Q
    }

    /// <summary>
    /// The eight fat-channel switches, A to H in surface order.
    /// </summary>
    public enum EFatSectSwitchIndex
    {
        SWITCH_A,
        SWITCH_B,
        SWITCH_C,
        SWITCH_D,
        SWITCH_E,
        SWITCH_F,
        SWITCH_G,
        SWITCH_H
    }
}
