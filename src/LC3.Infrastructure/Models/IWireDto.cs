namespace LC3.Infrastructure.Models;
/// <summary>
/// Wire data transfer object
/// </summary>
public interface IWireDto
{
    /// <summary>
    /// Cross section area
    /// </summary>
    double CrossSectionArea { get; set; }
    /// <summary>
    /// Wire impedance
    /// </summary>
    double Impedance { get; set; }
    /// <summary>
    /// Wire unit
    /// </summary>
    string Unit { get; set; }
    /// <summary>
    /// Wire Id
    /// </summary>
    int WireId { get; set; }
}
