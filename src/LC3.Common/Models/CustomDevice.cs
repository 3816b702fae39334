/*
 * Holds a custom device's identifier, part name and part number.
 */
namespace LC3.Common.Models
{
    public class CustomDevice : ICustomDevice
    {
        public int DeviceId { get; set; }
        public string PartName { get; set; }
        public string PartNumber { get; set; }
    }
}
