using LC3.Common.Helpers;
using LC3.Common.Models;

namespace LC3.Tests;

/// <summary>
/// Builds panels, loops and devices the way the program joins them: devices made from their
/// features, loops from cable types, label lists and devices, and the loops put on a panel.
/// </summary>
internal static class TestCatalog
{
    // Loop-wide label ids: volume 1-2, XP volume 5, VAD 11-12, VID 21-22, local LED 31-32.
    public static Label Label(int id, double activeCurrent = 0, int order = 0) =>
        new() { LabelId = id, LongText = $"Label {id}", ShortText = $"L{id}", ActiveCurrent = activeCurrent, LabelOrderId = order };

    public static Feature Feature(int featureId, params Label[] labels)
    {
        var feature = new Feature { FeatureId = featureId, FeatureLabel = $"Feature {featureId}" };
        foreach (var label in labels)
        {
            feature.Labels.Add(label);
        }

        return feature;
    }

    public static LoopDevice Device(int deviceId, PointPositionType position, double quiescentCurrent, params Feature[] features) =>
        new(features)
        {
            DeviceId = deviceId,
            PartName = $"Device {deviceId}",
            PartNumber = $"P-{deviceId}",
            PointPositionType = position,
            QuiescentCurrent = quiescentCurrent,
            MinVoltage = 17,
            MaxDevices = 200,
            NumberOfAddressesUsed = 1,
            SupportedAddressLayers = AddressLayersEnum.Xp0
        };

    /// <summary>A detector with a 5 mA alarm LED.</summary>
    public static LoopDevice Detector(int deviceId = 10) =>
        Device(deviceId, PointPositionType.Device, 0.0002, Feature(FeatureId.AlarmLed, Label(90, 0.005)));

    /// <summary>A sounder of 10 mA or 20 mA by volume, with a 20D isolator.</summary>
    public static LoopDevice Sounder(int deviceId = 20)
    {
        var sounder = Device(deviceId, PointPositionType.Device, 0.0003,
            Feature(FeatureId.Sounder, Label(2, 0.020, 2), Label(1, 0.010, 1)));
        sounder.IsolatorType = IsolatorType.TwentyD;
        sounder.IsolatorResistance = 0.05;
        sounder.IsolatorCurrent = 0.015;
        return sounder;
    }

    public static CableType CableType(int id, Fireproof fireproof, double impedance = 20)
    {
        var cableType = new CableType { CableTypeId = id, CableDescription = $"Cable {id}", Fireproof = fireproof };
        cableType.Wires.Add(new Wire { WireId = id * 10, Impedance = impedance + 10, CrossSectionArea = 1.0 });
        cableType.Wires.Add(new Wire { WireId = id * 10 + 1, Impedance = impedance, CrossSectionArea = 1.5 });
        return cableType;
    }

    /// <summary>
    /// The label groups in the order the program hands them to a loop: volume, XP volume, VAD,
    /// VID, local LED.
    /// </summary>
    public static IList<IEnumerable<ILabel>> LoopLabels() =>
    [
        [Label(1), Label(2)],
        [Label(5)],
        [Label(11), Label(12)],
        [Label(21), Label(22)],
        [Label(31), Label(32)]
    ];

    public static Loop Loop(int loopId, IEnumerable<ILoopDevice> devices, Fireproof fireproof = Fireproof.No) =>
        new(loopId, [CableType(1, fireproof), CableType(2, Fireproof.Yes, 30)], LoopLabels(), devices, new AddressCalculations());

    /// <summary>
    /// An XP panel of 24 V minimum loop voltage, 1 Ω, 10 alarm LEDs and 200 mA, with the given
    /// number of loops, each holding its own copies of the devices.
    /// </summary>
    public static Panel Panel(Func<IEnumerable<ILoopDevice>> devices, int loopCount = 1, Fireproof fireproof = Fireproof.No)
    {
        var panel = new Panel
        {
            PanelId = 1,
            PanelName = "XP panel",
            LoopCount = loopCount,
            Impedance = 1.0,
            MaxAlarmLeds = 10,
            MaxRemoteLeds = 10,
            MaxLoopCurrent = 0.2,
            MaxAddresses = 126,
            MinLoopVoltage = 2400,
            MinLoopVoltageCore = 2400,
            SupportedAddressLayers = AddressLayersEnum.Xp0
        };

        for (var id = 1; id <= loopCount; id++)
        {
            panel.Loops.Add(Loop(id, devices(), fireproof));
        }

        return panel;
    }

    /// <summary>
    /// Sets a device's quantity on a loop as the program does: the address count moves from the
    /// old quantity to the new one, then the quantity is stored.
    /// </summary>
    public static void SetQuantity(IPanel panel, ILoop loop, int deviceId, int quantity)
    {
        var entry = loop.LoopDeviceQuantityDictionary[deviceId];
        loop.SetTotalAddressesUsed(panel.SupportedAddressLayers, deviceId, entry.Quantity, quantity);
        entry.Quantity = quantity;
    }
}
