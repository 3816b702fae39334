namespace LC3.Utils;

/// <summary>
/// The brands the program is built for; the name is the brand id of the brand setting and of the
/// project files, the string value the product title under that brand.
/// </summary>
public enum BrandEnum
{
    [StringValue("LC3 Loop Calculator")]
    LC3
}
