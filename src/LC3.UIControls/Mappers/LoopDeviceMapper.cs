/*
 * Converts device DTOs into LoopDevice models, building each device's features and their labels
 * and casting the DTO's numeric ids to enums.
 */
using System.Collections.Generic;
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Infrastructure.Models;

namespace LC3.UIControls.Mappers
{
    public class LoopDeviceMapper
    {
        /// <summary>
        /// Runs eagerly and returns a list in the same order as the input.
        /// </summary>
        public IEnumerable<ILoopDevice> Map(IEnumerable<ILoopDeviceDto> loopDeviceDtos)
        {
            IList<ILoopDevice> loopDevices = new List<ILoopDevice>();
            
            foreach (var loopDeviceDto in loopDeviceDtos)
            {
                IList<IFeature> features = new List<IFeature>();

                // A null or empty FeatureDtos gives a device with an empty feature list.
                if (loopDeviceDto.FeatureDtos != null && loopDeviceDto.FeatureDtos.Count > 0)
                {
                    foreach (var featureDto in loopDeviceDto.FeatureDtos)
                    {
                        // Features without labels are dropped. For example, a device with two
                        // features, one of them labelless, ends up with only one feature.
                        if (featureDto.LabelDtos != null && featureDto.LabelDtos.Count > 0)
                        {
                            IFeature feature = new Feature
                            {
                                FeatureId = featureDto.FeatureId,
                                FeatureLabel = featureDto.FeatureLabel
                            };

                            foreach (var labelDto in featureDto.LabelDtos)
                            {
                                ILabel label = new Label
                                {
                                    LabelId = labelDto.LabelId,
                                    ShortText = labelDto.ShortText,
                                    LongText = labelDto.LongText,
                                    ActiveCurrent = labelDto.ActiveCurrent,
                                    LabelOrderId = labelDto.LabelOrderId
                                };
                                // Labels are added in DTO order, not sorted by LabelOrderId.
                                feature.Labels.Add(label);
                            }
                            features.Add(feature);
                        }
                    }
                }

                // The enum casts are not range-checked, so an id with no named member is kept as
                // its raw number. Several fields are renamed along the way: NumOfAddressesUsed,
                // QuiCurrent, Resistance and TestCurrent become NumberOfAddressesUsed,
                // QuiescentCurrent, IsolatorResistance and IsolatorCurrent.
                ILoopDevice loopDevice = new LoopDevice(features)
                {
                    DeviceId = loopDeviceDto.DeviceId,
                    PartName = loopDeviceDto.PartName,
                    PartNumber = loopDeviceDto.PartNumber,
                    ModelId = loopDeviceDto.ModelId,
                    PointPositionType = (PointPositionType)loopDeviceDto.PointPositionId,
                    NumberOfAddressesUsed = loopDeviceDto.NumOfAddressesUsed,
                    RequireCoreHeader = loopDeviceDto.RequireCoreHeader,
                    SupportedAddressLayers = (AddressLayersEnum)loopDeviceDto.CompatibleAddressLayers,
                    Xp95AddressBlocker = loopDeviceDto.Xp95AddressBlocker,
                    OnBase = loopDeviceDto.OnBase,
                    IconDescription = loopDeviceDto.IconDescription,
                    QuiescentCurrent = loopDeviceDto.QuiCurrent,
                    Edl = loopDeviceDto.Edl,
                    MinVoltage = loopDeviceDto.MinOperatingVoltage,
                    IsolatorType = (IsolatorType)loopDeviceDto.IsolatorId,
                    IsolatorResistance = loopDeviceDto.Resistance,
                    IsolatorCurrent = loopDeviceDto.TestCurrent,
                    MaxDevices = loopDeviceDto.MaxDevices
                };
                loopDevices.Add(loopDevice);
            }
            return loopDevices;
        }
    }
}
