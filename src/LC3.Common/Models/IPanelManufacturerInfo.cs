namespace LC3.Common.Models;

/// <summary>
/// Interface PanelManufacturerInfo.
/// </summary>
public interface IPanelManufacturerInfo
{
    /// <summary>
    /// Gets or sets ManufacturerID.
    /// </summary>
    int ManufacturerId { get; set; }

    /// <summary>
    /// Gets or sets Manufacturer name.
    /// </summary>
    string LongName { get; set; }

    /// <summary>
    /// Gets or sets list of panelinfo.
    /// </summary>
    List<IPanelInfo> PanelsInfo { get; set; }
}
