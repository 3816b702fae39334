namespace LC3.Common.Models;

/// <summary>
/// Interface VoltageDropResult.
/// </summary>
public interface IVoltageDropResult
{
    /// <summary>
    /// Gets or  sets totalalarmCurrent.
    /// </summary>
    double TotalAlarmCurrent { get; set; }

    /// <summary>
    /// Gets or sets total Quiescent Current.
    /// </summary>
    double TotalQuiescentCurrent { get; set; }

    /// <summary>
    /// Gets or sets total isolator test voltage drop.
    /// </summary>
    double TotalIsolatorTestVoltageDrop { get; set; }

    /// <summary>
    /// Gets or sets total reply pulse test voltage drop.
    /// </summary>
    double TotalReplyPulseTestVoltageDrop { get; set; }

    /// <summary>
    /// Sum of the separate drops above, as kept by the calculation.
    /// </summary>
    double TotalVoltageDrop { get; set; }
}
