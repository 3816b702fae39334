namespace LC3.Infrastructure.Models;

/// <summary>
/// Feature data transfer object
/// </summary>
public class FeatureDto : IFeatureDto
{
    /// <summary>
    /// Feature id
    /// </summary>
    public int FeatureId { get; set; }
    /// <summary>
    /// Feature label
    /// </summary>
    public string FeatureLabel { get; set; }
    /// <summary>
    /// Contains the LabelDtos list
    /// </summary>
    public IList<ILabelDto> LabelDtos { get; set; }

}
