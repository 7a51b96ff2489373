namespace VCommonConsoleLib.Utils
{
    /// <summary>
    /// Classes of engine data objects; the I/O module class carries the expansion-card data.
    /// </summary>
    public enum eHcaClass
    {
        eClassIormHca
    }
}
