namespace LC3.Utils;

/// <summary>
/// Asks the user for a file to open.
/// </summary>
public interface IOpenFile
{
    /// <summary>
    /// The chosen path, or null when the user cancels.
    /// </summary>
    string Open(string filter, string defaultExt);
}
