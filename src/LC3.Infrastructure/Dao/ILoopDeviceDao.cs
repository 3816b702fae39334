using System.Collections.Generic;
using LC3.Infrastructure.Models;
namespace LC3.Infrastructure.Dao;

/// <summary>
/// Provides methods for accessing LoopDevices.
/// </summary>
public interface ILoopDeviceDao
{
    /// <summary>
    /// Get details of a LoopDevice such as it's attributes and properties.
    /// </summary>
    /// <param name="deviceIds">Device identifier</param>
    /// <returns>A list ILoopDeviceDto objects<see cref="ILoopDeviceDto"/>.</returns>
    IEnumerable<ILoopDeviceDto> GetData(IEnumerable<int> deviceIds);
}
