/*
 * Tests the update check by pointing the feed address at a temporary folder and writing a feed
 * that offers a given version. The update window's text is captured from console output. The saved
 * feed address is restored and the folder deleted in Dispose. The tests cover when the window
 * shows, that each check reports only its own result, and the once-a-day rule.
 */
using LC3.Infrastructure.Dao;
using LC3.UIControls.Factory;
using LC3.UIControls.Properties;
using LC3.Utils;

namespace LC3.Tests.UIControls;

public class UpdateCheckTests : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory("lc3-feed").FullName;
    /// <summary>
    /// Captured at construction so that Dispose can restore the address Check overwrites.
    /// </summary>
    private readonly string _feedUrl = Settings.Default.UpdateFeedUrl;
    private readonly RecordingDialogService _dialogService = new();
    private readonly GuiObjectFactory _factory;

    public UpdateCheckTests()
    {
        _factory = new GuiObjectFactory(_dialogService, new FactoryDao());
    }

    public void Dispose()
    {
        Settings.Default.UpdateFeedUrl = _feedUrl;
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// Runs a check against a feed that offers the given version (none: no feed at all) and
    /// returns what the update window showed.
    /// </summary>
    private string Check(string offeredVersion, bool isManual = false, int checks = 1)
    {
        // The brand goes into the feed's address.
        Settings.Default.UpdateFeedUrl = Path.Combine(_folder, "feed-{0}.xml");
        // The {0} placeholder filled with BrandEnum.LC3 gives this file name.
        var feed = Path.Combine(_folder, "feed-LC3.xml");
        // Deleting first means a null version leaves no feed, rather than an earlier check's file.
        File.Delete(feed);
        if (offeredVersion != null)
        {
            File.WriteAllText(feed, $"<?xml version=\"1.0\"?><item><version>{offeredVersion}</version><url>file:///setup-{offeredVersion}.msi</url></item>");
        }

        // Console output is restored in finally, even if a check throws.
        var console = Console.Out;
        var window = new StringWriter();
        Console.SetOut(window);
        try
        {
            for (var i = 0; i < checks; i++)
            {
                _factory.GetAutoUpdateInstance(isManual, null).Start(BrandEnum.LC3);
            }
        }
        finally
        {
            Console.SetOut(console);
        }

        return window.ToString();
    }

    [Fact]
    public void CheckShowsTheUpdateWindowForANewerVersionOnly()
    {
        var offer = Check("99.0.0.0");
        Assert.Contains("version 99.0.0.0 is available", offer);
        Assert.Contains("setup-99.0.0.0.msi", offer);

        // An automatic check stays silent when there is nothing newer, or when the check fails.
        Assert.Equal("", Check("0.0.0.1"));
        Assert.Equal("", Check(null));
        Assert.Empty(_dialogService.Shown);

        // A check the user started shows the window too.
        Assert.Contains("99.0.0.0", Check("99.0.0.0", isManual: true));
        Assert.Empty(_dialogService.Shown);
    }

    [Fact]
    public void EachCheckHandlesOnlyItsOwnResult()
    {
        var offers = Check("99.0.0.0", checks: 2);

        // Two checks must give exactly two non-empty output lines.
        Assert.Equal(2, offers.Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
    }

    [Fact]
    public void UpdateIsDueADayAfterTheLastCheckWhichIsThenRecorded()
    {
        var appSettings = _factory.GetAppSettings();
        var autoUpdate = _factory.GetAutoUpdateInstance(false, null);
        // 25 hours back is past one day, so the check is due; 23 hours back is not.
        appSettings.LastUpdated = DateTime.Now.AddHours(-25);
        appSettings.Save();

        Assert.True(autoUpdate.IsUpdateDue(appSettings));

        // Reload shows that IsUpdateDue saved the current time, so an immediate second call is not
        // due.
        appSettings.Reload();
        Assert.InRange(DateTime.Now - appSettings.LastUpdated, TimeSpan.Zero, TimeSpan.FromMinutes(1));
        Assert.False(autoUpdate.IsUpdateDue(appSettings));
        appSettings.LastUpdated = DateTime.Now.AddHours(-23);
        appSettings.Save();
        Assert.False(autoUpdate.IsUpdateDue(appSettings));
    }
}
