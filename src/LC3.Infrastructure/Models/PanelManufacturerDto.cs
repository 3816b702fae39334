namespace LC3.Infrastructure.Models;
/// <summary>
/// Panel manufacturer data transfer object
/// </summary>
public class PanelManufacturerDto : IPanelManufacturerDto
{/// <summary>
 /// Manufacturer id
 /// </summary>
    public int ManufacturerId { get; set; }
    /// <summary>
    /// Long name
    /// </summary>
    public string LongName { get; set; }
}
