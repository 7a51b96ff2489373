namespace nsIOModuleDatabase
{
    /// <summary>
    /// Basic type of the I/O module a physical device slot holds.
    /// </summary>
    public enum EIOModuleType
    {
        eNone,
        eExpansionCard
    }
}
