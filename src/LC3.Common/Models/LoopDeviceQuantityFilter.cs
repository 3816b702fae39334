/*
 * Lazy filters over a dictionary's values that yield entries with a positive quantity and one
 * given device position: base, device or remote. They keep the dictionary's enumeration order and
 * do not reorder anything.
 */
namespace LC3.Common.Models;

using Helpers;

public class LoopDeviceQuantityFilter : ILoopDeviceQuantityFilter
{
    public IEnumerable<ILoopDeviceQuantity> SortByBase(Dictionary<int, ILoopDeviceQuantity> deviceQuantities)
    {
        foreach (var deviceQuantity in deviceQuantities.Values)
        {
            if (deviceQuantity.Quantity > 0)
            {
                // A null LoopDevice makes the comparison false, so such entries are skipped.
                // Changing the dictionary while the results are being enumerated throws
                // InvalidOperationException.
                if (deviceQuantity.LoopDevice?.PointPositionType == PointPositionType.Base)
                {
                    yield return deviceQuantity;
                }
            }
        }
    }

    public IEnumerable<ILoopDeviceQuantity> SortByDevice(Dictionary<int, ILoopDeviceQuantity> deviceQuantities)
    {
        foreach (var deviceQuantity in deviceQuantities.Values)
        {
            if (deviceQuantity.Quantity > 0)
            {
                if (deviceQuantity.LoopDevice?.PointPositionType == PointPositionType.Device)
                {
                    yield return deviceQuantity;
                }
            }
        }
    }

    public IEnumerable<ILoopDeviceQuantity> SortByRemote(Dictionary<int, ILoopDeviceQuantity> deviceQuantities)
    {
        foreach (var deviceQuantity in deviceQuantities.Values)
        {
            if (deviceQuantity.Quantity > 0)
            {
                if (deviceQuantity.LoopDevice?.PointPositionType == PointPositionType.Remote)
                {
                    yield return deviceQuantity;
                }
            }
        }
    }
}
