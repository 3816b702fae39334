namespace LC3.Infrastructure.Models;

/// <summary>
/// Cable type data transfer object
/// </summary>
public class CableTypeDto : ICableTypeDto
{
    /// <summary>
    /// Cable description
    /// </summary>
    public string CableDescription { get; set; }
    /// <summary>
    /// Cable id
    /// </summary>
    public int CableTypeId { get; set; }
    /// <summary>
    /// Core to core resistance
    /// </summary>
    public int CoreToCore { get; set; }
    /// <summary>
    /// Core to shield rrsistance
    /// </summary>
    public double CoreToShield { get; set; }
    /// <summary>
    /// Cable locale
    /// </summary>
    public string? Locale { get; set; }
    /// <summary>
    /// Fireproof cabble?
    /// </summary>
    public string? Fireproof { get; set; }
    /// <summary>
    /// Wires joined to this cable type. The data access code fills this list, and it is not part of
    /// the cable_types row.
    /// </summary>
    public IList<IWireDto> Wires { get; set; }
}
