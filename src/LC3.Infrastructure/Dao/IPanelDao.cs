using LC3.Infrastructure.Models;
namespace LC3.Infrastructure.Dao;

/// <summary>
/// Provides methods for accessing panels.
/// </summary>
public interface IPanelDao
{
    /// <summary>
    /// Get panel properties based on panel id
    /// </summary>
    /// <param name="panelId">The unique panel identifier.</param>
    /// <returns>Panel properties.</returns>
    IPanelPropertiesDto GetPanelById(int panelId);
    /// <summary>
    /// Receives a collection of panel id(s) and ordered them based on the supplied order.
    /// </summary>
    /// <param name="panelIds">Collection of panel ids<see cref="LC3.Common.Models.Panel.PanelId"/>.</param>
    /// <returns>Returns a collection of IPanelDto object<see cref="IPanelInfoDto"/>.</returns>
    IEnumerable<IPanelInfoDto> GetPanelList(IEnumerable<int> panelIds);
}
