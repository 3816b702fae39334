/*
 * Reads the requested devices with their features and each feature's labels in one joined query.
 * It rebuilds the device, feature and label tree from flat rows with two dictionaries: one kept
 * for the whole call for devices, and one reset for each device for its features.
 */
using Dapper;
using LC3.Infrastructure.Models;
using System.Data;

namespace LC3.Infrastructure.Dao;

/// <summary>
/// This is a class for accessing the LoopDevices
/// </summary>
public class LoopDeviceDao : ILoopDeviceDao
{
    /// <summary>
    /// Gets details of a LoopDevice such as it's attributes and properties.
    /// </summary>
    /// <param name="deviceIds">Device identifier</param>
    /// <returns>A list ILoopDeviceDto objects<see cref="ILoopDeviceDto"/>.</returns>
    public IEnumerable<ILoopDeviceDto> GetData(IEnumerable<int> deviceIds)
    {
        using IDbConnection connection = ConnectionFactory.GetConnection();
        var deviceDtosDictionary = new Dictionary<long, ILoopDeviceDto>();
        var featureDictionary = new Dictionary<long, IFeatureDto>();
        DefaultTypeMap.MatchNamesWithUnderscores = true;
        // Rows are sorted by sku_id, so each device's rows arrive together, and the reset of the
        // feature dictionary relies on this. active_current comes after label_id, so it lands in
        // LabelDto.ActiveCurrent.
        string sql = $@"SELECT s.sku_id as device_id,s.sku_name as part_name,s.sku_number as part_number,s.model_id,s.isolator_id,
                            sa.on_base,sa.compatible_address_layers,
                            sa.num_of_addresses_used,sa.require_core_header,sa.xp95_address_blocker,
                            gm.point_position_id,gm.qui_current,gm.edl,gm.min_operating_voltage, gm.max_devices,
                            iso.resistance,iso.test_current,
                            i.icon_description,
                            f.feature_id,f.feature_label,
                            l.label_id,l.short_text,l.label_order_id,acv.active_current
                            FROM skus s 
                            LEFT JOIN sku_attributes sa ON s.sku_attribute_id = sa.sku_attribute_id
                            LEFT JOIN generic_models gm ON s.model_id = gm.model_id
                            LEFT JOIN isolators iso ON s.isolator_id = iso.isolator_id
                            LEFT JOIN icons i ON s.icon_id=i.icon_id
                            LEFT JOIN active_current_values acv ON acv.model_id=s.model_id
                            LEFT JOIN features f ON acv.feature_id=f.feature_id
                            LEFT JOIN labels l ON acv.label_id=l.label_id 
                            WHERE s.sku_id in @deviceIds
                            ORDER by s.sku_id";
        var param = new
        {
            deviceIds
        };
        var result = connection.Query<LoopDeviceDto, FeatureDto, LabelDto, ILoopDeviceDto>(
            sql,
            (loopDeviceDto, feature, label) =>
            {
                if (!deviceDtosDictionary.TryGetValue(loopDeviceDto.DeviceId, out var deviceDto))
                {
                    deviceDto = loopDeviceDto;
                    deviceDto.FeatureDtos = new List<IFeatureDto>();
                    deviceDtosDictionary.Add(loopDeviceDto.DeviceId, loopDeviceDto);
                    // A new device has started, so the feature dictionary is emptied and feature
                    // ids are grouped only within one device.
                    featureDictionary.Clear();
                }
                // A row that lacks either a feature or a label adds nothing, so a feature whose
                // label is missing is dropped for that device.
                if (feature == null || label == null)
                {
                    return deviceDto;
                }
                // For device 5 with feature 2 and labels 7 and 8, the first row creates feature 2
                // holding label 7, and the second row finds it and adds label 8.
                if (!featureDictionary.TryGetValue(feature.FeatureId, out var featureDtoExists))
                {
                    deviceDto.FeatureDtos.Add(feature);
                    featureDtoExists = feature;
                    featureDtoExists.LabelDtos = new List<ILabelDto>();
                    featureDictionary.Add(feature.FeatureId, featureDtoExists);
                    feature.LabelDtos.Add(label);
                    return deviceDto;
                }
                featureDictionary[feature.FeatureId].LabelDtos.Add(label);
                return deviceDto;
            }, param,
            splitOn: "feature_id,label_id");
        // Every row of a device returns the same object, so Distinct leaves one entry per device.
        return result.Distinct();
    }
}
