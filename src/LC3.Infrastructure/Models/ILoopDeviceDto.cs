namespace LC3.Infrastructure.Models;

using LC3.Common.Models;
/// <summary>
/// LoopDevice data transfer object
/// </summary>
public interface ILoopDeviceDto : IEvmeriaDevice
{
    /// <summary>
    /// Model Id
    /// </summary>
    int ModelId { get; set; }

    /// <summary>
    /// On base device?
    /// </summary>
    bool OnBase { get; set; }

    /// <summary>
    /// Point position Id
    /// </summary>
    int PointPositionId { get; set; }

    /// <summary>
    /// Contains the FeatureDtos list
    /// </summary>
    IList<IFeatureDto> FeatureDtos { get; set; }

    /// <summary>
    /// CGC Only
    /// </summary>
    bool Xp95AddressBlocker { get; set; }

    /// <summary>
    /// Number of addresses used
    /// </summary>
    byte NumOfAddressesUsed { get; set; }

    /// <summary>
    /// The compatible address layer
    /// </summary>
    int CompatibleAddressLayers { get; set; }

    /// <summary>
    /// Is core header required
    /// </summary>
    bool RequireCoreHeader { get; set; }

    /// <summary>
    /// Icon description
    /// </summary>
    string IconDescription { get; set; }

    /// <summary>
    /// Isolator id
    /// </summary>
    int IsolatorId { get; set; }

    /// <summary>
    /// Quiscent current
    /// </summary>
    double QuiCurrent { get; set; }

    /// <summary>
    /// Device EDL
    /// </summary>
    int Edl { get; set; }

    /// <summary>
    /// Minimum operating voltage
    /// </summary>
    double MinOperatingVoltage { get; set; }

    /// <summary>
    /// Resistance
    /// </summary>
    double Resistance { get; set; }

    /// <summary>
    /// Test current
    /// </summary>
    double TestCurrent { get; set; }

    /// <summary>
    /// Maximum number of devices
    /// </summary>
    int MaxDevices { get; set; }
}
