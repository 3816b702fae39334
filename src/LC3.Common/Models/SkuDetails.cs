/*
 * Bindable catalog row for one device part: its quantity, read-only state and range tooltip.
 * SetSkuCompatibility locks or unlocks the row against a panel's address layers, and
 * ResetSkuCatalog returns it to an editable zero state. Only DeviceId is written to JSON.
 */
namespace LC3.Common.Models;

using System.Windows;
using Globalization.Resources;
using Helpers;
using Newtonsoft.Json;
using Prism.Mvvm;

[JsonObject(MemberSerialization.OptIn)]
public class SkuDetails : BindableBase, ISkuDetails
{
    private string _skuQuantityToolTipText = string.Empty;
    private int _quantity;
    private bool _isReadOnly;
    private bool _isFavouriteDevice;

    public int IconId { get; set; }
    public string IconDescription { get; set; }
    [JsonProperty]
    public int DeviceId { get; set; }
    public int MaxDevices { get; set; }
    public string PartName { get; set; }
    public string PartNumber { get; set; }
    public AddressLayersEnum CompatibleAddressLayers { get; set; }

    public bool IsReadOnly
    {
        get => _isReadOnly;
        set => SetProperty(ref _isReadOnly, value);
    }

    public string SkuQuantityToolTipText
    {
        get => _skuQuantityToolTipText;
        set => SetProperty(ref _skuQuantityToolTipText, value);
    }

    public int Quantity
    {
        get => _quantity;
        set => SetProperty(ref _quantity, value);
    }

    public bool IsFavouriteDevice
    {
        get => _isFavouriteDevice;
        set => SetProperty(ref _isFavouriteDevice, value);
    }

    public Visibility QuantityVisibility => Visibility.Visible;

    public Visibility FavVisibility => Visibility.Visible;

    /// <summary>
    /// Uses a bitwise overlap of layers. Example: device Core01|Core23 (0x06) against panel Core23
    /// (0x04) is editable. Against Xp0 (0x01) it becomes read-only with the incompatible tooltip.
    /// The quantity is not cleared here.
    /// </summary>
    public void SetSkuCompatibility(AddressLayersEnum pPanelCompatibleAddressLayer)
    {
        if (AddressLayers.IsCompatible(CompatibleAddressLayers, pPanelCompatibleAddressLayer))
        {
            IsReadOnly = false;

            // Tooltip shows the allowed range, 0 to MaxDevices.
            SkuQuantityToolTipText = string.Format(TextResources.ValueRange, 0, MaxDevices);
        }
        else
        {
            IsReadOnly = true;

            SkuQuantityToolTipText = TextResources.SkuIncompatible;
        }
    }

    public void SetSkuQuantity(int pQuantity)
    {
        Quantity = pQuantity;
    }

    public void ResetSkuCatalog()
    {
        IsReadOnly = false;

        SkuQuantityToolTipText = string.Format(TextResources.ValueRange, 0, MaxDevices);

        Quantity = 0;
    }

    public override string ToString()
    {
        return PartName;
    }

    /// <summary>
    /// MemberwiseClone gives a shallow copy; property-changed subscribers are not part of it.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }
}
