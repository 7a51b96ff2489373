using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using nsVirtualApiGc;
using VCommonConsoleLib.Views;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using WinForms = System.Windows.Forms;

namespace VCommonConsoleLib.ViewModels
{
    /// <summary>
    /// The touch screen: its window (hidden rather than closed), the WinForms panel the engine draws
    /// the screen into, the buttons and knobs around it, and the keyboard and wheel input of the panel.
    /// </summary>
    public class CTouchScreenViewModel
    {
        #region Members

        private readonly CTouchScreenView m_wndTouchScreen;
        private readonly CButtonViewModel m_cMENUButton;
        private readonly CButtonViewModel m_cApplyButton;
        private readonly CButtonViewModel m_cCueListButton;
        private readonly CButtonViewModel m_cStoreButton;
        private readonly CButtonViewModel m_cNextButton;
        private readonly CButtonViewModel m_cRecallButton;
        private readonly CButtonViewModel m_cLexButton;
        private readonly CButtonViewModel m_cTap1Button;
        private readonly CButtonViewModel m_cTap2Button;
        private readonly CButtonViewModel m_cTap3Button;
        private readonly CButtonViewModel m_cTap4Button;
        private readonly CRotaryAdjusterViewModel m_cRotaryKnob;
        private readonly CRotaryAdjusterViewModel m_cAdjusterLEX1;
        private readonly CRotaryAdjusterViewModel m_cAdjusterLEX2;
        private readonly CRotaryAdjusterViewModel m_cAdjusterLEX3;
        private readonly CRotaryAdjusterViewModel m_cAdjusterLEX4;
        private char m_cKeyPressVal;
        private bool m_bNavPressedUP;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the buttons from the captions and tags, the knobs with a start-to-end colour
        /// gradient, and the window. screenId, navTag, oExtra1 and oExtra2 are not used.
        /// </summary>
        public CTouchScreenViewModel(string strMenuLbl, int nMenuTag, string strApplyLbl, int nApplyTag,
                                     string strCueListLbl, int nCueListTag, string strStoreLbl, int nStoreTag,
                                     string strNextLbl, int nNextTag, string strRecallLbl, int nRecallTag,
                                     string strLexLbl, int nLexTag, int nScreenId, int nRotaryKnobTag, int nNavTag,
                                     object oExtra1, object oExtra2, Color colRotaryEnd, Color colRotaryStart)
        {
            m_cMENUButton = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, strMenuLbl, nMenuTag);
            m_cApplyButton = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, strApplyLbl, nApplyTag);
            m_cCueListButton = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, strCueListLbl, nCueListTag);
            m_cStoreButton = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, strStoreLbl, nStoreTag);
            m_cNextButton = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, strNextLbl, nNextTag);
            m_cRecallButton = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, strRecallLbl, nRecallTag);
            m_cLexButton = new CButtonViewModel(eButtonColor.Amber, eButtonColor.Black, strLexLbl, nLexTag);
            m_cTap1Button = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, "TAP 1", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_01);
            m_cTap2Button = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, "TAP 2", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_02);
            m_cTap3Button = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, "TAP 3", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_03);
            m_cTap4Button = new CButtonViewModel(eButtonColor.Green, eButtonColor.Black, "TAP 4", (int)EGcControlID.E_GC_CONTROL_ID_SWITCH_LEXICON_TAP_04);

            m_cRotaryKnob = new CRotaryAdjusterViewModel(nRotaryKnobTag, true, colRotaryStart, colRotaryEnd);
            m_cAdjusterLEX1 = new CRotaryAdjusterViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_LEX_01, false, colRotaryStart, colRotaryEnd);
            m_cAdjusterLEX2 = new CRotaryAdjusterViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_LEX_02, false, colRotaryStart, colRotaryEnd);
            m_cAdjusterLEX3 = new CRotaryAdjusterViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_LEX_03, false, colRotaryStart, colRotaryEnd);
            m_cAdjusterLEX4 = new CRotaryAdjusterViewModel((int)EGcControlID.E_GC_CONTROL_ID_ENCODER_LEX_04, false, colRotaryStart, colRotaryEnd);

            m_wndTouchScreen = new CTouchScreenView { DataContext = this };
            m_wndTouchScreen.Closing += OnTouchScreenClosing;
            m_wndTouchScreen.TouchPanel.MouseDown += OnPanelMouseDown;
            m_wndTouchScreen.TouchPanel.PreviewKeyDown += OnPanelPreviewKeyDown;
            m_wndTouchScreen.TouchPanel.KeyDown += OnPanelKeyDown;
            m_wndTouchScreen.TouchPanel.KeyPress += OnPanelKeyPress;
            m_wndTouchScreen.TouchPanel.MouseWheel += OnPanelMouseWheel;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised with this view model as sender and a WPF KeyEventArgs for Return, Up and Down on
        /// the panel.
        /// </summary>
        public event EventHandler RaiseTouchControlEvent;

        /// <summary>
        /// Raised when a character is typed on the panel; the character is in KeyPressVal.
        /// </summary>
        public event EventHandler RaiseTextInputEvent;

        /// <summary>
        /// Raised when the wheel turns over the panel; the direction is in IsNavPressedUP.
        /// </summary>
        public event MouseWheelEventHandler RaiseMouseEvent;

        #endregion

        #region Properties

        public CButtonViewModel TouchScreenMENU => m_cMENUButton;
        public CButtonViewModel TouchScreenApply => m_cApplyButton;
        public CButtonViewModel TouchScreenCUEList => m_cCueListButton;
        public CButtonViewModel TouchScreenSTORE => m_cStoreButton;
        public CButtonViewModel TouchScreenNEXT => m_cNextButton;
        public CButtonViewModel TouchScreenRECALL => m_cRecallButton;
        public CButtonViewModel LexButton => m_cLexButton;
        public CButtonViewModel Tap1Button => m_cTap1Button;
        public CButtonViewModel Tap2Button => m_cTap2Button;
        public CButtonViewModel Tap3Button => m_cTap3Button;
        public CButtonViewModel Tap4Button => m_cTap4Button;

        /// <summary>
        /// The touch screen's own knob (IsTouchScreenAdjuster true).
        /// </summary>
        public CRotaryAdjusterViewModel RotaryKnob => m_cRotaryKnob;
        public CRotaryAdjusterViewModel AdjusterLEX1 => m_cAdjusterLEX1;
        public CRotaryAdjusterViewModel AdjusterLEX2 => m_cAdjusterLEX2;
        public CRotaryAdjusterViewModel AdjusterLEX3 => m_cAdjusterLEX3;
        public CRotaryAdjusterViewModel AdjusterLEX4 => m_cAdjusterLEX4;

        /// <summary>
        /// The touch-screen window; closing it hides it.
        /// </summary>
        public Window TouchScreen => m_wndTouchScreen;

        /// <summary>
        /// The host of the panel.
        /// </summary>
        public WindowsFormsHost TouchScreenWFH => m_wndTouchScreen.TouchScreenWFH;

        /// <summary>
        /// The panel the engine draws the screen into (its Handle goes to the engine).
        /// </summary>
        public WinForms.Panel TouchPanel => m_wndTouchScreen.TouchPanel;

        /// <summary>
        /// The last character typed on the panel.
        /// </summary>
        public char KeyPressVal => m_cKeyPressVal;

        /// <summary>
        /// True when the last wheel turn over the panel was up (away from the user).
        /// </summary>
        public bool IsNavPressedUP => m_bNavPressedUP;

        #endregion

        #region Methods

        /// <summary>
        /// Shows or hides the four Lex knobs.
        /// </summary>
        public void vSetLexEncoderVisibility(Visibility eVisibility)
        {
            m_wndTouchScreen.LexEncoders.Visibility = eVisibility;
        }

        #endregion

        #region Handlers

        private void OnTouchScreenClosing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            m_wndTouchScreen.Hide();
        }

        /// <summary>
        /// A click gives the panel the keyboard.
        /// </summary>
        private void OnPanelMouseDown(object sender, WinForms.MouseEventArgs e)
        {
            m_wndTouchScreen.TouchPanel.Focus();
        }

        /// <summary>
        /// Up and Down reach KeyDown instead of moving the focus.
        /// </summary>
        private void OnPanelPreviewKeyDown(object sender, WinForms.PreviewKeyDownEventArgs e)
        {
            if (WinForms.Keys.Up == e.KeyCode || WinForms.Keys.Down == e.KeyCode)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Return, Up and Down go out as touch-control events; Return types no character.
        /// </summary>
        private void OnPanelKeyDown(object sender, WinForms.KeyEventArgs e)
        {
            if (WinForms.Keys.Return == e.KeyCode || WinForms.Keys.Up == e.KeyCode || WinForms.Keys.Down == e.KeyCode)
            {
                e.SuppressKeyPress = true;
                RaiseTouchControlEvent?.Invoke(this, new KeyEventArgs(Keyboard.PrimaryDevice,
                                               PresentationSource.FromVisual(m_wndTouchScreen),
                                               Environment.TickCount,
                                               KeyInterop.KeyFromVirtualKey((int)e.KeyCode)));
            }
        }

        private void OnPanelKeyPress(object sender, WinForms.KeyPressEventArgs e)
        {
            m_cKeyPressVal = e.KeyChar;
            RaiseTextInputEvent?.Invoke(this, EventArgs.Empty);
        }

        private void OnPanelMouseWheel(object sender, WinForms.MouseEventArgs e)
        {
            m_bNavPressedUP = e.Delta > 0;
            RaiseMouseEvent?.Invoke(this, new MouseWheelEventArgs(Mouse.PrimaryDevice, Environment.TickCount, e.Delta));
        }

        #endregion
    }
}
