/*
 * Totals from a voltage-drop calculation: alarm and quiescent currents, isolator and reply-pulse
 * test drops.
 */
namespace LC3.Common.Models;

public class VoltageDropResult : IVoltageDropResult
{
    public double TotalAlarmCurrent { get; set; }

    public double TotalQuiescentCurrent { get; set; }

    public double TotalIsolatorTestVoltageDrop { get; set; }

    public double TotalReplyPulseTestVoltageDrop { get; set; }

    public double TotalVoltageDrop { get; set; }
}
