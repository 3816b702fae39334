/*
 * Report row for one loop. It copies identity and results from the loop and formats currents,
 * cable run, wire size, impedance and voltage drop as display strings with units. It then adds one
 * SkuReportData per installed device, and both the status text and the error band come from
 * whether ErrorList has entries.
 */
using System.Collections.Generic;
using LC3.Algorithm;
using LC3.Common.Models;
using LC3.Globalization.Resources;

namespace LC3.UIControls.Reports
{
    public class LoopReportData
    {
        public int LoopId { get; private set; }
        public string LoopName { get; private set; }
        public int TotalDevicesInstalled { get; private set; }
        public string TotalAlarmCurrent { get; private set; }
        public string TotalQuiescentCurrent { get; private set; }
        public string MaxCableRun { get; private set; }
        public uint TotalAddressesUsed { get; private set; }
        public string CrossSectionArea { get; private set; }
        public string Impedance { get; private set; }
        public string VoltageDrop { get; private set; }
        public List<SkuReportData> SkuReportData { get; private set; }
        public string LoopDesignStatus
        {
            get
            {
                // Any entry in ErrorList, whatever its kind, gives the overloaded status.
                return ErrorList.Count > 0 ? TextResources.Overloaded : TextResources.StatusOk;
            }
        }
        public bool LoopErrorBandVisibility
        {
            get
            {
                return ErrorList.Count > 0;
            }
        }
        public IList<ILoopError> ErrorList { get; private set; }
        public string LoopFaults
        {
            get
            {
                return LoopName + " " + TextResources.LoopFaults;
            }
        }

        public LoopReportData()
        {
            this.SkuReportData = new List<SkuReportData>();
            this.ErrorList = new List<ILoopError>();
        }

        /// <summary>
        /// Currents are multiplied by 1000 and shown in mA with up to two decimals, so 0.01234
        /// becomes "12.34" followed by the mA unit. Cable run is rounded to a whole number and
        /// voltage drop is shown to three decimals. ErrorList refers to the loop result's own list.
        /// </summary>
        public static LoopReportData GetData(ILoop loop, List<IPoint> points)
        {
            var data = new LoopReportData
            {
                LoopId = loop.LoopId,
                LoopName = loop.LoopName,
                TotalDevicesInstalled = loop.TotalDevicesInstalled,
                TotalQuiescentCurrent = $"{loop.LoopResult.TotalQuiescentCurrent * 1000:0.##} {TextResources.CurrentUnitsInmA}",
                TotalAlarmCurrent = $"{loop.LoopResult.TotalAlarmCurrent * 1000:0.##} {TextResources.CurrentUnitsInmA}",
                MaxCableRun = $"{loop.LoopResult.MaxCableRun:0} {loop.CableUnit}",
                TotalAddressesUsed = loop.LoopResult.TotalAddressesUsed,
                CrossSectionArea = $"{loop.SelectedWire.CrossSectionArea} {loop.SelectedWire.Unit}",
                Impedance = $"{loop.Impedance} {loop.ImpedanceUnit}",
                VoltageDrop = $"{loop.LoopResult.TotalVinVoltageDrop:0.###} {TextResources.VoltageUnitsInV}",
                ErrorList = loop.LoopResult.ErrorList
            };
            // The same points list goes to every SKU row, and each row filters it by its own
            // DeviceId.
            foreach (var deviceData in loop.DeviceInstalledList)
            {
                data.SkuReportData.Add(LC3.UIControls.Reports.SkuReportData.GetData(deviceData, points));
            }
            return data;
        }
    }
}
