/*
 * Loop-level calculations for one numbered loop of a panel: voltage drop results and maximum cable
 * run, each in a chosen direction, plus building the loop's points.
 */
using LC3.Common.Models;


namespace LC3.Algorithm;

public interface ICalculationEngine
{
    IVoltageDropResult GetVoltageDropResults(IPanel panel, 
        int loopNumber, CalculationDirection calculationDirection);

    double? CalculateMaxCableRun(IPanel panel, int loopNumber, CalculationDirection calculationDirection);
    List<IPoint> ConstructPoints(ILoop loop, IPanelProperties panel);
}
