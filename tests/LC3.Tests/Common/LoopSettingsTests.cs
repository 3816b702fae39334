/*
 * Checks that the loop-wide setters give a chosen label only to devices that have the matching
 * feature. It also checks that the engine's alarm current rises by what the new labels draw. One
 * each of five devices is placed, among them the catalogue sounder and detector.
 */
using LC3.Algorithm;
using LC3.Common.Helpers;
using LC3.Common.Models;
using static LC3.Tests.TestCatalog;

namespace LC3.Tests.Common;

public class LoopSettingsTests
{
    [Fact]
    public void LoopWideSettingsReachTheDevicesWithTheFeatureAndChangeTheAlarmCurrent()
    {
        var sounder = Sounder();
        var beacon = Device(60, PointPositionType.Device, 0.0002,
            Feature(FeatureId.VisualAlarm, Label(11, 0.005, 1), Label(12, 0.015, 2)));
        var interfaceUnit = Device(61, PointPositionType.Device, 0.0002,
            Feature(FeatureId.VisualInterface, Label(21, 0.001, 1), Label(22, 0.004, 2)));
        var ledUnit = Device(62, PointPositionType.Device, 0.0002,
            Feature(FeatureId.VisualInformation, Label(31, 0.0, 1), Label(32, 0.002, 2)));
        var detector = Detector();
        var panel = Panel(() => [sounder, beacon, interfaceUnit, ledUnit, detector]);
        var loop = panel.Loops[0];
        foreach (var deviceId in new[] { 20, 60, 61, 62, 10 })
        {
            SetQuantity(panel, loop, deviceId, 1);
        }

        var engine = new CalculationEngine();
        // Each call runs the whole calculation again, so the reading taken after the setters sees
        // the new selections.
        double AlarmCurrent() => engine.GetVoltageDropResults(panel, 1, CalculationDirection.FromVinSide).TotalAlarmCurrent;
        var before = AlarmCurrent();

        // Each setter gets a bare label, which is matched by LabelId, as the assertions below
        // show.
        loop.SetVolume(Label(2));
        loop.SetVad(Label(12));
        loop.SetVid(Label(22));
        loop.SetLocalLed(Label(32));

        Assert.Equal(2, sounder.SelectedVolumeSetting.LabelId);
        Assert.Equal(12, beacon.SelectedVadSetting.LabelId);
        Assert.Equal(22, interfaceUnit.SelectedVidSetting.LabelId);
        Assert.Equal(32, ledUnit.SelectedLocalLed.LabelId);
        // Devices without the feature get no selection for it.
        Assert.Null(detector.SelectedVolumeSetting);
        Assert.Null(sounder.SelectedVadSetting);
        // 10 mA more volume, 10 mA more VAD, 3 mA more VID and a 2 mA local LED.
        Assert.Equal(0.025, AlarmCurrent() - before, 9);

        // A label that no device offers leaves the settings as they are.
        loop.SetVolume(Label(5));
        Assert.Equal(2, sounder.SelectedVolumeSetting.LabelId);
    }
}
