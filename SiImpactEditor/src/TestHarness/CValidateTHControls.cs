/*
 * Checks whether a control ID falls in the switch or fader ID range that the current console type
 * actually has, through one shared instance reached via Instance. Each check reads
 * CVirtualConsoleInterface.eConsoleType at call time, so a change of console type applies to the
 * next call without resetting anything.
 */
using SiImpactEditor.Common;
using SiImpactEditor.Models;

namespace SiImpactEditor.TestHarness
{
    internal class CValidateTHControls
    {
        /// <summary>
        /// Singleton Instance 
        /// </summary>
        private static readonly CValidateTHControls m_cValidateObject = new CValidateTHControls();

        /// <summary>
        /// Singleton instance locator
        /// </summary>
        public static CValidateTHControls Instance
        {
            get
            {
                return m_cValidateObject;
            }
        }
        public bool SwitchInBounds(int nControlID)
        {
            bool bwithinBounds = false;
            // Switches use IDs 67 to 100, and anything outside that is rejected before the console
            // type is looked at. For IMPACT_1, 81 to 96 are then removed, leaving 67–80 and
            // 97–100; for IMPACT_2 only 89 to 96 are removed, so ID 85 is valid on IMPACT_2 but
            // not on IMPACT_1. Other console types keep the whole range.
            if (67 <= nControlID && 100 >= nControlID)
            {
                bwithinBounds = true;
                if (EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_1 == CVirtualConsoleInterface.eConsoleType)
                {
                    if ((81 <= nControlID && 96 >= nControlID) ||
                        (115 <= nControlID && 130 >= nControlID) ||
                        (149 <= nControlID && 164 >= nControlID))
                    {
                        bwithinBounds = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_2 == CVirtualConsoleInterface.eConsoleType)
                {
                    if ((89 <= nControlID && 96 >= nControlID) ||
                        (123 <= nControlID && 130 >= nControlID) ||
                        (157 <= nControlID && 164 >= nControlID))
                    {
                        bwithinBounds = false;
                    }
                }
            }

            return bwithinBounds;
        }
        public bool FaderInBounds(int nControlID)
        {
            bool bwithinBounds = false;

            // Faders use IDs 33 to 66. IMPACT_1 drops 47 to 62, keeping 33–46 and 63–66; IMPACT_2
            // drops only 55 to 62, so ID 50 passes there and fails on IMPACT_1.
            if (33 <= nControlID && 66 >= nControlID)
            {
                bwithinBounds = true;

                if (EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_1 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (47 <= nControlID &&
                        62 >= nControlID)
                    {
                        bwithinBounds = false;
                    }
                }
                else if (EConsoleType.E_CONSOLE_TYPE_SI_IMPACT_2 == CVirtualConsoleInterface.eConsoleType)
                {
                    if (55 <= nControlID &&
                        62 >= nControlID)
                    {
                        bwithinBounds = false;
                    }
                }
            }

            return bwithinBounds;
        }
        public bool EncoderInBounds(int nControlID)
        {
            return true;
        }
    }
}
