/*
 * Keeps the 22 follow-switch buttons of the fader section and routes colour updates, colour
 * queries and state capture to them by control ID. The constructor gives every button a
 * consecutive control ID, starting at the first follow-bus ID, and each lookup method scans the
 * array for the button whose tag equals the given ID. Updates go through the button's own view
 * model, queries read its current background brush, and capture sends each background as a colour
 * string to the shared capture-state object. Named properties expose fixed slots for binding.
 */
using Caliburn.Micro;
using SiImpactEditor.Common;
using SiImpactEditor.Event_Handlers;
using SiImpactEditor.Models;
using SiImpactEditor.TestHarness;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using nsVirtualApiGc;

namespace SiImpactEditor.ViewModels
{
    public class CFaderFollowViewModel
    {
        #region Private Members
        
        /// <summary>
        /// Create object for the CButtonViewModel class
        /// </summary>
        private CButtonViewModel[] m_cFaderFollowBtn;
        #endregion

        /// <summary>
        /// CFaderFollowViewModel class constructor
        /// </summary>
        public CFaderFollowViewModel()
        {
            // The array is fixed at 22 slots, matching index 21, the highest one the named
            // properties use. The initializer must run after this allocation because it sizes its
            // loop from the array's upper bound.
            this.m_cFaderFollowBtn = new CButtonViewModel[22];
            this.vInitializeFaderFollowSwitch();           
        }

        /// <summary>
        /// Subscribe the Event  
        /// </summary>
        public CCommonEventHandlers Handle
        {
            // Every instance returns the same shared control event handler, so subscribing through
            // any follow view model reaches one common handler.
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        /// <summary>
        /// Initialize the Fader Follow Switch.
        /// </summary>
        private void vInitializeFaderFollowSwitch()
        {
            // Tags run consecutively from this ID. If it were N, index 0 gets N, index 14 (Mtx1)
            // gets N+14 and index 21 (Fx4) gets N+21. The branches below choose only the
            // on-colour, not the tag.
            int nButtonTag = (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FOLLOW_BUS_01;
            for (int nIndex = 0; nIndex <= this.m_cFaderFollowBtn.GetUpperBound(0); nIndex++)
            {
                // Indexes 0 to 13 are the bus buttons and use the follow on-colour.
                if (nIndex < 14)
                {
                    this.m_cFaderFollowBtn[nIndex] = new CButtonViewModel(eButtonColor.E_BUTTON_FOLLOW_ON, eButtonColor.E_BUTTON_FOLLOW_OFF, "", nButtonTag);
                    nButtonTag++;
                }
                else if ((nIndex >= 14) && (nIndex <= (this.m_cFaderFollowBtn.GetUpperBound(0) - 4)))
                {
                    // Reached for indexes 14 to 17, because the upper bound 21 minus 4 is 17.
                    // These matrix buttons use the SEL on-colour.
                    this.m_cFaderFollowBtn[nIndex] = new CButtonViewModel(eButtonColor.E_BUTTON_SEL_ON, eButtonColor.E_BUTTON_FOLLOW_OFF, "", nButtonTag);
                    nButtonTag++;
                }
                else if (nIndex <= this.m_cFaderFollowBtn.GetUpperBound(0))
                {
                    // Indexes 18 to 21 use the FX follow on-colour. The loop bound already keeps
                    // nIndex inside the array, so this branch takes every remaining slot. All
                    // three groups share the same follow off-colour.
                    this.m_cFaderFollowBtn[nIndex] = new CButtonViewModel(eButtonColor.E_BUTTON_FX_FOLLOW_ON, eButtonColor.E_BUTTON_FOLLOW_OFF, "", nButtonTag);
                    nButtonTag++;
                }
            }
        }

        /// <summary>
        /// updating the Follow switches status.
        /// </summary>
        /// * <returns> nothing </returns>
        public void vUpdateFollowFaderSwitch(int nControlID, int nColorIndex)
        {
            // Any exception from the search or the button update goes to the main window's error
            // reporter and does not reach the caller.
            try
            {
                for (int nCount = 0; nCount <= this.m_cFaderFollowBtn.GetUpperBound(0); nCount++)
                {
                    // Tags are unique because they were assigned consecutively, so the first match
                    // is the only one. An ID outside the 22 tags updates nothing.
                    if (nControlID == this.m_cFaderFollowBtn[nCount].ButtonTag)
                    {
                        this.m_cFaderFollowBtn[nCount].vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(Ex);
            }
        }

        /// <summary>
        /// Getting the  Follow (Meter) Switches Led  Status
        /// </summary>
        /// <param name="nControlID"> switch tag id's</param>
        /// <returns></returns>
        public SolidColorBrush GetFaderFollowSwitchesLed(int nControlID)
        {
            // This brush is returned unchanged when no button carries the requested ID, so an
            // unknown ID reads as off rather than failing.
            SolidColorBrush scBrush_Color = ControlColorProperty.m_scbColor_OFF;
            for (int nCount = 0; nCount <= this.m_cFaderFollowBtn.GetUpperBound(0); nCount++)
            {
                if (nControlID == this.m_cFaderFollowBtn[nCount].ButtonTag)
                {
                    scBrush_Color = this.m_cFaderFollowBtn[nCount].ButtonBackGround;
                    break;
                }
            }
            return scBrush_Color;
        }

        /// <summary>
        /// Record the Follow switches status
        /// </summary>
        /// <param name="DictLEDStatus">Array of string </param>
        /// <returns>nothing</returns>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Each of the 22 buttons goes to the shared capture-state instance with its tag and
            // its background turned into a colour string. That instance decides what is stored in
            // the dictionary.
            CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;
            for (int nCount = 0; nCount <= this.m_cFaderFollowBtn.GetUpperBound(0); nCount++)
            {
                cCaptureState.vCaptureState(DictLEDStatus, this.m_cFaderFollowBtn[nCount].ButtonTag, StringColorData.GetColorString(this.m_cFaderFollowBtn[nCount].ButtonBackGround));
            }
        }

        #region Control Properties

        /// <summary>
        /// These properties bind fixed slots. This one and the next thirteen map indexes 0 to 13,
        /// the bus follow buttons.
        /// </summary>
        public CButtonViewModel FollowButtonBus1
        {
            get
            {
                return this.m_cFaderFollowBtn[0];
            }
        }

        public CButtonViewModel FollowButtonBus2
        {
            get
            {
                return this.m_cFaderFollowBtn[1];
            }
        }

        public CButtonViewModel FollowButtonBus3
        {
            get
            {
                return this.m_cFaderFollowBtn[2];
            }
        }

        public CButtonViewModel FollowButtonBus4
        {
            get
            {
                return this.m_cFaderFollowBtn[3];
            }
        }

        public CButtonViewModel FollowButtonBus5
        {
            get
            {
                return this.m_cFaderFollowBtn[4];
            }
        }

        public CButtonViewModel FollowButtonBus6
        {
            get
            {
                return this.m_cFaderFollowBtn[5];
            }
        }

        public CButtonViewModel FollowButtonBus7
        {
            get
            {
                return this.m_cFaderFollowBtn[6];
            }
        }

        public CButtonViewModel FollowButtonBus8
        {
            get
            {
                return this.m_cFaderFollowBtn[7];
            }
        }

        public CButtonViewModel FollowButtonBus9
        {
            get
            {
                return this.m_cFaderFollowBtn[8];
            }
        }

        public CButtonViewModel FollowButtonBus10
        {
            get
            {
                return this.m_cFaderFollowBtn[9];
            }
        }

        public CButtonViewModel FollowButtonBus11
        {
            get
            {
                return this.m_cFaderFollowBtn[10];
            }
        }

        public CButtonViewModel FollowButtonBus12
        {
            get
            {
                return this.m_cFaderFollowBtn[11];
            }
        }

        public CButtonViewModel FollowButtonBus13
        {
            get
            {
                return this.m_cFaderFollowBtn[12];
            }
        }

        public CButtonViewModel FollowButtonBus14
        {
            get
            {
                return this.m_cFaderFollowBtn[13];
            }
        }

        /// <summary>
        /// Matrix buttons occupy indexes 14 to 17, the range given the SEL on-colour.
        /// </summary>
        public CButtonViewModel FollowButtonMtx1
        {
            get
            {
                return this.m_cFaderFollowBtn[14];
            }
        }

        public CButtonViewModel FollowButtonMtx2
        {
            get
            {
                return this.m_cFaderFollowBtn[15];
            }
        }

        public CButtonViewModel FollowButtonMtx3
        {
            get
            {
                return this.m_cFaderFollowBtn[16];
            }
        }

        public CButtonViewModel FollowButtonMtx4
        {
            get
            {
                return this.m_cFaderFollowBtn[17];
            }
        }

        /// <summary>
        /// FX buttons occupy the last four indexes, 18 to 21. Resizing the array means changing
        /// these getters and the initializer's ranges together.
        /// </summary>
        public CButtonViewModel FollowButtonFx1
        {
            get
            {
                return this.m_cFaderFollowBtn[18];
            }
        }

        public CButtonViewModel FollowButtonFx2
        {
            get
            {
                return this.m_cFaderFollowBtn[19];
            }
        }

        public CButtonViewModel FollowButtonFx3
        {
            get
            {
                return this.m_cFaderFollowBtn[20];
            }
        }

        public CButtonViewModel FollowButtonFx4
        {
            get
            {
                return this.m_cFaderFollowBtn[21];
            }
        }

        #endregion
    }
}
