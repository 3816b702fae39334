namespace LC3.Utils;

/// <summary>
/// Asks the user where to save, then writes the content there.
/// </summary>
public interface ISaveFile
{
    /// <summary>
    /// The path written, or null when the user cancels.
    /// </summary>
    string Save(string filter, string defaultExt, string content);
}
