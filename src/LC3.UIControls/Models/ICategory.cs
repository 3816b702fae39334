/*
 * Describes a catalog category holding products, with calls to mark SKU compatibility against a
 * panel address layer, set SKU quantities and reset the catalog.
 */
using LC3.Common.Helpers;
using System.Windows;

namespace LC3.UIControls.Models
{
    public interface ICategory
    {
        int CategoryId { get; set; }
        string Name { get; set; }

        IList<IProduct> Products { get; }

        void SetSkuCompatibility(AddressLayersEnum pPanelCompatibleAddressLayer);
        void SetSkuQuantity(int pSkuId, int pQuantity);
        void ResetSkuCatalog();

        /// <summary>
        /// WPF visibility values for quantity and favourite display.
        /// </summary>
        Visibility QuantityVisibility { get; }
        Visibility FavVisibility { get; }
    }
}
