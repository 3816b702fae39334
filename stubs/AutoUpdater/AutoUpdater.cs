// Stand-in for AutoUpdater.NET (not served by the package registry): only the members that the
// LC3 parts call. It reads the update feed for real; its update window is a plain stand-in that
// writes the offer to the console.
using System.Drawing;
using System.Reflection;
using System.Xml.Linq;

namespace AutoUpdaterDotNET;

/// <summary>
/// Checks an update feed: an XML document whose item element holds the newest version and the
/// address of its installer.
/// </summary>
public static class AutoUpdater
{
    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

    /// <summary>
    /// Raised with the outcome of each check.
    /// </summary>
    public static event CheckForUpdateEventHandler CheckForUpdateEvent;

    /// <summary>
    /// The version to compare with; when null, the version of the program that runs.
    /// </summary>
    public static Version InstalledVersion { get; set; }
    public static string HttpUserAgent { get; set; }
    public static string DownloadPath { get; set; }
    public static string InstallationPath { get; set; }
    public static string ExecutablePath { get; set; }
    public static string AppTitle { get; set; }
    public static bool ShowRemindLaterButton { get; set; } = true;
    public static bool ShowSkipButton { get; set; } = true;
    public static Bitmap Icon { get; set; }

    /// <summary>
    /// Reads the feed at the address (a file path or a URI), compares its version with the
    /// installed one and reports the outcome, or the error that stopped the check.
    /// </summary>
    public static void Start(string appCast)
    {
        var args = new UpdateInfoEventArgs
        {
            InstalledVersion = InstalledVersion ?? Assembly.GetEntryAssembly()?.GetName().Version
        };

        try
        {
            var item = XDocument.Load(appCast).Descendants("item").First();
            args.CurrentVersion = item.Element("version")?.Value;
            args.DownloadURL = item.Element("url")?.Value;
            args.IsUpdateAvailable = new Version(args.CurrentVersion) > args.InstalledVersion;
        }
        catch (Exception exception)
        {
            args.Error = exception;
        }

        CheckForUpdateEvent?.Invoke(args);
    }

    /// <summary>
    /// Offers the newer version to the user.
    /// </summary>
    public static void ShowUpdateForm(UpdateInfoEventArgs args)
    {
        Console.WriteLine($"{AppTitle}: version {args.CurrentVersion} is available (installed {args.InstalledVersion}): {args.DownloadURL}");
    }
}

/// <summary>
/// The outcome of an update check.
/// </summary>
public class UpdateInfoEventArgs : EventArgs
{
    public bool IsUpdateAvailable { get; set; }
    public string CurrentVersion { get; set; }
    public Version InstalledVersion { get; set; }
    public string DownloadURL { get; set; }
    public Exception Error { get; set; }
}
