/*
 * Loads the requested skus that an approval bit mask allows, grouped as category, then product,
 * then sku. Each joined row is multi-mapped into three objects, and these are merged through
 * dictionaries keyed by category id and product id.
 */
using Dapper;
using LC3.Infrastructure.Models;
using System.Data;

namespace LC3.Infrastructure.Dao;

/// <summary>
/// This is a class for accessing skus.
/// </summary>
public class SkuDetailsDao : ISkuDetailsDao
{
    /// <summary>
    /// Get skus under the specified category based on panel approval.
    /// </summary>
    /// <param name="approvalSetting">Device approval settings.</param>
    /// <param name="deviceIds">Device id</param>
    /// <returns>A collection of categories ICategoryDto containing Sku data.<see cref="ICategoryDto"/>.</returns>
    public IEnumerable<ICategoryDto> GetData(int approvalSetting, IEnumerable<int> deviceIds)
    {
        using IDbConnection connection = ConnectionFactory.GetConnection();
        var categoryDictionary = new Dictionary<int, ICategoryDto>();
        var productDictionary = new Dictionary<int, IProductDto>();
        DefaultTypeMap.MatchNamesWithUnderscores = true;
        // A sku passes only if all its certification bits are set in approvalSetting.
        // Certifications 5 with setting 7 gives 5 & 7 = 5 and passes, but with setting 4 it gives
        // 4 and fails. The inner joins also drop skus that lack attributes, a model or an icon.
        string sql = @$"SELECT c.*,p.product_id, p.product_name,s.sku_id as device_id,
                            s.sku_number as part_number,s.sku_name as part_name,s.icon_id,
                            sa.compatible_address_layers,
                            g.max_devices,
                            i.icon_description FROM categories c 
                            INNER JOIN products p ON c.category_id = p.category_id 
                            INNER JOIN skus s ON p.product_id= s.product_id And s.certifications & @approvalSetting ==  s.certifications
                            INNER JOIN sku_attributes sa on s.sku_attribute_id=sa.sku_attribute_id 
                            INNER JOIN generic_models as g on g.model_id=s.model_id
                            INNER JOIN icons i ON s.icon_id=i.icon_id
                            WHERE s.sku_id in @deviceIds
                            ORDER BY c.category_id, p.product_id,s.sku_order_id";
        var param = new
        {
            deviceIds,
            approvalSetting
        };
        // Columns from product_id onward go to ProductDto, and columns from device_id (the aliased
        // sku_id) go to SkuDetailsDto. Everything before product_id fills CategoryDto.
        var result = connection.Query<CategoryDto, ProductDto, SkuDetailsDto, ICategoryDto>(
            sql,
            (category, product, skuDetails) =>
            {
                if (!categoryDictionary.TryGetValue(category.CategoryId, out var categoryDto))
                {
                    categoryDto = category;
                    categoryDto.Products = new List<IProductDto>();
                    categoryDictionary.Add(category.CategoryId, category);
                }

                if (product == null || skuDetails == null)
                {
                    return categoryDto;
                }

                // A product's dictionary entry is the object first added to its category, so later
                // rows append skus to it. Because of the ORDER BY, each sku list keeps
                // sku_order_id order.
                if (!productDictionary.TryGetValue(product.ProductId, out var productDtoExists))
                {
                    categoryDto.Products.Add(product);
                    productDtoExists = product;
                    productDtoExists.SkuDetails = new List<ISkuDetailsDto>();
                    productDictionary.Add(product.ProductId, productDtoExists);
                    product.SkuDetails.Add(skuDetails);
                }
                else
                {
                    productDictionary[product.ProductId].SkuDetails.Add(skuDetails);
                }
                return categoryDto;
            }, param,
            splitOn: "product_id,device_id");
        // Every row of a category returns the same object, so Distinct yields one entry per
        // category.
        return result.Distinct();
    }
}
