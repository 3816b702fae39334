/*
 * Contract for reading cable types together with their wires, implemented by CableDao.
 */
using LC3.Common.Models;
using LC3.Infrastructure.Models;


namespace LC3.Infrastructure.Dao;

public interface ICableDao
{
    IEnumerable<ICableTypeDto> GetData();
}
