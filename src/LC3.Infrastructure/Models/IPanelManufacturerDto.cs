namespace LC3.Infrastructure.Models;
/// <summary>
/// Panel manufacturer data transfer object
/// </summary>
public interface IPanelManufacturerDto
{
    /// <summary>
    /// Manufacturer id
    /// </summary>
    int ManufacturerId { get; set; }
    /// <summary>
    /// Long name
    /// </summary>
    string LongName { get; set; }
}
