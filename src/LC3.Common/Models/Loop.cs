/*
 * Holds one loop's cable, wire, device-quantity and sounder/optical settings for editing and JSON
 * save and load, and turns them into address totals and validation results. The public constructor
 * fills the pick lists from cable types and from label groups indexed by feature, seeds a
 * zero-quantity entry per device, records which features any device offers, then applies defaults.
 * Address totals live in the injected address-calculation object, so every quantity change must
 * pass through SetTotalAddressesUsed with both the old and new quantity. Lengths are held in the
 * unit chosen by ApplicationContextUtil.IsMetric, and SetUnits converts them in place after that
 * flag changes.
 */
using DevExpress.Xpf.Core;
using LC3.Common.Helpers;
using LC3.Common.Mappers;
using LC3.Common.ValidationRules;
using LC3.Globalization.Resources;
using LC3.Utils;
using Newtonsoft.Json;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LC3.Common.Models;

/// <summary>
/// With opt-in serialization only members marked JsonProperty are saved, so tooltips, pick lists,
/// results and the Has flags are rebuilt rather than read back; Order fixes their position in the
/// output.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class Loop : BindableBase, ILoop
{
	#region Fields

	/// <summary>
	/// Only the public constructor sets this, so instances made with the parameterless constructor
	/// cannot use the address or result methods.
	/// </summary>
	private readonly IAddressCalculations _addressCalculations;
	private readonly ILoopDesignValidationRules _loopDesignValidationRules;

	private const byte TOTAL_CABLE_LENGTH_MIN_VALUE = 3;
	private const byte LENGTH_TO_FIRST_DEVICE_MIN_VALUE = 1;
	private const byte LENGTH_FROM_LAST_DEVICE_MIN_VALUE = 1;
	/// <summary>
	/// These two values are indexes into the label groups list, for standard and XP sounder volume
	/// labels.
	/// </summary>
	private const byte SOUNDER_FEATURE = 0;
	private const byte XP_SOUNDER_FEATURE = 1;

	private double _lengthToFirstDevice;
	private double _lengthFromLastDevice;
	private string _lengthToFirstDeviceToolTip;
	private string _totalCableLengthToolTip;
	private string _lengthFromLastDeviceToolTip;
	private double _totalCableLength;
	private ICableType _selectedCableType;
	private IList<IWire> _wires;
	private IWire _selectedWire;
	private double _impedance;
	private string _selectedCableUnit;
	private string _selectedImpedanceUnit;
	private ushort _totalCableLengthMaxValue;
	private ushort _lengthToFirstDeviceMaxValue;
	private ushort _lengthFromLastDeviceMaxValue;
	private Uri _image;

	#endregion

	#region Constructors

	public Loop()
	{ }

	/// <summary>
	/// The chained private constructor runs first and supplies the validation rules. Pick lists are
	/// filled before features are detected, and SetLoopFeatures indexes labelsList[0] and [1]
	/// directly, so labelsList needs at least two groups whenever a device has a sounder with
	/// volume settings. The device sequence is materialised once so both steps see the same
	/// devices.
	/// </summary>
	public Loop(int loopId, IEnumerable<ICableType> cableTypes, IList<IEnumerable<ILabel>> labelsList, IEnumerable<ILoopDevice> loopDevices, IAddressCalculations addressCalculations) : this(new LoopDesignValidationRules())
	{
		LoopId = loopId;
		InitialiseLoopSettings(cableTypes, labelsList);
		var loopDevicesList = loopDevices.ToList();
		InitialiseLoopDeviceQuantityDictionary(loopDevicesList);
		SetLoopFeatures(loopDevicesList, labelsList);
		DeviceInstalledList = new ObservableCollection<ISkuDetails>();
		LoopResult = new LoopResult();

		_addressCalculations = addressCalculations;
	}

	private Loop(ILoopDesignValidationRules loopDesignValidationRules)
	{
		_loopDesignValidationRules = loopDesignValidationRules;
	}

	#endregion

	#region Properties

	[JsonProperty("Id")]
	public int LoopId { get; set; }

	public string LoopName => $"{TextResources.Loop} {LoopId}";

	/// <summary>
	/// Keyed by DeviceId; each value pairs a device with its installed quantity, starting at 0.
	/// </summary>
	[JsonProperty("SkuQuantity", Order = 11)]
	public Dictionary<int, ILoopDeviceQuantity> LoopDeviceQuantityDictionary { get; set; }

	public ObservableCollection<ISkuDetails> DeviceInstalledList { get; set; }

	[JsonProperty("Notes", Order = 12)]
	public string Notes { get; set; }

	/// <summary>
	/// Replaced as a whole by SetLoopResults.
	/// </summary>
	public ILoopResult LoopResult { get; private set; }

	/// <summary>
	/// Each pick list below is filled from one label group of the constructor's labelsList.
	/// </summary>
	public IList<ILabel> VadSettings { get; set; }

	public IList<ILabel> VidSettings { get; set; }

	public IList<ILabel> VolumeSettings { get; set; }

	public IList<ILabel> XpVolumeSettings { get; set; }

	public IList<ILabel> LocalLeds { get; set; }

	[JsonProperty("VolumeDiscCore", Order = 6)]
	public ILabel SelectedVolumeSetting { get; set; }

	[JsonProperty("Vad", Order = 8)]
	public ILabel SelectedVadSetting { get; set; }

	[JsonProperty("VolumeXP", Order = 7)]
	public ILabel SelectedXpVolumeSetting { get; set; }

	[JsonProperty("LocalLed", Order = 9)]
	public ILabel SelectedLocalLed { get; set; }

	public bool AlarmLedOffSetting { get; set; }

	[JsonProperty("Vid", Order = 10)]
	public ILabel SelectedVidSetting { get; set; }

	[JsonProperty("LengthToFirstDevice", Order = 4)]
	public double LengthToFirstDevice
	{
		get => _lengthToFirstDevice;
		set => SetProperty(ref _lengthToFirstDevice, value);
	}

	[JsonProperty("LengthFromLastDevice", Order = 5)]
	public double LengthFromLastDevice
	{
		get => _lengthFromLastDevice;
		set => SetProperty(ref _lengthFromLastDevice, value);
	}

	public string LengthToFirstDeviceToolTip
	{
		get => _lengthToFirstDeviceToolTip;
		set => SetProperty(ref _lengthToFirstDeviceToolTip, value);
	}

	public string TotalCableLengthToolTip
	{
		get => _totalCableLengthToolTip;
		set => SetProperty(ref _totalCableLengthToolTip, value);
	}

	public string LengthFromLastDeviceToolTip
	{
		get => _lengthFromLastDeviceToolTip;
		set => SetProperty(ref _lengthFromLastDeviceToolTip, value);
	}

	[JsonProperty("TotalCableLength", Order = 3)]
	public double TotalCableLength
	{
		get => _totalCableLength;
		set => SetProperty(ref _totalCableLength, value);
	}

	public IList<ICableType> CableTypes { get; set; }

	/// <summary>
	/// Changing the cable type swaps Wires for that type's list but keeps SelectedWire, so callers
	/// pick a wire afterwards, as SetDefaultCables and LoadFromFile do. A null value leaves Wires
	/// unchanged.
	/// </summary>
	[JsonProperty("SelectedCableType", Order = 1)]
	public ICableType SelectedCableType
	{
		get => _selectedCableType;
		set
		{
			SetProperty(ref _selectedCableType, value);

			if (_selectedCableType != null) Wires = _selectedCableType.Wires;
		}
	}

	public IList<IWire> Wires
	{
		get => _wires;
		set => SetProperty(ref _wires, value);
	}

	/// <summary>
	/// The wire's impedance is copied into Impedance; a null wire leaves the previous Impedance in
	/// place.
	/// </summary>
	[JsonProperty("Wire", Order = 2)]
	public IWire SelectedWire
	{
		get => _selectedWire;
		set
		{
			SetProperty(ref _selectedWire, value);

			if (_selectedWire != null) Impedance = _selectedWire.Impedance;
		}
	}

	public double Impedance
	{
		get => _impedance;
		set => SetProperty(ref _impedance, value);
	}

	public bool IsUserDefinedCable { get; set; }

	public string CableUnit
	{
		get => _selectedCableUnit;
		set => SetProperty(ref _selectedCableUnit, value);
	}

	public string ImpedanceUnit
	{
		get => _selectedImpedanceUnit;
		set => SetProperty(ref _selectedImpedanceUnit, value);
	}

	/// <summary>
	/// Minimums are the same in both unit systems; maximums come from SetCableLengthMaxValue.
	/// </summary>
	public ushort TotalCableLengthMinValue => TOTAL_CABLE_LENGTH_MIN_VALUE;

	public ushort TotalCableLengthMaxValue
	{
		get => _totalCableLengthMaxValue;
		set => SetProperty(ref _totalCableLengthMaxValue, value);
	}

	public ushort LengthToFirstDeviceMinValue => LENGTH_TO_FIRST_DEVICE_MIN_VALUE;

	public ushort LengthToFirstDeviceMaxValue
	{
		get => _lengthToFirstDeviceMaxValue;
		set => SetProperty(ref _lengthToFirstDeviceMaxValue, value);
	}

	public ushort LengthFromLastDeviceMinValue => LENGTH_FROM_LAST_DEVICE_MIN_VALUE;

	public ushort LengthFromLastDeviceMaxValue
	{
		get => _lengthFromLastDeviceMaxValue;
		set => SetProperty(ref _lengthFromLastDeviceMaxValue, value);
	}

	public int TotalDevicesInstalled { get; set; }

	/// <summary>
	/// Reports No when no cable type is selected.
	/// </summary>
	public Fireproof Fireproof => SelectedCableType?.Fireproof ?? Fireproof.No;

	/// <summary>
	/// The Has flags are set once by SetLoopFeatures during construction.
	/// </summary>
	public bool HasSounders { get; private set; }

	public bool HasXpSounders { get; private set; }

	public bool HasVads { get; private set; }

	public bool HasVids { get; private set; }

	public bool HasLocalLeds { get; private set; }

	public Uri Image
	{
		get => _image;
		set => SetProperty(ref _image, value);
	}

	#endregion

	#region Methods

	/// <summary>
	/// Device ids missing from the dictionary are ignored. The previous and new quantities are both
	/// handed to the calculator; RecalculateTotalAddressesUsed relies on this by passing 0 as the
	/// previous quantity after a reset.
	/// </summary>
	public void SetTotalAddressesUsed(AddressLayersEnum panelAddressLayersEnum, int deviceId, int currentDeviceQuantity, int modifiedDeviceQuantity)
	{
		if (!LoopDeviceQuantityDictionary.TryGetValue(deviceId, out var loopDeviceQuantity)) return;

		_addressCalculations.SetTotalAddressesUsed(panelAddressLayersEnum, loopDeviceQuantity.LoopDevice, currentDeviceQuantity, modifiedDeviceQuantity);
	}

	public uint GetTotalAddressesUsed()
	{
		return _addressCalculations.GetTotalAddressesUsed();
	}

	/// <summary>
	/// False for an empty dictionary or when every quantity is 0.
	/// </summary>
	public bool IsQuantityConfigured()
	{
		return LoopDeviceQuantityDictionary.Values.Any(item => item.Quantity > 0);
	}

	/// <summary>
	/// When the layer setting really changes, totals are reset and every device with a quantity is
	/// re-added from zero, e.g. 4 units of device 7 becomes SetTotalAddressesUsed(new, 7, 0, 4).
	/// </summary>
	public void RecalculateTotalAddressesUsed(AddressLayersEnum currentPanelAddressLayersEnum, AddressLayersEnum newPanelAddressLayersEnum)
	{
		if (currentPanelAddressLayersEnum == newPanelAddressLayersEnum) return;

		_addressCalculations.InitialiseAddressesUsedDictionary();

		foreach (var device in LoopDeviceQuantityDictionary.Where(x => x.Value.Quantity > 0))
		{
			SetTotalAddressesUsed(newPanelAddressLayersEnum, device.Key, 0, device.Value.Quantity);
		}
	}

	/// <summary>
	/// Applies the label to every device in the dictionary, including ones with quantity 0.
	/// </summary>
	public void SetVad(ILabel label)
	{
		foreach (var item in LoopDeviceQuantityDictionary.Values.Select(item => item.LoopDevice))
		{
			item.SetVad(label);
		}
	}

	public void SetVid(ILabel label)
	{
		foreach (var item in LoopDeviceQuantityDictionary.Values.Select(item => item.LoopDevice))
		{
			item.SetVid(label);
		}
	}

	public void SetVolume(ILabel label)
	{
		foreach (var item in LoopDeviceQuantityDictionary.Values.Select(item => item.LoopDevice))
		{
			item.SetVolume(label);
		}
	}

	public void SetLocalLed(ILabel label)
	{
		foreach (var item in LoopDeviceQuantityDictionary.Values.Select(item => item.LoopDevice))
		{
			item.SetLocalLed(label);
		}
	}

	/// <summary>
	/// The direction of conversion comes from the current flag (imperial converts metric to feet,
	/// metric converts feet to metric), so two calls without a flag change convert twice. CableUnit
	/// is set before the tooltips that format it, and cable types are converted before Impedance is
	/// re-read from the selected wire.
	/// </summary>
	public void SetUnits()
	{
		TotalCableLength = GetLengthValueBasedOnCableUnits(_totalCableLength);
		LengthToFirstDevice = GetLengthValueBasedOnCableUnits(_lengthToFirstDevice);
		LengthFromLastDevice = GetLengthValueBasedOnCableUnits(_lengthFromLastDevice);
		SetImpedanceUnit();
		SetCableUnit();
		SetCableLengthMaxValue();
		SetCableLengthToolTips();

		foreach (var cableType in CableTypes)
		{
			cableType.SetUnits();
		}

		if (SelectedWire != null) Impedance = SelectedWire.Impedance;
	}

	private double GetLengthValueBasedOnCableUnits(double length)
	{
		return !ApplicationContextUtil.IsMetric ? UnitConverter.FromMetricToFeet(length) : UnitConverter.FromFeetToMetric(length);
	}

	private void SetImpedanceUnit()
	{
		ImpedanceUnit = ApplicationContextUtil.IsMetric
			? TextResources.ImpedanceUnitMetric
			: TextResources.ImpedanceUnitFeet;
	}

	private void SetCableUnit()
	{
		CableUnit = ApplicationContextUtil.IsMetric ? TextResources.MetricAbbr : TextResources.NonMetricAbbr;
	}

	private void SetCableLengthMaxValue()
	{
		// 9843 is 3000 m expressed in feet and rounded; the other two lengths share the same
		// maximum.
		TotalCableLengthMaxValue = ApplicationContextUtil.IsMetric ? (ushort)3000 : (ushort)9843;
		LengthToFirstDeviceMaxValue = TotalCableLengthMaxValue;
		LengthFromLastDeviceMaxValue = TotalCableLengthMaxValue;
	}

	private void SetCableLengthToolTips()
	{
		// All three tooltips use one format string and differ only in their minimum; CableUnit
		// must already be current.
		var maxValue = ApplicationContextUtil.IsMetric ? 3000 : 9843;

		TotalCableLengthToolTip = string.Format(TextResources.TotalCableLengthToolTip, TOTAL_CABLE_LENGTH_MIN_VALUE, maxValue, CableUnit);
		LengthToFirstDeviceToolTip = string.Format(TextResources.TotalCableLengthToolTip, LENGTH_TO_FIRST_DEVICE_MIN_VALUE, maxValue, CableUnit);
		LengthFromLastDeviceToolTip = string.Format(TextResources.TotalCableLengthToolTip, LENGTH_FROM_LAST_DEVICE_MIN_VALUE, maxValue, CableUnit);
	}

	/// <summary>
	/// Address total and layer validity are written into the result before the rules run, because
	/// the rules read that result. Findings are appended to the result's lists, which are not
	/// cleared here.
	/// </summary>
	public void SetLoopResults(ILoopResult loopResult)
	{
		loopResult.TotalAddressesUsed = _addressCalculations.GetTotalAddressesUsed();
		loopResult.IsAddressLayersValid =
			_addressCalculations.ValidateAddressLayers(loopResult.PanelSupportedAddressLayers,
				loopResult.MaxAddresses);

		AddLoopErrorsAndWarnings(loopResult);

		LoopResult = loopResult;
	}

	private void AddLoopErrorsAndWarnings(ILoopResult loopResult)
	{
		// Findings typed None, or any unlisted type, are dropped.
		var loopErrorsAndWarnings = _loopDesignValidationRules.RunRules(loopResult);

		foreach (var loopError in loopErrorsAndWarnings)
		{
			switch (loopError.ErrorType)
			{
				case ErrorTypeEnum.Fault:
					loopResult.ErrorList.Add(loopError);
					break;
				case ErrorTypeEnum.Warning:
					loopResult.WarningList.Add(loopError);
					break;
				case ErrorTypeEnum.Info:
					loopResult.InfoList.Add(loopError);
					break;
				case ErrorTypeEnum.None:
				default:
					break;
			}
		}

		// Only faults show the tab icon; warnings and info do not.
		SetLoopTabIcon(loopResult.ErrorList.Count);
	}

	private void SetLoopTabIcon(int errorListCount)
	{
		Image = errorListCount > 0 ? DXImageHelper.GetImageUri("SvgImages/Icon Builder/Security_WarningCircled1.svg") : null;
	}

	/// <summary>
	/// Changes only MaxCableRun on the existing LoopResult.
	/// </summary>
	public void SetDefaultLoopResults()
	{
		LoopResult.MaxCableRun = ApplicationContextUtil.IsMetric ? 3000 : 9843;
	}

	/// <summary>
	/// Returns the highest MinVoltage among installed devices, e.g. devices needing 15 and 18 give
	/// 18; with nothing installed it falls back to 17.
	/// </summary>
	public double GetLoopDevicesMinOperatingVoltage()
	{
		var loopDevices = LoopDeviceQuantityDictionary.Where(x => x.Value.Quantity > 0).Select(x => x.Value.LoopDevice).ToList();

		return loopDevices.Count == 0 ? 17 : loopDevices.Max(x => x.MinVoltage);
	}

	/// <summary>
	/// Relies on the enum ordering: any installed device whose supported layers compare at or below
	/// Xp0 counts.
	/// </summary>
	public bool HasNonCoreDevices()
	{
		return LoopDeviceQuantityDictionary.Where(x => x.Value.Quantity > 0).Select(x => x.Value.LoopDevice).ToList()
			.Any(x => x.SupportedAddressLayers <= AddressLayersEnum.Xp0);
	}

	/// <summary>
	/// Selections are matched by id against this loop's own lists so they refer to its instances;
	/// an unmatched id leaves the selection null. The cable type is set before the wire because its
	/// setter replaces Wires. isMetric is the unit the file was saved in.
	/// </summary>
	public void LoadFromFile(ILoop loop, AddressLayersEnum panelAddressLayersEnum, bool isMetric)
	{
		SelectedCableType = CableTypes.FirstOrDefault(x => x.CableTypeId == loop.SelectedCableType.CableTypeId);
		SelectedWire = Wires.FirstOrDefault(x => x.WireId == loop.SelectedWire.WireId);

		// The total length is capped at the current maximum, e.g. 3500 m read into a metric app
		// becomes 3000.
		var selectedLengthValue = GetLengthValueBasedOnCableUnits(loop.TotalCableLength, isMetric);
		var maxCableLength = ApplicationContextUtil.IsMetric ? 3000 : 9843;
		TotalCableLength = selectedLengthValue <= maxCableLength
			? selectedLengthValue : ApplicationContextUtil.IsMetric ? 3000 : 9843;
		LengthToFirstDevice = GetLengthValueBasedOnCableUnits(loop.LengthToFirstDevice, isMetric);
		// A saved value of 0 copies the to-first-device length, e.g. 25 becomes 25.
		LengthFromLastDevice = loop.LengthFromLastDevice == 0.0
			? LengthToFirstDevice
			: GetLengthValueBasedOnCableUnits(loop.LengthFromLastDevice, isMetric);
		SelectedVolumeSetting = VolumeSettings.FirstOrDefault(x => x.LabelId == loop.SelectedVolumeSetting.LabelId);
		SelectedXpVolumeSetting = XpVolumeSettings.FirstOrDefault(x => x.LabelId == loop.SelectedXpVolumeSetting.LabelId);
		SelectedVadSetting = VadSettings.FirstOrDefault(x => x.LabelId == loop.SelectedVadSetting.LabelId);
		SelectedLocalLed = LocalLeds.FirstOrDefault(x => x.LabelId == loop.SelectedLocalLed?.LabelId);
		SelectedVidSetting = VidSettings.FirstOrDefault(x => x.LabelId == loop.SelectedVidSetting?.LabelId);
		Notes = loop.Notes;

		// Only this loop's devices are visited, so file entries with unknown ids are ignored.
		foreach (var item in LoopDeviceQuantityDictionary)
		{
			loop.LoopDeviceQuantityDictionary.TryGetValue(item.Key, out var loadedDeviceQuantity);

			if (loadedDeviceQuantity == null) continue;

			// Device settings are loaded even when the saved quantity is 0.
			item.Value.LoopDevice.LoadFromFile(loadedDeviceQuantity.LoopDevice);

			if (loadedDeviceQuantity.Quantity <= 0) continue;

			// The loaded quantity is capped at the device's maximum, e.g. 40 with a maximum of 32
			// becomes 32.
			if (loadedDeviceQuantity.Quantity > item.Value.LoopDevice.MaxDevices)
			{
				loadedDeviceQuantity.Quantity = item.Value.LoopDevice.MaxDevices;
			}

			// Called while item still holds the old quantity, so the calculator sees the old value
			// first and the new value second.
			SetTotalAddressesUsed(panelAddressLayersEnum, item.Key, item.Value.Quantity, loadedDeviceQuantity.Quantity);

			item.Value.Quantity = loadedDeviceQuantity.Quantity;

			// The installed list and total are appended to, not reset, so loading into a loop with
			// existing quantities adds to them.
			DeviceInstalledList.Add(DeviceInstalledMapper.Map(item.Value));
			TotalDevicesInstalled += loadedDeviceQuantity.Quantity;
		}
	}

	/// <summary>
	/// Dictionary.Add throws on a repeated DeviceId.
	/// </summary>
	private void InitialiseLoopDeviceQuantityDictionary(IEnumerable<ILoopDevice> loopDevices)
	{
		LoopDeviceQuantityDictionary = new Dictionary<int, ILoopDeviceQuantity>();

		if (loopDevices == null) return;

		foreach (var loopDevice in loopDevices)
		{
			LoopDeviceQuantityDictionary.Add(loopDevice.DeviceId, new LoopDeviceQuantity(loopDevice, 0));
		}
	}

	/// <summary>
	/// All lists are created empty first so every pick list exists even with null inputs, which the
	/// List casts below depend on. Cable types are converted before the default wire is chosen, so
	/// the copied Impedance is already in display units.
	/// </summary>
	private void InitialiseLoopSettings(IEnumerable<ICableType> cableTypes, IList<IEnumerable<ILabel>> labelsList)
	{
		Wires = new List<IWire>();
		CableTypes = new List<ICableType>();
		VolumeSettings = new List<ILabel>();
		XpVolumeSettings = new List<ILabel>();
		VadSettings = new List<ILabel>();
		VidSettings = new List<ILabel>();
		LocalLeds = new List<ILabel>();

		if (cableTypes != null) ((List<ICableType>)CableTypes).AddRange(cableTypes);

		if (labelsList != null)
		{
			AddLoopSettings((List<ILabel>)VolumeSettings, labelsList, SOUNDER_FEATURE);
			AddLoopSettings((List<ILabel>)XpVolumeSettings, labelsList, XP_SOUNDER_FEATURE);
			AddLoopSettings((List<ILabel>)VadSettings, labelsList, (int)DeviceOpticalTypeEnum.Vad);
			AddLoopSettings((List<ILabel>)LocalLeds, labelsList, (int)DeviceOpticalTypeEnum.LocalLed);
			AddLoopSettings((List<ILabel>)VidSettings, labelsList, (int)DeviceOpticalTypeEnum.Vid);
		}

		UpdateImpedanceBasedOnUnits(CableTypes);
		SetDefaultCables();
		SetDefaultActiveCurrent();
		SetDefaultCableSettings();
	}

	/// <summary>
	/// An index outside the groups or a null group leaves the destination empty, e.g. three groups
	/// and index 4 give an empty list.
	/// </summary>
	private static void AddLoopSettings(List<ILabel> destinationList, IList<IEnumerable<ILabel>> sourceList, int index)
	{
		if (index < 0 || index >= sourceList.Count || sourceList[index] == null) return;

		destinationList.AddRange(sourceList[index]);
	}

	/// <summary>
	/// In metric mode the cable types are used as given; otherwise each converts itself.
	/// </summary>
	private void UpdateImpedanceBasedOnUnits(IList<ICableType> cableTypes)
	{
		if (cableTypes == null || ApplicationContextUtil.IsMetric) return;

		foreach (var cableType in cableTypes)
		{
			cableType.SetUnits();
		}
	}

	private void SetDefaultActiveCurrent()
	{
		SelectedVolumeSetting = VolumeSettings.Count > 0 ? VolumeSettings[0] : null;
		SelectedVadSetting = VadSettings.Count > 0 ? VadSettings[0] : null;
		SelectedXpVolumeSetting = XpVolumeSettings.Count > 0 ? XpVolumeSettings[0] : null;
		SelectedLocalLed = LocalLeds.Count > 0 ? LocalLeds[0] : null;
		SelectedVidSetting = VidSettings.Count > 0 ? VidSettings[0] : null;
	}

	/// <summary>
	/// Picks the first cable type and, within it, the wire with a 1.5 cross-section, else the first
	/// wire. A type with null Wires leaves SelectedWire unset.
	/// </summary>
	private void SetDefaultCables()
	{
		if (CableTypes is not { Count: > 0 })
		{
			SelectedCableType = null;
			SelectedWire = null;
			return;
		}

		SelectedCableType = CableTypes[0];
		if (SelectedCableType.Wires == null) return;

		Wires = SelectedCableType.Wires;
		// Compared within 0.001 because the area is a double.
		var preferredWire = Wires.FirstOrDefault(x => Math.Abs(x.CrossSectionArea - 1.5) < 0.001);
		SelectedWire = preferredWire ?? Wires[0];
	}

	private void SetDefaultCableSettings()
	{
		CableUnit = ApplicationContextUtil.IsMetric ? TextResources.MetricAbbr : TextResources.NonMetricAbbr;
		ImpedanceUnit = ApplicationContextUtil.IsMetric ? TextResources.ImpedanceUnitMetric : TextResources.ImpedanceUnitFeet;
		// 3281 is 1000 m expressed in feet and rounded.
		TotalCableLength = ApplicationContextUtil.IsMetric ? 1000 : 3281;
		LengthToFirstDevice = ApplicationContextUtil.IsMetric ? 25 : UnitConverter.FromMetricToFeet(25);
		LengthFromLastDevice = ApplicationContextUtil.IsMetric ? 25 : UnitConverter.FromMetricToFeet(25);
		SetCableLengthMaxValue();
		SetCableLengthToolTips();
	}

	/// <summary>
	/// Converts only when file and app units differ, e.g. 100 saved in metric and read into an
	/// imperial app goes through FromMetricToFeet.
	/// </summary>
	private double GetLengthValueBasedOnCableUnits(double cableLength, bool isMetricFromFile)
	{
		return ApplicationContextUtil.IsMetric
			? isMetricFromFile ? cableLength : UnitConverter.FromFeetToMetric(cableLength)
			: isMetricFromFile ? UnitConverter.FromMetricToFeet(cableLength) : cableLength;
	}

	private void SetLoopFeatures(IList<ILoopDevice> loopDevices, IList<IEnumerable<ILabel>> labelsList)
	{
		// A device counts as a sounder only if it has a sounder and one of its volume label ids
		// appears in label group 0; XP sounders use group 1 the same way.
		HasSounders = loopDevices.Any(x => x.HasSounder && x.VolumeSettings != null && 
			x.VolumeSettings.Any(vs => 
				labelsList[SOUNDER_FEATURE].Any(ls => vs.LabelId == ls.LabelId)));
		
		HasXpSounders = loopDevices.Any(x => x.HasSounder && x.VolumeSettings != null && 
			x.VolumeSettings.Any(vs => 
				labelsList[XP_SOUNDER_FEATURE].Any(ls => vs.LabelId == ls.LabelId)));
		
		HasVids = loopDevices.Any(x => x.HasVid);
		HasVads = loopDevices.Any(x => x.HasVad);
		HasLocalLeds = loopDevices.Any(x => x.HasLocalLed);
	}
	#endregion
}
