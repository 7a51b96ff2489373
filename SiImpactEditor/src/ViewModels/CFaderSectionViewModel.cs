/*
 * Builds and owns the list of fader strip view models for one layer of the console and routes
 * controller messages to them. The constructor first creates one strip per layer fader, then fills
 * three lookup tables that translate LCD indices and colour keys into positions in that list.
 * Those tables therefore depend on the list being built in fader order. Switch, encoder and fader
 * updates scan the list for the strip whose tag equals the incoming control ID and change only the
 * first match, while the getters read the same tags back with off or zero defaults. The capture
 * methods walk every strip and pass each control's current state, keyed by its tag, to the shared
 * capture-state object.
 */
using SiImpactEditor.Models;
using SiImpactEditor.Common;
using System.Collections.Generic;
using VirtualUserControlLib.Common;
using SiImpactEditor.TestHarness;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using nsVirtualApiGc;

namespace SiImpactEditor.ViewModels
{

    public class CFaderSectionViewModel
    {
        #region Private Instance Variables

        /// <summary>
        /// Event handler instance taken in the constructor and returned unchanged by Handle.
        /// </summary>
        private SiImpactEditor.Event_Handlers.CCommonEventHandlers m_FaderControlEvents;
                
        /// <summary>
        /// LCD index to position in FaderLists, filled by vConfigureLCDStringDic.
        /// </summary>
        private Dictionary<int, int> m_FaderStripLCDString;

        /// <summary>
        /// Display colour key to position in FaderLists; keys run consecutively from 0x00ec.
        /// </summary>
        private Dictionary<int, int> m_FaderLCDChannelDisplayColor;

        /// <summary>
        /// Meter colour key to position in FaderLists; keys run consecutively from 0x010c.
        /// </summary>
        private Dictionary<int, int> m_FaderLCDChannelMeterColor;
        
        /// <summary>
        /// Capture-state object fetched once in the constructor and used by every capture method.
        /// </summary>
        private CCaptureState m_cCaptureState;
        #endregion

        #region Constructor

        public CFaderSectionViewModel()
        {
            m_FaderControlEvents = SiImpactEditor.Event_Handlers.CCommonEventHandlers.CtrlEventHandler;
            
            m_cCaptureState = CCaptureState.CaptureStateInstance;
            
            // The lookup tables configured next store positions in FaderLists rather than the
            // strips themselves, so those positions only make sense once this list exists in fader
            // order.
            vInitialiseFaderSection();


            vConfigureLCDStringDic();


            vConfigureLCDChannelColor();
            
        }

        
        /// <summary>
        /// Configures Dictionaries For Fader Section
        /// </summary>
        private void vConfigureLCDChannelColor()
        {
            m_FaderLCDChannelDisplayColor = new Dictionary<int, int>();

            m_FaderLCDChannelMeterColor = new Dictionary<int, int>();

            // Strip i gets display key 0x00ec + i and meter key 0x010c + i, so strip 3 has keys
            // 0x00ef and 0x010f. The two ranges start 32 apart, so with more than 32 layer faders
            // display keys would reach into the meter range, and vUpdateLCDDispChannelColor, which
            // checks the display table first, would treat those keys as display colours.
            int nDisplayStripIndex = 0x00ec;
            int nMeterStripIndex = 0x010c;

            for(int i = 0; i < CVirtualConsoleInterface.LayerFaderCount; i++)
            {
                m_FaderLCDChannelDisplayColor.Add(nDisplayStripIndex++, i);
                m_FaderLCDChannelMeterColor.Add(nMeterStripIndex++, i);
            }

        }

        private void vConfigureLCDStringDic()
        {
            // Maps LCD indices to strip positions 0 to 29 in runs that count down: LCD 7..0 give
            // strips 0..7, LCD 0x11..0x0a give strips 8..15, and each later pair, 0x13/0x12
            // through 0x1f/0x1e, gives the next two strips, so 0x13 maps to 16 and 0x1f to 28.
            m_FaderStripLCDString = new Dictionary<int, int>();

            int nLCDIndex =     0x07;
            int nStripIndex =     0x00;

            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 0
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 1
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 2
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 3
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 4
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 5
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 6
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 7

            // Restarting at 0x11 leaves LCD indices 8 and 9 unmapped; all 30 keys added in this
            // method are distinct, as Dictionary.Add requires.
            nLCDIndex = 0x11;
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 8
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 9
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 10
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 11
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 12
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 13
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 14
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 15

            // From here each run is two entries, the higher odd index first: 0x13 goes to strip 16
            // and 0x12 to strip 17.
            nLCDIndex = 0x13;
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 16
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 17

            nLCDIndex = 0x15;
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 18
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 19

            nLCDIndex = 0x17;
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 20
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 21

            nLCDIndex = 0x19;
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 22
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 23

            nLCDIndex = 0x1b;
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 24
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 25

            nLCDIndex = 0x1d;
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 26
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 27

            nLCDIndex = 0x1f;
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 28
            m_FaderStripLCDString.Add(nLCDIndex--, nStripIndex++);           // 29

        }

        /// <summary>
        /// Creates childs for the composite user control i.e fader control
        /// </summary>
        private void vInitialiseFaderSection()
        {
            int nCount = 0;
            BitmapImage imgFaderButtonImage = null;

            // The list is rebuilt from scratch, so a strip's position equals its nCount, the
            // position the LCD and colour tables rely on.
            FaderLists = new List<CFaderStripViewModel>();
            FaderLists.Clear();

            Color colStripColor;
            Color colEvenStripColor = Color.FromRgb(0x57, 0x57, 0x57);
            Color colOddStripColor = Color.FromRgb(0x22, 0x22, 0x22);

            

            for (nCount = 0; nCount < CVirtualConsoleInterface.LayerFaderCount; nCount++)
            {
                // Even positions get the lighter grey background and the light fader-top image,
                // odd positions the darker pair, so neighbouring strips alternate.
                colStripColor = (nCount % 2 == 0) ? colEvenStripColor : colOddStripColor;

                imgFaderButtonImage = nCount % 2 == 0 ? ControlColorProperty.m_imgFaderTopLight : ControlColorProperty.m_imgFaderTopDark;   

                // The fader ID and the three switch IDs are each the first ID of their range plus
                // nCount, so strip 0 owns each FIRST ID and strip 5 owns FIRST + 5; the update and
                // getter methods match incoming IDs against these tags. The strip name is numbered
                // from 1.
                CFaderStripViewModel cFaderStripSection = new
                   CFaderStripViewModel("FaderStrip" + (nCount + 1),
                                        (int)EGcControlID.E_GC_CONTROL_ID_FADER_FIRST + nCount,
                                        (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FIRST + nCount,
                                        (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_SEL_FIRST + nCount,
                                        (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_SOLO_FIRST + nCount,
                                        nCount, nCount + 1,
                                        ControlColorProperty.m_stfad_style,
                                        ControlColorProperty.m_dbfad_OFF,
                                        ControlColorProperty.m_dseGlo_OFF,
                                        new SolidColorBrush(colStripColor),null,null,ControlColorProperty.m_imgFaderCap,imgFaderButtonImage);
                // Only the last nGEQ_Bands strips show the GEQ label; with 12 layer faders and 4
                // bands, for example, strips 8 to 11 qualify.
                if (nCount >= CVirtualConsoleInterface.LayerFaderCount - CVirtualControlCommonData.nGEQ_Bands)
                {
                    cFaderStripSection.vEnableFaderGEQLabel();
                }
                FaderLists.Add(cFaderStripSection);
            }
        }
        #endregion

        #region Event Handling Functions for Faders

        /// <summary>
        /// Switch On Signal
        /// Changes the view based on the message received from controller
        /// for Switch On
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <param name="nColorIndex">ColorIndex</param>
        /// <param name="cCtrlSectVM">Current ViewModel Instance</param>        
        public void vUpdateSwitchOnControls(int nControlID, int nColorIndex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                // Linear scan over all strips: the first strip whose ON button tag matches is
                // updated and the loop stops, and an ID that matches none changes nothing.
                foreach (CFaderStripViewModel cFdStrip in FaderLists)
                {
                    if (nControlID == cFdStrip.ChannelFaderON.ButtonTag)
                    {
                        cFdStrip.ChannelFaderON.vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (System.Exception vException)
            {
                // Any exception from the scan or the colour update is reported through the main
                // window rather than rethrown.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(vException);
            }

        }

        /// <summary>
        /// Switch SEL Signal
        /// Changes the view based on the message received from controller
        /// for Switch SEL
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <param name="nColorIndex">ColorIndex</param>
        /// <param name="cCtrlSectVM">Current ViewModel Instance</param>        
        public void vUpdateSwitchSelControls(int nControlID, int nColorIndex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                foreach (CFaderStripViewModel cFdStrip in FaderLists)
                {
                    // Same scan as the ON update, matched against SEL button tags.
                    if (nControlID == cFdStrip.ChannelFaderSEL.ButtonTag)
                    {
                        cFdStrip.ChannelFaderSEL.vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (System.Exception vException)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(vException);
            }

        }

        /// <summary>
        /// Switch SOLO Signal
        /// Changes the view based on the message received from controller
        /// for Switch SOLO
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <param name="nColorindex">ColorIndex</param>
        /// <param name="cCtrlSectVM">Current ViewModel Instance</param>        
        public void vUpdateSwitchSoloControls(int nControlID, int nColorindex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                foreach (CFaderStripViewModel cFdStrip in FaderLists)
                {
                    // Same scan again, matched against SOLO button tags.
                    if (nControlID == cFdStrip.ChannelFaderSOLO.ButtonTag)
                    {
                        cFdStrip.ChannelFaderSOLO.vUpdateElement(nColorindex);
                        break;
                    }
                }
            }
            catch (System.Exception vException)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(vException);
            }

        }

        /// <summary>
        /// Encoder Signal
        /// Changes the view based on the message received from controller
        /// for ecoder
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <param name="nData">Encoder Data</param>
        public void vUpdateEncoder(int nControlID, int nData)
        {
            try
            {
                foreach (CFaderStripViewModel cFdStrip in FaderLists)
                {
                    // Encoders are matched by their own encoder tag, and the data is passed on to
                    // the rotary view model as received.
                    if (nControlID == cFdStrip.ChannelFaderRotary.EncoderTag)
                    {
                        cFdStrip.ChannelFaderRotary.vSetEncoderData(nData);
                        break;
                    }
                }
            }
            catch (System.Exception vException)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(vException);
            }

        }

        /// <summary>
        /// Encoder Slider Signal
        /// Changes the view based on the message received from controller 
        /// for faderslider
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <param name="nData">Slider Data</param>
        public void vUpdateFaderSlider(int nControlID, int nData)
        {
            try
            {
                foreach (CFaderStripViewModel cFdStrip in FaderLists)
                {
                    if (nControlID == cFdStrip.ChannelFader.FaderTag)
                    {
                        // The incoming data is written straight to the slider value with no range
                        // check in this method.
                        cFdStrip.ChannelFader.SliderValue = nData;
                        break;
                    }
                }
            }
            catch (System.Exception vException)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(vException);
            }

        }

        /// <summary>
        /// Encoder Glow 
        /// Changes the view based on the message received from controller 
        /// for fader glow
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <param name="nColorIndex">Color Index</param>
        public void vUpdateFaderGlow(int nControlID, int nColorIndex)
        {
            try
            {
                foreach (CFaderStripViewModel cFdStrip in FaderLists)
                {
                    if (nControlID == cFdStrip.ChannelFader.FaderTag)
                    {
                        // Glow is matched by the same fader tag as the slider, so slider and glow
                        // messages for one strip carry the same control ID.
                        cFdStrip.ChannelFader.vUpdateFaderElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (System.Exception vException)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(vException);
            }

        }

        /// <summary>
        /// Encoder Center LED Glow Signal.
        /// Changes the view based on the message received from controller 
        /// for center LED glow
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <param name="nColorIndex">Color Index</param>
        public void vUpdateEncoderCentreLED(int nControlID, int nColorIndex)
        {
            try
            {
                foreach (CFaderStripViewModel cFdStrip in FaderLists)
                {
                    // The centre LED belongs to the strip's encoder LED view model but is located
                    // by the fader tag, so callers must send the fader's control ID, not the
                    // encoder's.
                    if (nControlID == cFdStrip.ChannelFader.FaderTag)
                    {
                        cFdStrip.FaderEncoderLED.vUpdateCenterLED(nColorIndex);
                        break;
                    }
                }
            }
            catch (System.Exception vException)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(vException);
            }
        }

        /// <summary>
        /// Updates input channel fader name LCD on the view
        /// </summary>
        /// <param name="nLCDIndex"></param>
        /// <param name="strChannelName"></param>
        public void vUpdateLCDInputChannelName(int nLCDIndex, string strChannelName)
        {
            // An LCD index with no table entry, such as 8, makes the indexer throw
            // KeyNotFoundException, which is not caught here. The bound check skips strip
            // positions beyond the current fader count, for example position 29 when fewer than 30
            // strips exist. LCD 0x11, for instance, names strip 8.
            if (m_FaderStripLCDString[nLCDIndex] < CVirtualConsoleInterface.LayerFaderCount)
                FaderLists[m_FaderStripLCDString[nLCDIndex]].ChannelLCD.ChannelName = strChannelName;
        }

        /// <summary>
        /// Updates fader LCD display channel color on the view
        /// </summary>
        /// <param name="nLCDDispColorKey"></param>
        /// <param name="nColorIndex"></param>
        public void vUpdateLCDDispChannelColor(int nLCDDispColorKey, int nColorIndex)
        {
            // Display keys are checked before meter keys, and the boolean tells the LCD which of
            // its two colours to set; a key found in neither table is ignored.
            if(m_FaderLCDChannelDisplayColor.ContainsKey(nLCDDispColorKey))
                FaderLists[m_FaderLCDChannelDisplayColor[nLCDDispColorKey]].ChannelLCD.vUpdateLCDColor(nColorIndex,false);
            else if(m_FaderLCDChannelMeterColor.ContainsKey(nLCDDispColorKey))
                FaderLists[m_FaderLCDChannelMeterColor[nLCDDispColorKey]].ChannelLCD.vUpdateLCDColor(nColorIndex,true);
        }

        #endregion

        #region Get Data from View Functions For Faders

        /// <summary>
        /// Gets Fader DrawingBrush
        /// On Capture
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <returns>DrawingBrush of Fader Glow</returns>
        public DrawingBrush GetFaderGlow(int nControlID)
        {
            // Unmatched IDs return the off fader brush, so an unknown fader reads as unlit.
            var faderGlow = ControlColorProperty.m_dbfad_OFF;
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                if (nControlID == cFader.ChannelFader.FaderTag)
                {
                    faderGlow = cFader.ChannelFader.FaderBackGround;
                    break;
                }
            }
            return faderGlow;
        }

        /// <summary>
        /// Gets Fader Value
        /// On Capture
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <returns>Fader Value</returns>
        public int GetFaderValue(int nControlID)
        {
            // Unmatched IDs give 0; a matched slider value is cast to int.
            int nValue = 0;
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                if (nControlID == cFader.ChannelFader.FaderTag)
                {
                    nValue =(int)cFader.ChannelFader.SliderValue;
                    break;
                }
            }
            return nValue;
        }

        /// <summary>
        /// Gets Encoder Segments Data 
        /// On Capture
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <param name="nEncoderSegment">Encoder Segments</param>
        /// <returns>True or False</returns>
        public bool GetEncoderSegment(int nControlID, int nEncoderSegment)
        {
            bool bEncoderSegment = false;
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                if (nControlID == cFader.ChannelFaderRotary.EncoderTag)
                {
                    // Segment numbers are 1-based: segment 1 reads RotaryLED[0], and 0 or a number
                    // past the LED count throws an out-of-range exception that is not caught here.
                    // A segment counts as lit when its fill differs from the rotary's default
                    // fill; an unmatched encoder ID gives false.
                    bEncoderSegment = cFader.ChannelFaderRotary.DefaultLEDFill != cFader.ChannelFaderRotary.RotaryLED[nEncoderSegment - 1].LEDFillColor;
                    break;
                }
            }
            return bEncoderSegment;
        }

        /// <summary>
        /// Gets Fader ON LED SolidColourBrush 
        /// On Capture
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <returns>SolidColorBrush</returns>
        public SolidColorBrush GetONSwitchLed(int nControlID)
        {
            // The ON, SOLO and SEL LED getters share one pattern: the off brush unless a strip's
            // button tag of that kind matches.
            var onSwitchLed = ControlColorProperty.m_scbColor_OFF;
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                if (nControlID == cFader.ChannelFaderON.ButtonTag)
                {
                    onSwitchLed = cFader.ChannelFaderON.ButtonBackGround;
                    break;
                }
            }
            return onSwitchLed;
        }

        /// <summary>
        /// Gets Fader SOLO LED SolidColourBrush 
        /// On Capture
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <returns>SolidColorBrush</returns>
        public SolidColorBrush GetSOLOSwitchLed(int nControlID)
        {
            var soloSwitchLed = ControlColorProperty.m_scbColor_OFF;
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                if (nControlID == cFader.ChannelFaderSOLO.ButtonTag)
                {
                    soloSwitchLed = cFader.ChannelFaderSOLO.ButtonBackGround;
                    break;
                }
            }
            return soloSwitchLed;
        }

        /// <summary>
        /// Gets Fader SEL LED SolidColourBrush 
        /// On Capture
        /// </summary>
        /// <param name="nControlID">Control Id</param>
        /// <returns>SolidColorBrush</returns>
        public SolidColorBrush GetSELSwitchLed(int nControlID)
        {
            var selSwitchLed = ControlColorProperty.m_scbColor_OFF;
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                if (nControlID == cFader.ChannelFaderSEL.ButtonTag)
                {
                    selSwitchLed = cFader.ChannelFaderSEL.ButtonBackGround;
                    break;
                }
            }
            return selSwitchLed;
        }

        /// <summary>
        /// Captures Led Status in Dictionary on Button Press
        /// </summary>
        /// <param name="DictLEDStatus">Specify DictionaryInstance</param>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Three entries per strip, keyed by the ON, SEL and SOLO button tags, each holding
            // that button's brush as a colour string.
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                m_cCaptureState.vCaptureState(DictLEDStatus, cFader.ChannelFaderON.ButtonTag, StringColorData.GetColorString(cFader.ChannelFaderON.ButtonBackGround));
                m_cCaptureState.vCaptureState(DictLEDStatus, cFader.ChannelFaderSEL.ButtonTag, StringColorData.GetColorString(cFader.ChannelFaderSEL.ButtonBackGround));
                m_cCaptureState.vCaptureState(DictLEDStatus, cFader.ChannelFaderSOLO.ButtonTag, StringColorData.GetColorString(cFader.ChannelFaderSOLO.ButtonBackGround));
            }
        }

        /// <summary>
        /// Captures Fader Status in Dictionary on Button Press
        /// </summary>
        /// <param name="DictFaderStatus">Specify DictionaryInstance</param>
        public void vCaptureFaderStatus(Dictionary<int, int> DictFaderStatus)
        {
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                // Each fader's slider value is cast to int and stored under its fader tag.
                m_cCaptureState.vCaptureState(DictFaderStatus, cFader.ChannelFader.FaderTag, (int)(cFader.ChannelFader.SliderValue));
            }
        }

        /// <summary>
        /// Captures Fader Glow Status in Dictionary on Button Press
        /// </summary>
        /// <param name="DictFaderGlowStatus">Specify DictionaryInstance</param>
        public void vCaptureFaderGlowStatus(Dictionary<int, string> DictFaderGlowStatus)
        {
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                // Glow brushes are stored as colour strings under the same fader tags used by
                // vCaptureFaderStatus, so a fader's position and glow share one key across the two
                // dictionaries.
                m_cCaptureState.vCaptureState(DictFaderGlowStatus, cFader.ChannelFader.FaderTag, StringColorData.GetColorString(cFader.ChannelFader.FaderBackGround));
            }
        }

        /// <summary>
        /// Captures Encoder Segments Status in Dictionary on Button Press
        /// </summary>
        /// <param name="DictEncoderSegmentStatus">Specify DictionaryInstance</param>
        public void vCaptureEncoderSegmentStatus(Dictionary<int, int[]> DictEncoderSegmentStatus)
        {
            foreach (CFaderStripViewModel cFader in FaderLists)
            {
                // The default fill and the whole LED collection are passed with the encoder tag;
                // turning them into the stored int array is left to vCaptureState.
                m_cCaptureState.vCaptureState(DictEncoderSegmentStatus, cFader.ChannelFaderRotary.EncoderTag, cFader.ChannelFaderRotary.DefaultLEDFill, cFader.ChannelFaderRotary.RotaryLED);
            }

        }

        
        #endregion



        /// <summary>
        /// Getter To Get Switch Consoles Fader Section Object
        /// </summary>
        public List<CFaderStripViewModel> FaderLists { get; private set; }

        /// <summary>
        /// Getter To Get Fader Section Event Handlers
        /// </summary>
        public SiImpactEditor.Event_Handlers.CCommonEventHandlers Handle
        {
            // Returns the instance taken in the constructor, not a fresh read of CtrlEventHandler.
            get { return m_FaderControlEvents; }
        }

        

    }
}
