/*
 * Holds one device's current figures and flags and sums them into an alarm current, either with
 * the panel's LED limits applied or without them.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public class Device : IDevice
{
	public int DeviceId { get; set; }
	public double QuiescentCurrent { get; set; }
	public double AlarmLedCurrent { get; set; }
	public double AlarmLoadCurrent { get; set; }
	public double RemoteLedCurrent { get; set; }
	public double LocalLedCurrent { get; set; }
	public double ActiveCurrent { get; set; }
	public int Edl { get; set; }
	public double MinVoltage { get; set; }
	public IsolatorType IsolatorType { get; set; }
	public bool OnBase { get; set; }
	public bool HasRemoteLed { get; set; }
	public double IsolatorResistance { get; set; }
	public double IsolatorCurrent { get; set; }
	public bool ConsiderAlarmLedCurrent { get; set; }
	public bool ConsiderRemoteLedCurrent { get; set; }
	public bool HasLocalLed { get; set; }

	/// <summary>
	/// The alarm and remote LED terms follow the Consider flags that PanelLimits sets. For example,
	/// alarm LED 5, remote 3, load 2, local 1 and active 4, with only the remote counted and a
	/// local LED present, gives 10.
	/// </summary>
	public double GetAlarmCurrent()
	{
		return 0.0
		       + (ConsiderAlarmLedCurrent ? AlarmLedCurrent : 0.0)
		       + (ConsiderRemoteLedCurrent ? RemoteLedCurrent : 0.0)
		       + AlarmLoadCurrent
		       + (HasLocalLed ? LocalLedCurrent : 0.0)
		       + ActiveCurrent;
	}

	/// <summary>
	/// This ignores the Consider flags: the alarm LED always counts, and the remote LED counts when
	/// HasRemoteLed is set, so the same example gives 15.
	/// </summary>
	public double GetAlarmCurrentBeforePanelLimits()
	{
		return 0.0
		       + AlarmLedCurrent
		       + (HasRemoteLed ? RemoteLedCurrent : 0.0)
		       + AlarmLoadCurrent
		       + (HasLocalLed ? LocalLedCurrent : 0.0)
		       + ActiveCurrent;
	}
}
