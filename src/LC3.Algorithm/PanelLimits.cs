/*
 * Decides, in list order, which points' LED currents count, up to the panel's limits.
 */
namespace LC3.Algorithm;

public class PanelLimits : IPanelLimits
{
	public void ApplyPanelLimitedAlarmLeds(int alarmLeds, IList<IPoint> points)
	{
		int ledsCounter = 0;

		foreach (IPoint point in points)
		{
			if (point.Device.AlarmLedCurrent > 0)
			{
				// Only points with LED current use up the budget. With a limit of 2, the third
				// such point is set to false.
				point.Device.ConsiderAlarmLedCurrent = ledsCounter < alarmLeds;
				ledsCounter++;
			}
		}
	}

	public void ApplyPanelLimitedRemoteLeds(int remoteLeds, IList<IPoint> points)
	{
		int ledsCounter = 0;

		foreach (IPoint point in points)
		{
			// Points with a nonzero remote DeviceId count against the limit, and the flag is
			// written to both the device and its remote.
			if (point.Remote.DeviceId != 0)
			{
				bool considerRemoteLedCurrent = ledsCounter < remoteLeds;

				point.Device.ConsiderRemoteLedCurrent = considerRemoteLedCurrent;
				point.Remote.ConsiderRemoteLedCurrent = considerRemoteLedCurrent;

				ledsCounter++;
			}
		}
	}
}
