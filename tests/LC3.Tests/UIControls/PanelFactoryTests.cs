/*
 * Checks how the panel factory joins the catalogue with the shipped panel and manufacturer files
 * and the user's panel file: which panels are listed and under which names, which limits a panel
 * takes, and how a panel read from a project file is rebuilt. A catalogue panel takes its limits
 * from the catalogue even when the project file says otherwise, while a user-defined panel keeps
 * what the file holds. A missing panel or manufacturer file makes the list null.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;
using LC3.Infrastructure.Dao;
using LC3.UIControls.Factory;
using LC3.UIControls.Helpers;
using LC3.Utils.FilePath;

namespace LC3.Tests.UIControls;

public class PanelFactoryTests
{
    private readonly FactoryDao _factoryDao = new();
    private readonly GuiObjectFactory _factory;
    private readonly IPanelFactory _panelFactory;

    public PanelFactoryTests()
    {
        _factory = new GuiObjectFactory(new RecordingDialogService(), _factoryDao);
        _panelFactory = _factory.GetPanelFactory();
    }

    [Fact]
    public void PanelListFollowsTheFilesWithTheUserDefinedPanelsLast()
    {
        using (new UserFiles())
        {
            var list = _panelFactory.GetPanelManufacturersInfo(_factoryDao, _factory);

            // The manufacturers in the file's order, named as overridden; panel 102 is not shown.
            Assert.Equal([(2, "Harbour Systems"), (1, "Northfield")], list.Select(m => (m.ManufacturerId, m.LongName)));
            Assert.Equal([(201, "HS Core 2", 2)], list[0].PanelsInfo.Select(p => (p.PanelId, p.PanelName, p.PanelManufacturerId)));
            Assert.Equal([(101, "NF-2 XP Compact", 1)], list[1].PanelsInfo.Select(p => (p.PanelId, p.PanelName, p.PanelManufacturerId)));
            // The missing user file was made, empty.
            Assert.Equal("", File.ReadAllText(CustomFilePaths.GetPath(CustomFilePath.UserPanels)));
        }

        using (new UserFiles(UserFiles.UserPanel))
        {
            var list = _panelFactory.GetPanelManufacturersInfo(_factoryDao, _factory);

            // Adding a user panel adds a third group after the shipped manufacturers.
            Assert.Equal(3, list.Count);
            // User-defined panels are grouped under manufacturer id 1000 and the localised group
            // name.
            Assert.Equal((1000, TextResources.UserDefinedPanels), (list[2].ManufacturerId, list[2].LongName));
            Assert.Equal([(3001, "Site panel")], list[2].PanelsInfo.Select(p => (p.PanelId, p.PanelName)));
        }
    }

    [Fact]
    public void NoPanelListWithoutThePanelOrTheManufacturerFile()
    {
        // The absence of either file on its own is enough to give no list at all.
        using (new MissingShippedFile(CustomFilePath.CustomPanels))
        {
            Assert.Null(_panelFactory.GetPanelManufacturersInfo(_factoryDao, _factory));
        }

        using (new MissingShippedFile(CustomFilePath.CustomPanelManufacturer))
        {
            Assert.Null(_panelFactory.GetPanelManufacturersInfo(_factoryDao, _factory));
        }
    }

    [Fact]
    public void CataloguePanelComesWithItsLimitsAndItsOverriddenName()
    {
        var panel = _panelFactory.GetPanelById(101, _factoryDao, _factory);

        // The panel file's name, NF-2 XP Compact, replaces the catalogue name NF-2 XP, while the
        // limits come from the catalogue row.
        Assert.Equal((101, "NF-2 XP Compact", 2, 0.5), (panel.PanelId, panel.PanelName, panel.LoopCount, panel.Impedance));
        Assert.Equal((20, 10, 0.5, 126), (panel.MaxAlarmLeds, panel.MaxRemoteLeds, panel.MaxLoopCurrent, panel.MaxAddresses));
        Assert.Equal((true, false), (panel.ConfigurableAlarmLeds, panel.ConfigurableRemoteLeds));
        Assert.Equal((2000, 2000, AddressLayersEnum.Xp0), (panel.MinLoopVoltage, panel.MinLoopVoltageCore, panel.SupportedAddressLayers));

        var core = _panelFactory.GetPanelById(201, _factoryDao, _factory);
        // The catalogue's layer value 7 is cast straight to the flags enum, so the panel supports
        // whichever layers those bits combine.
        Assert.Equal(("HS Core 2", 2400, (AddressLayersEnum)7), (core.PanelName, core.MinLoopVoltageCore, core.SupportedAddressLayers));

        // A catalogue panel in a project file is rebuilt from the catalogue.
        var fromFile = new Panel { PanelId = 201, PanelName = "Changed", MaxAlarmLeds = 1 };
        var rebuilt = _panelFactory.CreatePanelFromPanelData(fromFile, _factoryDao, _factory);
        // The name and the 30 alarm LEDs are the catalogue's, not the "Changed" and 1 held in the
        // file.
        Assert.Equal(("HS Core 2", 30), (rebuilt.PanelName, rebuilt.MaxAlarmLeds));

        // The catalogue holds panel 102, but the panel file does not show it.
        Assert.Null(_panelFactory.GetPanelById(102, _factoryDao, _factory));
    }

    [Fact]
    public void UserDefinedPanelTakesTheUsersLimitsOnTheXpLayer()
    {
        // The using declaration keeps the user panel in place until the end of the test.
        using var files = new UserFiles(UserFiles.UserPanel);

        var panel = _panelFactory.GetPanelById(3001, _factoryDao, _factory);

        Assert.Equal((3001, "Site panel", 1, 0.3), (panel.PanelId, panel.PanelName, panel.LoopCount, panel.Impedance));
        Assert.Equal((8, 4, 0.4), (panel.MaxAlarmLeds, panel.MaxRemoteLeds, panel.MaxLoopCurrent));
        // The user-defined panel gets the XP layer and 126 addresses, and its single minimum
        // voltage of 1900 fills both the XP and the core value.
        Assert.Equal((1900, 1900, AddressLayersEnum.Xp0, 126), (panel.MinLoopVoltage, panel.MinLoopVoltageCore, panel.SupportedAddressLayers, panel.MaxAddresses));
        // An id with no panel behind it gives null rather than throwing.
        Assert.Null(_panelFactory.GetPanelById(3002, _factoryDao, _factory));

        // A user-defined panel in a project file keeps the limits written there.
        var fromFile = new Panel { PanelId = 3005, PanelName = "Other site", LoopCount = 2, MaxAlarmLeds = 6, MinLoopVoltage = 2100 };
        var rebuilt = _panelFactory.CreatePanelFromPanelData(fromFile, _factoryDao, _factory);
        // Unlike the catalogue case above, every value given in the file survives the rebuild.
        Assert.Equal((3005, "Other site", 2, 6, 2100), (rebuilt.PanelId, rebuilt.PanelName, rebuilt.LoopCount, rebuilt.MaxAlarmLeds, rebuilt.MinLoopVoltage));
    }

    [Fact]
    public void BrandSettingComesFromTheShippedFile()
    {
        // The brand settings are read from the shipped JSON file through the factory's file
        // reader.
        var brand = CustomFileReader.GetBrandSettingsFromJson(_factory.GetReadFileInstance());

        Assert.Equal(("LC3", "LC3 Loop Calculator"), (brand.BrandId, brand.ContactInfo.CompanyName));
    }
}
