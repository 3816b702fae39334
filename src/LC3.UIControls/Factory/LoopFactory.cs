/*
 * Builds an array of numbered loop models. Each loop is filled with cable types, five label groups
 * and loop devices read through the DAO factory. Custom device data from the read-file source is
 * merged into the device records before they are mapped. Any failure inside the build returns null
 * for the whole array instead of a partial result.
 */
using LC3.Common.Models;
using LC3.Infrastructure;
using LC3.Infrastructure.Dao;
using LC3.Infrastructure.Models;
using LC3.UIControls.Helpers;
using LC3.UIControls.Mappers;
using LC3.Utils;
using System.Collections.Generic;
using System.Linq;

namespace LC3.UIControls.Factory
{
    public class LoopFactory : ILoopFactory
    {
        public ILoop[] CreateLoops(int loopCount, IFactoryDao factoryDao, IReadFile readFile)
        {
            var loopMapper = new LoopMapper();
            var loopDeviceMapper = new LoopDeviceMapper();
            // The array is allocated before the try, so a negative count throws here instead of
            // returning null. A count of zero gives an empty array.
            var loops = new ILoop[loopCount];

            try
            {
                var customDevices = CustomFileReader.GetCustomDevicesFromJson(readFile);        
                var deviceIds = customDevices.Select(x => x.DeviceId).ToList();

                // Each pass queries and maps the cable types, labels and devices again rather than
                // reusing a single result.
                for (var i = 0; i < loopCount; i++)
                {
                    var cableTypeDtos = factoryDao.GetCableDao().GetData();
                    var cableTypes = loopMapper.Map(cableTypeDtos);

                    var volumeLabelDtos = factoryDao.GetLabelDao().GetData(LabelGroupsEnum.NvmVol);
                    var volumeSettings = loopMapper.Map(volumeLabelDtos);
                    var xpVolumeLabelDtos = factoryDao.GetLabelDao().GetData(LabelGroupsEnum.XpVol);
                    var xpVolumeSettings = loopMapper.Map(xpVolumeLabelDtos);
                    var vadLabelDtos = factoryDao.GetLabelDao().GetData(LabelGroupsEnum.Vad);
                    var vadSettings = loopMapper.Map(vadLabelDtos);
                    var vidLabelDtos = factoryDao.GetLabelDao().GetData(LabelGroupsEnum.Vid);
                    var vidSettings = loopMapper.Map(vidLabelDtos);

                    var localLedLabelDtos = factoryDao.GetLabelDao().GetData(LabelGroupsEnum.LocalLed);
                    var localLeds = loopMapper.Map(localLedLabelDtos);

                    // device
                    var loopDeviceDtos = factoryDao.GetLoopDeviceDao().GetData(deviceIds).ToList();
                    // The copied list holds the same DTO objects, so whatever the custom mapper
                    // sets on them is seen by the device mapping on the next line.
                    new CustomDeviceMapper().MapCustomDevicesToEvmeriaDevices(customDevices, new List<IEvmeriaDevice>(loopDeviceDtos));
                    var loopDevices = loopDeviceMapper.Map(loopDeviceDtos);

                    var labelsList = new List<IEnumerable<ILabel>>() { volumeSettings, xpVolumeSettings, vadSettings, vidSettings, localLeds };

                    // Loop numbers are 1-based: a loopCount of 3 gives loops 1, 2 and 3 at indexes
                    // 0 to 2.
                    loops[i] = new Common.Models.Loop(i + 1, cableTypes, labelsList, loopDevices, new AddressCalculations());
                }

                return loops;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
