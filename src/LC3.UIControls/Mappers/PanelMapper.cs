/*
 * Builds a Panel model either from a catalogue properties record or from a user-defined panel, and
 * the argument type picks the overload. Neither overload keeps state, and each call returns a new
 * Panel.
 */
using LC3.Common.Models;
using LC3.Infrastructure.Models;

namespace LC3.UIControls.Mappers
{
	/// <summary>
	/// Builds panel models from catalogue properties or from user-defined panel bases.
	/// </summary>
	public class PanelMapper
	{
		public IPanel Map(IPanelPropertiesDto panelPropertiesDto)
		{
			// Several names differ between record and model: ConfigurableLeds feeds
			// ConfigurableAlarmLeds, Loops feeds LoopCount and MaxAlarmLed feeds MaxAlarmLeds. The
			// address-layer number is cast to the enum without checking that it is a defined
			// member.
			return new Panel
			{
				PanelId = panelPropertiesDto.PanelId,
				ConfigurableAlarmLeds = panelPropertiesDto.ConfigurableLeds,
				ConfigurableRemoteLeds = panelPropertiesDto.ConfigurableRemoteLeds,
				LoopCount = panelPropertiesDto.Loops,
				MaxAddresses = panelPropertiesDto.MaxAddresses,
				MaxAlarmLeds = panelPropertiesDto.MaxAlarmLed,
				MaxLoopCurrent = panelPropertiesDto.MaxLoopCurrent,
				MaxRemoteLeds = panelPropertiesDto.MaxRemoteLed,
				PanelName = panelPropertiesDto.PanelName,
				Impedance = panelPropertiesDto.Impedance,
				MinLoopVoltage = panelPropertiesDto.MinLoopVoltage,
				MinLoopVoltageCore = panelPropertiesDto.MinLoopVoltageCore,
				SupportedAddressLayers = (Common.Helpers.AddressLayersEnum)panelPropertiesDto.SupportedAddressLayers
			};
		}

		/// <summary>
		/// User-defined panels always get the XP layer address limit and support only that layer.
		/// </summary>
		public IPanel Map(IPanelBase panelBase)
		{
			// ConfigurableAlarmLeds and ConfigurableRemoteLeds are not set here, and both minimum
			// loop voltages take panelBase.MinLoopVoltage.
			return new Panel
			{
				PanelId = panelBase.PanelId,
				PanelName = panelBase.PanelName,
				LoopCount = panelBase.LoopCount,
				MaxLoopCurrent = panelBase.MaxLoopCurrent,
				MaxAlarmLeds = panelBase.MaxAlarmLeds,
				MaxRemoteLeds = panelBase.MaxRemoteLeds,
				MaxAddresses = Common.Helpers.AddressLayers.GetXpLayerMaxAddress(),
				Impedance = panelBase.Impedance,
				MinLoopVoltage = panelBase.MinLoopVoltage,
				MinLoopVoltageCore = panelBase.MinLoopVoltage,
				SupportedAddressLayers = Common.Helpers.AddressLayersEnum.Xp0
			};
		}
	}
}
