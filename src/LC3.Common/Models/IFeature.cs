namespace LC3.Common.Models;

/// <summary>
/// Interface Feature.
/// </summary>
public interface IFeature
{
    /// <summary>
    /// A feature groups the labels that can be chosen for one device setting.
    /// </summary>
    int FeatureId { get; set; }
    string? FeatureLabel { get; set; }
    IList<ILabel> Labels { get; }
}
