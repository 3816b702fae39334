using System.IO;

namespace LC3.Utils.FilePath;

public static class CustomFilePaths
{
    private const string SHIPPED_FOLDER = "Customisation";
    private const string USER_FOLDER = "LC3";

    /// <summary>
    /// Shipped files sit in the Customisation folder beside the program; the user's files and the
    /// owner markers in the user's application-data folder. The FileOwner folder ends with a
    /// separator, so a marker's name can be appended to it.
    /// </summary>
    public static string GetPath(CustomFilePath customFilePath)
    {
        var shippedFolder = Path.Combine(AppContext.BaseDirectory, SHIPPED_FOLDER);
        // Create: on a first run the folder may not exist yet, and the empty path given then would
        // put the user's files under the folder the program was started from.
        var userFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData,
            Environment.SpecialFolderOption.Create), USER_FOLDER);

        return customFilePath switch
        {
            CustomFilePath.PartsCatalogExtra => Path.Combine(shippedFolder, "PartsCatalogExtra.json"),
            CustomFilePath.CustomPanels => Path.Combine(shippedFolder, "CustomPanels.json"),
            CustomFilePath.CustomPanelManufacturer => Path.Combine(shippedFolder, "CustomPanelManufacturers.json"),
            CustomFilePath.BrandSetting => Path.Combine(shippedFolder, "BrandSetting.json"),
            CustomFilePath.UserPanels => Path.Combine(userFolder, "UserPanels.json"),
            CustomFilePath.FavouriteDevices => Path.Combine(userFolder, "FavouriteDevices.json"),
            CustomFilePath.FileOwner => Path.Combine(userFolder, "FileOwner") + Path.DirectorySeparatorChar,
            _ => null
        };
    }
}
