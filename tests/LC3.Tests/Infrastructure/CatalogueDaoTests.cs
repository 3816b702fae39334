/*
 * Reads the shipped catalogue database through the data access objects that FactoryDao hands out.
 * It checks that panels, manufacturers, loop devices with their features and labels, cable types
 * with their wires, label groups and SKU listings map every column and come in the expected order.
 * Every test reads the same database, so the one test that writes to it deletes its row again in a
 * finally block and the other tests see the catalogue unchanged.
 */
using Dapper;
using LC3.Infrastructure;
using LC3.Infrastructure.Dao;

namespace LC3.Tests.Infrastructure;

/// <summary>
/// The data access objects on the shipped catalogue, as the program gets them from FactoryDao.
/// </summary>
public class CatalogueDaoTests
{
    /// <summary>
    /// xUnit builds a new instance of the class for each test, so every test gets its own
    /// FactoryDao.
    /// </summary>
    private readonly FactoryDao _factoryDao = new();

    [Fact]
    public void PanelByIdMapsEveryLimitEvenAsTheFirstQuery()
    {
        // The other DAOs switch underscore matching on for the whole program; this one must not
        // depend on that.
        DefaultTypeMap.MatchNamesWithUnderscores = false;

        var panel = _factoryDao.GetPanelDao().GetPanelById(201);

        Assert.Equal((201, "HS Core 2", 2, 0.8), (panel.PanelId, panel.PanelName, panel.Loops, panel.Impedance));
        Assert.Equal((30, 15, 0.8, 254), (panel.MaxAlarmLed, panel.MaxRemoteLed, panel.MaxLoopCurrent, panel.MaxAddresses));
        Assert.Equal((true, true), (panel.ConfigurableLeds, panel.ConfigurableRemoteLeds));
        Assert.Equal((2000, 2400, 7), (panel.MinLoopVoltage, panel.MinLoopVoltageCore, panel.SupportedAddressLayers));
    }

    [Fact]
    public void PanelsAndManufacturersComeInTheCallersOrder()
    {
        // Id 999 is not in the catalogue and is dropped without error, and the result follows the
        // order of the id list, 201 before 101, rather than id order.
        var panels = _factoryDao.GetPanelDao().GetPanelList([201, 999, 101]).ToList();
        Assert.Equal([(201, "HS Core 2", 2), (101, "NF-2 XP", 1)],
            panels.Select(p => (p.PanelId, p.PanelName, p.ManufacturerId)));

        // The manufacturer DAO likewise keeps the caller's order, 2 before 1.
        var manufacturers = _factoryDao.GetPanelManufacturerDao().GetData([2, 1]).ToList();
        Assert.Equal([(2, "Harbour Systems"), (1, "Northfield Controls")],
            manufacturers.Select(m => (m.ManufacturerId, m.LongName)));

        // Custom files that list no panels or manufacturers ask for none.
        Assert.Empty(_factoryDao.GetPanelDao().GetPanelList([]));
        Assert.Empty(_factoryDao.GetPanelManufacturerDao().GetData([]));
    }

    [Fact]
    public void LoopDevicesComeWithTheirFeaturesAndLabels()
    {
        // Keying by DeviceId means the test does not depend on the order the rows come back in,
        // and ToDictionary would throw if a device came back twice.
        var devices = _factoryDao.GetLoopDeviceDao().GetData([1003, 1001, 1005]).ToDictionary(d => d.DeviceId);

        Assert.Equal([1001, 1003, 1005], devices.Keys.Order());
        var detector = devices[1001];
        Assert.Equal(("Optical detector", "OD-100", 1, 0), (detector.PartName, detector.PartNumber, detector.ModelId, detector.PointPositionId));
        Assert.Equal((true, 1, (byte)1, false), (detector.OnBase, detector.CompatibleAddressLayers, detector.NumOfAddressesUsed, detector.RequireCoreHeader));
        Assert.Equal((0.0003, 17.0, 126, "Detector"), (detector.QuiCurrent, detector.MinOperatingVoltage, detector.MaxDevices, detector.IconDescription));
        // Each feature's labels are flattened into one sequence, so the feature-to-label pairing
        // and the 5 mA and 4 mA label currents are checked together.
        Assert.Equal([(1, "Alarm LED", 12, 0.005), (2, "Remote LED", 13, 0.004)],
            detector.FeatureDtos.SelectMany(f => f.LabelDtos.Select(l => (f.FeatureId, f.FeatureLabel, l.LabelId, l.ActiveCurrent))));

        var sounder = devices[1003];
        Assert.Equal((1, 0.08, 0.012), (sounder.IsolatorId, sounder.Resistance, sounder.TestCurrent));
        // Assert.Single fails unless the sounder has exactly one feature and returns that feature,
        // the volume feature whose three labels follow.
        var volume = Assert.Single(sounder.FeatureDtos);
        Assert.Equal([(1, "Low", 1, 0.008), (2, "Med", 2, 0.012), (3, "High", 3, 0.018)],
            volume.LabelDtos.Select(l => (l.LabelId, l.ShortText, l.LabelOrderId, l.ActiveCurrent)));

        // The base has no active currents at all.
        var @base = devices[1005];
        Assert.Equal((1, 2, 0.1), (@base.PointPositionId, @base.IsolatorId, @base.Resistance));
        Assert.Empty(@base.FeatureDtos);
    }

    [Fact]
    public void CableTypesComeWithTheirWires()
    {
        // Sorted by id here because GetData takes no ids and its own order is not what this test
        // checks.
        var cableTypes = _factoryDao.GetCableDao().GetData().OrderBy(c => c.CableTypeId).ToList();

        Assert.Equal([(1, "Two-core screened", 100, 180.0, "n"), (2, "Two-core fire resistant", 120, 200.0, "y")],
            cableTypes.Select(c => (c.CableTypeId, c.CableDescription, c.CoreToCore, c.CoreToShield, c.Fireproof)));
        Assert.Equal([(1, 1.0, 18.1), (2, 1.5, 12.1), (3, 2.5, 7.41)],
            cableTypes[0].Wires.Select(w => (w.WireId, w.CrossSectionArea, w.Impedance)));
        // The second cable type offers only wires 2 and 3.
        Assert.Equal([2, 3], cableTypes[1].Wires.Select(w => w.WireId));
        Assert.Equal("mm²", cableTypes[1].Wires[0].Unit);
    }

    [Fact]
    public void CableTypeWithoutWiresHasAnEmptyWireList()
    {
        // Adds a cable type with no wire rows directly to the database the DAOs read; the finally
        // block deletes it so other tests still see two cable types.
        using var connection = ConnectionFactory.GetConnection();
        connection.Execute("INSERT INTO cable_types VALUES (3, 'Unwired', 100, 180.0, 'en', 'n')");
        try
        {
            var unwired = _factoryDao.GetCableDao().GetData().Single(c => c.CableTypeId == 3);

            Assert.Empty(unwired.Wires);
        }
        finally
        {
            connection.Execute("DELETE FROM cable_types WHERE cable_type_id = 3");
        }
    }

    [Fact]
    public void LabelsOfAGroupComeInTheirOrder()
    {
        // The volume group comes back in LabelOrderId order, 1 to 3, with both short and long
        // texts mapped.
        var volumes = _factoryDao.GetLabelDao().GetData(LabelGroupsEnum.NvmVol).ToList();
        Assert.Equal([(1, "Low", "Volume low", 1), (2, "Med", "Volume medium", 2), (3, "High", "Volume high", 3)],
            volumes.Select(l => (l.LabelId, l.ShortText, l.LongText, l.LabelOrderId)));

        Assert.Equal([10, 11], _factoryDao.GetLabelDao().GetData(LabelGroupsEnum.LocalLed).Select(l => l.LabelId));
    }

    [Fact]
    public void SkusAreGroupedByCategoryAndProductAndFilteredByApproval()
    {
        var dao = _factoryDao.GetSkuDetailsDao();
        int[] offered = [1008, 1009, 1010, 1003, 1001];

        var en54 = dao.GetData(1, offered).ToList();

        // The result is grouped by category, then product, then SKU; the sounders come back as
        // 1003 then 1010, not in the order of the offered list.
        Assert.Equal([(1, "Detectors"), (2, "Sounders and beacons"), (4, "Manual call points")],
            en54.Select(c => (c.CategoryId, c.CategoryName)));
        var sounders = Assert.Single(en54[1].Products);
        Assert.Equal((2, "Sounders"), (sounders.ProductId, sounders.ProductName));
        Assert.Equal([1003, 1010], sounders.SkuDetails.Select(s => s.DeviceId));
        var sounder = sounders.SkuDetails[0];
        Assert.Equal(("Loop sounder", "LS-100", 2, "Sounder", 64, 1),
            (sounder.PartName, sounder.PartNumber, sounder.IconId, sounder.IconDescription, sounder.MaxDevices, sounder.CompatibleAddressLayers));
        Assert.Equal([1008], en54[2].Products.Single().SkuDetails.Select(s => s.DeviceId));

        // A UL approval shows the UL device alone; both approvals show both call points.
        var ul = Assert.Single(dao.GetData(2, offered));
        Assert.Equal([1009], ul.Products.Single().SkuDetails.Select(s => s.DeviceId));
        // With approval 3 the call point category is the last one returned, and it lists both 1008
        // and 1009.
        Assert.Equal([1008, 1009], dao.GetData(3, offered).Last().Products.Single().SkuDetails.Select(s => s.DeviceId));
    }
}
