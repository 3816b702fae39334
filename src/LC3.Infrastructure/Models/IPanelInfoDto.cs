namespace LC3.Infrastructure.Models;
/// <summary>
/// All panel information data transfer object
/// </summary>
public interface IPanelInfoDto
{
    /// <summary>
    /// Manufacturer id
    /// </summary>
    int ManufacturerId { get; set; }
    /// <summary>
    /// Panel id
    /// </summary>
    int PanelId { get; set; }
    /// <summary>
    /// Panel name
    /// </summary>
    string PanelName { get; set; }
}
