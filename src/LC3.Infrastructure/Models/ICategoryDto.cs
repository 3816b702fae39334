namespace LC3.Infrastructure.Models;
/// <summary>
/// Category data transfer object
/// </summary>
public interface ICategoryDto
{
    int CategoryId { get; set; }
    string CategoryName { get; set; }
    /// <summary>
    /// Products grouped under this category.
    /// </summary>
    IList<IProductDto> Products { get; set; }
}
