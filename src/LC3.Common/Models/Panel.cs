/*
 * Bindable model of a fire panel and its loops. It copies the panel's limits into each loop's
 * result, restores saved text and loops from a file, and can hand its loops over to another panel.
 * The JSON output is opt-in, with explicit Order values 1 to 11 fixing the field sequence, and
 * PanelPropertyContractResolver further hides six limit fields for panels that are not user
 * defined. UniquePanelId is not written to JSON, so each instance gets a fresh id when it is
 * constructed.
 */
namespace LC3.Common.Models;

using System.Collections.ObjectModel;
using Helpers;
using Newtonsoft.Json;
using Prism.Mvvm;
using Utils;

[JsonObject(MemberSerialization.OptIn)]
public class Panel : BindableBase, IPanel
{
    private string _notes;
    private string _panelLocation;

    public Panel()
    {
        Loops = [];
        UniquePanelId = UniqueId.GenerateGuid();
    }

    [JsonProperty("Id", Order = 1)]
    public int PanelId { get; set; }
    
    [JsonProperty(Order = 10)]
    public string Notes
    {
        get => _notes;
        set => SetProperty(ref _notes, value);
    }

    [JsonProperty(Order = 9)]
    public string PanelLocation
    {
        get => _panelLocation;
        // Also raises change notice for PanelNameAndLocation, which is derived from the location.
        set => SetProperty(ref _panelLocation, value, () => RaisePropertyChanged(nameof(PanelNameAndLocation)));
    }

    public bool ConfigurableRemoteLeds { get; set; }
    public bool ConfigurableAlarmLeds { get; set; }

    /// <summary>
    /// Written as "NumberOfLoops"; PanelPropertyContractResolver refers to it by that name.
    /// </summary>
    [JsonProperty("NumberOfLoops", Order = 3)]
    public int LoopCount { get; set; }

    [JsonProperty(Order = 11)]
    public ObservableCollection<ILoop> Loops { get; set; }

    public int MaxAddresses { get; set; }

    [JsonProperty(Order = 5)]
    public int MaxAlarmLeds { get; set; }

    [JsonProperty(Order = 7)]
    public double MaxLoopCurrent { get; set; }

    [JsonProperty(Order = 6)]
    public int MaxRemoteLeds { get; set; }

    [JsonProperty("Name", Order = 2)]
    public string PanelName { get; set; }

    [JsonProperty(Order = 4)]
    public double Impedance { get; set; }

    [JsonProperty(Order = 8)]
    public int MinLoopVoltage { get; set; }

    /// <summary>
    /// The minimum loop voltage for a core compatible panel.
    /// </summary>
    public int MinLoopVoltageCore { get; set; }

    public AddressLayersEnum SupportedAddressLayers { get; set; }
    public string UniquePanelId { get; set; }

    /// <summary>
    /// Example: location "Lobby" with name "P1" gives "Lobby (P1)". A null or empty location gives
    /// just the name.
    /// </summary>
    public string PanelNameAndLocation
    {
        get
        {
            if (!string.IsNullOrEmpty(PanelLocation))
            {
                return $"{PanelLocation} ({PanelName})";
            }

            return PanelName;
        }
    }

    public virtual void SetUnits()
    {
        foreach (var loop in Loops)
        {
            loop.SetUnits();
        }
    }

    /// <summary>
    /// activeLoopId is 1-based; 0 or a value above the loop count throws
    /// ArgumentOutOfRangeException. Panel limits and the voltage-drop figures are set on the result
    /// before loop.SetLoopResults receives it.
    /// </summary>
    public void SetLoopResults(ILoopResult loopResult, int activeLoopId)
    {
        SetPanelProperties(loopResult);

        var loop = Loops[activeLoopId - 1];
        var (isMixedSystem, maxPermissibleDrop) = PanelVoltageRange.GetMaxPermissibleDrop(MinLoopVoltage, MinLoopVoltageCore, loop);

        loopResult.MaxPermissibleDrop = maxPermissibleDrop;
        loopResult.IsMixedSystem = isMixedSystem;

        loop.SetLoopResults(loopResult);
    }

    /// <summary>
    /// Updates each loop's existing LoopResult object in place, then lets the loop apply its
    /// defaults.
    /// </summary>
    public void SetDefaultLoopResults()
    {
        foreach (var loop in Loops)
        {
            var loopResult = loop.LoopResult;

            SetPanelProperties(loopResult);

            var (isMixedSystem, maxPermissibleDrop) = PanelVoltageRange.GetMaxPermissibleDrop(MinLoopVoltage, MinLoopVoltageCore, loop);

            loopResult.MaxPermissibleDrop = maxPermissibleDrop;
            loopResult.IsMixedSystem = isMixedSystem;

            loop.SetDefaultLoopResults();
        }
    }

    /// <summary>
    /// Loops are matched by LoopId. Loops missing from the source stay as they are, and source
    /// loops with no match here are ignored. If panel.Loops is null, no loop is loaded. Each loop
    /// is loaded against this panel's address layers.
    /// </summary>
    public void LoadFromFile(IPanel panel, bool isMetric)
    {
        PanelLocation = panel.PanelLocation;
        Notes = panel.Notes;
        PanelName = panel.PanelName;

        foreach (var loop in Loops)
        {
            var sourceLoop = panel.Loops?.Where(x => x.LoopId == loop.LoopId).FirstOrDefault();
            
            if (sourceLoop is not null)
            {
                loop.LoadFromFile(sourceLoop, SupportedAddressLayers, isMetric);
            }
        }
    }

    private void SetPanelProperties(ILoopResult loopResult)
    {
        loopResult.MaxOutputCurrent = MaxLoopCurrent;
        loopResult.MinLoopVoltage = MinLoopVoltage;
        loopResult.MaxAddresses = MaxAddresses;
        loopResult.PanelSupportedAddressLayers = SupportedAddressLayers;
    }
    
    /// <summary>
    /// Checks if any loop has device quantities.
    /// This should only be called after the panel movement is completed since it checks the loop entity itself.
    /// </summary>
    /// <returns>
    /// Returns true if any loop is not empty and if the device quantities are set.
    /// </returns>
    public bool IsQuantityConfigured()
    {
        // Stops at the first configured loop. An empty Loops collection gives false.
        return Loops.Select(loop => loop.IsQuantityConfigured()).Any(x => x);
    }

    /// <summary>
    /// Replaces current loops based on the new panel.
    /// </summary>
    /// <param name="newPanel">The new panel</param>
    public void ReplaceLoops(IPanel newPanel)
    {
        // Moves this panel's loops into newPanel at index LoopId - 1, after recalculating their
        // addresses from the old layers to the new ones. Walking stops at the first loop whose id
        // is above the new loop count, so loops must be in ascending id order. Example: 4 loops
        // moved to a 2-loop panel transfers loops 1 and 2. The moved instances remain in this
        // panel's Loops too.
        foreach (var loop in Loops)
        {
            if (loop.LoopId > newPanel.LoopCount)
            {
                break;
            }

            loop.RecalculateTotalAddressesUsed(SupportedAddressLayers, newPanel.SupportedAddressLayers);

            newPanel.Loops[loop.LoopId - 1] = loop;
        }
    }
}
