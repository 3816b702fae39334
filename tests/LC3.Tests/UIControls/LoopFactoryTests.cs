/*
 * Builds loops through the GUI object factory from the shipped catalogue and customisation files,
 * and checks their numbering, defaults, label groups and offered devices. Each loop must hold its
 * own cable types and device objects, and a missing device file makes loop creation return null
 * instead of throwing.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Infrastructure.Dao;
using LC3.UIControls.Factory;
using LC3.Utils.FilePath;

namespace LC3.Tests.UIControls;

public class LoopFactoryTests
{
    private readonly FactoryDao _factoryDao = new();
    private readonly GuiObjectFactory _factory;

    public LoopFactoryTests()
    {
        _factory = new GuiObjectFactory(new RecordingDialogService(), _factoryDao);
    }

    /// <summary>
    /// Hands the loop factory both the DAO source and the factory's file reader, which supply the
    /// catalogue and the files the loops are built from.
    /// </summary>
    private ILoop[] CreateLoops(int loopCount) =>
        _factory.GetLoopFactory().CreateLoops(loopCount, _factoryDao, _factory.GetReadFileInstance());

    [Fact]
    public void LoopsAreNumberedAndEachHasItsOwnCablesLabelsAndDevices()
    {
        var loops = CreateLoops(2);

        Assert.Equal([1, 2], loops.Select(l => l.LoopId));
        var loop = loops[0];
        // Separate instances mean that a change to one loop's cable or device cannot show up on
        // the other loop.
        Assert.NotSame(loop.CableTypes[0], loops[1].CableTypes[0]);
        Assert.NotSame(loop.LoopDeviceQuantityDictionary[1001].LoopDevice, loops[1].LoopDeviceQuantityDictionary[1001].LoopDevice);

        // The first cable type, its 1.5 mm² wire, and the default lengths.
        Assert.Equal([1, 2], loop.CableTypes.Select(c => c.CableTypeId));
        Assert.Equal((1, Fireproof.No), (loop.SelectedCableType.CableTypeId, loop.Fireproof));
        Assert.Equal(Fireproof.Yes, loop.CableTypes[1].Fireproof);
        // Wire 2 is the 1.5 mm² wire of cable type 1, and the loop takes its impedance from it,
        // 12.1 Ω/km.
        Assert.Equal((2, 12.1), (loop.SelectedWire.WireId, loop.Impedance));
        Assert.Equal((1000, 25, 25), (loop.TotalCableLength, loop.LengthToFirstDevice, loop.LengthFromLastDevice));

        // The label groups in the order the loop reads them.
        Assert.Equal([1, 2, 3], loop.VolumeSettings.Select(l => l.LabelId));
        Assert.Equal([4, 5], loop.XpVolumeSettings.Select(l => l.LabelId));
        Assert.Equal([6, 7], loop.VadSettings.Select(l => l.LabelId));
        Assert.Equal([8, 9], loop.VidSettings.Select(l => l.LabelId));
        Assert.Equal([10, 11], loop.LocalLeds.Select(l => l.LabelId));
        // Each group's first label is selected by default.
        Assert.Equal((1, 4, 6, 8, 10), (loop.SelectedVolumeSetting.LabelId, loop.SelectedXpVolumeSetting.LabelId,
            loop.SelectedVadSetting.LabelId, loop.SelectedVidSetting.LabelId, loop.SelectedLocalLed.LabelId));
        Assert.True(loop.HasSounders && loop.HasXpSounders && loop.HasVads && loop.HasVids && loop.HasLocalLeds);

        // The offered devices, none installed yet, with their features and the overridden names.
        Assert.Equal(Enumerable.Range(1001, 11), loop.LoopDeviceQuantityDictionary.Keys.Order());
        Assert.All(loop.LoopDeviceQuantityDictionary.Values, q => Assert.Equal(0, q.Quantity));
        var detector = loop.LoopDeviceQuantityDictionary[1001].LoopDevice;
        // The catalogue names this part "Optical detector"; the loop shows the overriding name
        // instead.
        Assert.Equal(("Optical smoke detector", "OD-100"), (detector.PartName, detector.PartNumber));
        Assert.Equal((0.005, 0.004, true), (detector.SelectedAlarmLed.ActiveCurrent, detector.SelectedRemoteLed.ActiveCurrent, detector.OnBase));
        var beacon = loop.LoopDeviceQuantityDictionary[1004].LoopDevice;
        Assert.Equal((true, true, IsolatorType.TwentyD), (beacon.HasSounder, beacon.HasVad, beacon.IsolatorType));
        // The beacon's volume labels carry the catalogue currents, 8, 12 and 18 mA.
        Assert.Equal([0.008, 0.012, 0.018], beacon.VolumeSettings.Select(l => l.ActiveCurrent));
        // The catalogue part number LS-100 appears here as LS-100-R.
        Assert.Equal("LS-100-R", loop.LoopDeviceQuantityDictionary[1003].LoopDevice.PartNumber);
        var @base = loop.LoopDeviceQuantityDictionary[1005].LoopDevice;
        Assert.Equal((PointPositionType.Base, IsolatorType.TwentyI, 0.1), (@base.PointPositionType, @base.IsolatorType, @base.IsolatorResistance));
        Assert.Equal(PointPositionType.Remote, loop.LoopDeviceQuantityDictionary[1006].LoopDevice.PointPositionType);
        Assert.Equal(AddressLayersEnum.Core01 | AddressLayersEnum.Core23, loop.LoopDeviceQuantityDictionary[1011].LoopDevice.SupportedAddressLayers);
    }

    [Fact]
    public void NoLoopsWithoutTheDeviceFile()
    {
        // The using block puts the moved file back even if the assertion fails.
        using (new MissingShippedFile(CustomFilePath.PartsCatalogExtra))
        {
            Assert.Null(CreateLoops(2));
        }
    }
}
