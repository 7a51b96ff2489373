/*
 * Holds the view-model state for a fat channel strip panel: the rotary encoders, five encoder
 * centre LEDs, eight labelled switches and two shelf images. All of these are built once in the
 * constructor and kept in enum-keyed dictionaries. Views read them through fixed properties that
 * look up those dictionaries by key. Incoming responses arrive through the vUpdate methods, which
 * find the matching control by tag or response ID and push the new value into it. The Get and
 * vCapture methods read the current switch colours and encoder segment state back out, either for
 * one control ID or into dictionaries the caller supplies, using the shared capture-state
 * instance. Only the shelf-image and centre-LED properties raise PropertyChanged here; changes
 * inside the returned encoder and button objects are not announced by this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows;
using SiImpactEditor.Common;

namespace SiImpactEditor.ViewModels
{
    using VCommonConsoleLib.Common;
    using VirtualUserControlLib.Common;
    using VirtualUserControlLib.ViewModels;
    using SiImpactEditor.Event_Handlers;
    using SiImpactEditor.Models;
    using SiImpactEditor.TestHarness;
    using nsVirtualApiGc;
    
    /// <summary>
    /// Implements INotifyPropertyChanged so that a bound view refreshes when a shelf image or a
    /// centre LED object is swapped out through its property setter.
    /// </summary>
    public class CFatSectionViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Maps each fat-channel encoder slot to its encoder view model. Each encoder is built with
        /// an EGcControlID value cast to int. The lookup loops below compare EncoderTag against
        /// incoming control IDs to find the right encoder.
        /// </summary>
        private Dictionary<EFatSectEncoder, CRotaryEncoderViewModel> m_RotaryEncoder;
        /// <summary>
        /// Holds only five entries: the four EQ gain encoders and the pan encoder. Looking up any
        /// other EFatSectEncoder key throws KeyNotFoundException.
        /// </summary>
        private Dictionary<EFatSectEncoder, CEncoderCenterLEDViewModel> m_dicEncoderCenterLED;
        /// <summary>
        /// Holds the eight switches, SWITCH_A to SWITCH_H. The button properties below return them
        /// by letter, so changing which control a letter is built with also changes what those
        /// properties return.
        /// </summary>
        private Dictionary<EFatSectSwitchIndex, CButtonViewModel> m_FatChannelSwitch;
        /// <summary>
        /// Holds two images: index 0 is built from the Off file and index 1 from the On file.
        /// vUpdateShelfImage uses the received data byte directly as the index into this array.
        /// </summary>
        private BitmapImage[] m_HFShelfImageCollection;
        /// <summary>
        /// Same two-slot layout as the HF array, but it loads the image files that carry the Inv
        /// suffix.
        /// </summary>
        private BitmapImage[] m_LFShelfImageCollection;
        /// <summary>
        /// The HF image currently shown. It starts at index 0 of its collection and is replaced
        /// only through HFShelfImageSource.
        /// </summary>
        private BitmapImage m_imgHFShelf;
        private BitmapImage m_imgLFShelf;
        /// <summary>
        /// A reference to the shared CCommonEventHandlers instance, exposed unchanged through the
        /// Handle property.
        /// </summary>
        private CCommonEventHandlers m_FatControlEvents = null;
        /// <summary>
        /// The shared capture-state instance. Both vCapture methods write into the caller's
        /// dictionaries through it.
        /// </summary>
        private CCaptureState m_cCaptureState = null;

        #region -- Constructor --
        /// <summary>
        /// The encoders and switches are built first, so that every dictionary key the properties
        /// and loops depend on exists before any binding can read them.
        /// </summary>
        public CFatSectionViewModel()
        {
            vInitializeEncoder();
            vInitializeSwitches();
            vInitializeImageCollection();
            // Both shared objects are taken from static instances, so every instance of this view
            // model shares the same event handler and capture state.
            m_FatControlEvents = CCommonEventHandlers.CtrlEventHandler;
            m_cCaptureState = CCaptureState.CaptureStateInstance;
        }

        /// <summary>
        /// Creates each BitmapImage between BeginInit and EndInit. UriSource must be set inside
        /// that block before the image is used. The URIs are relative component paths into this
        /// assembly's Images folder.
        /// </summary>
        private void vInitializeImageCollection()
        {
            m_HFShelfImageCollection = new BitmapImage[2];
            m_LFShelfImageCollection = new BitmapImage[2];
            m_HFShelfImageCollection[0] = new BitmapImage();
            m_HFShelfImageCollection[0].BeginInit();
            m_HFShelfImageCollection[0].UriSource = new Uri("/SiImpactEditor;component/Images/EQOff.png", UriKind.Relative);
            m_HFShelfImageCollection[0].EndInit();

            m_HFShelfImageCollection[1] = new BitmapImage();
            m_HFShelfImageCollection[1].BeginInit();
            m_HFShelfImageCollection[1].UriSource = new Uri("/SiImpactEditor;component/Images/EQOn.png", UriKind.Relative);
            m_HFShelfImageCollection[1].EndInit();


            m_LFShelfImageCollection[0] = new BitmapImage();
            m_LFShelfImageCollection[0].BeginInit();
            m_LFShelfImageCollection[0].UriSource = new Uri("/SiImpactEditor;component/Images/EQOffInv.png", UriKind.Relative);
            m_LFShelfImageCollection[0].EndInit();

            m_LFShelfImageCollection[1] = new BitmapImage();
            m_LFShelfImageCollection[1].BeginInit();
            m_LFShelfImageCollection[1].UriSource = new Uri("/SiImpactEditor;component/Images/EQOnInv.png", UriKind.Relative);
            m_LFShelfImageCollection[1].EndInit();

            // Starts both shelves on index 0, the Off image, until a shelf response selects
            // another index.
            m_imgHFShelf = m_HFShelfImageCollection[0];
            m_imgLFShelf = m_LFShelfImageCollection[0];
        }

        /// <summary>
        /// The indexer assignment overwrites an existing key instead of throwing, so giving a key
        /// twice would keep only the last encoder. The lookup loops also expect every
        /// EFatSectEncoder value in their ranges to have an entry here.
        /// </summary>
        private void vInitializeEncoder()
        {
            m_RotaryEncoder = new Dictionary<EFatSectEncoder, CRotaryEncoderViewModel>();

            m_RotaryEncoder[EFatSectEncoder.FAT_CH_IN_GAIN] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_FIRST);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_IN_HPF_FREQ] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_IN_HPF);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_ATTACK] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_ATTACK);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_RELEASE] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_RELEASE);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_DEPTH] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_DEPTH);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_THRESH] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_THRESHOLD);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_SCLPF_FREQ] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_SC_LPF);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_SCHPF_FREQ] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_GATE_SC_HPF);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_ATTACK] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_ATTACK);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_RELEASE] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_RELEASE);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_GAIN] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_GAIN);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_THRESH] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_THRESHOLD);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_RATIO] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_COMP_RATIO);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HF_GAIN] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HF_GAIN);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HF_FREQ] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HF_FREQ);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_GAIN] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HI_MID_GAIN);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_FREQ] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HI_MID_FREQ);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_Q] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HI_MID_Q);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_GAIN] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LO_MID_GAIN);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_FREQ] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LO_MID_FREQ);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_Q] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LO_MID_Q);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LF_GAIN] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LF_GAIN);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LF_FREQ] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LF_FREQ);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_OUT_DELAY] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_DELAY);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_OUT_PAN] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_PAN);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_S_HF_Q] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_HF_Q);
            m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_S_LF_Q] = new CRotaryEncoderViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_EQ_LF_Q);
            
            // Only gain and pan encoders get a centre LED. vUpdateEncoderCentreLED and the
            // centre-LED properties look up exactly these five keys.
            m_dicEncoderCenterLED = new Dictionary<EFatSectEncoder, CEncoderCenterLEDViewModel>();            
            m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_HF_GAIN] = new CEncoderCenterLEDViewModel();
            m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_GAIN] = new CEncoderCenterLEDViewModel();
            m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_GAIN] = new CEncoderCenterLEDViewModel();
            m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_LF_GAIN] = new CEncoderCenterLEDViewModel();          
            m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_OUT_PAN] = new CEncoderCenterLEDViewModel();
        }
        
        /// <summary>
        /// Each button is built from two colours, a caption and a control ID. The control ID is
        /// what vUpdateSwitchControls and GetFatSwitchLed later compare against ButtonTag.
        /// </summary>
        private void vInitializeSwitches()
        {
            m_FatChannelSwitch = new Dictionary<EFatSectSwitchIndex, CButtonViewModel>();
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_A] = new CButtonViewModel
                                                                        (eButtonColor.BUTTON_COLOR_GRAY,
                                                                        eButtonColor.BUTTON_COLOR_CREAM, "48V", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_48V);
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_B] = new CButtonViewModel
                                                                        (eButtonColor.BUTTON_COLOR_MAROON,
                                                                        eButtonColor.BUTTON_COLOR_CREAM, "Ø", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_PHASE);
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_C] = new CButtonViewModel
                                                                        (eButtonColor.BUTTON_COLOR_YELLOW,
                                                                        eButtonColor.BUTTON_COLOR_CREAM, "HPF", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_FILTERS);
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_D] = new CButtonViewModel
                                                                        (eButtonColor.BUTTON_COLOR_GREEN,
                                                                        eButtonColor.BUTTON_COLOR_CREAM, "GATE", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_GATE);
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_E] = new CButtonViewModel
                                                                        (eButtonColor.BUTTON_COLOR_GREEN,
                                                                        eButtonColor.BUTTON_COLOR_CREAM, "COMP", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_COMPRESSOR);
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_F] = new CButtonViewModel
                                                                        (eButtonColor.BUTTON_COLOR_GRAY,
                                                                        eButtonColor.BUTTON_COLOR_CREAM, "EQ", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_EQ);
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_G] = new CButtonViewModel
                                                                        (eButtonColor.BUTTON_COLOR_MAROON,
                                                                        eButtonColor.BUTTON_COLOR_CREAM, "LR", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_LR);
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_H] = new CButtonViewModel
                                                                        (eButtonColor.BUTTON_COLOR_MAROON,
                                                                        eButtonColor.BUTTON_COLOR_CREAM, "MONO", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_FAT_CHANNEL_MONO);

            // Called after the eight switches exist, because vSetSwitchFontSize indexes all of
            // them directly. Calling it earlier would throw KeyNotFoundException.
            vSetSwitchFontSize();
        }

        /// <summary>
        /// Applies the same size, 25, to every switch caption.
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_A].SetFontSize = 25; m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_B].SetFontSize = 25;
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_C].SetFontSize = 25; m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_D].SetFontSize = 25;
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_E].SetFontSize = 25; m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_F].SetFontSize = 25;
            m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_G].SetFontSize = 25; m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_H].SetFontSize = 25;
        }
        #endregion

        /// <summary>
        /// Passes the colour index straight to the LED view model. How that index becomes a colour
        /// is left to vUpdateCenterLED.
        /// </summary>
        private void vUpdateEncoderLED(CEncoderCenterLEDViewModel cRotaryEncoderLED, int nColorIndex)
        {
            cRotaryEncoderLED.vUpdateCenterLED(nColorIndex);
        }

        #region -- Property --
        /// <summary>
        /// Assigning a new image raises PropertyChanged so that the view reloads it.
        /// vUpdateShelfImage always goes through this setter rather than the field for that reason.
        /// </summary>
        public BitmapImage HFShelfImageSource
        {
            get { return m_imgHFShelf; }
            set { m_imgHFShelf = value; OnPropertyChanged("HFShelfImageSource"); }
        }

        public BitmapImage LFShelfImageSource
        {
            get { return m_imgLFShelf; }
            set { m_imgLFShelf = value; OnPropertyChanged("LFShelfImageSource"); }
        }
        
                                #region -- Event Handle --
        /// <summary>
        /// Read-only access to the shared event handler object taken in the constructor.
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get { return m_FatControlEvents; }
        }
        #endregion
        #region -- Fat Buttons --
        /// <summary>
        /// Returns SWITCH_A, which is built with the 48V caption and control ID.
        /// </summary>
        public CButtonViewModel FAT48VSwitch
        {
            get { return m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_A]; }
        }

        /// <summary>
        /// Returns SWITCH_B, which is built with the phase control ID.
        /// </summary>
        public CButtonViewModel FATPhaseSwitch
        {
            get { return m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_B]; }
        }

        /// <summary>
        /// Returns SWITCH_C, which is built with the HPF caption and the filters control ID.
        /// </summary>
        public CButtonViewModel INHPFSwitch
        {
            get { return m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_C]; }
        }

        #endregion

        #region -- Fat encoders --
            #region -- Gain Encoder --
        /// <summary>
        /// Each encoder property is a direct dictionary lookup. It returns the same object for the
        /// life of this instance, because no code here replaces encoder entries.
        /// </summary>
        public CRotaryEncoderViewModel INGainEncoder
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_IN_GAIN]; }
        }

        public CRotaryEncoderViewModel INHPFEncoder
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_IN_HPF_FREQ]; }
        }
        #endregion
            #region -- Gate --
        public CRotaryEncoderViewModel GateAttack
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_ATTACK]; }
        }

        public CRotaryEncoderViewModel GateRelease
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_RELEASE]; }
        }

        public CRotaryEncoderViewModel GateDepth
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_DEPTH]; }
        }

        public CRotaryEncoderViewModel GateThreshold
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_THRESH]; }
        }

        public CRotaryEncoderViewModel GateScLowPassFilter
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_SCLPF_FREQ]; }
        }

        public CRotaryEncoderViewModel GateScHighPassFilter
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_GT_SCHPF_FREQ]; }
        }

        /// <summary>
        /// The gate on/off switch, SWITCH_D, kept with the gate encoders.
        /// </summary>
        public CButtonViewModel GATE
        {
            get { return m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_D]; }
        }
        #endregion
            #region -- Compressor --

        public CRotaryEncoderViewModel CompAttack
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_ATTACK]; }
        }

        public CRotaryEncoderViewModel CompRelease
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_RELEASE]; }
        }

        public CRotaryEncoderViewModel CompGain
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_GAIN]; }
        }

        public CRotaryEncoderViewModel CompThreshold
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_THRESH]; }
        }

        public CRotaryEncoderViewModel CompRatio
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_CP_RATIO]; }
        }

        /// <summary>
        /// The compressor on/off switch, SWITCH_E.
        /// </summary>
        public CButtonViewModel COMP
        {
            get { return m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_E]; }
        }
        #endregion 
            #region -- EQ --
        public CRotaryEncoderViewModel EQHFGain
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HF_GAIN]; }
        }

        public CRotaryEncoderViewModel EQHiMidGain
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_GAIN]; }
        }

        public CRotaryEncoderViewModel EQLoMidGain
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_GAIN]; }
        }

        public CRotaryEncoderViewModel EQLFGain
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LF_GAIN]; }
        }

        public CRotaryEncoderViewModel EQHFFreq
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HF_FREQ]; }
        }

        public CRotaryEncoderViewModel EQHiMidFreq
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_FREQ]; }
        }

        public CRotaryEncoderViewModel EQLoMidFreq
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_FREQ]; }
        }

        public CRotaryEncoderViewModel EQLFFreq
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LF_FREQ]; }
        }

        public CRotaryEncoderViewModel EQHiMidQ
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_Q]; }
        }

        public CRotaryEncoderViewModel EQLoMidQ
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_Q]; }
        }

        /// <summary>
        /// The HF and LF Q encoders are the last two entries added in vInitializeEncoder.
        /// </summary>
        public CRotaryEncoderViewModel EqualiserHFQ
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_S_HF_Q]; }
        }

        public CRotaryEncoderViewModel EqualiserLFQ
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_DS_EQ_S_LF_Q]; }
        }

        /// <summary>
        /// The EQ on/off switch, SWITCH_F.
        /// </summary>
        public CButtonViewModel Equalizer
        {
            get { return m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_F]; }
        }
        #endregion
            #region -- Out Delay and PAN Encoder --
        public CRotaryEncoderViewModel OutDelay
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_OUT_DELAY]; }
        }

        public CRotaryEncoderViewModel OutPAN
        {
            get { return m_RotaryEncoder[EFatSectEncoder.FAT_CH_OUT_PAN]; }
        }
        #endregion
            #region -- LR and LR MOno Switch --
        /// <summary>
        /// SWITCH_G, built with the LR caption and control ID.
        /// </summary>
        public CButtonViewModel OutLR
        {
            get { return m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_G]; }
        }

        /// <summary>
        /// SWITCH_H, built with the MONO caption and control ID.
        /// </summary>
        public CButtonViewModel OutMONO
        {
            get { return m_FatChannelSwitch[EFatSectSwitchIndex.SWITCH_H]; }
        }
        #endregion
            #region -- Center LED --
        /// <summary>
        /// Unlike the encoder properties, the centre-LED properties have setters. A set replaces
        /// the dictionary entry and raises PropertyChanged. Later colour updates from
        /// vUpdateEncoderCentreLED then go to the new object.
        /// </summary>
        public CEncoderCenterLEDViewModel OutPANCenterLED
        {
            get { return m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_OUT_PAN]; }
            set 
            { 
                m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_OUT_PAN] = value;
                OnPropertyChanged("OutPANCenterLED");
            }
        }

        public CEncoderCenterLEDViewModel EQLFCentreLED
        {
            get { return m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_LF_GAIN]; }
            set
            {
                m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_LF_GAIN] = value;
                OnPropertyChanged("EQLFCentreLED");
            }
        }

        public CEncoderCenterLEDViewModel EQLoMidCentreLED
        {
            get { return m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_GAIN]; }
            set
            {
                m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_GAIN] = value;
                OnPropertyChanged("EQLoMidCentreLED");
            }
        }

        public CEncoderCenterLEDViewModel EQHiMidCentreLED
        {
            get { return m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_GAIN]; }
            set
            {
                m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_GAIN] = value;
                OnPropertyChanged("EQHiMidCentreLED");
            }
        }

        public CEncoderCenterLEDViewModel EQHFCentreLED
        {
            get { return m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_HF_GAIN]; }
            set
            {
                m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_HF_GAIN] = value;
                OnPropertyChanged("EQHFCentreLED");
            }
        }
        #endregion
        #endregion
        #endregion

        #region -- Methods --
        /// <summary>
        /// The handler is copied to a local before the null check, so a subscriber removed between
        /// the check and the call cannot leave a null delegate to invoke. With no subscribers,
        /// nothing is raised.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Chooses the centre LED by response ID. For example,
        /// E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LF_CENTRE with colour index 2 passes 2 to the LF gain
        /// LED. Response IDs not listed match no case and are ignored.
        /// </summary>
        public void vUpdateEncoderCentreLED(nsVirtualApiGc.EGcResponseID eResponseID, int nColorIndex)
        {
            switch (eResponseID)
            {
                case nsVirtualApiGc.EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_OUT_PAN_CENTRE:
                    {
                        vUpdateEncoderLED(m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_OUT_PAN], nColorIndex);
                        break;
                    }
                case nsVirtualApiGc.EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HF_CENTRE:
                    {
                        vUpdateEncoderLED(m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_HF_GAIN], nColorIndex);
                        break;
                    }
                case nsVirtualApiGc.EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HI_MID_CENTRE:
                    {
                        vUpdateEncoderLED(m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_HIMID_GAIN], nColorIndex);
                        break;
                    }
                case nsVirtualApiGc.EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LO_MID_CENTRE:
                    {
                        vUpdateEncoderLED(m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_LOMID_GAIN], nColorIndex);
                        break;
                    }
                case nsVirtualApiGc.EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LF_CENTRE:
                    {
                        vUpdateEncoderLED(m_dicEncoderCenterLED[EFatSectEncoder.FAT_CH_DS_EQ_LF_GAIN], nColorIndex);
                        break;
                    }                
            }
        }

        /// <summary>
        /// Only indices 0 and 1 pass the guard, because the HF collection has two entries. The LF
        /// array is indexed with that same bound, and it also has two entries. For example,
        /// HF_SHELF with data 1 shows the HF On image, while data 2 is ignored. Other response IDs
        /// leave both images unchanged.
        /// </summary>
        public void vUpdateShelfImage(nsVirtualApiGc.EGcResponseID eResponseID, byte nData)
        {
            if (nData >= 0 && nData < m_HFShelfImageCollection.Length)
            {
                switch (eResponseID)
                {
                    case nsVirtualApiGc.EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_HF_SHELF:
                        {
                            HFShelfImageSource = m_HFShelfImageCollection[nData];
                            break;
                        }
                    case nsVirtualApiGc.EGcResponseID.E_GC_RESPONSE_LED_FAT_CHANNEL_EQ_LF_SHELF:
                        {
                            LFShelfImageSource = m_LFShelfImageCollection[nData];
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Walks the switches from SWITCH_A to SWITCH_H in enum order and updates the first one
        /// whose ButtonTag equals nControlID, then stops. If no switch matches, nothing changes.
        /// Any exception, including a missing dictionary key, is passed to the main window's error
        /// reporter instead of reaching the caller.
        /// </summary>
        public void vUpdateSwitchControls(int nControlID, int nColorIndex)
        {
            try
            {
                for (EFatSectSwitchIndex i = EFatSectSwitchIndex.SWITCH_A; i <= EFatSectSwitchIndex.SWITCH_H; i++)
                {
                    if (nControlID == m_FatChannelSwitch[i].ButtonTag)
                    {
                        m_FatChannelSwitch[i].vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// The loop runs over the enum values from FAT_CH_IN_GAIN through FAT_CH_DS_EQ_S_LF_Q in
        /// declared order. It sends nData to the first encoder whose EncoderTag matches, so which
        /// encoders it can reach depends on that enum order. Exceptions are reported rather than
        /// rethrown.
        /// </summary>
        public void vUpdateEncoder(int nControlID, int nData)
        {
            try
            {
                for (EFatSectEncoder i = EFatSectEncoder.FAT_CH_IN_GAIN; i <= EFatSectEncoder.FAT_CH_DS_EQ_S_LF_Q; i++)
                {
                    if (nControlID == m_RotaryEncoder[i].EncoderTag)
                    {
                        m_RotaryEncoder[i].vSetEncoderData(nData);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// This method is used to return the encoder segment status.
        /// </summary>
        /// <param name="nControlID">The control ID is a unique ID created against each virtual controls</param>
        /// <param name="nEncoderSegment">One-based index of the LED segment of the encoder.</param>
        /// <returns>True if the segment's fill differs from the encoder's default fill, otherwise false</returns>
        public bool GetEncoderSegment(int nControlID, int nEncoderSegment)
        {
            // Stays false when no encoder in the loop range has a matching tag, so an unknown
            // control ID cannot be told apart from a segment at its default fill.
            bool bValue = false;
            // This range ends at FAT_CH_OUT_PAN, not at FAT_CH_DS_EQ_S_LF_Q as in vUpdateEncoder.
            // The encoders covered therefore depend on where those two values sit in the enum. No
            // exception handling here, so a missing key reaches the caller.
            for (EFatSectEncoder i = EFatSectEncoder.FAT_CH_IN_GAIN; i <= EFatSectEncoder.FAT_CH_OUT_PAN; i++)
            {
                if (nControlID == m_RotaryEncoder[i].EncoderTag)
                {
                    // The segment number is converted to a zero-based array index. For example,
                    // segment 1 reads RotaryLED[0]. A segment of 0, or one past the array length,
                    // throws an index exception to the caller.
                    if (m_RotaryEncoder[i].DefaultLEDFill ==
                                     m_RotaryEncoder[i].RotaryLED[nEncoderSegment - 1].LEDFillColor)
                        bValue = false;
                    else
                        bValue = true;
                    break;
                }
            }
            return bValue;
        }

        public SolidColorBrush GetFatSwitchLed(int nControlID)
        {
            // Falls back to the OFF brush when no switch tag matches nControlID, so the caller
            // always receives a brush.
            SolidColorBrush scbValue = VirtualUserControlLib.Common.ControlColorProperty.m_scbColor_OFF;
            // Returns the matched button's current background brush itself, not a colour name.
            // vCaptureLedStatus turns the same brush into a string.
            for (EFatSectSwitchIndex i = EFatSectSwitchIndex.SWITCH_A; i <= EFatSectSwitchIndex.SWITCH_H; i++)
            {
                if (nControlID == m_FatChannelSwitch[i].ButtonTag)
                {
                    scbValue = m_FatChannelSwitch[i].ButtonBackGround;
                    break;
                }
            }
            return scbValue;
        }

        /// <summary>
        /// Visits all eight switches. For each, it passes the button tag and the background colour
        /// converted to a string to the shared capture state, which records them in the caller's
        /// dictionary. The method does not skip any switch.
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            for (EFatSectSwitchIndex i = EFatSectSwitchIndex.SWITCH_A; i <= EFatSectSwitchIndex.SWITCH_H; i++)
            {
                m_cCaptureState.vCaptureState(DictLEDStatus,
                    m_FatChannelSwitch[i].ButtonTag, StringColorData.GetColorString(m_FatChannelSwitch[i].ButtonBackGround));
            }
        }

        /// <summary>
        /// For each encoder from FAT_CH_IN_GAIN through FAT_CH_OUT_PAN, passes the tag, the default
        /// fill and the full RotaryLED array to the capture state. Segment status is derived there
        /// from those values rather than here. The range matches GetEncoderSegment, so both read
        /// the same set of encoders.
        /// </summary>
        public void vCaptureEncoderSegmentStatus(Dictionary<int, int[]> DictEncoderSegmentStatus)
        {
            for (EFatSectEncoder i = EFatSectEncoder.FAT_CH_IN_GAIN; i <= EFatSectEncoder.FAT_CH_OUT_PAN; i++)
            {
                m_cCaptureState.vCaptureState(DictEncoderSegmentStatus,
                    m_RotaryEncoder[i].EncoderTag,
                    m_RotaryEncoder[i].DefaultLEDFill,
                    m_RotaryEncoder[i].RotaryLED);
            }
        }
        #endregion
    }
}
