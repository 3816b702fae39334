/*
 * Describes a product in a category, owning SKU details and mirroring the compatibility, quantity,
 * reset and visibility members of ICategory.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using System.Windows;

namespace LC3.UIControls.Models
{
    public interface IProduct
    {
        int ProductId { get; set; }
        string Name { get; set; }

        /// <summary>
        /// Settable, so callers can replace the whole list rather than edit it.
        /// </summary>
        List<ISkuDetails> SkuDetails { get; set; }

        void SetSkuCompatibility(AddressLayersEnum pPanelCompatibleAddressLayer);
        void SetSkuQuantity(int pSkuId, int pQuantity);
        void ResetSkuCatalog();

        Visibility QuantityVisibility { get; }
        Visibility FavVisibility { get; }
    }
}
