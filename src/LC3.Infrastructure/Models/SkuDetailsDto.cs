namespace LC3.Infrastructure.Models;

using LC3.Common.Models;

/// <summary>
/// Sku details data transfer object
/// </summary>
public class SkuDetailsDto : ISkuDetailsDto
{
    /// <summary>
    /// Icon id
    /// </summary>
    public int IconId { get; set; }
    /// <summary>
    /// Icon description
    /// </summary>
    public string IconDescription { get; set; }
    /// <summary>
    /// Device Id
    /// </summary>
    public int DeviceId { get; set; }
    /// <summary>
    /// Max number of devices
    /// </summary>
    public int MaxDevices { get; set; }
    /// <summary>
    /// Device name
    /// </summary>
    public string PartName { get; set; }
    /// <summary>
    /// Part number
    /// </summary>
    public string PartNumber { get; set; }
    /// <summary>
    /// The compatible address layer
    /// </summary>
    public int CompatibleAddressLayers { get; set; }
}
