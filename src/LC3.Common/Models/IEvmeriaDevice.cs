/*
 * Identity and part fields shared by devices that expose them.
 */
namespace LC3.Common.Models
{
    public interface IEvmeriaDevice
    {
        int DeviceId { get; set; }

        string PartName { get; set; }

        string PartNumber { get; set; }
    }
}
