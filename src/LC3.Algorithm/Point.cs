/*
 * Models one loop position as up to three parts (a device, a base and a remote) plus a panel
 * resistance, and sums their currents and resistances for the loop calculations. Alarm current
 * adds quiescent current. Resistance, isolator type and isolator current all use one isolator per
 * point, and the base's isolator wins over the device's.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public class Point : IPoint
{
	public ushort Id { get; set; }
	public IDevice Device { get; set; }
	public IDevice Base { get; set; }
	public IDevice Remote { get; set; }
	public double PanelResistance { get; set; }

	/// <summary>
	/// Each part starts as its own Device, so every sum here can read all three parts even when an
	/// initializer sets only one of them.
	/// </summary>
	public Point()
	{
		Device = new Device();
		Base = new Device();
		Remote = new Device();
	}

	/// <summary>
	/// Quiescent current is included because it also flows during alarm.
	/// </summary>
	public double GetAlarmCurrent()
	{
		return Device.GetAlarmCurrent()
		       + Base.GetAlarmCurrent()
		       + Remote.GetAlarmCurrent()
		       + GetQuiescentCurrent();
	}

	/// <summary>
	/// This is the same sum as GetAlarmCurrent, but it uses each part's current from before panel
	/// LED limits. The framework sorts on this value before it applies those limits.
	/// </summary>
	public double GetAlarmCurrentBeforePanelLimits()
	{
		return Device.GetAlarmCurrentBeforePanelLimits()
		       + Base.GetAlarmCurrentBeforePanelLimits()
		       + Remote.GetAlarmCurrentBeforePanelLimits()
		       + GetQuiescentCurrent();
	}

	public double GetPointResistance()
	{
		// A base isolator takes precedence over one in the device; only one isolator resistance is
		// counted per point.
		double isolatorResistance = Base.IsolatorType is not IsolatorType.None
			? Base.IsolatorResistance
			: Device.IsolatorType is not IsolatorType.None ? Device.IsolatorResistance : 0;

		return isolatorResistance + PanelResistance;
	}

	public double GetQuiescentCurrent()
	{
		return Device.QuiescentCurrent + Base.QuiescentCurrent + Remote.QuiescentCurrent;
	}

	public double GetEffectiveIsolatorCurrent()
	{
		if (Base.IsolatorType is not IsolatorType.None)
		{
			return Base.IsolatorCurrent;
		}

		if (Device.IsolatorType is not IsolatorType.None)
		{
			return Device.IsolatorCurrent;
		}

		return 0;
	}

	public IsolatorType GetEffectiveIsolatorType()
	{
		if (Base.IsolatorType is not IsolatorType.None)
		{
			return Base.IsolatorType;
		}

		return Device.IsolatorType is IsolatorType.None ? IsolatorType.None : Device.IsolatorType;
	}
}
