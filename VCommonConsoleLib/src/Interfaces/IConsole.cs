namespace VCommonConsoleLib.Interfaces
{
    /// <summary>
    /// A console surface the main window can show.
    /// </summary>
    public interface ISiConsole
    {
    }

    /// <summary>
    /// A view model that chooses the console variant.
    /// </summary>
    public interface ISiConsoleVariant
    {
    }

    /// <summary>
    /// Makes the console surface for a chosen console.
    /// </summary>
    public interface IConsoleFactory
    {
        ISiConsole GetVirtualConsole { get; }
    }
}
