/*
 * Per-node alarm currents for the Vin and Vout directions, plus loop totals for quiescent,
 * isolator-test and reply-pulse current.
 */
namespace LC3.Algorithm;

public interface ILoopCurrentCalculation
{
    void UpdateEachNodeVinAlarmCurrent();
    void UpdateEachNodeVoutAlarmCurrent();
    double GetTotalQuiescentCurrent();
    double GetVinIsolatorTestCurrent();
    double ReplyPulseCurrent { get; }
}
