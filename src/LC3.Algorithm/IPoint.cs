/*
 * A loop position holding a device, a base and a remote unit, together with a panel resistance.
 * Its methods combine these into point-level alarm and quiescent currents, resistance and
 * effective isolator values.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public interface IPoint
{
    ushort Id { get; set; }
    IDevice Device { get; set; }
    IDevice Base { get; set; }
    IDevice Remote { get; set; }
    double PanelResistance { get; set; }
    double GetAlarmCurrent();
    double GetAlarmCurrentBeforePanelLimits();
    double GetPointResistance();
    double GetQuiescentCurrent();
    IsolatorType GetEffectiveIsolatorType();
    double GetEffectiveIsolatorCurrent();
}
