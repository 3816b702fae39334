/*
 * Per-device electrical data used by the loop calculations. It holds currents for each kind of
 * load, isolator type, current and resistance, minimum voltage, and flags saying whether alarm and
 * remote LED currents count.
 */
using LC3.Common.Models;


namespace LC3.Algorithm;

public interface IDevice
{
    int DeviceId { get; set; }
    double QuiescentCurrent { get; set; }
    double AlarmLedCurrent { get; set; }
    double AlarmLoadCurrent { get; set; }
    double RemoteLedCurrent { get; set; }
    double LocalLedCurrent { get; set; }
    double ActiveCurrent { get; set; }
    int Edl { get; set; }
    double MinVoltage { get; set; }
    IsolatorType IsolatorType { get; set; }
    bool OnBase { get; set; }
    bool HasRemoteLed { get; set; }
    double IsolatorResistance { get; set; }
    double IsolatorCurrent { get; set; }
    bool ConsiderAlarmLedCurrent { get; set; }
    bool ConsiderRemoteLedCurrent { get; set; }
    bool HasLocalLed { get; set; }
    double GetAlarmCurrent();
    /// <summary>
    /// This is the counterpart of GetAlarmCurrent taken before panel limits; IPointFramework can
    /// sort points by either figure.
    /// </summary>
    double GetAlarmCurrentBeforePanelLimits();
}
