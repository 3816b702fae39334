/*
 * Report row for one installed SKU. It copies the id, name, number and quantity, then sums
 * quiescent and alarm current over every point whose device, base or remote has the same DeviceId.
 */
using System.Collections.Generic;
using System.Linq;
using LC3.Algorithm;
using LC3.Common.Models;
using LC3.Globalization.Resources;

namespace LC3.UIControls.Reports
{
    public class SkuReportData
    {
        public int Id { get; private set; }
        public string SkuName { get; private set; }
        public string SkuNumber { get; private set; }
        public int Quantity { get; private set; }
        public string QuiescentCurrent { get; private set; }
        public string AlarmCurrent { get; private set; }

        public static SkuReportData GetData(ISkuDetails deviceInstalled, List<IPoint> points)
        {
            var data = new SkuReportData
            {
                Id = deviceInstalled.DeviceId,
                SkuName = deviceInstalled.PartName,
                SkuNumber = deviceInstalled.PartNumber,
                Quantity = deviceInstalled.Quantity
            };

            // Device, base and remote are matched separately, so a point where the id appears in
            // two roles counts both. Every point needs non-null Device, Base and Remote, or these
            // filters throw.
            var devices = points.Where(x => x.Device.DeviceId == deviceInstalled.DeviceId)
                .Select(x => x.Device).ToList();
            var bases = points.Where(x => x.Base.DeviceId == deviceInstalled.DeviceId)
                .Select(x => x.Base).ToList();
            var remotes = points.Where(x => x.Remote.DeviceId == deviceInstalled.DeviceId)
                .Select(x => x.Remote).ToList();
            var totalQuiescentCurrent = devices.Sum(d => d.QuiescentCurrent) +
                                        bases.Sum(b => b.QuiescentCurrent) +
                                        remotes.Sum(r => r.QuiescentCurrent);
            // For example, matching quiescent currents of 0.0002, 0.0003 and 0.0001 sum to 0.0006
            // and display as "0.6" in mA, because the "0.##" format drops trailing zeros.
            data.QuiescentCurrent = $"{totalQuiescentCurrent * 1000:0.##} {TextResources.CurrentUnitsInmA}";

            // Alarm current uses GetAlarmCurrent on each matched element, with the same three-way
            // sum and mA formatting.
            var totalAlarmCurrent = devices.Sum(d => d.GetAlarmCurrent()) +
                                    bases.Sum(b => b.GetAlarmCurrent()) +
                                    remotes.Sum(r => r.GetAlarmCurrent());
            data.AlarmCurrent = $"{totalAlarmCurrent * 1000:0.##} {TextResources.CurrentUnitsInmA}";
            return data;
        }
    }
}
