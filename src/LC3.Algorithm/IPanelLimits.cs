/*
 * Applies panel-set alarm LED and remote LED counts across a list of points.
 */
namespace LC3.Algorithm;

public interface IPanelLimits
{
    void ApplyPanelLimitedAlarmLeds(int alarmLeds, IList<IPoint> points);
    void ApplyPanelLimitedRemoteLeds(int remoteLeds, IList<IPoint> points);
}
