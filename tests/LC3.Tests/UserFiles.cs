using LC3.Utils.FilePath;

namespace LC3.Tests;

/// <summary>
/// Gives the user's own files (user-defined panels, favourite devices) the content a test needs,
/// and puts back what was there before.
/// </summary>
internal sealed class UserFiles : IDisposable
{
    public const string UserPanel = """
        [ { "PanelId": 3001, "PanelName": "Site panel", "LoopCount": 1, "MaxAlarmLeds": 8, "MaxLoopCurrent": 0.4,
            "MaxRemoteLeds": 4, "Impedance": 0.3, "MinLoopVoltage": 1900 } ]
        """;

    private readonly Dictionary<string, string> _saved = new();

    public UserFiles(string userPanels = null, string favouriteDevices = null)
    {
        Set(CustomFilePath.UserPanels, userPanels);
        Set(CustomFilePath.FavouriteDevices, favouriteDevices);
    }

    /// <summary>
    /// Null leaves no file, as on a first run.
    /// </summary>
    private void Set(CustomFilePath file, string content)
    {
        var path = CustomFilePaths.GetPath(file);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        _saved[path] = File.Exists(path) ? File.ReadAllText(path) : null;
        File.Delete(path);
        if (content != null)
        {
            File.WriteAllText(path, content);
        }
    }

    public void Dispose()
    {
        foreach (var (path, content) in _saved)
        {
            File.Delete(path);
            if (content != null)
            {
                File.WriteAllText(path, content);
            }
        }
    }
}
