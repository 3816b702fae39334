namespace LC3.Infrastructure.Models;

using LC3.Common.Models;
/// <summary>
/// LoopDevice data transfer object
/// </summary>
public class LoopDeviceDto : ILoopDeviceDto
{
    /// <summary>
    /// Model Id
    /// </summary>
    public int ModelId { get; set; }
    /// <summary>
    /// Point position Id
    /// </summary>
    public int PointPositionId { get; set; }
    /// <summary>
    /// Contains the FeatureDtos list
    /// </summary>
    public IList<IFeatureDto> FeatureDtos { get; set; }
    /// <summary>
    /// CGC Only
    /// </summary>
    public bool Xp95AddressBlocker { get; set; }
    /// <summary>
    /// Number of addresses used
    /// </summary>
    public byte NumOfAddressesUsed { get; set; }
    /// <summary>
    /// The compatible address layer
    /// </summary>
    public int CompatibleAddressLayers { get; set; }
    /// <summary>
    /// Is core header required
    /// </summary>
    public bool RequireCoreHeader { get; set; }
    /// <summary>
    /// On base device?
    /// </summary>
    public bool OnBase { get; set; }
    /// <summary>
    /// Device id
    /// </summary>
    public int DeviceId { get; set; }
    /// <summary>
    /// Part name
    /// </summary>
    public string PartName { get; set; }
    /// <summary>
    /// Part number
    /// </summary>
    public string PartNumber { get; set; }
    /// <summary>
    /// Icon description
    /// </summary>
    public string IconDescription { get; set; }
    /// <summary>
    /// Isolator id
    /// </summary>
    public int IsolatorId { get; set; }
    /// <summary>
    /// Quiscent current
    /// </summary>
    public double QuiCurrent { get; set; }
    /// <summary>
    /// Device EDL
    /// </summary>
    public int Edl { get; set; }
    /// <summary>
    /// Minimum operating voltage
    /// </summary>
    public double MinOperatingVoltage { get; set; }
    /// <summary>
    /// Resistance
    /// </summary>
    public double Resistance { get; set; }
    /// <summary>
    /// Test current
    /// </summary>
    public double TestCurrent { get; set; }
    /// <summary>
    /// Maximum number of devices
    /// </summary>
    public int MaxDevices { get; set; }
}
