namespace LC3.Infrastructure.Models;

/// <summary>
/// All panel information data transfer object
/// </summary>
public class PanelInfoDto : IPanelInfoDto
{
    /// <summary>
    /// Manufacturer id
    /// </summary>
    public int ManufacturerId { get; set; }
    /// <summary>
    /// Panel id
    /// </summary>
    public int PanelId { get; set; }
    /// <summary>
    /// Panel name
    /// </summary>
    public string PanelName { get; set; }
}
