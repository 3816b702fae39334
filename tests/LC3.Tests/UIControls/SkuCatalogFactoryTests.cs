/*
 * Builds the product catalogue under a chosen approval setting and checks its category order,
 * approval filtering and the null result when the extra parts file is missing. Each build saves
 * the setting first and restores the earlier value afterwards. Other tests cover favourites read
 * from the user's file, and how a panel's address layers and a reset change each SKU's read-only
 * state, tooltip and quantity.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;
using LC3.Infrastructure.Dao;
using LC3.UIControls.Factory;
using LC3.UIControls.Models;
using LC3.UIControls.Properties;
using LC3.Utils.FilePath;

namespace LC3.Tests.UIControls;

public class SkuCatalogFactoryTests
{
    private readonly FactoryDao _factoryDao = new();
    private readonly GuiObjectFactory _factory;
    private readonly SkuCatalogFactory _skuCatalogFactory = new();

    public SkuCatalogFactoryTests()
    {
        _factory = new GuiObjectFactory(new RecordingDialogService(), _factoryDao);
    }

    /// <summary>
    /// Flattens every category and product into one sequence of SKUs, so tests can look devices up
    /// by id.
    /// </summary>
    private static IEnumerable<ISkuDetails> Skus(IEnumerable<ICategory> catalog) =>
        catalog.SelectMany(c => c.Products).SelectMany(p => p.SkuDetails);

    /// <summary>
    /// The catalogue under the saved approval setting, as the settings dialog leaves it.
    /// </summary>
    private IList<ICategory> Catalog(int approvalSetting)
    {
        // Kept so the finally block can restore it; otherwise later tests would inherit this
        // test's approval setting.
        var saved = Settings.Default.ApprovalSetting;
        try
        {
            Settings.Default.ApprovalSetting = approvalSetting;
            Settings.Default.Save();
            return _skuCatalogFactory.CreateCatalog(_factoryDao, _factory.GetReadFileInstance());
        }
        finally
        {
            Settings.Default.ApprovalSetting = saved;
            Settings.Default.Save();
        }
    }

    [Fact]
    public void CatalogueShowsTheOfferedDevicesThatTheApprovalAllows()
    {
        var catalog = Catalog((int)ApprovalSettingEnum.EN54);

        Assert.Equal(["Detectors", "Sounders and beacons", "Ancillaries", "Manual call points"], catalog.Select(c => c.Name));
        Assert.Equal(["Optical smoke detectors"], catalog[0].Products.Select(p => p.Name));
        Assert.Equal([("Optical smoke detector", "OD-100"), ("Optical detector core", "OD-200"), ("Core optical detector", "OD-300")],
            catalog[0].Products[0].SkuDetails.Select(s => (s.PartName, s.PartNumber)));
        // Device 1003 is offered under EN54 alone, while 1009 appears only once UL is added to the
        // flags below.
        Assert.Equal("LS-100-R", Skus(catalog).Single(s => s.DeviceId == 1003).PartNumber);
        Assert.DoesNotContain(Skus(catalog), s => s.DeviceId == 1009);

        var ul = Catalog((int)(ApprovalSettingEnum.EN54 | ApprovalSettingEnum.UL));
        Assert.Contains(Skus(ul), s => s.DeviceId == 1009);

        // While the extra parts file is hidden for this block, building the catalogue gives null.
        using (new MissingShippedFile(CustomFilePath.PartsCatalogExtra))
        {
            Assert.Null(_skuCatalogFactory.CreateCatalog(_factoryDao, _factory.GetReadFileInstance()));
        }
    }

    /// <summary>
    /// Reading the favourites reflects over SkuDetails, whose Visibility members need WPF, so it
    /// runs on Windows only.
    /// </summary>
    [SkippableFact]
    public void FavouritesAreMarkedInTheCatalogue()
    {
        Skip.IfNot(OperatingSystem.IsWindows(), "reading SkuDetails from JSON needs WPF");
        var catalog = Catalog((int)ApprovalSettingEnum.EN54);
        // The file lists 1008 before 1003, plus 4242, which is not in the catalogue. The list
        // keeps file order and drops the unknown id, while the flags are compared sorted.
        using var files = new UserFiles(favouriteDevices: """[ { "DeviceId": 1008 }, { "DeviceId": 1003 }, { "DeviceId": 4242 } ]""");

        var favourites = _skuCatalogFactory.CreateFavouriteDevicesList(catalog, _factory.GetFileSystemInstance());

        Assert.Equal([1008, 1003], favourites.Select(f => f.DeviceId));
        Assert.Equal([1003, 1008], Skus(catalog).Where(s => s.IsFavouriteDevice).Select(s => s.DeviceId).Order());
    }

    [Fact]
    public void PanelMakesIncompatibleSkusReadOnlyAndTheResetUndoesItAndTheQuantities()
    {
        var catalog = Catalog((int)ApprovalSettingEnum.EN54);
        var skus = Skus(catalog).ToDictionary(s => s.DeviceId);
        var xpPanel = _factory.GetPanelFactory().GetPanelById(101, _factoryDao, _factory);

        foreach (var category in catalog)
        {
            category.SetSkuCompatibility(xpPanel.SupportedAddressLayers);
            // Quantity 4 for device 1001 is passed to every category, yet 1002 stays at 0.
            category.SetSkuQuantity(1001, 4);
        }

        // The core-only detector shares no layer with an XP panel.
        Assert.Equal((true, TextResources.SkuIncompatible), (skus[1011].IsReadOnly, skus[1011].SkuQuantityToolTipText));
        // A compatible SKU stays editable, and its tooltip gives the allowed range of 0 to 126.
        Assert.Equal((false, string.Format(TextResources.ValueRange, 0, 126)), (skus[1001].IsReadOnly, skus[1001].SkuQuantityToolTipText));
        Assert.Equal([4, 0], new[] { skus[1001].Quantity, skus[1002].Quantity });

        foreach (var category in catalog)
        {
            // After the reset, every SKU is editable at quantity 0, and 1011 gets its range
            // tooltip back.
            category.ResetSkuCatalog();
        }

        Assert.All(skus.Values, s => Assert.Equal((false, 0), (s.IsReadOnly, s.Quantity)));
        Assert.Equal(string.Format(TextResources.ValueRange, 0, 126), skus[1011].SkuQuantityToolTipText);
    }
}
