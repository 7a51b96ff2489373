namespace IOModuleLib.Common
{
    /// <summary>
    /// State variables of a physical device that the I/O module window writes through CIOCardEventArgs
    /// and reads back from the engine data.
    /// </summary>
    public static class CIOModuleStateVariables
    {
        /// <summary>The module type (EIOModuleType) of the slot.</summary>
        public const int m_nSV_MODULE_TYPE = 10;

        /// <summary>The expansion card type (EEmmaExpansionCardType) of the slot; eNone removes the card.</summary>
        public const int m_nSV_EXPANSION_CARD_TYPE = 11;

        /// <summary>The name of the expansion card.</summary>
        public const int m_nSV_CARD_NAME = 12;

        /// <summary>A range switch: the value is 1 (on) or 0 (off), the extended value the range number.</summary>
        public const int m_nSV_RANGE_ENABLED = 13;

        /// <summary>The name of the stage box.</summary>
        public const int m_nSV_STAGE_BOX_NAME = 14;

        /// <summary>The card type of a stage box slot; the extended value is the stage box slot (0..11).</summary>
        public const int m_nSV_STAGE_BOX_CARD_TYPE = 15;
    }
}
