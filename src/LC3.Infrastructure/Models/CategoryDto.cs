namespace LC3.Infrastructure.Models;

/// <summary>
/// Category data transfer object
/// </summary>
public class CategoryDto : ICategoryDto
{
    public int CategoryId { get; set; }
    public string CategoryName { get; set; }
    /// <summary>
    /// Products under this category, filled while rows are grouped.
    /// </summary>
    public IList<IProductDto> Products { get; set; }
}
