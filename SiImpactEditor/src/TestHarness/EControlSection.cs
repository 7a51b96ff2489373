/*
 * Names the kinds of switch a control section can hold, numbered in declared order from 0 for the
 * on switch upward.
 */
using SiImpactEditor.Models;
using SiImpactEditor.ViewModels;
using VirtualUserControlLib.Common;

namespace SiImpactEditor.TestHarness
{
    enum EControlSection
    {
        E_CONTROL_ON_SWITCH = 0,
        E_CONTROL_SEL_SWITCH,
        E_CONTROL_SOLO_SWITCH,
        E_CONTROL_FAT_SWITCH,
        E_CONTROL_LAYER_SWITCH,
        E_CONTROL_ALT_SWITCH,
        E_CONTROL_CLEAR_SWITCH,
        E_CONTROL_MUTE_SWITCH,
        E_CONTROL_FOLLOW_SWITCH,
        E_CONTROL_GLOBAL_SWITCH,
        E_CONTROL_TOUCH_SCREEN_SWITCH,
        /// <summary>
        /// Has value 11 and comes after every real switch kind.
        /// </summary>
        E_CONTROL_INVALID_TYPE,
    }
}
