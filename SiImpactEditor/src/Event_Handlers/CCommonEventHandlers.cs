using System;
using System.IO.Ports;
using System.Windows;
using System.Text;

using VirtualUserControlLib.ViewModels;
using VirtualUserControlLib.Common;

using SiImpactEditor.Models;
using SiImpactEditor.ViewModels;

namespace SiImpactEditor.Event_Handlers
{
    /// <summary>
    /// One shared instance serves every control group. Nothing is sent to the console while
    /// IsConsoleInvoked is false.
    /// </summary>
    public class CCommonEventHandlers
    {
        private static readonly CCommonEventHandlers m_cEventHandler = new CCommonEventHandlers();

        /// <summary>
        /// Constructor
        /// </summary>
        private CCommonEventHandlers()
        {
        }

        /// <summary>
        /// Common Button Event.
        /// </summary>
        public static CCommonEventHandlers CtrlEventHandler
        {
            get
            {
                return m_cEventHandler;
            }
        }

        /// <summary>
        /// send data to Target
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <param name="nData">Data to send</param>
        private void vSendHardwareEvent(int nControlID, int nData)
        {
            // Callers check the flag too. This check also covers any path that reaches here
            // directly.
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);
            }
        }

        /// <summary>
        /// Mouse Press Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMouseBtnEvent(object sender, EventArgs e)
        {
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                // A press sends 1 and a release sends 0.
                vSendHardwareEvent(((CButtonViewModel)sender).ButtonTag, ((CButtonViewModel)sender).IsMouseDown ? 1 : 0);
            }
        }

        /// <summary>
        /// Mouse Press Event Overload
        /// </summary>
        /// <param name="nControlID">Button Control ID</param>
        /// <param name="bMouseDownState">Mouse Down State</param>
        public void OnMouseBtnEvent(int nControlID, bool bMouseDownState)
        {
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                vSendHardwareEvent(nControlID, bMouseDownState ? 1 : 0);
            }
        }

        /// <summary>
        /// Encoder Event Handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnEncoderMoveEvent(object sender, EventArgs e)
        {
            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                CRotaryEncoderViewModel cSender_Encoder = (CRotaryEncoderViewModel)sender;
                // The encoder's RotaryDelta is sent unchanged.
                vSendHardwareEvent(cSender_Encoder.EncoderTag, cSender_Encoder.RotaryDelta);
            }
        }


        /// <summary>
        /// Fader Slider Drag Event Handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFaderSliderDragEvent(object sender, EventArgs e)
        {
            // Fader data is sent offset by 1024; a slider value of 100 goes out as 1124.
            const int nFaderDataOffset = 1024;
            int nFaderSendData;

            // The cast drops the fraction, so 99.7 gives 99. Checked arithmetic throws
            // OverflowException when out of int range. This runs even when no console is invoked.
            nFaderSendData = checked(nFaderDataOffset + ((int)((CVirtualFaderViewModel)sender).SliderValue));

            if (CVirtualConsoleInterface.IsConsoleInvoked)
            {
                vSendHardwareEvent(((CVirtualFaderViewModel)sender).FaderTag, nFaderSendData);
            }
        }

        public void OnFaderSliderPressEvent(object sender, EventArgs e)
        {
        }
    }
}
