using System.Collections.ObjectModel;
using LC3.Common.Helpers;

namespace LC3.Common.Models;

/// <summary>
/// Interface Panel.
/// </summary>
public interface IPanel : IPanelProperties, IPanelBase, IPanelId
{
    /// <summary>
    /// Gets or sets collection of loops.
    /// </summary>
    ObservableCollection<ILoop> Loops { get; set; }

    /// <summary>
    /// Read-only; loops and results take their address-layer checks from this value.
    /// </summary>
    AddressLayersEnum SupportedAddressLayers { get; }

    /// <summary>
    /// Sets cable units.
    /// </summary>
    void SetUnits();

    /// <summary>
    /// Sets loop result for activeloop.
    /// </summary>
    /// <param name="loopResult">Loop results.</param>
    /// <param name="activeLoopId">Active loop.</param>
    void SetLoopResults(ILoopResult loopResult, int activeLoopId);

    /// <summary>
    /// Puts every loop of the panel back to its empty result.
    /// </summary>
    void SetDefaultLoopResults();

    /// <summary>
    /// Loads panel from file.
    /// </summary>
    /// <param name="panel">Panel.</param>
    /// <param name="isMetric">Is Metric.</param>
    void LoadFromFile(IPanel panel, bool isMetric);

    /// <summary>
    /// Puts the loops of the given panel in place of this panel's loops.
    /// </summary>
    void ReplaceLoops(IPanel panel);
}
