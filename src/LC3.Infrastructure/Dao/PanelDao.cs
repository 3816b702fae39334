using Dapper;
using LC3.Infrastructure.Models;
using System.Data;

namespace LC3.Infrastructure.Dao;

/// <summary>
/// This is a class for accessing panels.
/// </summary>
public class PanelDao : IPanelDao
{
    /// <summary>
    /// Get panel properties based on panel id
    /// </summary>
    /// <param name="panelId">The unqiue panel identifier.</param>
    /// <returns>Panel properties.</returns>
    public IPanelPropertiesDto GetPanelById(int panelId)
    {
        var param = new
        {
            PanelId = panelId
        };
        using IDbConnection connection = ConnectionFactory.GetConnection();
        DefaultTypeMap.MatchNamesWithUnderscores = true;
        var sql = @"SELECT panel_id,panel_name,loops, impedance, max_alarm_led,max_remote_led,
                        max_loop_current,max_addresses,configurable_remote_leds,
                        configurable_leds,min_loop_voltage,supported_address_layers, min_loop_voltage_core
                        FROM panels where panel_id =@PanelId";
        // QuerySingle throws when no panel matches or when more than one does.
        return connection.QuerySingle<PanelPropertiesDto>(sql, param);
    }

    /// <summary>
    /// Receives a collection of panel id(s) and ordered them based on the supplied order.
    /// </summary>
    /// <param name="panelIds">Collection of panel ids<see cref="LC3.Common.Models.Panel.PanelId"/>.</param>
    /// <returns>Returns a collection of IPanelDto object<see cref="IPanelInfoDto"/>.</returns>
    public IEnumerable<IPanelInfoDto> GetPanelList(IEnumerable<int> panelIds)
    {
        // Builds a CASE expression so results keep the caller's order. For ids [7, 3] it produces
        // "when @id1 then 1 when @id2 then 2 ", so panel 7 sorts first.
        var caseOrderBy = string.Empty;
        var count = 1;
        var ids = panelIds.ToList();
        // A CASE with no WHEN is not valid SQL, so no ids asks the database nothing.
        if (ids.Count == 0)
        {
            return Enumerable.Empty<IPanelInfoDto>();
        }
        var param = new DynamicParameters();
        foreach (var panelId in ids)
        {
            // Ids are bound as parameters rather than written into the SQL. Only the counter is
            // placed in the text.
            caseOrderBy += $"when @id{count} then {count} ";
            param.Add($"id{count}", panelId);
            count += 1;
        }
        using IDbConnection connection = ConnectionFactory.GetConnection();
        DefaultTypeMap.MatchNamesWithUnderscores = true;
        var sql = $@"SELECT p.panel_id, p.panel_name, p.manufacturer_id
                        FROM panels p
                        WHERE p.panel_id in @ids
                        ORDER BY CASE panel_id {caseOrderBy} END";
        // Dapper expands a list parameter for IN into one placeholder per element.
        param.Add("ids", ids);
        return connection.Query<PanelInfoDto>(sql, param).Distinct();
    }
}
