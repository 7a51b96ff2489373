/*
 * Translates the backslash-separated object paths of a console surface's UI into EGcControlID and
 * EGcResponseID values, and turns a control ID back into its path. The constructor fills two
 * private dictionaries once, through a chain of populate methods with one method per group of
 * controls. Nothing else writes to them afterwards, so the tables stay fixed for the life of the
 * instance. GetControlID and GetResponseID do the forward lookups and return the matching INVALID
 * member instead of throwing for a missing or null path. GetObjectID scans the control table in
 * the reverse direction; there is no reverse lookup for responses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using nsVirtualApiGc;

namespace SiImpactEditor.Models
{
    /// <summary>
    /// Holds the two path-to-ID tables. An instance is ready as soon as the constructor returns,
    /// since every public method only reads the tables built there.
    /// </summary>
    public class CControlMapping
    {
        /// <summary>
        /// Keys are full paths such as Coordinator\UI\FaderBay\Slot01\Fader. In the source each
        /// backslash is doubled because it is escaped in a normal string literal, so the stored key
        /// has single backslashes. The default comparer is used, so a match must be exact and
        /// case-sensitive: slot01 or forward slashes give E_GC_CONTROL_INVALID.
        /// </summary>
        private Dictionary<string, EGcControlID> m_dictControlIDMap;
        /// <summary>
        /// A separate table for the indicator paths added by vPopulateLEDResponses. It uses the
        /// same path format as the control table, but GetControlID and GetObjectID never read it,
        /// so a path resolves only in the table it was added to.
        /// </summary>
        private Dictionary<string, EGcResponseID> m_dictResponseIDMap;
     
        /// <summary>
        /// Both dictionaries must exist before the populate calls, because those methods write
        /// through the fields with the indexer and would throw NullReferenceException on a null
        /// field.
        /// </summary>
        public CControlMapping() 
        {
            m_dictControlIDMap = new Dictionary<string, EGcControlID>();
            m_dictResponseIDMap = new Dictionary<string, EGcResponseID>();
            // Control entries go in before response entries. The two tables are independent, so
            // the order of these two calls has no effect on lookups.
            vPopulateDictionary();
            vPopulateLEDResponses();
        }

        /// <summary>
        /// Fills the control table group by group with the indexer, which overwrites an existing
        /// key. If a path appeared in two groups, the group called later would win. Otherwise the
        /// call order can only affect the order in which GetObjectID meets entries.
        /// </summary>
        private void vPopulateDictionary()
        {
            vPopulateEncoders();
            vPopulateFaders();
            vPopulateON();
            vPopulateSEL();
            vPopulateSOLO();
            vPopulateFaderPages();
            vPopulateMuteGroup();
            vPopulateSends();
            vPopulateDynamicSwitches();
            vPopulateMenuSwitches();
        }

        /// <summary>
        /// Maps the rotary controls, 32 entries: 25 fat-channel encoders under In, Gate, Comp, Eq
        /// and Out, four FaderBay Lex encoders, the display encoder and arrow, and the monitor
        /// encoder.
        /// </summary>
        private void vPopulateEncoders()
        {
            // Fat Channel Menu
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\GainEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_FIRST;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\HpFilterEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_IN_HPF;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\AttackEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_ATTACK;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\ReleaseEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_RELEASE;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\DepthEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_DEPTH;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\ThresholdEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_THRESHOLD;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\LpFilterEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_SC_LPF;
            // This path and In\HpFilterEnc share the last segment. The whole path is the key, so
            // they resolve to different IDs, and a path built with the wrong section segment falls
            // through to E_GC_CONTROL_INVALID.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\HpFilterEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_SC_HPF;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\AttackEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_ATTACK;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\ReleaseEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_RELEASE;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\GainEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\ThresholdEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_THRESHOLD;
            // The ratio encoder's path ends in RatioGainEnc, not RatioEnc, and lookups must use
            // that exact spelling.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\RatioGainEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_RATIO;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiGainEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HF_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiFreqEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HF_FREQ;
            // The mid EQ bands use HiMed and LoMed in their paths, while their IDs say HI_MID and
            // LO_MID; only the path spelling matters for lookup. The two mid bands have a Q
            // encoder each, and the high and low bands have gain and frequency only, which gives
            // ten EQ entries.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiMedGainEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HI_MID_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiMedFreqEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HI_MID_FREQ;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\HiMedQEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HI_MID_Q;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoMedGainEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LO_MID_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoMedFreqEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LO_MID_FREQ;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoMedQEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LO_MID_Q;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoGainEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LF_GAIN;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\LoFreqEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LF_FREQ;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Out\\DelayEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_DELAY;
            // Delay and pan close the fat channel under Out. The LR and Mono assign switches added
            // in vPopulateDynamicSwitches share this folder.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Out\\PanEnc"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_PAN;

            // Lexicon Control
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Lex\\01"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_LEX_01;
            // The Lex encoders use two-digit names 01 to 04 under FaderBay\Lex. They are separate
            // keys from the Lexicon\LexN\TapSw switches added in vPopulateMenuSwitches.
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Lex\\02"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_LEX_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Lex\\03"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_LEX_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Lex\\04"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_LEX_04;
            
            // Display Control
            m_dictControlIDMap["Coordinator\\UI\\Display\\Encoder"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_DISPLAY;
            // The arrow is added with the encoders even though its ID has no ENCODER prefix. It
            // sits in the same control table, so GetControlID treats it like any other entry.
            m_dictControlIDMap["Coordinator\\UI\\Display\\UpDownArrow"] = EGcControlID.E_GC_CONTROL_ID_UP_DOWN_ARROW;
            
            // Monitor Control
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Base\\Monitor"] = EGcControlID.E_GC_CONTROL_ID_ENCODER_MONITOR;
        }

        /// <summary>
        /// Maps 32 faders: Slot01 to Slot30 with zero-padded two-digit slot numbers, plus the LR
        /// and Mono master faders. A path such as Slot31 or Slot1 has no entry.
        /// </summary>
        private void vPopulateFaders()
        {
            // Slot01 is bound to E_GC_CONTROL_ID_FADER_FIRST, while slots 02 to 30 use numbered
            // members. GetObjectID on FADER_FIRST therefore returns the Slot01 fader path.
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot01\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_FIRST;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot02\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot03\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot04\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_04;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot05\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_05;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot06\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_06;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot07\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_07;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot08\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_08;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot09\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_09;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot10\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_10;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot11\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_11;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot12\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_12;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot13\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_13;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot14\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_14;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot15\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_15;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot16\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_16;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot17\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_17;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot18\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_18;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot19\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_19;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot20\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_20;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot21\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_21;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot22\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_22;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot23\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_23;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot24\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_24;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot25\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_25;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot26\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_26;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot27\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_27;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot28\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_28;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot29\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_29;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot30\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_30;
            // The master faders use the named segments Lr and Mono under Coordinator\UI\Master
            // instead of a FaderBay slot.
            m_dictControlIDMap["Coordinator\\UI\\Master\\Lr\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_LR;
            m_dictControlIDMap["Coordinator\\UI\\Master\\Mono\\Fader"] = EGcControlID.E_GC_CONTROL_ID_FADER_MONO;
        }

        /// <summary>
        /// Maps the ON switch of each of the 30 slots and of both masters, 32 entries. The slot
        /// numbering matches vPopulateFaders, so a slot's fader and ON switch differ only in the
        /// last segment, Fader versus OnSw.
        /// </summary>
        private void vPopulateON()
        {
            // Slot01's ON switch takes the plain E_GC_CONTROL_ID_SWITCH_FIRST member, whereas slot
            // 1 in the SEL and SOLO tables takes SEL_FIRST and SOLO_FIRST.
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot01\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FIRST;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot02\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot03\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot04\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_04;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot05\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_05;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot06\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_06;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot07\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_07;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot08\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_08;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot09\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_09;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot10\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_10;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot11\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_11;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot12\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_12;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot13\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_13;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot14\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_14;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot15\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_15;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot16\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_16;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot17\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_17;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot18\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_18;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot19\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_19;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot20\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_20;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot21\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_21;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot22\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_22;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot23\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_23;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot24\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_24;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot25\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_25;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot26\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_26;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot27\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_27;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot28\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_28;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot29\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_29;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot30\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_30;
            m_dictControlIDMap["Coordinator\\UI\\Master\\Lr\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_LR;
            m_dictControlIDMap["Coordinator\\UI\\Master\\Mono\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ON_MONO;
        }

        /// <summary>
        /// Select switches for the 30 slots and both masters, 32 entries, laid out like the ON
        /// table with SelSw as the last segment.
        /// </summary>
        private void vPopulateSEL()
        {
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot01\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_FIRST;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot02\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot03\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot04\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_04;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot05\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_05;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot06\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_06;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot07\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_07;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot08\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_08;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot09\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_09;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot10\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_10;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot11\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_11;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot12\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_12;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot13\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_13;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot14\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_14;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot15\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_15;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot16\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_16;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot17\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_17;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot18\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_18;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot19\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_19;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot20\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_20;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot21\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_21;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot22\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_22;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot23\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_23;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot24\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_24;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot25\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_25;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot26\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_26;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot27\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_27;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot28\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_28;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot29\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_29;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot30\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_30;
            m_dictControlIDMap["Coordinator\\UI\\Master\\Lr\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_LR;
            m_dictControlIDMap["Coordinator\\UI\\Master\\Mono\\SelSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_MONO;
        }

        /// <summary>
        /// Solo switches exist only for the 30 slots, 30 entries. There is no Master\Lr\SoloSw or
        /// Master\Mono\SoloSw entry, so GetControlID returns E_GC_CONTROL_INVALID for those paths.
        /// </summary>
        private void vPopulateSOLO()
        {
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot01\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_FIRST;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot02\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_02;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot03\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_03;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot04\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_04;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot05\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_05;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot06\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_06;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot07\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_07;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot08\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_08;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot09\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_09;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot10\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_10;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot11\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_11;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot12\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_12;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot13\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_13;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot14\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_14;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot15\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_15;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot16\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_16;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot17\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_17;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot18\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_18;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot19\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_19;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot20\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_20;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot21\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_21;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot22\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_22;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot23\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_23;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot24\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_24;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot25\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_25;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot26\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_26;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot27\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_27;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot28\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_28;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot29\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_29;
            m_dictControlIDMap["Coordinator\\UI\\FaderBay\\Slot30\\SoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_30;
        }
        
        /// <summary>
        /// Maps eight layer switch paths onto six distinct IDs.
        /// </summary>
        private void vPopulateFaderPages()
        {
            // Input layers A to D each get their own layer ID.
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\InASw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_A;
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\InBSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_B;
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\InCSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_C;
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\InDSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_D;
            // BusSw reuses LAYER_C and MatrixSw reuses LAYER_D, the IDs already given to InCSw and
            // InDSw. GetControlID returns the same ID for either path of a pair. GetObjectID can
            // return only one path per ID: for LAYER_C it yields whichever of InCSw or BusSw it
            // meets first, and Dictionary does not promise an enumeration order.
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\BusSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_C;
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\MatrixSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_D;
            // GEQ control has its own set
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\GeqLoSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_GEQ_LO;
            // The two GEQ switches have their own LAYER_GEQ IDs, so unlike the Bus and Matrix
            // paths each one round-trips through GetObjectID to a single path.
            m_dictControlIDMap["Coordinator\\UI\\FaderLayer\\GeqHiSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LAYER_GEQ_HI;
        }

        /// <summary>
        /// Maps the VCA and mute setup switches and the mute switches of groups 1 to 8, ten
        /// entries. The path uses single-digit group numbers (Group1, not Group01), while the IDs
        /// use two-digit suffixes.
        /// </summary>
        private void vPopulateMuteGroup()
        {
            // The VCA setup switch is found under Coordinator\UI\Mute\VCASw, not under a separate
            // VCA folder.
            m_dictControlIDMap["Coordinator\\UI\\Mute\\VCASw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_VCA_SETUP;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\SetupSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_SETUP;
            // Groups 1 to 8 map in order to SWITCH_MUTE_01 through SWITCH_MUTE_08.
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group1\\MuteSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_01;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group2\\MuteSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_02;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group3\\MuteSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_03;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group4\\MuteSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_04;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group5\\MuteSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_05;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group6\\MuteSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_06;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group7\\MuteSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_07;
            m_dictControlIDMap["Coordinator\\UI\\Mute\\Group8\\MuteSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_MUTE_08; 
        }

        /// <summary>
        /// Maps 22 follow switches: 14 bus switches with two-digit numbers (Bus01Sw), then 4 matrix
        /// and 4 FX switches with single digits (Matrix1Sw, Fx1Sw). A lookup with the wrong
        /// padding, such as Bus1Sw or Matrix01Sw, returns E_GC_CONTROL_INVALID.
        /// </summary>
        private void vPopulateSends()
        {
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus01Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_01;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus02Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_02;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus03Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_03;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus04Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_04;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus05Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_05;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus06Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_06;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus07Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_07;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus08Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_08;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus09Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_09;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus10Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_10;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus11Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_11;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus12Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_12;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus13Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_13;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Bus\\Bus14Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_14;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Matrix\\Matrix1Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_MTX_01;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Matrix\\Matrix2Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_MTX_02;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Matrix\\Matrix3Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_MTX_03;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Matrix\\Matrix4Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_MTX_04;
            // The FX follow switches sit under Follow\Lexicon, while their IDs use FX, so the path
            // must name Lexicon.
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Lexicon\\Fx1Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_FX_01;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Lexicon\\Fx2Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_FX_02;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Lexicon\\Fx3Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_FX_03;
            m_dictControlIDMap["Coordinator\\UI\\Follow\\Lexicon\\Fx4Sw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_FX_04;
        }

        /// <summary>
        /// Maps the eight on/off switches of the fat channel sections. Their paths share folders
        /// with the encoders from vPopulateEncoders but end in Sw, so In\HpFilterSw and
        /// In\HpFilterEnc are separate keys with separate IDs.
        /// </summary>
        private void vPopulateDynamicSwitches()
        {
            // The segment 48vSw starts with a digit. It is still an ordinary part of the string
            // key and must be passed exactly as written.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\48vSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_48V;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\PhaseSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_PHASE;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\In\\HpFilterSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_FILTERS;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Gate\\GateSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_GATE;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Comp\\CompSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_COMPRESSOR;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Eq\\EqSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_EQ;
            // These Out switches are different paths from Master\Lr\OnSw and Master\Mono\OnSw and
            // map to different IDs, for example SWITCH_FAT_CHANNEL_LR versus SWITCH_ON_LR.
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Out\\LrSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_LR;
            m_dictControlIDMap["Coordinator\\UI\\FatChannel\\Out\\MonoSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO;
        }

        /// <summary>
        /// Maps 15 single switches for the touchscreen, cue list, alt function, clear, Lexicon and
        /// display encoder.
        /// </summary>
        private void vPopulateMenuSwitches()
        {
            m_dictControlIDMap["Coordinator\\UI\\Touchscreen\\MenuSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_DISPLAY_MENU;
            m_dictControlIDMap["Coordinator\\UI\\Touchscreen\\ApplySw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_DISPLAY_APPLY;
            // The cue list group is the CueListSw switch plus Next, Store and Recall, all under
            // Coordinator\UI\CueList.
            m_dictControlIDMap["Coordinator\\UI\\CueList\\CueListSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_CUE_LIST;
            m_dictControlIDMap["Coordinator\\UI\\CueList\\NextSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_NEXT;
            m_dictControlIDMap["Coordinator\\UI\\CueList\\StoreSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_STORE; 
            m_dictControlIDMap["Coordinator\\UI\\CueList\\RecallSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_RECALL; 
            // AltFunctionSw hangs directly under Coordinator\UI with no folder segment, unlike the
            // other switches in this method.
            m_dictControlIDMap["Coordinator\\UI\\AltFunctionSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_ALT_FUNCTION; 
            m_dictControlIDMap["Coordinator\\UI\\Clear\\ClearSoloSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_CLEAR_SOLO; 
            m_dictControlIDMap["Coordinator\\UI\\Clear\\ClearSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_CLEAR; 
            // Lexicon\OnSw is one switch. It shares only its last segment with the per-slot
            // FaderBay\SlotNN\OnSw paths and maps to its own ID.
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\OnSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_ON;
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\Lex1\\TapSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_01;
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\Lex2\\TapSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_02;
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\Lex3\\TapSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_03;
            m_dictControlIDMap["Coordinator\\UI\\Lexicon\\Lex4\\TapSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_04;
            // Display\EncoderSw and the Display\Encoder entry in vPopulateEncoders differ only by
            // the Sw suffix and map to separate IDs.
            m_dictControlIDMap["Coordinator\\UI\\Display\\EncoderSw"] = EGcControlID.E_GC_CONTROL_ID_SWITCH_DISPLAY_ENCODER;
        }

        /// <summary>
        /// Fills the response table with three Main indicator paths. They go only into
        /// m_dictResponseIDMap, so GetControlID returns E_GC_CONTROL_INVALID for each of them and
        /// GetObjectID never yields them.
        /// </summary>
        private void vPopulateLEDResponses()
        {
            m_dictResponseIDMap["Coordinator\\UI\\Main\\AFL"] = EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_AFL;
            m_dictResponseIDMap["Coordinator\\UI\\Main\\PFL"] = EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_PFL;
            m_dictResponseIDMap["Coordinator\\UI\\Main\\SIP"] = EGcResponseID.E_GC_RESPONSE_LED_SCREEN_INDICATOR_SIP;
        }

        /// <summary>
        /// Forward lookup for controls. The dictionary indexer throws KeyNotFoundException for an
        /// unknown path and ArgumentNullException for null. Both are caught below, so callers never
        /// see an exception but must compare the result with E_GC_CONTROL_INVALID. Example:
        /// Coordinator\UI\FaderBay\Slot05\Fader returns E_GC_CONTROL_ID_FADER_05, while Slot31
        /// returns the invalid member because the fader table stops at Slot30.
        /// </summary>
        public EGcControlID GetControlID(string strObjectID)
        {
            try
            {
                return m_dictControlIDMap[strObjectID];
            } 
            catch (Exception)
            {
                // Every failure becomes this single value, so the caller cannot tell a null path
                // from a misspelled one.
                return EGcControlID.E_GC_CONTROL_INVALID;
            }
        }

        /// <summary>
        /// Works like GetControlID but over the response table. The three Main paths resolve;
        /// anything else, including a valid control path, yields E_GC_RESPONSE_INVALID.
        /// </summary>
        public EGcResponseID GetResponseID(string strObjectID)
        {
            try
            {
                return m_dictResponseIDMap[strObjectID];
            }
            catch (Exception)
            {
                return EGcResponseID.E_GC_RESPONSE_INVALID;
            }
        }

        /// <summary>
        /// Reverse lookup from a control ID to its path. It scans the entries one by one, so the
        /// cost grows with the table size, which is 221 entries as the constructor fills it. For
        /// IDs mapped from two paths (LAYER_C, LAYER_D) only one path comes back.
        /// </summary>
        public string GetObjectID(EGcControlID eControlID) 
        {
            foreach (KeyValuePair<string, EGcControlID> kvp in m_dictControlIDMap)
            {
                // The loop stops at the first entry whose value equals the requested ID and does
                // not collect further matches.
                if (eControlID == kvp.Value) return kvp.Key;
            }
            // An empty string means no path maps to the ID. This is the case for
            // E_GC_CONTROL_INVALID, so a result from a failed GetControlID converts back to an
            // empty string.
            return string.Empty;
        }
    }
}
