using System.Windows;
using LC3.Common.Helpers;

namespace LC3.Common.Models;

/// <summary>
/// Catalog entry; ICloneable lets a copy be changed without touching the shared catalog.
/// </summary>
public interface ISkuDetails : IEvmeriaDevice, ICloneable
{
    int IconId { get; set; }
    string IconDescription { get; set; }
    int MaxDevices { get; set; }
    /// <summary>
    /// Number of this SKU chosen; set through SetSkuQuantity.
    /// </summary>
    int Quantity { get; set; }
    /// <summary>
    /// Flags enum checked in SetSkuCompatibility against the panel's layers.
    /// </summary>
    AddressLayersEnum CompatibleAddressLayers { get; set; }
    /// <summary>
    /// True when the quantity cannot be changed here.
    /// </summary>
    bool IsReadOnly { get; set; }

    /// <summary>
    /// Sets the Tooltip  text for the SKU Catalog quantity fields.
    /// </summary>
    string SkuQuantityToolTipText { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the device is a favourites device.
    /// </summary>
    bool IsFavouriteDevice { get; set; }

    /// <summary>
    /// Sets the SKU compatibility with the panel's address layers.
    /// </summary>
    /// <param name="pPanelCompatibleAddressLayer">The panel's Address layer compatibility.</param>
    void SetSkuCompatibility(AddressLayersEnum pPanelCompatibleAddressLayer);

    /// <summary>
    /// This is used to set the quantity for each SKU.
    /// </summary>
    void SetSkuQuantity(int pQuantity);

    /// <summary>
    /// This is to Restore the default catalog.
    /// </summary>
    void ResetSkuCatalog();

    /// <summary>
    /// WPF Visibility, so the view can bind to it directly.
    /// </summary>
    Visibility QuantityVisibility { get; }
    /// <summary>
    /// Shows or hides the favourite mark for this SKU.
    /// </summary>
    Visibility FavVisibility { get; }
}
