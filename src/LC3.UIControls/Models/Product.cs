/*
 * Holds a product's SKU details and relays compatibility, quantity and reset requests from the
 * category down to them. Quantity and favourite visibility are always collapsed at this level.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using LC3.Common.Models;
using LC3.Common.Helpers;
using LC3.UIControls.ViewModels;

namespace LC3.UIControls.Models
{
    public class Product : IProduct
    {
        public Product()
        {
            this.SkuDetails = new List<ISkuDetails>();
        }

        public int ProductId { get; set; }
        public string Name { get; set; }

        public List<ISkuDetails> SkuDetails { get; set; }

        public Visibility QuantityVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        public Visibility FavVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Every SKU is updated, whatever its id.
        /// </summary>
        public void SetSkuCompatibility(AddressLayersEnum pPanelCompatibleAddressLayer)
        {
            if(this.SkuDetails == null)
            {
                return;
            }

            foreach (var skuDetail in this.SkuDetails)
            {
                skuDetail.SetSkuCompatibility(pPanelCompatibleAddressLayer);
            }
        }

        public void SetSkuQuantity(int pSkuId, int pQuantity)
        {
            if(this.SkuDetails == null)
            {
                return;
            }

            // Only SKUs whose DeviceId equals pSkuId change, so broadcasting one call across all
            // products updates just the matching SKUs. For example, pSkuId 5 with quantity 3 sets
            // 3 on each SKU with DeviceId 5 and leaves the others alone.
            foreach (var skuDetail in this.SkuDetails.Where(sku => sku.DeviceId == pSkuId))
            {
                skuDetail.SetSkuQuantity(pQuantity);
            }
        }

        public void ResetSkuCatalog()
        {
            if(this.SkuDetails == null)
            {
                return;
            }

            foreach (var skuDetail in this.SkuDetails)
            {
                skuDetail.ResetSkuCatalog();
            }
        }
    }
}
