namespace LC3.Utils.FilePath;

/// <summary>
/// The customisation files: shipped beside the program, or the user's own.
/// </summary>
public enum CustomFilePath
{
    PartsCatalogExtra,
    CustomPanels,
    CustomPanelManufacturer,
    BrandSetting,
    UserPanels,
    FavouriteDevices,
    /// <summary>
    /// The folder of the markers that tell which program instance owns a project file.
    /// </summary>
    FileOwner
}
