using LC3.Algorithm;
using LC3.Common.Helpers;
using LC3.Common.Models;
using static LC3.Tests.TestCatalog;

namespace LC3.Tests.Algorithm;

public class CalculationEngineTests
{
    private readonly CalculationEngine _engine = new();

    /// <summary>
    /// Two detectors (5.2 mA in alarm) and a sounder (10.3 mA, 0.05 Ω isolator) on 500 m of
    /// 20 Ω/km cable, 30 m to the first device and 20 m from the last, behind a 1 Ω panel: points
    /// in rising current order panel, detector, detector, sounder; cables 30 m, 225 m, 225 m,
    /// 20 m, i.e. 1.2 Ω, 9 Ω, 9 Ω and 0.8 Ω for the pair of cores.
    /// </summary>
    private static Panel PanelWithDetectorsAndSounder(Fireproof fireproof = Fireproof.No)
    {
        var panel = Panel(() => [Detector(), Sounder()], fireproof: fireproof);
        var loop = panel.Loops[0];
        loop.TotalCableLength = 500;
        loop.LengthToFirstDevice = 20;
        loop.LengthFromLastDevice = 30;
        SetQuantity(panel, loop, 10, 2);
        SetQuantity(panel, loop, 20, 1);
        return panel;
    }

    [Fact]
    public void VinSideGivesCurrentsAlarmDropAndTestDropsOnTop()
    {
        var result = _engine.GetVoltageDropResults(PanelWithDetectorsAndSounder(), 1, CalculationDirection.FromVinSide);

        Assert.Equal(0.0207, result.TotalAlarmCurrent, 9);
        Assert.Equal(0.0007, result.TotalQuiescentCurrent, 9);
        // 20.2 Ω up to the last device: the sounder's isolator draws 15 mA, the reply pulse 20 mA.
        Assert.Equal(0.303, result.TotalIsolatorTestVoltageDrop, 9);
        Assert.Equal(0.404, result.TotalReplyPulseTestVoltageDrop, 9);
        // Alarm drop 20.7 mA × 2.2 Ω + 15.5 mA × 9 Ω + 10.3 mA × 9 Ω = 0.27774 V.
        Assert.Equal(0.27774 + 0.303 + 0.404, result.TotalVoltageDrop, 9);
    }

    [Fact]
    public void FireproofCableLeavesTheTestDropsOut()
    {
        var result = _engine.GetVoltageDropResults(PanelWithDetectorsAndSounder(Fireproof.Yes), 1, CalculationDirection.FromVinSide);

        Assert.Equal(0.0207, result.TotalAlarmCurrent, 9);
        Assert.Equal(0, result.TotalIsolatorTestVoltageDrop);
        Assert.Equal(0, result.TotalReplyPulseTestVoltageDrop);
        Assert.Equal(0.27774, result.TotalVoltageDrop, 9);
    }

    [Fact]
    public void VoutSideGivesTheDropFromTheFarEndOnly()
    {
        var result = _engine.GetVoltageDropResults(PanelWithDetectorsAndSounder(), 1, CalculationDirection.FromVoutSide);

        // 5.2 mA × 9 Ω + 10.4 mA × 9.05 Ω + 20.7 mA × (0.8 Ω + 1 Ω).
        Assert.Equal(0.0468 + 0.09412 + 0.03726, result.TotalVoltageDrop, 9);
        Assert.Equal(0, result.TotalAlarmCurrent);
        Assert.Equal(0, result.TotalIsolatorTestVoltageDrop);
    }

    [Fact]
    public void MaxCableRunMeetsThePermissibleDrop()
    {
        var panel = PanelWithDetectorsAndSounder();
        // 24 V at the panel and devices that need 23 V leave 1 V to drop.
        foreach (var entry in panel.Loops[0].LoopDeviceQuantityDictionary.Values)
        {
            entry.LoopDevice.MinVoltage = 23;
        }

        var maxCableRun = _engine.CalculateMaxCableRun(panel, 1, CalculationDirection.FromVinSide);

        Assert.NotNull(maxCableRun);
        Assert.InRange(maxCableRun.Value, 500, 3000);
        panel.Loops[0].TotalCableLength = maxCableRun.Value;
        var drop = _engine.GetVoltageDropResults(panel, 1, CalculationDirection.FromVinSide).TotalVoltageDrop;
        Assert.Equal(1.0, drop, 0.01);
    }

    [Fact]
    public void PointsTakeBasesAndRemotesAndThePanelLedLimits()
    {
        var detector = Device(10, PointPositionType.Device, 0.0002,
            Feature(FeatureId.AlarmLed, Label(90, 0.005)), Feature(FeatureId.RemoteLed, Label(91, 0.002)));
        detector.OnBase = true;
        var sounder = Sounder();
        var @base = Device(30, PointPositionType.Base, 0.0001);
        var remote = Device(40, PointPositionType.Remote, 0.0001, Feature(FeatureId.RemoteLed, Label(91, 0.002)));
        var panel = Panel(() => [detector, sounder, @base, remote]);
        panel.MaxAlarmLeds = 1;
        panel.MaxRemoteLeds = 1;
        var loop = panel.Loops[0];
        SetQuantity(panel, loop, 10, 2);
        SetQuantity(panel, loop, 20, 1);
        SetQuantity(panel, loop, 30, 3);
        SetQuantity(panel, loop, 40, 3);

        var points = _engine.ConstructPoints(loop, panel);

        // The panel, two detectors, a sounder, and the base and remote left over.
        Assert.Equal(6, points.Count);
        Assert.Equal(1.0, points[0].PanelResistance);
        Assert.Equal(points.OrderBy(p => p.GetAlarmCurrent()).ToList(), points);
        var detectorPoints = points.Where(p => p.Device.DeviceId == 10).ToList();
        Assert.All(detectorPoints, p => Assert.Equal(30, p.Base.DeviceId));
        Assert.All(detectorPoints, p => Assert.Equal(40, p.Remote.DeviceId));
        Assert.Equal(0, points.Single(p => p.Device.DeviceId == 20).Base.DeviceId);
        Assert.Single(points, p => p.Device.DeviceId == 0 && p.Base.DeviceId == 30 && p.Remote.DeviceId == 0);
        Assert.Single(points, p => p.Device.DeviceId == 0 && p.Base.DeviceId == 0 && p.Remote.DeviceId == 40);
        // One alarm LED and one remote LED are allowed: the detector that keeps them draws 5 mA
        // and twice 2 mA more than the other, and the leftover remote's LED is not counted.
        var lit = detectorPoints.Single(p => p.Device.ConsiderAlarmLedCurrent);
        var unlit = detectorPoints.Single(p => !p.Device.ConsiderAlarmLedCurrent);
        Assert.True(lit.Remote.ConsiderRemoteLedCurrent);
        Assert.Equal(0.009, lit.GetAlarmCurrent() - unlit.GetAlarmCurrent(), 9);
        Assert.Single(points, p => p.Remote.ConsiderRemoteLedCurrent);
    }

    [Fact]
    public void LeftoverBasesAndRemotesAreTheOnesNotYetPlaced()
    {
        var detector = Device(10, PointPositionType.Device, 0.0002,
            Feature(FeatureId.AlarmLed, Label(90, 0.005)), Feature(FeatureId.RemoteLed, Label(91, 0.002)));
        detector.OnBase = true;
        // Given first, sorted last: an isolating base and a remote without active current.
        var isolatingBase = Device(30, PointPositionType.Base, 0.0001);
        isolatingBase.IsolatorType = IsolatorType.TwentyD;
        var sounderBase = Device(31, PointPositionType.Base, 0.0003, Feature(FeatureId.Sounder, Label(1, 0.008, 1)));
        var plainRemote = Device(40, PointPositionType.Remote, 0.0001);
        var ledRemote = Device(41, PointPositionType.Remote, 0.0001, Feature(FeatureId.RemoteLed, Label(91, 0.002)));
        var panel = Panel(() => [detector, isolatingBase, sounderBase, plainRemote, ledRemote]);
        var loop = panel.Loops[0];
        foreach (var deviceId in new[] { 10, 30, 31, 40, 41 })
        {
            SetQuantity(panel, loop, deviceId, 1);
        }

        var points = _engine.ConstructPoints(loop, panel);

        var detectorPoint = points.Single(p => p.Device.DeviceId == 10);
        Assert.Equal(31, detectorPoint.Base.DeviceId);
        Assert.Equal(41, detectorPoint.Remote.DeviceId);
        Assert.Equal([30, 31], points.Select(p => p.Base.DeviceId).Where(id => id != 0).Order());
        Assert.Equal([40, 41], points.Select(p => p.Remote.DeviceId).Where(id => id != 0).Order());
    }
}
