/*
 * Models one loop device type for binding and saving. Its selectable settings come from the
 * feature list passed in: the constructor first sets every settings list to empty, then fills
 * lists, labels, flags and first choices from the features. The Set methods and LoadFromFile
 * change a selection only to an entry already in the matching list, found by LabelId. Only
 * DeviceId, PartNumber and the four chosen settings (Vad, Vid, Volume, LocalLed) go to JSON.
 */
namespace LC3.Common.Models;

using Helpers;
using Newtonsoft.Json;
using Prism.Mvvm;

[JsonObject(MemberSerialization.OptIn)]
public class LoopDevice : BindableBase, ILoopDevice
{
    /// <summary>
    /// Read only by SetLoopDeviceFeatures during construction.
    /// </summary>
    private readonly IList<IFeature> _features;

    private ILabel _selectedVadSetting;
    private ILabel _selectedVidSetting;
    private ILabel _selectedVolumeSetting;
    private ILabel _selectedLocalLed;

    public LoopDevice(IList<IFeature> features)
    {
        _features = features;
        // The lists start empty before the features are read, so a device lacking a feature has an
        // empty list rather than null.
        VolumeSettings = [];
        VadSettings = [];
        VidSettings = [];
        LocalLeds = [];
        SetLoopDeviceFeatures();
    }

    [JsonProperty]
    public int DeviceId { get; set; }

    public int ModelId { get; set; }
    public PointPositionType PointPositionType { get; set; }
    public bool OnBase { get; set; }
    public string PartName { get; set; }

    [JsonProperty("PartNumber")]
    public string PartNumber { get; set; }

    public bool Xp95AddressBlocker { get; set; }
    public byte NumberOfAddressesUsed { get; set; }
    public AddressLayersEnum SupportedAddressLayers { get; set; }
    public bool RequireCoreHeader { get; set; }
    public string IconDescription { get; set; }
    public double QuiescentCurrent { get; set; }
    public int Edl { get; set; }
    public double MinVoltage { get; set; }
    public IsolatorType IsolatorType { get; set;  }
    public double IsolatorResistance { get; set; }
    public double IsolatorCurrent { get; set; }
    public int MaxDevices { get; set; }

    public IList<ILabel> VadSettings { get; set; }

    [JsonProperty("Vad")]
    public ILabel SelectedVadSetting
    {
        get => _selectedVadSetting;
        set => SetProperty(ref _selectedVadSetting, value);
    }

    public IList<ILabel> VidSettings { get; set; }

    [JsonProperty("Vid")]
    public ILabel SelectedVidSetting
    {
        get => _selectedVidSetting;
        set => SetProperty(ref _selectedVidSetting, value);
    }

    public IList<ILabel> VolumeSettings { get; set; }

    [JsonProperty("Volume")]
    public ILabel SelectedVolumeSetting
    {
        get => _selectedVolumeSetting;
        set => SetProperty(ref _selectedVolumeSetting, value);
    }
    
    public IList<ILabel> LocalLeds { get; set; }

    [JsonProperty("LocalLed")]
    public ILabel SelectedLocalLed
    {
        get => _selectedLocalLed;
        set => SetProperty(ref _selectedLocalLed, value);
    }
    
    public ILabel SelectedAlarmLed { get; set; }

    public ILabel SelectedRemoteLed { get; set; }
    public ILabel SelectedAlarmLoad { get; private set; }
    public bool HasRemoteLed { get; set; }
    
    public string VolumeLabel { get; set; }
    public string VadLabel { get; set; }
    public string VidLabel { get; set; }
    public string LocalLedLabel { get; set; }

    public bool HasSounder { get; private set; }
    public bool HasVad { get; private set; }
    public bool HasVid { get; private set; }
    public bool HasLocalLed { get; private set; }

    /// <summary>
    /// Ignored when the device has no visual alarm. A label whose LabelId is not in VadSettings
    /// leaves the current choice as it is. Two settings with the same LabelId make SingleOrDefault
    /// throw InvalidOperationException.
    /// </summary>
    public void SetVad(ILabel label)
    {
        if (!HasVad)
        {
            return;
        }

        var vadSetting = VadSettings.SingleOrDefault(p => p.LabelId == label.LabelId);

        if (vadSetting != null)
        {
            SelectedVadSetting = vadSetting;
        }
    }

    /// <summary>
    /// Same rules as SetVad, applied to VidSettings when HasVid is set.
    /// </summary>
    public void SetVid(ILabel label)
    {
        if (!HasVid)
        {
            return;
        }

        var vidSetting = VidSettings.SingleOrDefault(p => p.LabelId == label.LabelId);

        if (vidSetting != null)
        {
            SelectedVidSetting = vidSetting;
        }
    }

    /// <summary>
    /// Applies only to devices with a sounder. It uses VolumeSettings, and an unknown LabelId keeps
    /// the current volume.
    /// </summary>
    public void SetVolume(ILabel label)
    {
        if (!HasSounder)
        {
            return;
        }

        var volumeSetting = VolumeSettings.SingleOrDefault(p => p.LabelId == label.LabelId);

        if (volumeSetting != null)
        {
            SelectedVolumeSetting = volumeSetting;
        }
    }

    /// <summary>
    /// Applies only when HasLocalLed is set. It matches by LabelId in LocalLeds, and an unmatched
    /// label changes nothing.
    /// </summary>
    public void SetLocalLed(ILabel pLabel)
    {
        if (!HasLocalLed)
        {
            return;
        }

        var localLedSetting = LocalLeds.SingleOrDefault(x => x.LabelId == pLabel.LabelId);

        if (localLedSetting != null)
        {
            SelectedLocalLed = localLedSetting;
        }
    }

    /// <summary>
    /// Restores saved choices onto this device, which is built from features, rather than taking
    /// the saved objects themselves. Each saved choice is mapped to this device's own entry with
    /// the same LabelId.
    /// </summary>
    public void LoadFromFile(ILoopDevice loopDevice)
    {
        PartNumber = loopDevice.PartNumber;

        var volumeSetting = VolumeSettings.FirstOrDefault(x => x.LabelId == loopDevice.SelectedVolumeSetting?.LabelId);

        // A match replaces an existing choice. With no match the current choice stays. Example:
        // current volume label 2, saved label 5 present, so it becomes 5; saved label 9 absent, so
        // it stays 2. Nothing is assigned when the current choice is null but a match exists.
        if (SelectedVolumeSetting != null && volumeSetting != null || (SelectedVolumeSetting == null) && (volumeSetting == null))
        {
            SelectedVolumeSetting = volumeSetting;
        }

        var vadSetting = VadSettings.FirstOrDefault(x => x.LabelId == loopDevice.SelectedVadSetting?.LabelId);

        if (SelectedVadSetting != null && vadSetting != null || (SelectedVadSetting == null) && (vadSetting == null))
        {
            SelectedVadSetting = vadSetting;
        }

        var localLedSetting = LocalLeds.FirstOrDefault(x => x.LabelId == loopDevice.SelectedLocalLed?.LabelId);

        if (SelectedLocalLed != null && localLedSetting != null || (SelectedLocalLed == null) && (localLedSetting == null))
        {
            SelectedLocalLed = localLedSetting;
        }

        var vidSetting = VidSettings.FirstOrDefault(x => x.LabelId == loopDevice.SelectedVidSetting?.LabelId);

        if (SelectedVidSetting != null && vidSetting != null || (SelectedVidSetting == null && vidSetting == null))
        {
            SelectedVidSetting = vidSetting;
        }
    }

    /// <summary>
    /// A null or empty feature list leaves the device with no optional features. If a feature id
    /// repeats, the later feature overwrites the earlier one.
    /// </summary>
    private void SetLoopDeviceFeatures()
    {
        if (_features is not {Count: > 0})
        {
            return;
        }

        foreach (var feature in _features)
        {
            switch (feature.FeatureId)
            {
                case FeatureId.AlarmLed:
                    // Alarm LED, remote LED and alarm load take the first label in its stored
                    // order, unsorted. First() throws InvalidOperationException if that feature
                    // has no labels.
                    SelectedAlarmLed = GetFirstSetting(feature);
                    break;
                case FeatureId.RemoteLed:
                    HasRemoteLed = true;
                    SelectedRemoteLed = GetFirstSetting(feature);
                    break;
                case FeatureId.Sounder:
                    HasSounder = true;
                    // The four selectable features sort their labels and pick the lowest
                    // LabelOrderId. An empty label list gives a null choice, not an exception.
                    VolumeSettings = GetSettings(feature);
                    SelectedVolumeSetting = GetFirstSetting(VolumeSettings);
                    VolumeLabel = feature.FeatureLabel;
                    break;
                case FeatureId.VisualAlarm:
                    HasVad = true;
                    VadSettings = GetSettings(feature);
                    SelectedVadSetting = GetFirstSetting(VadSettings);
                    VadLabel = feature.FeatureLabel;
                    break;
                case FeatureId.VisualInformation:
                    HasLocalLed = true;
                    LocalLeds = GetSettings(feature);
                    SelectedLocalLed = GetFirstSetting(LocalLeds);
                    LocalLedLabel = feature.FeatureLabel;
                    break;
                case FeatureId.VisualInterface:
                    HasVid = true;
                    VidSettings = GetSettings(feature);
                    SelectedVidSetting = GetFirstSetting(VidSettings);
                    VidLabel = feature.FeatureLabel;
                    break;
                case FeatureId.SoundAlarm:
                    SelectedAlarmLoad = GetFirstSetting(feature);
                    break;
                case FeatureId.None:
                    break;
                default:
                    break;
            }
        }
    }

    private static IList<ILabel> GetSettings(IFeature feature)
    {
        // Ascending by LabelOrderId. Example: order ids 3, 1, 2 become 1, 2, 3. OrderBy is stable,
        // so equal ids keep their input order.
        return feature.Labels.OrderBy(x => x.LabelOrderId).ToList();
    }

    private static ILabel GetFirstSetting(IList<ILabel> settings)
    {
        // Returns null for an empty list instead of throwing.
        return settings.ElementAtOrDefault(0);
    }

    private static ILabel GetFirstSetting(IFeature feature)
    {
        return feature.Labels.First();
    }
}
