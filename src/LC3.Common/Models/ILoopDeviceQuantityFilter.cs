/*
 * Offers three orderings of the same int-keyed device-quantity dictionary that ILoop exposes,
 * named after the base, device and remote point positions. Each returns a sequence.
 */
namespace LC3.Common.Models;

/// <summary>
/// LoopDeviceQuantityFilter.
/// </summary>
public interface ILoopDeviceQuantityFilter
{
    IEnumerable<ILoopDeviceQuantity> SortByBase(Dictionary<int, ILoopDeviceQuantity> deviceQuantities);
    IEnumerable<ILoopDeviceQuantity> SortByDevice(Dictionary<int, ILoopDeviceQuantity> deviceQuantities);
    IEnumerable<ILoopDeviceQuantity> SortByRemote(Dictionary<int, ILoopDeviceQuantity> deviceQuantities);
}
