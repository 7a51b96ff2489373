/*
 * Builds a fixed table that maps each console response ID to the surface control it belongs to and
 * that control's kind, and holds the callbacks that pass incoming console data on to the
 * application. The constructor fills the table once through a chain of private configure methods,
 * and GetControlId and GetControlType then read it by response ID. Each callback is a public
 * delegate field bound to a private static handler. The string and int handlers update the GC
 * form, the extended string and UInt16 handlers first pass bProcessResponse and then update the IO
 * module configuration, and the rest return true without reading their arguments.
 */
using System;
using SiImpactEditor.Common;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;
using VirtualUserControlLib.Common;
using System.Collections.Generic;
using nsVirtualApiGc;
using VCommonConsoleLib.Utils;
using SiImpactEditor.ViewModels;

namespace SiImpactEditor.Models {
    /// <summary>
    /// Each instance owns its own table and its own set of delegate objects. The handlers, the mask
    /// and bProcessResponse are static, so they work without reading any instance state, and none
    /// of them touches the table. Building an instance performs 334 dictionary assignments, one per
    /// registered response, so constructing an instance repeatedly repeats all of that work. No
    /// shown member writes to the table after the constructor returns.
    /// </summary>
    public class CImpactInterop {
        #region Fields
        /// <summary>
        /// Keyed by response ID. Each value carries the control ID and control type that
        /// GetControlId and GetControlType later return. Writes use the indexer, so a second
        /// assignment to the same key replaces the first instead of throwing as Add would. Reads
        /// also use the indexer, so asking for a response ID that no configure method registered
        /// throws KeyNotFoundException rather than returning a default. Being readonly fixes the
        /// reference, not the contents.
        /// </summary>
        private readonly Dictionary<EGcResponseID, SurfaceConfiguration> m_ConsoleConfig;

        #endregion

        #region Constructor(s)
        /// <summary>
        /// Field initializers, including the callback delegate fields declared further down, run
        /// before this body. The body fills the table in a fixed order: encoders and faders, then
        /// the switch groups, then response IDs that carry no control ID. The order changes the
        /// result only when two calls assign the same key, because the later assignment wins. A new
        /// response ID has to be added through one of these methods, since both lookup methods
        /// throw for keys not set here.
        /// </summary>
        public CImpactInterop() {
            // The dictionary must exist before any configure method runs, because every one of
            // them writes into it. If this assignment were moved below them, the first write would
            // end in a NullReferenceException.
            m_ConsoleConfig = new Dictionary<EGcResponseID, SurfaceConfiguration>();
            // Encoder entries come first. The monitor encoder is registered alone, then the
            // channel-strip encoders, and all of them are typed Encoder_LED, so their type does
            // not distinguish them from each other.
            vConfigureEncoderLED();
            vConfigureDynamics();
            vConfigureFaders();

            // The switch groups follow, one method per row or block of buttons. ON and SEL include
            // master LR and MONO entries, while SOLO covers only the 32 channels.
            vConfigureSwitchONBtns();
            vConfigureSwitchSELBtns();
            vConfigureSwitchSOLOBtns();
            // Layer, GEQ and mute buttons are all Switch_LED. The bus, matrix and FX follow groups
            // registered next are the only Switch_DoubleLED entries in the table.
            vConfigureSwitchLayerBtns();
            vConfigureGEQBtns();
            vConfigureMuteBtns();
            vConfigureFollowBusBtns();
            vConfigureFollowMtxBtns();
            vConfigureFollowFxBtns();
            vConfigureDynamicBtns();
            // The screen method mixes three kinds of entry, ending with nine that carry
            // E_GC_CONTROL_INVALID. vConfigureFATBtns after it registers only such invalid
            // pairings.
            vConfigureScreenBtns();
            vConfigureFATBtns();

            // These last two calls register only response IDs paired with E_GC_CONTROL_INVALID.
            // For their keys GetControlType returns a usable type, but GetControlId returns the
            // invalid marker, so code that acts on the control ID has to handle that value.
            vConfigureFaderGlowResponseID();
            vConfigureLED_LCDResp();
        }
        #endregion

        #region Private members

        /// <summary>
        /// Registers a single key. Both the response ID and the control ID name the monitor
        /// encoder. The entry is typed Encoder_LED like every entry in vConfigureDynamics, so
        /// GetControlType alone does not tell the monitor encoder apart from the channel encoders.
        /// </summary>
        private void vConfigureEncoderLED() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MONITOR_ENCODER_LEDS] = 
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_MONITOR, EControlType.Encoder_LED);
        }

        /// <summary>
        /// Registers 27 Encoder_LED entries in this order: the first channel encoder, input HPF,
        /// six gate, five compressor, twelve EQ (gain, frequency and Q for HF, high-mid, low-mid
        /// and LF), delay and pan. Each response ID pairs with the encoder control whose name
        /// matches it, apart from the first entry and the two gate filters noted below.
        /// </summary>
        private void vConfigureDynamics() {
            // The response named FIRST pairs with ENCODER_FIRST rather than with an encoder named
            // by its function. It is the only entry in this group whose control is not named for
            // what it adjusts.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_ENCODER_FIRST] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_FIRST, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_IN_HPF] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_IN_HPF, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_GATE_ATTACK] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_ATTACK, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_GATE_RELEASE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_RELEASE, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_GATE_DEPTH] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_DEPTH, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_GATE_THRESHOLD] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_THRESHOLD, EControlType.Encoder_LED);
            // The gate LPF and HPF responses pair with the SC_LPF and SC_HPF controls. A search
            // using one side's spelling will not find the other side of these two pairings.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_GATE_LPF] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_SC_LPF, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_GATE_HPF] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_SC_HPF, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_COMP_ATTACK] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_ATTACK, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_COMP_RELEASE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_RELEASE, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_COMP_GAIN] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_GAIN, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_COMP_THRESHOLD] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_THRESHOLD, EControlType.Encoder_LED);
            // The compressor group ends with the ratio encoder. The EQ entries that follow run HF,
            // high-mid, low-mid and LF, each as gain, frequency and Q in that order.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_COMP_RATIO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_RATIO, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HF_GAIN] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HF_GAIN, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HF_FREQ] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HF_FREQ, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HF_Q] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HF_Q, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_GAIN] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HI_MID_GAIN, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_FREQ] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HI_MID_FREQ, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_Q] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HI_MID_Q, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_GAIN] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LO_MID_GAIN, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_FREQ] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LO_MID_FREQ, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_Q] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LO_MID_Q, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LF_GAIN] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LF_GAIN, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LF_FREQ] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LF_FREQ, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LF_Q] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LF_Q, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_DELAY] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_DELAY, EControlType.Encoder_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_PAN] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_ENCODER_PAN, EControlType.Encoder_LED);
        }

        /// <summary>
        /// Registers 34 Fader entries: channels 01 to 32, then LR and MONO. Every channel response
        /// pairs with the control of the same number, for example FADER_17 with FADER_17, except
        /// channel 01, which pairs with FADER_FIRST.
        /// </summary>
        private void vConfigureFaders() {
            // Channel 01 is the one fader whose control carries FIRST instead of a number, so a
            // search for FADER_01 on the control side finds nothing.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_01] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_FIRST, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_02] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_02, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_03] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_03, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_04] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_04, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_05] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_05, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_06] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_06, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_07] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_07, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_08] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_08, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_09] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_09, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_10] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_10, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_11] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_11, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_12] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_12, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_13] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_13, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_14] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_14, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_15] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_15, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_16] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_16, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_17] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_17, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_18] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_18, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_19] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_19, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_20] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_20, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_21] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_21, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_22] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_22, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_23] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_23, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_24] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_24, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_25] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_25, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_26] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_26, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_27] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_27, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_28] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_28, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_29] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_29, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_30] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_30, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_31] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_31, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_32] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_32, EControlType.Fader);
            // The two master faders follow the 32 channels and use the LR and MONO names on both
            // the response side and the control side.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_LR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_LR, EControlType.Fader);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_FADER_MONO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_FADER_MONO, EControlType.Fader);
        }

        /// <summary>
        /// Registers 34 Switch_LED entries for the ON buttons: channels 01 to 32 and the master LR
        /// and MONO buttons. Channel 01 pairs with SWITCH_FIRST, which carries no ON in its name,
        /// while channels 02 to 32 pair with SWITCH_ON_02 to SWITCH_ON_32.
        /// </summary>
        private void vConfigureSwitchONBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_01_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FIRST, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_02_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_02, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_03_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_03, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_04_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_04, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_05_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_05, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_06_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_06, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_07_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_07, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_08_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_08, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_09_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_09, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_10_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_10, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_11_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_11, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_12_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_12, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_13_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_13, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_14_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_14, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_15_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_15, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_16_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_16, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_17_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_17, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_18_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_18, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_19_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_19, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_20_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_20, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_21_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_21, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_22_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_22, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_23_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_23, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_24_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_24, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_25_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_25, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_26_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_26, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_27_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_27, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_28_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_28, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_29_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_29, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_30_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_30, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_31_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_31, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_32_BUTTON_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_32, EControlType.Switch_LED);
            // The master ON responses are named MASTER_BUTTON_LR_ON and MASTER_BUTTON_MONO_ON,
            // while their controls are SWITCH_ON_LR and SWITCH_ON_MONO. Both map to Switch_LED
            // like the channel buttons.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_LR_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_LR, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_MONO_ON] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_MONO, EControlType.Switch_LED);
        }

        /// <summary>
        /// Same layout as the ON group, with SEL names: 34 Switch_LED entries. Channel 01 pairs
        /// with SWITCH_SEL_FIRST, channels 02 to 32 pair with SWITCH_SEL_02 onward, and master LR
        /// and MONO come last.
        /// </summary>
        private void vConfigureSwitchSELBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_01_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_FIRST, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_02_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_02, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_03_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_03, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_04_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_04, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_05_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_05, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_06_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_06, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_07_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_07, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_08_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_08, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_09_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_09, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_10_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_10, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_11_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_11, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_12_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_12, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_13_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_13, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_14_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_14, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_15_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_15, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_16_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_16, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_17_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_17, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_18_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_18, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_19_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_19, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_20_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_20, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_21_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_21, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_22_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_22, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_23_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_23, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_24_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_24, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_25_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_25, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_26_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_26, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_27_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_27, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_28_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_28, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_29_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_29, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_30_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_30, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_31_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_31, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_32_BUTTON_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_32, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_LR_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_LR, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_MONO_SEL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_MONO, EControlType.Switch_LED);
        }

        /// <summary>
        /// Registers 32 Switch_LED entries for the channel SOLO buttons, with channel 01 pairing
        /// with SWITCH_SOLO_FIRST. Unlike the ON and SEL groups, it adds no master LR or MONO
        /// entry, so a master solo response would have to be registered elsewhere or both lookup
        /// methods throw for it.
        /// </summary>
        private void vConfigureSwitchSOLOBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_01_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_FIRST, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_02_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_02, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_03_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_03, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_04_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_04, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_05_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_05, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_06_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_06, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_07_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_07, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_08_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_08, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_09_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_09, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_10_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_10, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_11_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_11, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_12_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_12, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_13_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_13, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_14_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_14, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_15_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_15, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_16_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_16, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_17_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_17, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_18_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_18, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_19_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_19, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_20_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_20, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_21_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_21, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_22_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_22, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_23_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_23, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_24_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_24, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_25_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_25, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_26_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_26, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_27_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_27, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_28_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_28, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_29_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_29, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_30_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_30, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_31_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_31, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_CHANNEL_32_BUTTON_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_32, EControlType.Switch_LED);
        }

        /// <summary>
        /// Registers four Switch_LED entries for layers A to D. Each response letter pairs with the
        /// control of the same letter.
        /// </summary>
        private void vConfigureSwitchLayerBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LAYER_A] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_A, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LAYER_B] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_B, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LAYER_C] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_C, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LAYER_D] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_D, EControlType.Switch_LED);
        }

        /// <summary>
        /// Registers two Switch_LED entries. The GEQ LO and HI responses pair with controls named
        /// SWITCH_LAYER_GEQ_LO and SWITCH_LAYER_GEQ_HI, so the control names carry LAYER while the
        /// response names do not.
        /// </summary>
        private void vConfigureGEQBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_GEQ_LO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_GEQ_LO, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_GEQ_HI] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_GEQ_HI, EControlType.Switch_LED);
        }

        /// <summary>
        /// Registers ten Switch_LED entries: the VCA setup and mute setup buttons, then mute groups
        /// 1 to 8. Response names use MUTE1 to MUTE8 without padding, while the controls use
        /// MUTE_01 to MUTE_08, so MUTE3 pairs with SWITCH_MUTE_03.
        /// </summary>
        private void vConfigureMuteBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_VCA_SETUP] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_VCA_SETUP, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MUTE_SETUP] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_SETUP, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MUTE_MUTE1] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_01, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MUTE_MUTE2] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_02, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MUTE_MUTE3] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_03, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MUTE_MUTE4] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_04, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MUTE_MUTE5] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_05, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MUTE_MUTE6] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_06, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MUTE_MUTE7] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_07, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MUTE_MUTE8] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_08, EControlType.Switch_LED);
        }

        /// <summary>
        /// Registers 14 entries typed Switch_DoubleLED, pairing BUS_MIX_01 to 14 with
        /// SWITCH_FOLLOW_BUS_01 to 14 by equal number. Together with the matrix and FX groups,
        /// these 22 entries are all the Switch_DoubleLED entries in the table.
        /// </summary>
        private void vConfigureFollowBusBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_01] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_01, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_02] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_02, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_03] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_03, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_04] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_04, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_05] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_05, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_06] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_06, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_07] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_07, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_08] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_08, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_09] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_09, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_10] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_10, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_11] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_11, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_12] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_12, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_13] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_13, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_BUS_MIX_14] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_14, EControlType.Switch_DoubleLED);
        }

        /// <summary>
        /// Registers four Switch_DoubleLED entries. MATRIX_MIX_1 to 4 pair with
        /// SWITCH_FOLLOW_MTX_01 to 04, so the unpadded response number matches the padded control
        /// number.
        /// </summary>
        private void vConfigureFollowMtxBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MATRIX_MIX_1] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_MTX_01, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MATRIX_MIX_2] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_MTX_02, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MATRIX_MIX_3] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_MTX_03, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MATRIX_MIX_4] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_MTX_04, EControlType.Switch_DoubleLED);
        }

        /// <summary>
        /// Registers four Switch_DoubleLED entries, pairing FX_MIX_1 to 4 with SWITCH_FOLLOW_FX_01
        /// to 04 in the same way as the matrix group.
        /// </summary>
        private void vConfigureFollowFxBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FX_MIX_1] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_FX_01, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FX_MIX_2] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_FX_02, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FX_MIX_3] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_FX_03, EControlType.Switch_DoubleLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FX_MIX_4] =
              new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_FX_04, EControlType.Switch_DoubleLED);
        }

        /// <summary>
        /// Registers eight Switch_LED entries that pair the IN_OUT responses with the FAT_CHANNEL
        /// switch controls. The names differ in form for two of them: FILT pairs with FILTERS and
        /// COMP with COMPRESSOR. 48V, PHASE, GATE, EQ, LR and MONO match directly.
        /// </summary>
        private void vConfigureDynamicBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_IN_OUT_48V] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_48V, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_IN_OUT_PHASE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_PHASE, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_IN_OUT_FILT] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_FILTERS, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_IN_OUT_GATE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_GATE, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_IN_OUT_COMP] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_COMPRESSOR, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_IN_OUT_EQ] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_EQ, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_IN_OUT_LR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_LR, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_IN_OUT_MONO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO, EControlType.Switch_LED);
        }

        /// <summary>
        /// Registers 23 entries of three kinds. Eleven are Switch_boxLED buttons: menu, apply, cue
        /// list, next, store, recall, the four tap buttons and the lexicon on button. Three are
        /// Switch_LED buttons with real controls: alt, clear solo and clear. Nine are Switch_LED
        /// response IDs paired with E_GC_CONTROL_INVALID.
        /// </summary>
        private void vConfigureScreenBtns() {
            // MENU and APPLY use SCREEN_BUTTON in their response names but DISPLAY in their
            // control names.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_BUTTON_MENU] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_DISPLAY_MENU, EControlType.Switch_boxLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_BUTTON_APPLY] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_DISPLAY_APPLY, EControlType.Switch_boxLED);
            // The responses from here to RECALL are named MASTER_BUTTON while their controls have
            // no MASTER prefix; for example, CUELIST pairs with SWITCH_CUE_LIST.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_CUELIST] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_CUE_LIST, EControlType.Switch_boxLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_NEXT] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_NEXT, EControlType.Switch_boxLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_STORE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_STORE, EControlType.Switch_boxLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_RECALL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_RECALL, EControlType.Switch_boxLED);
            // ALT is typed Switch_LED although it sits among Switch_boxLED buttons, so
            // GetControlType reports a different kind for it than for menu or apply.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_BUTTON_ALT] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_ALT_FUNCTION, EControlType.Switch_LED);
            // CLR_SOLO and CLR pair with CLEAR_SOLO and CLEAR, so a search for CLR among the
            // control names finds neither.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_CLR_SOLO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_CLEAR_SOLO, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_MASTER_BUTTON_CLR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_CLEAR, EControlType.Switch_LED);
            // The four tap responses pair with the LEXICON_TAP controls by number (TAP1 with
            // LEXICON_TAP_01, and so on), and LEX below pairs with LEXICON_ON.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_BUTTON_TAP1] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_01, EControlType.Switch_boxLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_BUTTON_TAP2] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_02, EControlType.Switch_boxLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_BUTTON_TAP3] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_03, EControlType.Switch_boxLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_BUTTON_TAP4] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_04, EControlType.Switch_boxLED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_BUTTON_LEX] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_ON, EControlType.Switch_boxLED);
            // From this entry to the end of the method, each response ID is paired with
            // E_GC_CONTROL_INVALID. Because they are registered, GetControlType returns Switch_LED
            // for them instead of throwing, while GetControlId returns the invalid marker.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_AFL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_PFL] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_SIP] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            // The two shelf entries and the four fat channel IN and OUT entries after them use
            // FAT_CHANNEL response names although this screen method registers them. Only the
            // calling order in the constructor affects the table, not which method holds an
            // assignment.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HF_SHELF] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LF_SHELF] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_IN_STE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_OUT_LCR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_OUT_ISO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_OUT_PAN_CENTRE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
        }

        /// <summary>
        /// Registers five Switch_LED entries: the four EQ band CENTRE responses and the input gain
        /// CENTRE response. All are paired with E_GC_CONTROL_INVALID, so none of them yields a
        /// usable control ID.
        /// </summary>
        private void vConfigureFATBtns() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HF_CENTRE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_CENTRE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_CENTRE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LF_CENTRE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_IN_GAIN_CENTRE] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.Switch_LED);
        }

        /// <summary>
        /// Registers 34 FaderGlow_LED entries, glow 01 to 32 and then master LR and MONO, matching
        /// the 34 faders in count and order. Every one is paired with E_GC_CONTROL_INVALID, so
        /// GetControlId cannot turn the glow response for fader 5 into the fader 5 control. Only
        /// the names relate the two.
        /// </summary>
        private void vConfigureFaderGlowResponseID() {
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_01] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_02] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_03] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_04] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_05] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_06] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_07] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_08] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_09] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_10] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_11] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_12] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_13] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_14] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_15] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_16] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_17] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_18] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_19] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_20] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_21] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_22] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_23] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_24] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_25] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_26] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_27] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_28] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_29] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_30] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_31] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_32] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            // The master LR and MONO glow entries close the group, as the master faders close
            // vConfigureFaders.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_MASTER_LR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_FADER_GLOW_MASTER_MONO] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderGlow_LED);
        }

        /// <summary>
        /// Registers 64 FaderLCD_LED entries, a WHITE and a COLOUR response for each of 32
        /// positions. All are paired with E_GC_CONTROL_INVALID.
        /// </summary>
        private void vConfigureLED_LCDResp() {
            // Position 1 uses the WHITE_FIRST and COLOUR_FIRST names, while positions 2 to 32 use
            // numbered names such as LCD_2_WHITE. A search for LCD_1 therefore finds nothing.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_WHITE_FIRST] =
                  new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_COLOUR_FIRST] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_2_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_2_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_3_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_3_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_4_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_4_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_5_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_5_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_6_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_6_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_7_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_7_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_8_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_8_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_9_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_9_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_10_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_10_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_11_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_11_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_12_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_12_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_13_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_13_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_14_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_14_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_15_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_15_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_16_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_16_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_17_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_17_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_18_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_18_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_19_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_19_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_20_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_20_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_21_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_21_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_22_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_22_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_23_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_23_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_24_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_24_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_25_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_25_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_26_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_26_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_27_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_27_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_28_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_28_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_29_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_29_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_30_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_30_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_31_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_31_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_32_WHITE] =
                    new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
            // This is the final assignment the constructor makes; after it the table holds every
            // response ID this class can answer for.
            m_ConsoleConfig[EGcResponseID.E_GC_RESPONSE_LED_LCD_32_COLOUR] =
                new SurfaceConfiguration(EGcControlID.E_GC_CONTROL_INVALID, EControlType.FaderLCD_LED);
        }
        #endregion

        #region CBFunctions

        /// <summary>
        /// Handler bound to callbackByte. It returns true for every input and reads neither data
        /// nor Index, so this handler changes no state.
        /// </summary>
        private static bool CBFunctionByte(byte data, int Index) {
            return true;
        }

        /// <summary>
        /// Handler bound to callbackWord. Like CBFunctionByte, it returns true and ignores both the
        /// value and the index.
        /// </summary>
        private static bool CBFunctionWord(short data, int Index) {
            return true;
        }

        /// <summary>
        /// Handler bound to callbackBlock. It returns true without reading the buffer, its length
        /// or the index, so a null array or a length that disagrees with the buffer raises no error
        /// here.
        /// </summary>
        private static bool CBFunctionBlock(byte[] data, ushort uwDataLen, int Index) {
            return true;
        }

        /// <summary>
        /// Handler bound to callbackStatus. It returns true for any index.
        /// </summary>
        private static bool CBFunctionStatus(int Index) {
            return true;
        }

        /// <summary>
        /// Handler bound to callbackExByte. It returns true and ignores the LED type, the value and
        /// the index.
        /// </summary>
        private static bool CBFunctionExByte(byte LedType, byte data, int Index) {
            return true;
        }
        
        /// <summary>
        /// callback function for ConsoleEditor REQUEST_STRING updating
        /// </summary>
        /// <param name="strData">data to be written</param>
        /// <param name="nIndex">leg object index</param>
        private static bool CBFunctionStringEx(uint nHcaClass, uint nStateVariable, uint nIndex, string strData) {
            // The whole body, including the bProcessResponse check, sits inside the try. An
            // exception from either the filter or the IO module update is therefore reported and
            // then rethrown to whoever invoked the delegate.
            try {
                // Forwards only IORM-class responses for a known object number while an IO module
                // configuration is present; bProcessResponse holds the four conditions and the
                // masking of nIndex.
                if (bProcessResponse(nHcaClass, nIndex)) {
                    // The full nIndex, not the masked object number, is passed on together with
                    // the class, the state variable and the text, so the receiver gets exactly the
                    // values this callback received.
                    CVirtualConsoleInterface.MainWindow.IOModuleConfig.vProcessIOModuleStringData(nHcaClass, nStateVariable, nIndex, strData);
                    return true;
                }

                // Returning false is the only way this callback signals that it did nothing. True
                // means the string was handed to IOModuleConfig without an exception.
                return false;
            }
            catch (Exception ex) {
                // The error is reported through the main window before being rethrown.
                // CBFunctionString and CBFunctionLong differ: they report the exception and then
                // swallow it.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
                // A bare throw rethrows the same exception object with its original stack trace;
                // throw ex would reset the trace to this point.
                throw;
            }
        }

        /// <summary>
        /// callback function for ConsoleEditor UINT16 Extended updating
        /// </summary>
        /// <param name="nData">response data</param>
        /// <param name="nIndex">leg object index</param>
        private static bool CBFunctionUInt16Ex(uint nHcaClass, uint nStateVariable, uint nIndex, ushort nData, uint nExtendedData) {
            // rc stays false unless the filter passes and the update returns normally. An
            // exception skips the assignment and leaves through the catch instead.
            var rc = false;

            try {

                // Uses the same four-part filter as CBFunctionStringEx, so responses of another
                // class, or IORM responses for unknown object numbers, are dropped with a false
                // result.
                if (bProcessResponse(nHcaClass, nIndex)) {
                    // Both the 16-bit value and the 32-bit extended value are handed over
                    // unchanged, together with the unmasked index and the state variable.
                    CVirtualConsoleInterface.MainWindow.IOModuleConfig.vProcessIoModuleUInt16ExData(nHcaClass, nStateVariable,
                                                                                                     nIndex, nData, nExtendedData);

                    rc = true;

                }

                // A single return covers both outcomes. The result means the same as in
                // CBFunctionStringEx: false when filtered out, true when forwarded.
                return rc;

            }
            catch (Exception ex) {
                // Reported and rethrown exactly as in CBFunctionStringEx, so the delegate's caller
                // sees the exception.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
                throw;
            }
        }

        /// <summary>
        /// Decides whether an extended response should reach IOModuleConfig. It keeps only the low
        /// eight bits of nIndex as the object number. It passes when the class is eClassIormHca,
        /// that number is a valid position in SiPhysDevTagNames, the element there is not null, and
        /// IOModuleConfig exists. It reads static application state on each call and changes
        /// nothing.
        /// </summary>
        private static bool bProcessResponse(uint nHcaClass, uint nIndex) {
            // Starts false, so any failing condition produces the rejection result without a
            // separate branch.
            bool rc = false;

            /*Mask off the index number from nIndex*/
            uint nObject_Id = nIndex & m_nOBJECT_ID_MASK;
            // The raw uint is cast straight to eHcaClass. A value with no named member is still a
            // legal enum value and simply fails the equality test below.
            var controlClass = (eHcaClass)nHcaClass;

            // The length test comes before the element read, and && stops at the first false term,
            // so the array is never indexed out of range. Example: nIndex 0x00000305 masks to
            // 0x05, object number 5. With 4 tag names, 5 < 4 fails and the array is not touched;
            // with 8 names, element 5 is checked for null. Because the mask caps the number at
            // 255, elements past position 255 can never pass this test.
            if ((controlClass == eHcaClass.eClassIormHca) && (nObject_Id < CVirtualConsoleInterface.SiPhysDevTagNames.Length) &&
                (CVirtualConsoleInterface.SiPhysDevTagNames[nObject_Id] != null) && (CVirtualConsoleInterface.MainWindow.IOModuleConfig != null)) {
                // All four conditions held, so both extended callbacks forward their data.
                rc = true;
            }

            return rc;
        }

        /// <summary>
        /// callback function for updating referecne string
        /// </summary>
        /// <param name="strData">data to be written</param>
        /// <param name="nIndex">leg object index</param>
        private static bool CBFunctionString(string strData, int nIndex) {
            // Unlike the extended callbacks, this one applies no filter: every string goes to the
            // GC form with the index as given.
            try {
                // The index is passed unmasked and unchecked, so any range checking is left to
                // vUpdateGCFormElement.
                CVirtualConsoleInterface.GCForm.vUpdateGCFormElement(strData, nIndex);
            }
            catch (Exception ex) {
                // The exception is reported but not rethrown, so the delegate's caller never sees
                // a failure from this path.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }

            // Always true, whether the update succeeded or an error was reported, so the return
            // value cannot reveal a failed update.
            return true;
        }

        /// <summary>
        /// callback function for updating reference int
        /// </summary>
        /// <param name="nData">data to be written</param>
        /// <param name="nIndex">leg object index</param>
        private static bool CBFunctionLong(int nData, int nIndex) {
            // Mirrors CBFunctionString for int values. There is no filter, vUpdateGCFormElement is
            // called with the int instead of a string, and errors are reported and then swallowed.
            try {
                CVirtualConsoleInterface.GCForm.vUpdateGCFormElement(nData, nIndex);
            }
            catch (Exception ex) {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }

            // Returns true both on success and after a reported error.
            return true;
        }
        #endregion


        /// <summary>
        /// Keeps bits 0 to 7 of an index, so object numbers range from 0 to 255 and every higher
        /// bit is ignored by bProcessResponse; for example, 0x1FF and 0x0FF both give 255. A const
        /// may be used by the static filter above even though it is declared after it.
        /// </summary>
        private const int m_nOBJECT_ID_MASK = 0x000000FF;

        #region Callback Functions
        /// <summary>
        /// Each delegate field is an instance field initialized from a private static handler, and
        /// these initializers run before the constructor body. The fields are public and writable,
        /// so any holder of the object can replace a handler. Holding the delegates in fields keeps
        /// them reachable for as long as this object is.
        /// </summary>
        public CallbackFnString callbackString = CBFunctionString;
        /// <summary>
        /// Bound to CBFunctionLong, whose int value goes to the GC form with no filtering.
        /// </summary>
        public CallbackFnLong callbackLong = CBFunctionLong;
        /// <summary>
        /// The StringEx and Uint16Ex delegates are the only two whose handlers can return false and
        /// can let an exception escape.
        /// </summary>
        public CallbackFnStringEx callbackStringEx = CBFunctionStringEx;
        public CallbackFnUInt16Ex callbackUint16Ex = CBFunctionUInt16Ex;
        /// <summary>
        /// The five delegates from here down are bound to handlers that return true and do nothing
        /// else.
        /// </summary>
        public CallbackFnByte callbackByte = CBFunctionByte;
        public CallbackFnWord callbackWord = CBFunctionWord;
        public CallbackFnBlock callbackBlock = CBFunctionBlock;
        public CallbackFnStatus callbackStatus = CBFunctionStatus;
        public CallbackFnExByte callbackExByte = CBFunctionExByte;
        #endregion


        /// <summary>
        /// Looks up the control ID paired with a response ID. The indexer throws
        /// KeyNotFoundException for a response ID the constructor did not register. For the glow,
        /// LCD, CENTRE and other entries registered with E_GC_CONTROL_INVALID, it returns that
        /// marker, so callers need to handle both outcomes.
        /// </summary>
        public EGcControlID GetControlId(EGcResponseID eResponseId) {
            // Example: E_GC_RESPONSE_FADER_01 gives E_GC_CONTROL_ID_FADER_FIRST, and
            // E_GC_RESPONSE_LED_FADER_GLOW_01 gives E_GC_CONTROL_INVALID.
            return m_ConsoleConfig[eResponseId].m_eControlId;
        }


        /// <summary>
        /// Used to get control type given an associated response type
        /// </summary>
        public EControlType GetControlType(EGcResponseID eResponseId) {
            // Throws for unregistered IDs in the same way as GetControlId. Unlike the control ID,
            // the type is a named kind for every registered entry, including those paired with
            // E_GC_CONTROL_INVALID. Example: E_GC_RESPONSE_LED_BUS_MIX_03 gives Switch_DoubleLED,
            // and E_GC_RESPONSE_LED_LCD_2_COLOUR gives FaderLCD_LED.
            return m_ConsoleConfig[eResponseId].m_eControlType;
        }

    }
}
