namespace LC3.Common.Models;

using LC3.Common.Helpers;

/// <summary>
/// Interface LoopResult.
/// </summary>
public interface ILoopResult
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
    /// Gets or sets min voltage.
    /// </summary>
    double MinLoopVoltage { get; set; }

    /// <summary>
    /// Gets or sets Max output current.
    /// </summary>
    double MaxOutputCurrent { get; set; }

    /// <summary>
    /// Gets or sets Max permissible drop.
    /// </summary>
    double MaxPermissibleDrop { get; set; }

    /// <summary>
    /// Gets or sets totalvin voltage.
    /// </summary>
    double TotalVinVoltageDrop { get; set; }

    /// <summary>
    /// Gets or sets max addresses.
    /// </summary>
    int MaxAddresses { get; set; }

    /// <summary>
    /// Gets or sets address used so far.
    /// </summary>
    uint TotalAddressesUsed { get; set; }

    /// <summary>
    /// Tells whether the loop devices fit the panel's address layers.
    /// </summary>
    bool IsAddressLayersValid { get; set; }

    /// <summary>
    /// Gets or sets the list of loop errors.
    /// </summary>
    IList<ILoopError> ErrorList { get; set; }

    /// <summary>
    /// Gets or sets the warning list.
    /// </summary>
    IList<ILoopError> WarningList { get; set; }

    /// <summary>
    /// Gets or sets the information list.
    /// </summary>
    IList<ILoopError> InfoList { get; set; }

    /// <summary>
    /// Copy of the panel's address layers at the time of calculation, so the result can be checked
    /// alone.
    /// </summary>
    AddressLayersEnum PanelSupportedAddressLayers { get; set; }

    /// <summary>
    /// Gets or sets the max cable run.
    /// </summary>
    double MaxCableRun { get; set; }

    /// <summary>
    /// Marks a loop that mixes devices of different types.
    /// </summary>
    bool IsMixedSystem { get; set; }
}
