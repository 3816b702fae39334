namespace LC3.Infrastructure.Models;

/// <summary>
/// Product data transfer object
/// </summary>
public class ProductDto : IProductDto
{
    public int ProductId { get; set; }
    public string ProductName { get; set; }
    /// <summary>
    /// Skus under this product, filled while rows are grouped.
    /// </summary>
    public IList<ISkuDetailsDto> SkuDetails { get; set; }
}
