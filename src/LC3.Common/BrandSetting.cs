/*
 * Holds a brand identifier together with that brand's contact information.
 */
namespace LC3.Common
{
    public class BrandSetting
    {
        public string BrandId { get; set; }
        public Customisation.ContactInfo ContactInfo { get; set; }
    }
}
