using LC3.Common.Helpers;

namespace LC3.Common.Models;

/// <summary>
/// Interface LoopInfo.
/// </summary>
public interface ILoopProperties : ILoopId
{
    /// <summary>
    /// Alarm LED status on Alarm.
    /// </summary>
    bool AlarmLedOffSetting { get; set; }

    /// <summary>
    /// Collection of CableType.
    /// </summary>
    IList<ICableType> CableTypes { get; set; }

    /// <summary>
    /// Collection of wires.
    /// </summary>
    IList<IWire> Wires { get; set; }

    /// <summary>
    /// Impedance.
    /// </summary>
    double Impedance { get; set; }

    /// <summary>
    /// Determines whether user has selected userDefined cable.
    /// </summary>
    bool IsUserDefinedCable { get; set; }

    /// <summary>
    /// Gets or sets the length to first device.
    /// </summary>
    double LengthToFirstDevice { get; set; }

    /// <summary>
    /// Gets or sets the length from last device.
    /// </summary>
    double LengthFromLastDevice { get; set; }

    /// <summary>
    /// Tooltip that displays maxlength for userdefined fields.
    /// </summary>
    string LengthToFirstDeviceToolTip { get; set; }

    /// <summary>
    /// Tooltip that displays maxlength for userdefined fields.
    /// </summary>
    string LengthFromLastDeviceToolTip { get; set; }

    /// <summary>
    /// Gets  loop name.
    /// </summary>
    string LoopName { get; }

    /// <summary>
    /// Gets or sets selected cable type.
    /// </summary>
    ICableType? SelectedCableType { get; set; }

    /// <summary>
    /// Each selected setting can be null when the loop has no device of that type.
    /// </summary>
    ILabel? SelectedVadSetting { get; set; }

    ILabel? SelectedVidSetting { get; set; }

    ILabel? SelectedVolumeSetting { get; set; }

    IWire? SelectedWire { get; set; }

    /// <summary>
    /// Gets or sets the selected xp volume setting.
    /// </summary>
    ILabel? SelectedXpVolumeSetting { get; set; }

    /// <summary>
    /// Gets or sets the selected local LED setting.
    /// </summary>
    ILabel? SelectedLocalLed { get; set; }

    /// <summary>
    /// Gets or  sets total cable length.
    /// </summary>
    double TotalCableLength { get; set; }

    /// <summary>
    /// Tooltip that displays minlength for userdefined fields.
    /// </summary>
    string TotalCableLengthToolTip { get; set; }

    /// <summary>
    /// Gets or sets collection of vad.
    /// </summary>
    IList<ILabel> VadSettings { get; set; }

    /// <summary>
    /// Gets or  sets collection of vid.
    /// </summary>
    IList<ILabel> VidSettings { get; set; }

    /// <summary>
    /// Gets or  sets collection of volume.
    /// </summary>
    IList<ILabel> VolumeSettings { get; set; }

    /// <summary>
    /// Gets or sets collection of xp volume settings.
    /// </summary>
    IList<ILabel> XpVolumeSettings { get; set; }

    /// <summary>
    /// Gets or  sets collection of local leds.
    /// </summary>
    IList<ILabel> LocalLeds { get; set; }

    /// <summary>
    /// Gets or sets notes.
    /// </summary>
    string Notes { get; set; }

    /// <summary>
    /// Gets or sets cable unit.
    /// </summary>
    string CableUnit { get; set; }

    /// <summary>
    /// Gets or sets impedance unit.
    /// </summary>
    string ImpedanceUnit { get; set; }

    /// <summary>
    /// Caters  TotalCableLengthMinValue range.
    /// </summary>
    ushort TotalCableLengthMinValue { get; }

    /// <summary>
    /// Caters  TotalCableLengthMaxValue range.
    /// </summary>
    ushort TotalCableLengthMaxValue { get; set; }

    /// <summary>
    /// Caters  length to first device range.
    /// </summary>
    ushort LengthToFirstDeviceMinValue { get; }

    /// <summary>
    /// Caters  length to first device maxValue  range.
    /// </summary>
    ushort LengthToFirstDeviceMaxValue { get; set; }

    /// <summary>
    /// Minvalue Caters Length from last device range.
    /// </summary>
    ushort LengthFromLastDeviceMinValue { get; }

    /// <summary>
    /// MaxValue Caters Length from last device range.
    /// </summary>
    ushort LengthFromLastDeviceMaxValue { get; set; }

    /// <summary>
    /// Picture of the loop; can be null.
    /// </summary>
    Uri? Image { get; set; }

    /// <summary>
    /// Read-only here; comes from the selected cable type.
    /// </summary>
    Fireproof Fireproof { get; }

    /// <summary>
    /// Loop-level setters that pass the chosen label on to the devices.
    /// </summary>
    void SetVad(ILabel? label);

    void SetVid(ILabel? label);

    void SetVolume(ILabel? label);

    void SetLocalLed(ILabel? label);

    /// <summary>
    /// Each flag is true only when some device on the loop has that feature, so its setting can be
    /// shown or hidden.
    /// </summary>
    bool HasSounders { get; }

    bool HasXpSounders { get; }

    bool HasVads { get; }

    bool HasVids { get; }

    bool HasLocalLeds { get; }
}
