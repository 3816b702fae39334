/*
 * Describes a cable type by its id, description, locale, core-to-core and core-to-shield values,
 * wires and fire rating, with a call to set units.
 */
namespace LC3.Common.Models;

public interface ICableType
{
    int CableTypeId { get; set; }
    string? CableDescription { get; set; }
    string? Locale { get; set; }
    double CoreToCore { get; set; }
    double CoreToShield { get; set; }
    IList<IWire> Wires { get; set; }
    Fireproof Fireproof { get; set; }
    void SetUnits();
}
