/*
 * Groups products under a category and passes SKU compatibility, quantity and reset requests to
 * each product, which hands them on to its SKU details. Quantity and favourite visibility are
 * always collapsed at this level.
 */
using System.Collections.Generic;
using System.Windows;
using LC3.Common.Helpers;
using LC3.UIControls.ViewModels;

namespace LC3.UIControls.Models
{
    public class Category : ICategory
    {
        /// <summary>
        /// Products starts as an empty list, so the null checks below only matter if a caller
        /// assigns null through the setter.
        /// </summary>
        public Category()
        {
            this.Products = new List<IProduct>();
        }
        public int CategoryId { get; set; }
        public string Name { get; set; }

        public IList<IProduct> Products { get; set; }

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

        public void SetSkuCompatibility(AddressLayersEnum pPanelCompatibleAddressLayer)
        {
            if(this.Products == null)
            {
                return;
            }

            foreach (var product in this.Products)
            {
                product.SetSkuCompatibility(pPanelCompatibleAddressLayer);
            }
        }

        /// <summary>
        /// Every product receives the same SKU id and quantity, and each product decides which of
        /// its SKUs match.
        /// </summary>
        public void SetSkuQuantity(int pSkuId, int pQuantity)
        {
            if(this.Products == null)
            {
                return;
            }

            foreach (var product in this.Products)
            {
                product.SetSkuQuantity(pSkuId, pQuantity);
            }
        }

        public void ResetSkuCatalog()
        {
            if(this.Products == null)
            {
                return;
            }

            foreach (var product in this.Products)
            {
                product.ResetSkuCatalog();
            }
        }
    }
}
