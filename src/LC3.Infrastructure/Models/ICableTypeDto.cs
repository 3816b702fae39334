namespace LC3.Infrastructure.Models;
/// <summary>
/// Cable type data transfer object
/// </summary>
public interface ICableTypeDto
{/// <summary>
 /// Cable description
 /// </summary>
    string CableDescription { get; set; }
    /// <summary>
    /// Cable id
    /// </summary>
    int CableTypeId { get; set; }
    /// <summary>
    /// Core to core resistance
    /// </summary>
    int CoreToCore { get; set; }
    /// <summary>
    /// Core to shield rrsistance
    /// </summary>
    double CoreToShield { get; set; }
    /// <summary>
    /// Cable locale
    /// </summary>
    string? Locale { get; set; }
    /// <summary>
    /// Fireproof cabble?
    /// </summary>
    string? Fireproof { get; set; }
    /// <summary>
    /// Wires that belong to this cable type.
    /// </summary>
    IList<IWireDto> Wires { get; set; }
}
