/*
 * Checks a control's displayed state against expected values and sorts control IDs into sections.
 * The two VerifyColorData overloads take an upper-case color name and compare the actual brush
 * with the matching shared brush in ControlColorProperty. One overload handles DrawingBrush values
 * and the other SolidColorBrush values. GetSwitchSection maps a numeric control ID to a section by
 * testing EControlIDSwitchIndex ranges in a fixed order, and CheckControlIsLRMono recognizes two
 * specific IDs. A single shared instance is exposed through Instance, and no method keeps state
 * between calls.
 */
using System.Windows.Media;
using VirtualUserControlLib.Common;

namespace SiImpactEditor.TestHarness
{
    class CVerifyVTHResultData
    {
        /// <summary>
        /// Created once when the type is first used; Instance returns this same object on every
        /// call.
        /// </summary>
        private static readonly CVerifyVTHResultData m_VerifyVTHResult = new CVerifyVTHResultData();

        public static CVerifyVTHResultData Instance
        {
            get
            {
                return m_VerifyVTHResult;
            }
        }

        /// <summary>
        /// Returns true only when the expected name is one of the listed upper-case names and
        /// dbActualResult is the very DrawingBrush held for that color in ControlColorProperty. WPF
        /// brushes do not overload ==, so it compares references, and an equal-looking but separate
        /// brush gives false. Names are case-sensitive, and any other name, including null or lower
        /// case, falls through the switch and yields false.
        /// </summary>
        public bool VerifyColorData(string strExpectedColor, DrawingBrush dbActualResult)
        {
            bool Result = false;

            switch (strExpectedColor)
            {
                case "GREEN":
                    if (ControlColorProperty.m_dbfad_GREEN == dbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "BLUE":
                    if (ControlColorProperty.m_dbfad_BLUE == dbActualResult)
                    {
                        Result = true;
                    }
                    break;
                // OFF and NONE both expect the same off brush, so either spelling verifies an
                // unlit control.
                case "OFF":
                case "NONE":
                    if (ControlColorProperty.m_dbfad_OFF == dbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "ORANGE":
                    if (ControlColorProperty.m_dbfad_ORANGE == dbActualResult)
                    {
                        Result = true;
                    }
                    break;
                // PURPLE and MAGENTA are aliases here; both are checked against m_dbfad_PURPLE.
                case "PURPLE":
                case "MAGENTA":
                    if (ControlColorProperty.m_dbfad_PURPLE == dbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "RED":
                    if (ControlColorProperty.m_dbfad_RED == dbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "WHITE":
                    if (ControlColorProperty.m_dbfad_WHITE == dbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "YELLOW":
                    if (ControlColorProperty.m_dbfad_YELLOW == dbActualResult)
                    {
                        Result = true;
                    }
                    break;
            }
            return (Result);
        }

        /// <summary>
        /// Matches names to brushes the same way as the DrawingBrush overload, but against the
        /// m_scbColor_ brushes, with the same aliases and the same false result for unknown names.
        /// For example, "MAGENTA" with ControlColorProperty.m_scbColor_PURPLE returns true, while
        /// "ORANGE" with that brush returns false.
        /// </summary>
        public bool VerifyColorData(string strExpectedColor, SolidColorBrush scbActualResult)
        {
            bool Result = false;

            switch (strExpectedColor)
            {
                case "GREEN":
                    if (ControlColorProperty.m_scbColor_GREEN == scbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "BLUE":
                    if (ControlColorProperty.m_scbColor_BLUE == scbActualResult)
                    {
                        Result = true;
                    }
                    break;

                case "ORANGE":
                    if (ControlColorProperty.m_scbColor_ORANGE == scbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "PURPLE":
                case "MAGENTA":
                    if (ControlColorProperty.m_scbColor_PURPLE == scbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "RED":
                    if (ControlColorProperty.m_scbColor_RED == scbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "WHITE":
                    if (ControlColorProperty.m_scbColor_WHITE == scbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "YELLOW":
                    if (ControlColorProperty.m_scbColor_YELLOW == scbActualResult)
                    {
                        Result = true;
                    }
                    break;
                case "OFF":              
                case "NONE":
                    if (ControlColorProperty.m_scbColor_OFF == scbActualResult)
                    {
                        Result = true;
                    }
                    break;
            }
            return (Result);
        }

        /// <summary>
        /// Tests the ID against each range or single ID in turn and returns the section of the
        /// first match, so if two ranges overlapped, the earlier test would win. An ID outside all
        /// of them returns E_CONTROL_INVALID_TYPE. Bounds are inclusive on both ends, so an ID
        /// equal to E_FADER_SWITCH_MIN or E_FADER_SWITCH_MAX maps to E_CONTROL_ON_SWITCH.
        /// </summary>
        public EControlSection GetSwitchSection(int nControlID)
        {
            EControlSection eSection = EControlSection.E_CONTROL_INVALID_TYPE;

            if ((((int)EControlIDSwitchIndex.E_FADER_SWITCH_MIN <= nControlID)
                && ((int)EControlIDSwitchIndex.E_FADER_SWITCH_MAX >= nControlID)))
            {
                eSection = EControlSection.E_CONTROL_ON_SWITCH;
            }
            else if ((((int)EControlIDSwitchIndex.E_SELECT_LIST_MIN <= nControlID) && 
                ((int)EControlIDSwitchIndex.E_SELECT_LIST_MAX >= nControlID)))
            {
                eSection = EControlSection.E_CONTROL_SEL_SWITCH;
            }
            else if ((((int)EControlIDSwitchIndex.E_SOLO_LIST_MIN <= nControlID) 
                && ((int)EControlIDSwitchIndex.E_SOLO_LIST_MAX >= nControlID)))
            {
                eSection = EControlSection.E_CONTROL_SOLO_SWITCH;
            }
            else if ((((int)EControlIDSwitchIndex.E_MONO_LIST_MIN <= nControlID) 
                && ((int)EControlIDSwitchIndex.E_MONO_LIST_MAX >= nControlID)))
            {
                eSection = EControlSection.E_CONTROL_FAT_SWITCH;
            }
            else if ((((int)EControlIDSwitchIndex.E_FADER_LAYER_SWITCH_MIN <= nControlID) 
                && ((int)EControlIDSwitchIndex.E_FADER_LAYER_SWITCH_MAX >= nControlID)))
            {
                eSection = EControlSection.E_CONTROL_LAYER_SWITCH;
            }
            else if ((EControlIDSwitchIndex.E_FADER_ALT1_SWITCH == (EControlIDSwitchIndex)nControlID) )
            {
                eSection = EControlSection.E_CONTROL_ALT_SWITCH;
            }
            else if (((EControlIDSwitchIndex.E_HARD_SWITCH_PAN_RST == (EControlIDSwitchIndex)nControlID) 
                || (EControlIDSwitchIndex.E_HARD_SWITCH_PFL_CLEAR == (EControlIDSwitchIndex)nControlID)))
            {
                eSection = EControlSection.E_CONTROL_CLEAR_SWITCH;
            }
            else if ((((int)EControlIDSwitchIndex.E_EXTENDED_SWITCH_MIN <= nControlID) 
                && ((int)EControlIDSwitchIndex.E_EXTENDED_SWITCH_MAX >= nControlID)))
            {
                eSection = EControlSection.E_CONTROL_MUTE_SWITCH;
            }
            else if ((((int)EControlIDSwitchIndex.E_FOLLOW_SWITCH_MIN <= nControlID) 
                && ((int)EControlIDSwitchIndex.E_FOLLOW_SWITCH_MAX >= nControlID)))
            {
                eSection = EControlSection.E_CONTROL_FOLLOW_SWITCH;
            }
            else if ((((int)EControlIDSwitchIndex.E_SCREEN_SWITCH_MIN <= nControlID) 
                && ((int)EControlIDSwitchIndex.E_SCREEN_SWITCH_MAX >= nControlID)) || 
                ((EControlIDSwitchIndex)nControlID == EControlIDSwitchIndex.E_CONFIG_ENTER_SWITCH))
            {
                eSection = EControlSection.E_CONTROL_TOUCH_SCREEN_SWITCH;
            }
            return eSection;
        }

        /// <summary>
        /// Returns true for exactly two IDs, the two AW2244 configuration mono switches, and false
        /// for every other value.
        /// </summary>
        public bool CheckControlIsLRMono(int nControlID)
        {
            bool IsLRMono = false;
            if ((nControlID == (int)EControlIDSwitchIndex.E_AW2244_CONFIGURATION_LANG_MONO) ||
                (nControlID == (int)(EControlIDSwitchIndex.E_AW2244_CONFIGURATION_MNO_MONO)))
            {
                IsLRMono = true;
            }
            return IsLRMono;
        }
    }
}
