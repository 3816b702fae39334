/*
 * Runs the loop calculator from the command line. 'list' prints the panel manufacturers and the
 * device catalogue. 'calc' reads a project file, validates it, calculates every loop, prints a
 * report and can save the project as JSON. Calc sets the shared ApplicationContextUtil unit and
 * brand values, which Print and the saved file then read.
 */
using LC3.Algorithm;
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Infrastructure.Dao;
using LC3.UIControls.Factory;
using LC3.UIControls.Helpers;
using LC3.UIControls.Models;
using LC3.Utils;
using LoopCalculator;
using Newtonsoft.Json;

// The desktop program's part, on the console:
//   list                                          the panels and the device catalogue
//   calc <project file> [--imperial] [--save <file>]  open, calculate, report and save a project
var factoryDao = new FactoryDao();
// Dialogs raised through the factory go to ConsoleDialogService, which prints the title and
// message to standard error and closes at once with an empty result.
var factory = new GuiObjectFactory(new ConsoleDialogService(), factoryDao);

// Exit codes are 0 on success, 1 when the project is refused and 2 for usage. 'calc' without a
// path falls through to Usage.
return args.FirstOrDefault() switch
{
    "list" => List(),
    "calc" when args.Length > 1 => Calc(args[1], args.Contains("--imperial"), SaveTo()),
    _ => Usage()
};

string SaveTo()
{
    // The file name is the argument after --save, and index > 0 skips the command word. For 'calc
    // p.json --save out.json' the index is 2 and the result is 'out.json'. A trailing --save gives
    // null, so nothing is saved.
    var index = Array.IndexOf(args, "--save");
    return index > 0 && index + 1 < args.Length ? args[index + 1] : null;
}

int Usage()
{
    Console.Error.WriteLine("usage: LoopCalculator list | calc <project file> [--imperial] [--save <file>]");
    return 2;
}

int List()
{
    Console.WriteLine("Panels");
    // A catalogue that comes back null prints as an empty list.
    foreach (var manufacturer in factory.GetPanelFactory().GetPanelManufacturersInfo(factoryDao, factory) ?? [])
    {
        Console.WriteLine($"  {manufacturer.LongName}");
        foreach (var panel in manufacturer.PanelsInfo)
        {
            Console.WriteLine($"    {panel.PanelId,5}  {panel.PanelName}");
        }
    }

    Console.WriteLine("Devices");
    foreach (var category in new SkuCatalogFactory().CreateCatalog(factoryDao, factory.GetReadFileInstance()) ?? [])
    {
        Console.WriteLine($"  {category.Name}");
        foreach (var product in category.Products)
        {
            Console.WriteLine($"    {product.Name}");
            foreach (var sku in product.SkuDetails)
            {
                Console.WriteLine($"      {sku.DeviceId,5}  {sku.PartNumber,-10} {sku.PartName} (up to {sku.MaxDevices} a loop)");
            }
        }
    }

    return 0;
}

int Calc(string path, bool imperial, string saveTo)
{
    // The saved file later takes its brand id from this value.
    ApplicationContextUtil.BrandId = CustomFileReader.GetBrandSettingsFromJson(factory.GetReadFileInstance()).BrandId;
    var projectFile = factory.GetProjectFileJsonInstance();
    var content = projectFile.Read(path);
    // Result blocks until the asynchronous schema check ends. Unreadable content (null) and a
    // schema failure both return 1.
    if (content == null || !projectFile.ValidateDataAgainstSchemaAsync(content).Result)
    {
        Console.Error.WriteLine($"{path}: not a project file of this program (it fails the schema check)");
        return 1;
    }

    var data = projectFile.Deserialize(content);
    // A null result or a failed loop-configuration check also returns 1, but without a message.
    if (data == null || !projectFile.ValidateLoopConfigurationData(data))
    {
        return 1;
    }

    ApplicationContextUtil.IsMetric = data.IsMetric;
    var panels = projectFile.LoadLoopConfigurationData(data);
    // --imperial only converts a metric project. The flag is cleared first, then each panel sets
    // its units. An imperial project stays imperial.
    if (imperial && ApplicationContextUtil.IsMetric)
    {
        ApplicationContextUtil.IsMetric = false;
        foreach (var panel in panels)
        {
            panel.SetUnits();
        }
    }

    var engine = new CalculationEngine();
    foreach (var panel in panels)
    {
        foreach (var loop in panel.Loops)
        {
            // Each loop is calculated from the Vin side, and its results are stored on the panel
            // under the loop's id. A null maximum cable run is stored as 0.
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

    Print(factory.GetLoopConfigurationReportData(data.ProjectName, panels, engine), panels);

    if (saveTo != null)
    {
        // The current unit flag is saved, so a project run with --imperial is saved as imperial.
        var saved = new LoopConfigurationData
        {
            Version = Details.Version.ToString(),
            BrandId = ApplicationContextUtil.BrandId,
            ProjectName = data.ProjectName,
            IsMetric = ApplicationContextUtil.IsMetric,
            Panels = panels
        };
        var json = JsonConvert.SerializeObject(saved, Formatting.Indented,
            new JsonSerializerSettings { ContractResolver = PanelPropertyContractResolver.Instance });
        factory.GetWriteFileInstance().WriteText(saveTo, json);
        Console.WriteLine($"Saved to {saveTo}");
    }

    return 0;
}

void Print(LC3.UIControls.Reports.LoopConfigurationReportData report, IList<Panel> panels)
{
    Console.WriteLine($"{report.ProjectName} ({(ApplicationContextUtil.IsMetric ? "metric" : "imperial")})");
    // Report panels and project panels are paired by position, and the loops below are paired the
    // same way. Zip stops at the shorter list.
    foreach (var (panelReport, panel) in report.PanelReportData.Zip(panels))
    {
        Console.WriteLine($"Panel {panelReport.PanelId} {panelReport.PanelName}{(panelReport.PanelLocation == null ? "" : $", {panelReport.PanelLocation}")}");
        foreach (var (loopReport, loop) in panelReport.LoopReportData.Zip(panel.Loops))
        {
            var result = loop.LoopResult;
            Console.WriteLine($"  {loopReport.LoopName}: {loopReport.LoopDesignStatus}, {loopReport.TotalDevicesInstalled} devices, {loopReport.TotalAddressesUsed} of {result.MaxAddresses} addresses");
            Console.WriteLine($"    Cable {loop.SelectedCableType.CableDescription}, {loopReport.CrossSectionArea}, {loopReport.Impedance}, {loop.TotalCableLength:0} {loop.CableUnit}");
            // MaxOutputCurrent is multiplied by 1000 to give milliamperes, so 0.4 prints as 400.
            // The '0.###' format prints a permitted drop of 3.0 as 3 and 1.25 as 1.25.
            Console.WriteLine($"    Alarm current {loopReport.TotalAlarmCurrent} of {result.MaxOutputCurrent * 1000:0} mA, quiescent current {loopReport.TotalQuiescentCurrent}");
            Console.WriteLine($"    Voltage drop {loopReport.VoltageDrop} of {result.MaxPermissibleDrop:0.###} V permitted, maximum cable run {loopReport.MaxCableRun}");
            foreach (var (kind, list) in new[] { ("Fault", result.ErrorList), ("Warning", result.WarningList), ("Note", result.InfoList) })
            {
                foreach (var error in list)
                {
                    Console.WriteLine($"    {kind}: {error.Message}");
                }
            }

            foreach (var sku in loopReport.SkuReportData)
            {
                Console.WriteLine($"    {sku.Quantity,4} x {sku.SkuNumber,-10} {sku.SkuName,-26} quiescent {sku.QuiescentCurrent,-9} alarm {sku.AlarmCurrent}");
            }
        }
    }
}
