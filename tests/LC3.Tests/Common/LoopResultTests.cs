/*
 * Checks what SetLoopResults makes of a loop's voltage drop and alarm current: the limits it
 * derives, the faults, warnings and notes it lists, and whether the loop's tab image appears. The
 * drop and current are set by hand and the engine is not run, so only the limit rules are tested.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;
using static LC3.Tests.TestCatalog;

namespace LC3.Tests.Common;

public class LoopResultTests
{
    /// <summary>
    /// An XP panel (24 V, 200 mA, 126 addresses) with one loop of five XP detectors; the devices
    /// need 17 V, so 7 V may drop.
    /// </summary>
    private static Panel PanelWithDetectors(int quantity = 5)
    {
        var panel = Panel(() => [Detector()]);
        SetQuantity(panel, panel.Loops[0], 10, quantity);
        return panel;
    }

    /// <summary>
    /// Hands the given drop and current to the panel, then returns the result the loop holds
    /// afterwards, which is what the assertions read.
    /// </summary>
    private static ILoopResult SetResults(Panel panel, double voltageDrop, double alarmCurrent)
    {
        var result = new LoopResult { TotalVinVoltageDrop = voltageDrop, TotalAlarmCurrent = alarmCurrent };
        panel.SetLoopResults(result, 1);
        return panel.Loops[0].LoopResult;
    }

    [Fact]
    public void ResultWithinTheRulesHasNoFindingsAndNoTabIcon()
    {
        var panel = PanelWithDetectors();

        // A drop equal to the permissible drop and the panel's full current still pass.
        var result = SetResults(panel, 7.0, 0.2);

        // The limits are inclusive: 7 V against 7 V and 0.2 A against 0.2 A give no findings.
        Assert.Equal(7.0, result.MaxPermissibleDrop, 9);
        Assert.Equal(0.2, result.MaxOutputCurrent);
        Assert.Equal(5u, result.TotalAddressesUsed);
        Assert.True(result.IsAddressLayersValid);
        Assert.Empty(result.ErrorList);
        Assert.Empty(result.WarningList);
        Assert.Empty(result.InfoList);
        Assert.Null(panel.Loops[0].Image);
    }

    [Fact]
    public void VoltageDropAndAlarmCurrentOverTheLimitsAreFaultsThatShowTheTabIcon()
    {
        var panel = PanelWithDetectors();

        var result = SetResults(panel, 7.01, 0.21);

        // When both limits are exceeded slightly, the voltage-drop fault comes first in the list
        // and the alarm-current fault second.
        Assert.Equal([TextResources.VoltageDropErrorMessage, TextResources.AlarmCurrentErrorMessage],
            result.ErrorList.Select(e => e.Message));
        Assert.All(result.ErrorList, e => Assert.Equal(ErrorTypeEnum.Fault, e.ErrorType));
        Assert.NotNull(panel.Loops[0].Image);

        // Once both values are back within the limits the image clears, so it follows only the
        // latest result.
        SetResults(panel, 1, 0.01);
        Assert.Null(panel.Loops[0].Image);
    }

    [Fact]
    public void EightyPercentOfTheAddressesIsAWarningAndAnInvalidLayerAFault()
    {
        // 80 % of 126 rounds to 101.
        Assert.Empty(SetResults(PanelWithDetectors(100), 1, 0.01).WarningList);

        // 101 addresses reach the 80 % threshold, which is only a warning.
        var warned = SetResults(PanelWithDetectors(101), 1, 0.01);
        Assert.Equal(TextResources.TotalAddresses80PercentWarning, Assert.Single(warned.WarningList).Message);
        Assert.Empty(warned.ErrorList);

        // 127 is one more than the panel's 126 addresses, so the layer check fails. That is listed
        // as an error, and the warning list stays empty.
        var panel = PanelWithDetectors(127);
        var invalid = SetResults(panel, 1, 0.01);
        Assert.Equal(TextResources.AddressLayersInvalidWarning, Assert.Single(invalid.ErrorList).Message);
        Assert.Empty(invalid.WarningList);
        Assert.NotNull(panel.Loops[0].Image);
    }

    [Fact]
    public void NonCoreDevicesOnACorePanelAreANoteAndTakeTheStandardMinimum()
    {
        var panel = Panel(() => [Detector(), Dual()]);
        panel.SupportedAddressLayers = AddressLayersEnum.Xp0 | AddressLayersEnum.Core01;
        // The core minimum voltage is 2600 hundredths of a volt.
        panel.MinLoopVoltageCore = 2600;
        SetQuantity(panel, panel.Loops[0], 51, 1);

        // Core devices only: the core minimum of 26 V leaves 9 V.
        var coreOnly = SetResults(panel, 1, 0.01);
        Assert.False(coreOnly.IsMixedSystem);
        Assert.Equal(9.0, coreOnly.MaxPermissibleDrop, 9);
        Assert.Empty(coreOnly.InfoList);

        // Adding an XP detector makes the loop mixed. The permissible drop falls back to the
        // standard minimum, and an info note is listed that is neither an error nor a reason to
        // show the image.
        SetQuantity(panel, panel.Loops[0], 10, 1);
        var mixed = SetResults(panel, 1, 0.01);
        Assert.True(mixed.IsMixedSystem);
        Assert.Equal(7.0, mixed.MaxPermissibleDrop, 9);
        var note = Assert.Single(mixed.InfoList);
        Assert.Equal((ErrorTypeEnum.Info, TextResources.MixedSystem), (note.ErrorType, note.Message));
        Assert.Empty(mixed.ErrorList);
        Assert.Null(panel.Loops[0].Image);
    }

    /// <summary>
    /// A device on XP and the first core layer; a loop that holds only this device is not mixed.
    /// </summary>
    private static LoopDevice Dual()
    {
        var dual = Device(51, PointPositionType.Device, 0.0002);
        dual.SupportedAddressLayers = AddressLayersEnum.Xp0 | AddressLayersEnum.Core01;
        return dual;
    }

    [Fact]
    public void DefaultResultsTakeThePanelLimitsAndTheLongestRun()
    {
        var panel = Panel(() => [Detector()], 2);

        // Default results need no calculation: each loop gets the panel's limits and the longest
        // cable run.
        panel.SetDefaultLoopResults();

        Assert.All(panel.Loops, loop =>
        {
            Assert.Equal(3000, loop.LoopResult.MaxCableRun);
            Assert.Equal(0.2, loop.LoopResult.MaxOutputCurrent);
            Assert.Equal(126, loop.LoopResult.MaxAddresses);
            // No device on the loop: 24 V less the 17 V that an empty loop assumes.
            Assert.Equal(7.0, loop.LoopResult.MaxPermissibleDrop, 9);
        });
    }
}
