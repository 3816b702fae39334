using Dapper;
using LC3.Infrastructure.Models;
using System.Data;

namespace LC3.Infrastructure.Dao;

/// <summary>
/// This class is responsible for accessing labels.
/// </summary>
public class LabelDao : ILabelDao
{
    /// <summary>
    /// Get label data.
    /// </summary>
    /// <param name="labelType">Label type</param>
    /// <returns>A collection of ILabelDto<see cref="ILabelDto"/>.</returns>
    public IEnumerable<ILabelDto> GetData(LabelGroupsEnum labelType)
    {
        // The enum's numeric value is used as the label group id in the query.
        var param = new
        {
            GroupId = (int)labelType
        };

        using (IDbConnection connection = ConnectionFactory.GetConnection())
        {
            DefaultTypeMap.MatchNamesWithUnderscores = true;
            string sql = @$"SELECT lb.label_id,lb.short_text,lb.long_text, lb.label_order_id FROM label_groups_labels lgl 
                JOIN labels lb ON lgl.label_id = lb.label_id
                JOIN label_groups lbg ON lgl.group_id = lbg.group_id
                WHERE lgl.group_id = @GroupId
                ORDER BY lb.label_order_id";

            // Dapper buffers by default, so the rows are read before the connection is disposed.
            // Labels come back sorted by label_order_id.
            return connection.Query<LabelDto>(sql, param);
        }
    }
}
