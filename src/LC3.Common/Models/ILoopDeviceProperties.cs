using LC3.Common.Helpers;

namespace LC3.Common.Models;

/// <summary>
/// Interface LoopDeviceProperties.
/// </summary>
public interface ILoopDeviceProperties : IEvmeriaDevice
{
    /// <summary>
    /// Gets or sets model id.
    /// </summary>
    int ModelId { get; set; }

    /// <summary>
    /// Gets  collection of  vad.
    /// </summary>
    IList<ILabel> VadSettings { get; }

    /// <summary>
    /// Gets collection of vid.
    /// </summary>
    IList<ILabel> VidSettings { get; }

    /// <summary>
    /// Gets  collection of volume.
    /// </summary>
    IList<ILabel> VolumeSettings { get; }

    /// <summary>
    /// Gets  collection of local leds.
    /// </summary>
    IList<ILabel> LocalLeds { get; }

    /// <summary>
    /// Gets Selected Vad.
    /// </summary>
    ILabel? SelectedVadSetting { get; }

    /// <summary>
    /// Gets Selected Vid.
    /// </summary>
    ILabel? SelectedVidSetting { get; }

    /// <summary>
    /// Gets Selected volume.
    /// </summary>
    ILabel? SelectedVolumeSetting { get; }

    /// <summary>
    /// Gets Selected local led.
    /// </summary>
    ILabel? SelectedLocalLed { get; }

    /// <summary>
    /// Gets  Selected alarm led.
    /// </summary>
    ILabel? SelectedAlarmLed { get; }

    /// <summary>
    /// Gets Selected alarm load.
    /// </summary>
    ILabel? SelectedAlarmLoad { get; }

    /// <summary>
    /// Gets Selected remote led.
    /// </summary>
    ILabel? SelectedRemoteLed { get; }

    /// <summary>
    /// True when the device can drive a remote LED.
    /// </summary>
    bool HasRemoteLed { get; }

    /// <summary>
    /// Gets Volume label.
    /// </summary>
    string VolumeLabel { get; }

    /// <summary>
    /// Gets Vad label.
    /// </summary>
    string VadLabel { get; }

    /// <summary>
    /// Gets Vid label.
    /// </summary>
    string VidLabel { get; }

    /// <summary>
    /// Gets Local led label.
    /// </summary>
    string LocalLedLabel { get; }

    /// <summary>
    /// Each Has flag says whether the device offers that feature and so whether its setting list
    /// applies.
    /// </summary>
    bool HasSounder { get; }

    bool HasVad { get; }

    bool HasVid { get; }

    bool HasLocalLed { get; }
}
