/*
 * Turns catalogue categories into a three-level model tree in which each category holds its
 * products and each product holds its SKU details, copied field by field. The input is walked
 * once, depth first, and the returned list keeps catalogue order at every level. The mapper holds
 * no state.
 */
using System.Collections.Generic;
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Infrastructure.Models;
using LC3.UIControls.Models;

namespace LC3.UIControls.Mappers
{
    /// <summary>
    /// Builds the category → product → SKU tree used for product selection.
    /// </summary>
    public class SkuDetailsMapper
    {
        public IEnumerable<ICategory> Map(IEnumerable<ICategoryDto> categoryDtos)
        {
            // A null categoryDtos throws at the foreach, and an empty one gives an empty list.
            List<ICategory> categories = new List<ICategory>();
            foreach (var categoryDto in categoryDtos)
            {
                ICategory category = new Category();
                category.CategoryId = categoryDto.CategoryId;
                category.Name = categoryDto.CategoryName;
                // Null product or SKU lists leave the category or product empty instead of
                // failing.
                if (categoryDto.Products != null)
                {
                    // Products and SkuDetails are appended to, so Category and Product must start
                    // with their lists created. For example, a category whose Products is null
                    // still reaches the result, with no products.
                    foreach (var productDto in categoryDto.Products)
                    {
                        IProduct product = new Product();
                        product.ProductId = productDto.ProductId;
                        product.Name = productDto.ProductName;
                        if (productDto.SkuDetails != null)
                        {
                            foreach (var skuDetailsDto in productDto.SkuDetails)
                            {
                                // CompatibleAddressLayers is cast from its catalogue number
                                // without a check that the number names a defined member.
                                ISkuDetails skuDetails = new SkuDetails
                                {
                                    DeviceId = skuDetailsDto.DeviceId,
                                    PartName = skuDetailsDto.PartName,
                                    IconId = skuDetailsDto.IconId,
                                    IconDescription = skuDetailsDto.IconDescription,
                                    MaxDevices = skuDetailsDto.MaxDevices,
                                    PartNumber = skuDetailsDto.PartNumber,
                                    CompatibleAddressLayers = (AddressLayersEnum)skuDetailsDto.CompatibleAddressLayers
                                };
                                product.SkuDetails.Add(skuDetails);
                            }
                        }
                        category.Products.Add(product);
                    }
                }
                categories.Add(category);
            }
            return categories;
        }
    }
}
