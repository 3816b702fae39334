using LC3.Infrastructure.Models;
namespace LC3.Infrastructure.Dao;

/// <summary>
/// Provides methods for accessing panel manufacturers.
/// </summary>
public interface IPanelManufacturerDao
{
    /// <summary>
    /// Receives a collection of panel manufacturer id(s) and ordered them based on the supplied order.
    /// </summary>
    /// <param name="panelManufacturerIds">Collection of manufacturer ids<see cref="LC3.Common.Models.IPanelManufacturerInfo.ManufacturerId"/>.</param>
    /// <returns>Returns a collection of IPanelManufacturerDto object<see cref="IPanelManufacturerDto"/>.</returns>
    IEnumerable<IPanelManufacturerDto> GetData(IEnumerable<int> panelManufacturerIds);
}
