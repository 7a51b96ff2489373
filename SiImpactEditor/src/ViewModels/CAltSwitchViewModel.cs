/*
 * Wraps the console's single ALT function switch in a button view model, built with white and off
 * colour values and tagged with the ALT function control ID. Colour updates and LED queries carry
 * a control ID and act only when it equals that tag, so an ID meant for another control leaves
 * this switch alone. The capture method records the button's current colour, as a string, under
 * the same tag.
 */
using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;
using SiImpactEditor.Event_Handlers;
using System.Windows.Media;
using SiImpactEditor.TestHarness;
using System.Collections.Generic;
using SiImpactEditor.Common;
using nsVirtualApiGc;

namespace SiImpactEditor.ViewModels
{
    public class CAltSwitchViewModel
    {
        private CButtonViewModel m_cAltSwitch;

        public CAltSwitchViewModel()
        {
            // The tag is the ALT function control ID cast to int; every ID check below compares
            // against this value.
            m_cAltSwitch = new CButtonViewModel(eButtonColor.BUTTONCOLOR_WHITE, eButtonColor.BUTTONCOLOR_OFF, "ALT", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_ALT_FUNCTION);
            m_cAltSwitch.SetFontSize = 30;
        }

        public void vUpdateAltSwitch(int nControlID, int nColorIndex)
        {
            if (nControlID == m_cAltSwitch.ButtonTag)
            {
                m_cAltSwitch.vUpdateElement(nColorIndex);
            }
        }

        public SolidColorBrush GetAltSwitchLed(int nControlID)
        {
            // Any other ID yields the off brush, so an unmatched query reads as an unlit LED.
            var altSwitchLed = ControlColorProperty.m_scbColor_OFF;
                    
            if (nControlID == m_cAltSwitch.ButtonTag)
            {
                altSwitchLed = m_cAltSwitch.ButtonBackGround;
            }
            return altSwitchLed;
        }


        /// <summary>
        /// Captures Led Status in Dictionary on Button Press
        /// </summary>
        /// <param name="DictLEDStatus">Specify DictionaryInstance</param>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // The background brush is turned into its colour string before being stored, keyed by
            // the button tag.
            CCaptureState.CaptureStateInstance.vCaptureState(DictLEDStatus, m_cAltSwitch.ButtonTag, StringColorData.GetColorString(m_cAltSwitch.ButtonBackGround));
        }
        #region Getter Setter Functions

        /// <summary>
        /// Getter To Get Fader Section Event Handlers
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        /// <summary>
        /// Getter To Get Switch Consoles AltSwitch Buttons
        /// </summary>
        public CButtonViewModel AltSwitch
        {
            get { return m_cAltSwitch; }
        }
        #endregion
    }
}
