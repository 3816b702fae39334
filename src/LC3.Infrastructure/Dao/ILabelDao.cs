using LC3.Infrastructure.Models;
namespace LC3.Infrastructure.Dao;

/// <summary>
/// Provides methods for accessing labels.
/// </summary>
public interface ILabelDao
{
    /// <summary>
    /// Get Label data
    /// </summary>
    /// <param name="labelType">Label type</param>
    /// <returns>A collection of ILabelDto <see cref="ILabelDto"/></returns>
    IEnumerable<ILabelDto> GetData(LabelGroupsEnum labelType);
}
