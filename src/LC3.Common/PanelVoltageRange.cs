using LC3.Common.Models;
using LC3.Utils;

namespace LC3.Common
{
    public static class PanelVoltageRange
    {
        public static (bool IsMixedSystem, double MaxPermissibleDrop) GetMaxPermissibleDrop(int minLoopVoltage, int minLoopVoltageCore, ILoop loop)
        {
            // A core minimum voltage above the standard one marks a core panel.
            var hasCorePanel = minLoopVoltageCore > minLoopVoltage;
            var voltFromPanelMinLoopV = UnitConverter.HundredthOfVoltToVolt(minLoopVoltage);
            var voltFromPanelCoreMinLoopV = UnitConverter.HundredthOfVoltToVolt(minLoopVoltageCore);
            var loopDevicesMinOperatingVoltage = loop.GetLoopDevicesMinOperatingVoltage();
            var hasNonCoreDevices = loop.HasNonCoreDevices();

            // Any non-core device on a core panel means the standard minimum applies and
            // IsMixedSystem is true; with only core devices the core minimum applies.
            return hasCorePanel
                ? (hasNonCoreDevices
                    ? (true, voltFromPanelMinLoopV - loopDevicesMinOperatingVoltage)
                    : (false, voltFromPanelCoreMinLoopV - loopDevicesMinOperatingVoltage))
                : (false, voltFromPanelMinLoopV - loopDevicesMinOperatingVoltage);
        }
    }
}
