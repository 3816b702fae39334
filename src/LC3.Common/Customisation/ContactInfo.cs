/*
 * Plain holder for a company's contact details, with the address kept as a list of lines.
 */
namespace LC3.Common.Customisation;

public class ContactInfo
{
    public string CompanyName { get; set; }
    public string Phone { get; set; }
    public string Fax { get; set; }
    public string Website { get; set; }
    public List<string> Address { get; set; }
    public string Postcode { get; set; }
    public string Email { get; set; }
}
