/*
 * Names one panel model and the manufacturer it belongs to.
 */
namespace LC3.Common.Models;

public class PanelInfo : IPanelInfo
{
    public int PanelManufacturerId { get; set; }
    public int PanelId { get; set; }
    public string PanelName { get; set; }
}
