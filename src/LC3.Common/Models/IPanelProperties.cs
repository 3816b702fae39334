using LC3.Common.Helpers;

namespace LC3.Common.Models;

/// <summary>
/// Interface IPanelProperties.
/// </summary>
public interface IPanelProperties : IPanelBase, IPanelId
{
    /// <summary>
    /// Gets or sets a value indicating whether this is configurableRemoteLeds.
    /// </summary>
    bool ConfigurableRemoteLeds { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this is configurableAlarmLeds.
    /// </summary>
    bool ConfigurableAlarmLeds { get; set; }

    /// <summary>
    /// Gets or sets notes.
    /// </summary>
    string? Notes { get; set; }

    /// <summary>
    /// Gets or sets Panel location.
    /// </summary>
    string? PanelLocation { get; set; }

    /// <summary>
    /// Gets or sets MinLoopVoltageCore.
    /// </summary>
    int MinLoopVoltageCore { get; set; }

    /// <summary>
    /// Gets or sets Maximum address that panel can support.
    /// </summary>
    int MaxAddresses { get; set; }
}
