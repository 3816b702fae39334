using LC3.Infrastructure.Models;
namespace LC3.Infrastructure.Dao;

/// <summary>
/// Provides methods for accessing skus.
/// </summary>
public interface ISkuDetailsDao
{
    /// <summary>
    /// Get skus under the specified category based on panel approval.
    /// </summary>
    /// <param name="approvalSetting">Device approval settings.</param>
    /// <param name="deviceIds">Device id</param>
    /// <returns>A collection of categories ICategoryDto containing Sku data.<see cref="ICategoryDto"/>.</returns>
    IEnumerable<ICategoryDto> GetData(int approvalSetting, IEnumerable<int> deviceIds);
}
