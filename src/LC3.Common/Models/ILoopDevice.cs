using LC3.Common.Helpers;

namespace LC3.Common.Models;

/// <summary>
/// Interface LoopDevice.
/// </summary>
public interface ILoopDevice : ILoopDeviceProperties, IEvmeriaDevice
{
    /// <summary>
    /// Tells whether the point is the device itself, its base or a remote unit;
    /// ILoopDeviceQuantityFilter sorts by these three values.
    /// </summary>
    PointPositionType PointPositionType { get; set; }
    /// <summary>
    /// Marks a device that is mounted on a base.
    /// </summary>
    bool OnBase { get; set; }

    /// <summary>
    /// Set Vad.
    /// </summary>
    /// <param name="label">label .</param>
    void SetVad(ILabel? label);

    /// <summary>
    /// Set Vid.
    /// </summary>
    /// <param name="label">label .</param>
    void SetVid(ILabel? label);

    /// <summary>
    /// Set volume.
    /// </summary>
    /// <param name="label">label .</param>
    void SetVolume(ILabel? label);

    /// <summary>
    /// Set Local Led.
    /// </summary>
    /// <param name="label">label .</param>
    void SetLocalLed(ILabel? label);

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="ILoopDevice"/> is XP95AddressBlocker.
    /// </summary>
    bool Xp95AddressBlocker { get; set; }

    /// <summary>
    /// Gets or sets  this <see cref="ILoopDevice"/> NumberOfAddressUsed.
    /// </summary>
    byte NumberOfAddressesUsed { get; set; }

    /// <summary>
    /// Gets or sets the supported address layers.
    /// </summary>
    AddressLayersEnum SupportedAddressLayers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="ILoopDevice"/> is RequiredCoreHeader.
    /// </summary>
    bool RequireCoreHeader { get; set; }

    /// <summary>
    /// Populates chosen loopdevice.
    /// </summary>
    /// <param name="loopDevice">Loopdeices.</param>
    void LoadFromFile(ILoopDevice loopDevice);

    /// <summary>
    /// Gets or sets icon description.
    /// </summary>
    string IconDescription { get; set; }

    /// <summary>
    /// Quiescent current.
    /// </summary>
    double QuiescentCurrent { get; set; }

    /// <summary>
    /// Gets or sets Earth Detect Leakage.
    /// </summary>
    int Edl { get; set; }

    /// <summary>
    /// Gets or sets Min voltage.
    /// </summary>
    double MinVoltage { get; set; }

    /// <summary>
    /// Gets or sets Isolator type.
    /// </summary>
    IsolatorType IsolatorType { get; set; }

    /// <summary>
    /// Gets or sets Isolator resistance.
    /// </summary>
    double IsolatorResistance { get; set; }

    /// <summary>
    /// Gets or sets Isolator current.
    /// </summary>
    double IsolatorCurrent { get; set; }

    /// <summary>
    /// Gets or sets Max devices.
    /// </summary>
    int MaxDevices { get; set; }
}

/// <summary>
/// IsolatorType.
/// </summary>
public enum IsolatorType
{
    /// <summary>
    /// None is the default value, so a device with no isolator needs no explicit setting.
    /// </summary>
    None,
    TwentyD,
    TwentyI,
    TwentyC
}

/// <summary>
/// PointPositionType.
/// </summary>
public enum PointPositionType
{
    Device,
    Base,
    Remote
}
