using Dapper;
using LC3.Infrastructure.Models;
using System.Data;

namespace LC3.Infrastructure.Dao;

/// <summary>
/// This is a class for accessing manufacturers.
/// </summary>
public class PanelManufacturerDao : IPanelManufacturerDao
{
    /// <summary>
    /// Receives a collection of panel manufacturer id(s) and ordered them based on the supplied order.
    /// </summary>
    /// <param name="panelManufacturerIds">Collection of manufacturer ids<see cref="LC3.Common.Models.IPanelManufacturerInfo.ManufacturerId"/>.</param>
    /// <returns>Returns a collection of IPanelManufacturerDto object<see cref="IPanelManufacturerDto"/>.</returns>
    public IEnumerable<IPanelManufacturerDto> GetData(IEnumerable<int> panelManufacturerIds)
    {
        // Orders results by the position of each id in the input. For ids [4, 9], manufacturer 4
        // comes first and 9 second.
        var caseOrderBy = string.Empty;
        var count = 1;
        var manufacturerIds = panelManufacturerIds.ToList();
        // A CASE with no WHEN is not valid SQL, so no ids asks the database nothing.
        if (manufacturerIds.Count == 0)
        {
            return Enumerable.Empty<IPanelManufacturerDto>();
        }
        var param = new DynamicParameters();
        foreach (var manufacturerId in manufacturerIds)
        {
            // Each id becomes its own parameter, @id1, @id2 and so on. Only the counter is
            // interpolated into the SQL.
            caseOrderBy += $"when @id{count} then {count} ";
            param.Add($"id{count}", manufacturerId);
            count += 1;
        }
        using IDbConnection connection = ConnectionFactory.GetConnection();
        DefaultTypeMap.MatchNamesWithUnderscores = true;
        var sql = $@"SELECT  m.manufacturer_id,m.long_name
                                FROM manufacturers m
                                WHERE m.manufacturer_id in @ids
                                ORDER BY CASE manufacturer_id {caseOrderBy} END";
        // The same list also fills the IN filter. Dapper expands it into one placeholder per
        // element.
        param.Add("ids", manufacturerIds);
        return connection.Query<PanelManufacturerDto>(sql, param).Distinct();
    }
}
