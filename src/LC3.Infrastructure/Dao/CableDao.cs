/*
 * Loads every cable type with its wires in one joined query. Dapper splits each row into a cable
 * type and a wire, and a dictionary local to the call folds all rows of one cable type into a
 * single object.
 */
using Dapper;
using LC3.Infrastructure.Models;
using System.Data;

namespace LC3.Infrastructure.Dao;

/// <summary>
/// CableData access object
/// </summary>
public class CableDao : ICableDao
{
    /// <summary>
    /// Get cable data.
    /// </summary>
    /// <returns>Cable information.</returns>
    public IEnumerable<ICableTypeDto> GetData()
    {
        using IDbConnection connection = ConnectionFactory.GetConnection();
        var cableTypeDictionary = new Dictionary<long, ICableTypeDto>();
        // This Dapper setting is global, so it affects every query in the process. It lets a
        // column such as cable_type_id fill CableTypeId.
        DefaultTypeMap.MatchNamesWithUnderscores = true;
        var sql = @$"SELECT ct.*, w.*
                            FROM cable_types ct
                            LEFT JOIN cable_type_wires ctw ON ct.cable_type_id = ctw.cable_type_id
                            LEFT JOIN wires w ON ctw.wire_id = w.wire_id";
        var result = connection.Query<CableTypeDto, WireDto, ICableTypeDto>(
            sql,
            (cableType, wire) =>
            {
                if (!cableTypeDictionary.TryGetValue(cableType.CableTypeId, out var cableTypeDto))
                {
                    cableTypeDto = cableType;
                    cableTypeDto.Wires = new List<IWireDto>();
                    cableTypeDictionary.Add(cableType.CableTypeId, cableType);
                }
                // A cable type with no linked wires comes as one row whose wire is null.
                if (wire != null)
                {
                    cableTypeDto.Wires.Add(wire);
                }
                return cableTypeDto;
            },
            splitOn: "wire_id"
        );
        // The map returns the same object for each row of a cable type. For example, type 1 with
        // wires 10 and 11 comes back twice, so Distinct compares by reference and keeps it once,
        // holding both wires.
        return result.Distinct();
    }
}
