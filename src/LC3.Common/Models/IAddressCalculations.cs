namespace LC3.Common.Models;

using Helpers;

/// <summary>
/// Tracks how many addresses per layer the devices on a loop use.
/// </summary>
public interface IAddressCalculations
{
    /// <summary>
    /// Sets the total addresses used for the given loop device.
    /// </summary>
    void SetTotalAddressesUsed(AddressLayersEnum panelAddressLayersEnum, ILoopDevice loopDevice, int currentDeviceQuantity, int modifiedDeviceQuantity);

    uint GetTotalAddressesUsed();

    /// <summary>
    /// Validates the address layers based on the panel and current total addresses used.
    /// </summary>
    /// <param name="panelAddressLayers">The supported panel address layers</param>
    /// <param name="panelMaxAddresses">The maximum amount of addresses supported by the panel</param>
    /// <returns>True if addresses are valid, otherwise false</returns>
    bool ValidateAddressLayers(AddressLayersEnum panelAddressLayers, int panelMaxAddresses);

    /// <summary>
    /// Resets the per-layer counts before a new tally.
    /// </summary>
    void InitialiseAddressesUsedDictionary();
}
