/*
 * A manufacturer and its panels; the panel list starts empty.
 */
namespace LC3.Common.Models;

public class PanelManufacturerInfo : IPanelManufacturerInfo
{
    public PanelManufacturerInfo()
    {
        PanelsInfo = [];
    }

    public int ManufacturerId { get; set; }
    public string LongName { get; set; }
    public List<IPanelInfo> PanelsInfo { get; set; }
}
