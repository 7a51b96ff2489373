/*
 * Gathers shared settings for I/O module expansion cards and stage boxes: a long description and a
 * short name for each card type, menu text, slot and range counts, and mutable brushes and a
 * button style. The brushes and style have no initializer, so they stay null until something
 * assigns them.
 */
using System.Windows.Media;

namespace IOModuleLib.Common
{
	public static class CIOModuleCommonData
	{
        public const string m_strDEF_CARD_DESC_4CHAES = "4 CH AES/EBU XLR Card";
        public const string m_strDEF_CARD_DESC_8CHAES = "8 CH AES/EBU XLR Card";
        public const string m_strDEF_CARD_DESC_AVIOM  = "AVIOM OUT Card";
        public const string m_strDEF_CARD_DESC_COBRANET = "COBRANET IN/OUT Card";
        public const string m_strDEF_CARD_DESC_MADI = "MADI IN/OUT Card";
        public const string m_strDEF_CARD_DESC_MULTI = "MULTI DIGITAL IN/OUT CARD";
        public const string m_strDEF_CARD_DESC_BLUX = "BLU LINK Card";
        public const string m_strDEF_CARD_DESC_DANTE = "DANTE Card";
        public const string m_strDEF_CARD_DESC_MADI_USB = "MADI/USB Combo Card";

        public const string m_strDEF_CARD_NAME_4CHAES = "4 CH AES Card";
        public const string m_strDEF_CARD_NAME_8CHAES = "8 CH AES Card";
        public const string m_strDEF_CARD_NAME_AVIOM = "AVIOM Card";
        public const string m_strDEF_CARD_NAME_COBRANET = "COBRANET Card";
        public const string m_strDEF_CARD_NAME_MADI = "MADI Card";
        public const string m_strDEF_CARD_NAME_MULTI = "MULTI DIGITAL IN/OUT CARD";
        public const string m_strDEF_CARD_NAME_BLUX = "BLU LINK Card";
        public const string m_strDEF_CARD_NAME_DANTE = "DANTE Card";
        public const string m_strDEF_CARD_NAME_MADI_USB = "MADI/USB Combo Card";

        public const string m_str_MENU_REMOVE_CARD = "Remove card";
        /// <summary>
        /// The value ends with a space, so any text joined after it reads as a separate word.
        /// </summary>
        public const string m_str_MENU_ADD = "Add ";

        public const int m_nSTAGE_BOX_SLOTS = 12;
        public const int m_nINPUT_RANGES = 4;
        public const int m_nOUTPUT_RANGES = 4;

        /// <summary>
        /// This equals the input range count (4 here), so output ranges follow input ranges 0–3 and
        /// start at 4.
        /// </summary>
        public const uint m_nFIRST_OUTPUT_RANGES = (uint)m_nINPUT_RANGES;

        /// <summary>
        /// The trailing space is part of the value.
        /// </summary>
        public const string m_strDefaultSlotDescription = "Empty Expansion Card Slot ";
        public static SolidColorBrush m_scbOnFocusBackGrndClr;
        public static SolidColorBrush m_scbOnFocusForeGrndClr;

        public static System.Windows.Style m_StageBoxBtnStyle;

		/// <summary>
		/// This is static but not const, so it can be reassigned at run time.
		/// </summary>
		public static string m_strSiModuleDatabaseEditingAPISurfaceTagName = "IOModuleEditSurface";
	}
}
