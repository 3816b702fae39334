/*
 * Describes a wire by its id, impedance, unit text and cross-section area, with a call to set
 * units.
 */
namespace LC3.Common.Models;

/// <summary>
/// Interface Wire.
/// </summary>
public interface IWire
{
    int WireId { get; set; }
    double Impedance { get; set; }
    string? Unit { get; set; }
    double CrossSectionArea { get; set; }
    void SetUnits();
}
