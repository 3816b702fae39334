namespace LC3.Infrastructure.Models;
/// <summary>
/// Wire data transfer object
/// </summary>
public class WireDto : IWireDto
{
    /// <summary>
    /// Cross section area
    /// </summary>
    public double CrossSectionArea { get; set; }
    /// <summary>
    /// Wire impedance
    /// </summary>
    public double Impedance { get; set; }
    /// <summary>
    /// Wire unit
    /// </summary>
    public string Unit { get; set; }
    /// <summary>
    /// Wire Id
    /// </summary>
    public int WireId { get; set; }
}
