namespace LC3.Common.Models;

/// <summary>
/// Interface  PanelInfo.
/// </summary>
public interface IPanelInfo
{
    /// <summary>
    /// PanelManufacturerId.
    /// </summary>
    int PanelManufacturerId { get; set; }

    /// <summary>
    /// Gets or  sets unique id.
    /// </summary>
    int PanelId { get; set; }

    /// <summary>
    /// Gets or sets Panel name.
    /// </summary>
    string PanelName { get; set; }
}
