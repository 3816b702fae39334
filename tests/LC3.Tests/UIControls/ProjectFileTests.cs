/*
 * Opens a sample two-panel project in the same steps the program follows: read the file, check it
 * against the schema, deserialise it, check its version, and rebuild the panels from the catalogue
 * and user files. The tests then check the loaded loops and their address counts, the refusals of
 * schema and version checks, a save and reopen round trip, and the report figures after each
 * loop's results are calculated. The constructor sets the static brand and metric flags that every
 * test depends on, and Dispose clears the brand again.
 */
using LC3.Algorithm;
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;
using LC3.Infrastructure.Dao;
using LC3.UIControls.Factory;
using LC3.UIControls.Models;
using LC3.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LC3.Tests.UIControls;

/// <summary>
/// Opening, saving and reporting a project: a core panel in imperial units with an overloaded
/// loop, a user-defined panel, and a panel that the catalogue does not know.
/// </summary>
public class ProjectFileTests : IDisposable
{
    /// <summary>
    /// The sample is looked up under Data beside the test assembly.
    /// </summary>
    private static readonly string Sample = Path.Combine(AppContext.BaseDirectory, "Data", "TwoPanels.json");
    private readonly GuiObjectFactory _factory;
    private readonly IProjectFileJson _projectFile;

    public ProjectFileTests()
    {
        // As the program starts: the brand from the brand setting, metric units.
        ApplicationContextUtil.BrandId = "LC3";
        ApplicationContextUtil.IsMetric = true;
        _factory = new GuiObjectFactory(new RecordingDialogService(), new FactoryDao());
        _projectFile = _factory.GetProjectFileJsonInstance();
    }

    public void Dispose()
    {
        ApplicationContextUtil.BrandId = null;
    }

    /// <summary>
    /// Each step must succeed before the next one runs; .Result waits on the asynchronous schema
    /// check, and a false result fails the test at that point.
    /// </summary>
    private IList<Panel> Open(string path)
    {
        var content = _projectFile.Read(path);
        Assert.True(_projectFile.ValidateDataAgainstSchemaAsync(content).Result);
        var data = _projectFile.Deserialize(content);
        Assert.True(_projectFile.ValidateLoopConfigurationData(data));
        return _projectFile.LoadLoopConfigurationData(data);
    }

    /// <summary>
    /// Each loop's results, set as the program's views set them.
    /// </summary>
    private static void Calculate(IEnumerable<Panel> panels, ICalculationEngine engine)
    {
        foreach (var panel in panels)
        {
            foreach (var loop in panel.Loops)
            {
                // Both figures are worked out from the Vin side; a loop for which no maximum cable
                // run is found gets 0.
                var drop = engine.GetVoltageDropResults(panel, loop.LoopId, CalculationDirection.FromVinSide);
                panel.SetLoopResults(new LoopResult
                {
                    TotalAlarmCurrent = drop.TotalAlarmCurrent,
                    TotalQuiescentCurrent = drop.TotalQuiescentCurrent,
                    TotalVinVoltageDrop = drop.TotalVoltageDrop,
                    MaxCableRun = engine.CalculateMaxCableRun(panel, loop.LoopId, CalculationDirection.FromVinSide) ?? 0
                }, loop.LoopId);
            }
        }
    }

    /// <summary>
    /// Only installed devices are kept, so loops are compared by what they hold, not by the full
    /// list of devices on offer.
    /// </summary>
    private static Dictionary<int, int> Quantities(ILoop loop) =>
        loop.LoopDeviceQuantityDictionary.Where(q => q.Value.Quantity > 0).ToDictionary(q => q.Key, q => q.Value.Quantity);

    [Fact]
    public void OpeningRebuildsTheKnownPanelsAndFillsThemFromTheFile()
    {
        var panels = Open(Sample);

        // Panel 201 is a catalogue panel and 3001 a user-defined one, and both come through
        // loading.
        Assert.Equal([201, 3001], panels.Select(p => p.PanelId));
        var main = panels[0];
        Assert.Equal(("Main panel", "Ground floor", "By the entrance", 30), (main.PanelName, main.PanelLocation, main.Notes, main.MaxAlarmLeds));
        Assert.Equal([1, 2], main.Loops.Select(l => l.LoopId));

        var loop = main.Loops[0];
        // Cable type 2 is the fire resistant cable, so the loop's Fireproof follows the chosen
        // cable; wire 3 gives 7.41 Ω/km.
        Assert.Equal((2, 3, 7.41, Fireproof.Yes), (loop.SelectedCableType.CableTypeId, loop.SelectedWire.WireId, loop.Impedance, loop.Fireproof));
        // Feet in the file, metres in the program; no length from the last device takes the first.
        Assert.Equal(500, loop.TotalCableLength, 3);
        Assert.Equal(20, loop.LengthToFirstDevice, 3);
        Assert.Equal(loop.LengthToFirstDevice, loop.LengthFromLastDevice);
        Assert.Equal((2, 5, 7, 9, 11, "Stairs and lobby"), (loop.SelectedVolumeSetting.LabelId, loop.SelectedXpVolumeSetting.LabelId,
            loop.SelectedVadSetting.LabelId, loop.SelectedVidSetting.LabelId, loop.SelectedLocalLed.LabelId, loop.Notes));

        // Each device's settings; the 80 sounder beacons held to the 64 a loop takes.
        var beacon = loop.LoopDeviceQuantityDictionary[1004].LoopDevice;
        Assert.Equal((3, 7), (beacon.SelectedVolumeSetting.LabelId, beacon.SelectedVadSetting.LabelId));
        var io = loop.LoopDeviceQuantityDictionary[1007].LoopDevice;
        Assert.Equal((9, 11), (io.SelectedVidSetting.LabelId, io.SelectedLocalLed.LabelId));
        Assert.Equal(new Dictionary<int, int> { [1001] = 5, [1004] = 64, [1007] = 1 }, Quantities(loop));
        Assert.Equal(2, loop.LoopDeviceQuantityDictionary[1003].LoopDevice.SelectedVolumeSetting.LabelId);

        // On the core panel the XP-only detectors and interface take two addresses each.
        Assert.Equal(10u + 64u + 2u, loop.GetTotalAddressesUsed());
        Assert.Equal([(1001, 5), (1004, 64), (1007, 1)], loop.DeviceInstalledList.Select(s => (s.DeviceId, s.Quantity)));
        // 5 + 64 + 1 installed devices.
        Assert.Equal(70, loop.TotalDevicesInstalled);
        Assert.Empty(Quantities(main.Loops[1]));

        // The user-defined panel keeps the limits in the file.
        var site = panels[1];
        Assert.Equal(("Site panel", 1, 8, 4, 0.4, 0.3, 1900), (site.PanelName, site.LoopCount, site.MaxAlarmLeds, site.MaxRemoteLeds,
            site.MaxLoopCurrent, site.Impedance, site.MinLoopVoltage));
        Assert.Equal(new Dictionary<int, int> { [1002] = 4, [1005] = 4, [1006] = 1, [1003] = 2 }, Quantities(site.Loops[0]));
        // The site loop's 11 devices use only 6 addresses.
        Assert.Equal(6u, site.Loops[0].GetTotalAddressesUsed());
        Assert.Equal(15, site.Loops[0].LengthFromLastDevice, 3);
    }

    [Fact]
    public void SchemaAndValidationRefuseWhatThisProgramDidNotWrite()
    {
        // Each of these fails the schema: an empty object, IsMetric given as a string, a panel
        // with only an id, and text that is not JSON.
        Assert.False(_projectFile.ValidateDataAgainstSchemaAsync("{}").Result);
        Assert.False(_projectFile.ValidateDataAgainstSchemaAsync("""{ "Version": "3.1.0.0", "BrandId": "LC3", "IsMetric": "yes", "Panels": [] }""").Result);
        Assert.False(_projectFile.ValidateDataAgainstSchemaAsync("""{ "Version": "3.1.0.0", "BrandId": "LC3", "IsMetric": true, "Panels": [ { "Id": 101 } ] }""").Result);
        Assert.False(_projectFile.ValidateDataAgainstSchemaAsync("not a project").Result);

        // A file of a newer version, or of no version, is refused. (A brand other than the
        // program's, and a file without panels, are refused through a dialog, on Windows.)
        Assert.True(_projectFile.ValidateLoopConfigurationData(new LoopConfigurationData { Version = "3.1.0.12", BrandId = "LC3", Panels = [] }));
        Assert.False(_projectFile.ValidateLoopConfigurationData(new LoopConfigurationData { Version = "3.1.1.0", BrandId = "LC3", Panels = [] }));
        Assert.False(_projectFile.ValidateLoopConfigurationData(new LoopConfigurationData { Version = "three", BrandId = "LC3", Panels = [] }));
    }

    [Fact]
    public void SavedProjectWritesUserDefinedLimitsOnlyAndOpensToTheSameLoops()
    {
        var panels = Open(Sample);
        Calculate(panels, new CalculationEngine());
        var data = new LoopConfigurationData
        {
            Version = Details.Version.ToString(),
            BrandId = ApplicationContextUtil.BrandId,
            ProjectName = "Riverside offices",
            IsMetric = ApplicationContextUtil.IsMetric,
            Panels = panels
        };

        // The contract resolver decides which panel properties are written, and the file is
        // written through the program's own writer.
        var json = JsonConvert.SerializeObject(data, new JsonSerializerSettings { ContractResolver = PanelPropertyContractResolver.Instance });
        var path = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.json");
        _factory.GetWriteFileInstance().WriteText(path, json);
        try
        {
            var written = JObject.Parse(json)["Panels"];
            // The catalogue panel's limits are left out because the catalogue supplies them on
            // opening, while the user panel's limits are written.
            Assert.Null(written[0]["MaxAlarmLeds"]);
            Assert.Null(written[0]["NumberOfLoops"]);
            Assert.Equal((8, 1, 1900), ((int)written[1]["MaxAlarmLeds"], (int)written[1]["NumberOfLoops"], (int)written[1]["MinLoopVoltage"]));

            var reopened = Open(path);

            // Reopening the saved file gives the same panels, loop counts and installed
            // quantities.
            Assert.Equal(panels.Select(p => (p.PanelId, p.PanelName, p.Loops.Count)), reopened.Select(p => (p.PanelId, p.PanelName, p.Loops.Count)));
            Assert.Equal(panels.SelectMany(p => p.Loops).Select(Quantities), reopened.SelectMany(p => p.Loops).Select(Quantities));
            // Saved in metres this time, the length reads back as the same 500 m that the feet in
            // the sample gave.
            Assert.Equal(500, reopened[0].Loops[0].TotalCableLength, 3);
            Assert.Equal(0.4, reopened[1].MaxLoopCurrent);
        }
        finally
        {
            // The temporary file is removed even when an assertion fails.
            File.Delete(path);
        }
    }

    [Fact]
    public void ReportGivesEachLoopsFiguresAndFaultsAndEachSkuSummedOverItsPoints()
    {
        var panels = Open(Sample);
        var engine = new CalculationEngine();
        Calculate(panels, engine);

        // The report is built from the panels after their results have been set, and the same
        // engine is passed in.
        var report = _factory.GetLoopConfigurationReportData("Riverside offices", panels, engine);

        Assert.Equal("Riverside offices", report.ProjectName);
        Assert.Equal([("Main panel", "Ground floor", 2), ("Site panel", null, 1)],
            report.PanelReportData.Select(p => (p.PanelName, p.PanelLocation, p.LoopReportData.Count)));

        // 64 sounder beacons overload the main panel's first loop.
        var overloaded = report.PanelReportData[0].LoopReportData[0];
        // 76 is the address count worked out in the first test, and the 2.5 mm² comes from the
        // selected wire 3.
        Assert.Equal((TextResources.Overloaded, 76u, "2.5 mm²"), (overloaded.LoopDesignStatus, overloaded.TotalAddressesUsed, overloaded.CrossSectionArea));
        Assert.Contains(overloaded.ErrorList, e => e.Message == TextResources.AlarmCurrentErrorMessage);
        // 64 × 0.6 mA gives 38.4 mA, and 64 × (18 + 4) mA gives 1408 mA; the figures are summed
        // over all the beacons and formatted with their unit.
        var beacons = overloaded.SkuReportData.Single(s => s.Id == 1004);
        // 0.6 mA quiescent; 18 mA at the loudest volume and 4 mA of flash, each.
        Assert.Equal((64, "38.4 mA", "1408 mA"), (beacons.Quantity, beacons.QuiescentCurrent, beacons.AlarmCurrent));

        var site = report.PanelReportData[1].LoopReportData[0];
        // 4 + 4 + 1 + 2 gives 11 installed devices, and the loop stays within its limits.
        Assert.Equal((TextResources.StatusOk, 11), (site.LoopDesignStatus, site.TotalDevicesInstalled));
        Assert.Equal("12.1 Ω/km", site.Impedance);
        // The detectors' alarm LEDs and one remote LED; the bases in their points draw no alarm
        // current; the remote indicator's LED.
        var skus = site.SkuReportData.ToDictionary(s => s.Id, s => (s.QuiescentCurrent, s.AlarmCurrent));
        // Four detectors: 4 × 0.3 mA quiescent, and in alarm 4 × 5 mA of alarm LED plus one 4 mA
        // remote LED.
        Assert.Equal(("1.2 mA", "24 mA"), skus[1002]);
        Assert.Equal(("0.4 mA", "0 mA"), skus[1005]);
        Assert.Equal(("0.1 mA", "4 mA"), skus[1006]);
        // Two sounders at 0.5 mA quiescent and 8 mA in alarm each.
        Assert.Equal(("1 mA", "16 mA"), skus[1003]);
    }
}
