/*
 * Builds a loop's points for a given panel impedance and orders them by alarm current, with or
 * without panel limits. It also applies panel-set alarm and remote LED counts to the points.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public interface IPointFramework
{
    List<IPoint> ConstructPoints(ILoop loop, double panelImpedance);
    List<IPoint> SortByPointCurrent(IList<IPoint> points);
    List<IPoint> SortByPointCurrentBeforePanelLimits(IList<IPoint> points);
    void ApplyPanelLimitedAlarmLeds(int alarmLeds, IList<IPoint> points);
    void ApplyPanelLimitedRemoteLeds(int remoteLeds, IList<IPoint> points);
}
