/*
 * Contract for turning one loop device description into an algorithm device.
 */
using LC3.Common.Models;

namespace LC3.Algorithm.Mappers
{
    public interface IDeviceMapper
    {
        IDevice GetDevice(ILoopDevice loopDevice);
    }
}
