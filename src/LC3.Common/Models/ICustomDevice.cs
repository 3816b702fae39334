/*
 * Describes a custom device by its id, part name and part number.
 */
using LC3.Common.Helpers;

namespace LC3.Common.Models;

public interface ICustomDevice
{
    int DeviceId { get; set; }
    string? PartName { get; set; }
    string? PartNumber { get; set; }
}
