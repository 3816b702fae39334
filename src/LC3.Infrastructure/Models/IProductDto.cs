namespace LC3.Infrastructure.Models;
/// <summary>
/// Product data transfer object
/// </summary>
public interface IProductDto
{
    int ProductId { get; set; }
    string ProductName { get; set; }
    /// <summary>
    /// Sku details grouped under this product.
    /// </summary>
    IList<ISkuDetailsDto> SkuDetails { get; set; }
}
