namespace LC3.Common.Models;

/// <summary>
/// Base fields shared by panel contracts; IPanelProperties and IPanel both take it in.
/// </summary>
public interface IPanelBase
{
    /// <summary>
    /// Gets or sets panel id.
    /// </summary>
    int PanelId { get; set; }

    /// <summary>
    /// Gets or sets panel name.
    /// </summary>
    string? PanelName { get; set; }

    /// <summary>
    /// Gets or sets loop count.
    /// </summary>
    int LoopCount { get; set; }

    /// <summary>
    /// Gets or sets maximum alarm leds.
    /// </summary>
    int MaxAlarmLeds { get; set; }

    /// <summary>
    /// Gets or  sets maximum loop current.
    /// </summary>
    double MaxLoopCurrent { get; set; }

    /// <summary>
    /// Gets or sets maximum remote leds.
    /// </summary>
    int MaxRemoteLeds { get; set; }

    /// <summary>
    /// Gets or  sets impedance.
    /// </summary>
    double Impedance { get; set; }

    /// <summary>
    /// Gets or sets minimum loop voltage.
    /// </summary>
    int MinLoopVoltage { get; set; }
}

/// <summary>
/// Id.
/// </summary>
public interface IPanelId
{
    /// <summary>
    /// Gets or sets unique Id to identify panel in panel collection.
    /// </summary>
    string UniquePanelId { get; set; }
}
