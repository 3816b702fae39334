/*
 * Describes a loop: it adds device quantities keyed by int, the list of installed devices and a
 * computed result to the loop properties and id. Address use depends on the panel's address
 * layers. It is updated from one device's current and modified quantities, recalculated when the
 * panel's layer setting changes, and read back as an unsigned total. LoadFromFile takes another
 * loop along with the panel layers and the unit system.
 */
using System.Collections.ObjectModel;
using LC3.Common.Helpers;
using Newtonsoft.Json;

namespace LC3.Common.Models;

/// <summary>
/// The main Loop.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public interface ILoop : ILoopProperties, ILoopId
{
    Dictionary<int, ILoopDeviceQuantity>? LoopDeviceQuantityDictionary { get; set; }
    ObservableCollection<ISkuDetails> DeviceInstalledList { get; set; }
    ILoopResult? LoopResult { get; }
    void SetUnits();
    void SetLoopResults(ILoopResult loopResult);
    int TotalDevicesInstalled { get; set; }
    void SetTotalAddressesUsed(AddressLayersEnum panelAddressLayersEnum, int deviceId, int currentDeviceQuantity,
        int modifiedDeviceQuantity);
    bool IsQuantityConfigured();
    void LoadFromFile(ILoop loop, AddressLayersEnum panelAddressLayersEnum, bool isMetric);
    double GetLoopDevicesMinOperatingVoltage();
    bool HasNonCoreDevices();
    void SetDefaultLoopResults();
    void RecalculateTotalAddressesUsed(AddressLayersEnum currentPanelAddressLayersEnum,
        AddressLayersEnum newPanelAddressLayersEnum);
    uint GetTotalAddressesUsed();
}

/// <summary>
/// Id.
/// </summary>
public interface ILoopId
{
    /// <summary>
    /// Gets or sets unique Id to identify loop in panel collection.
    /// </summary>
    int LoopId { get; set; }
}
