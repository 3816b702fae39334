/*
 * Copies part names and part numbers from custom devices onto the catalog devices with the same
 * DeviceId, changing the catalog objects in place.
 */
using System.Collections.Generic;
using System.Linq;
using LC3.Common.Models;

namespace LC3.UIControls.Mappers
{
    public class CustomDeviceMapper
    {
        /// <summary>
        /// Only the first catalog device with a given DeviceId is updated, and custom devices with
        /// no match are skipped. A null or empty name or number keeps the catalog value, so a
        /// custom entry can override one field alone.
        /// </summary>
        public void MapCustomDevicesToEvmeriaDevices(IEnumerable<ICustomDevice> customDevices, List<IEvmeriaDevice> evmeriaDevices)
        {
            foreach (var customDevice in customDevices)
            {
                var deviceInCatalog = evmeriaDevices.FirstOrDefault(x => x.DeviceId == customDevice.DeviceId);
                if (deviceInCatalog == null)
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(customDevice.PartName))
                {
                    deviceInCatalog.PartName = customDevice.PartName;
                }
                if (!string.IsNullOrEmpty(customDevice.PartNumber))
                {
                    deviceInCatalog.PartNumber = customDevice.PartNumber;
                }
            }
        }
    }
}
