/*
 * Holds the calculated figures and messages for one loop. Panel copies its limits into it along
 * with MaxPermissibleDrop and IsMixedSystem, and the loop fills in the rest.
 */
namespace LC3.Common.Models;

using Helpers;

public class LoopResult : ILoopResult
{
    public LoopResult()
    {
        // The three message lists start empty so callers can add entries without null checks.
        ErrorList = new List<ILoopError>();
        WarningList = new List<ILoopError>();
        InfoList = new List<ILoopError>();
    }

    public double TotalAlarmCurrent { get; set; }

    public double TotalQuiescentCurrent { get; set; }

    public double MinLoopVoltage { get; set; }

    public double MaxOutputCurrent { get; set; }

    public double MaxPermissibleDrop { get; set; }

    public double TotalVinVoltageDrop { get; set; }
    public int MaxAddresses { get; set; }
    public uint TotalAddressesUsed { get; set; }
    public bool IsAddressLayersValid { get; set; }

    public IList<ILoopError> ErrorList { get; set; }

    public IList<ILoopError> WarningList { get; set; }

    public IList<ILoopError> InfoList { get; set; }

    public AddressLayersEnum PanelSupportedAddressLayers { get; set; }
    public double MaxCableRun { get; set; }
    public bool IsMixedSystem { get; set; }
}
