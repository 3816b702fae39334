namespace LC3.Infrastructure.Models;
/// <summary>
/// Feature data transfer object
/// </summary>
public interface IFeatureDto
{
    /// <summary>
    /// Feature id
    /// </summary>
    int FeatureId { get; set; }
    /// <summary>
    /// Feature label
    /// </summary>
    string FeatureLabel { get; set; }
    /// <summary>
    /// Contains the LabelDtos list
    /// </summary>
    IList<ILabelDto> LabelDtos { get; set; }

}
