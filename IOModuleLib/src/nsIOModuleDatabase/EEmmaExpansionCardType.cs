namespace nsIOModuleDatabase
{
    /// <summary>
    /// The expansion card kinds named in CIOModuleCommonData; eNone is an empty slot.
    /// </summary>
    public enum EEmmaExpansionCardType
    {
        eNone,
        e4ChAes,
        e8ChAes,
        eAviom,
        eCobranet,
        eMadi,
        eMulti,
        eBluLink,
        eDante,
        eMadiUsb
    }
}
