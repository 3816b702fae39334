/*
 * Turns a device-and-quantity pair into a new SkuDetails row, copying five device fields and the
 * count. Fields it does not set keep their defaults, such as IconId 0 and CompatibleAddressLayers
 * None.
 */
namespace LC3.Common.Mappers;

using Models;

public static class DeviceInstalledMapper
{
    public static ISkuDetails Map(ILoopDeviceQuantity loopDeviceQuantity)
    {
        return new SkuDetails
        {
            IconDescription = loopDeviceQuantity.LoopDevice.IconDescription,
            PartName = loopDeviceQuantity.LoopDevice.PartName,
            Quantity = loopDeviceQuantity.Quantity,
            DeviceId = loopDeviceQuantity.LoopDevice.DeviceId,
            PartNumber = loopDeviceQuantity.LoopDevice.PartNumber,
            MaxDevices = loopDeviceQuantity.LoopDevice.MaxDevices
        };
    }
}
