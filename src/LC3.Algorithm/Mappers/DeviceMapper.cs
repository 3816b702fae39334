/*
 * Converts a loop device description into an algorithm Device. Scalar fields are copied directly,
 * and each selected LED or load option supplies its active current. The selected volume, VAD and
 * VID settings are summed into a single ActiveCurrent. loopDevice must be non-null because its
 * members are read without any check.
 */
using LC3.Common.Models;

namespace LC3.Algorithm.Mappers
{
    public class DeviceMapper : IDeviceMapper
    {
        public IDevice GetDevice(ILoopDevice loopDevice)
        {
            try
            {
                // An option that is not selected, or whose ActiveCurrent is null, maps to 0.0
                // through the ?. and ?? pair. For example, a device with no alarm LED chosen gets
                // an AlarmLedCurrent of 0.0 instead of throwing.
                var device = new Device()
                {
                    DeviceId = loopDevice.DeviceId,
                    OnBase = loopDevice.OnBase,
                    HasRemoteLed = loopDevice.HasRemoteLed,
                    QuiescentCurrent = loopDevice.QuiescentCurrent,
                    AlarmLedCurrent = loopDevice.SelectedAlarmLed?.ActiveCurrent ?? 0.0,
                    AlarmLoadCurrent = loopDevice.SelectedAlarmLoad?.ActiveCurrent ?? 0.0,
                    RemoteLedCurrent = loopDevice.SelectedRemoteLed?.ActiveCurrent ?? 0.0,
                    LocalLedCurrent = loopDevice.SelectedLocalLed?.ActiveCurrent ?? 0.0,
                    Edl = loopDevice.Edl,
                    MinVoltage = loopDevice.MinVoltage,
                    IsolatorType = loopDevice.IsolatorType,
                    IsolatorCurrent = loopDevice.IsolatorCurrent,
                    IsolatorResistance = loopDevice.IsolatorResistance,
                    HasLocalLed = loopDevice.HasLocalLed
                };

                // ActiveCurrent is not set in the initializer, so these three additions build on
                // whatever value Device starts with. From a start of zero, a volume setting of
                // 2.0, a VAD setting of 3.0 and no VID setting give 5.0.
                device.ActiveCurrent += loopDevice.SelectedVolumeSetting?.ActiveCurrent ?? 0.0;
                device.ActiveCurrent += loopDevice.SelectedVadSetting?.ActiveCurrent ?? 0.0;
                device.ActiveCurrent += loopDevice.SelectedVidSetting?.ActiveCurrent ?? 0.0;

                return device;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
