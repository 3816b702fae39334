namespace LC3.Infrastructure.Models;

using LC3.Common.Models;
/// <summary>
/// Sku details data transfer object
/// </summary>
public interface ISkuDetailsDto : IEvmeriaDevice
{
    /// <summary>
    /// Icon id
    /// </summary>
    int IconId { get; set; }
    /// <summary>
    /// Icon description
    /// </summary>
    string IconDescription { get; set; }

    /// <summary>
    /// Max number of devices
    /// </summary>
    int MaxDevices { get; set; }

    /// <summary>
    /// The compatible address layer
    /// </summary>
    int CompatibleAddressLayers { get; set; }
}
