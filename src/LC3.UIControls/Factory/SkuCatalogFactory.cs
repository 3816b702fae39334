/*
 * Builds the SKU catalog as an observable collection of categories. Only devices named in the
 * custom device file are loaded, filtered by the stored approval setting. A favourites list is
 * then derived from a catalog such as that one, and it marks and returns the catalog's own SKU
 * objects.
 */
using LC3.Common.Models;
using LC3.Infrastructure.Dao;
using LC3.Infrastructure.Models;
using LC3.UIControls.Helpers;
using LC3.UIControls.Mappers;
using LC3.UIControls.Models;
using LC3.UIControls.Properties;
using LC3.Utils;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Settings = LC3.UIControls.Properties.Settings;

namespace LC3.UIControls.Factory
{
    public class SkuCatalogFactory : ISkuCatalogFactory
    {
        /// <summary>
        /// Creates a SKU data in from user control data
        /// </summary>
        /// <param name="factoryDao">Dao instance</param>
        /// <returns></returns>
        public ObservableCollection<ICategory> CreateCatalog(IFactoryDao factoryDao, IReadFile readFile)
        {
            try
            {
                var settings = Settings.Default;
                // Reload re-reads the persisted settings and discards unsaved in-memory changes,
                // so the approval filter uses the stored value.
                settings.Reload();

                var customDevices = CustomFileReader.GetCustomDevicesFromJson(readFile);
                if (customDevices == null)
                {
                    return null;
                }

                var deviceIds = customDevices.Select(x => x.DeviceId).ToList();
                var productCategories = factoryDao.GetSkuDetailsDao().GetData(settings.ApprovalSetting, deviceIds).ToList();

                var loopDevices = productCategories
                    .SelectMany(x => x.Products)
                    .SelectMany(y => y.SkuDetails)
                    .ToList();

                var loopDeviceMapper = new CustomDeviceMapper();
                // The list copy holds the catalog's own SKU objects, so custom device data the
                // mapper sets on them is present when the categories are mapped.
                loopDeviceMapper.MapCustomDevicesToEvmeriaDevices(customDevices, new List<IEvmeriaDevice>(loopDevices));

                return new ObservableCollection<ICategory>(new SkuDetailsMapper().Map(productCategories));
            }
            catch (System.Exception)
            {
                // Any failure, including a missing custom device file, gives null rather than an
                // empty catalog.
                return null;
            }
        }

        /// <summary>
        /// Creates a favourite device list data in from user control data
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<ISkuDetails> CreateFavouriteDevicesList(IEnumerable<ICategory> skuCatalogItems,
            System.IO.Abstractions.IFileSystem fileSystem)
        {
            try
            {
                var skuDetailsList = skuCatalogItems
                    .SelectMany(x => x.Products)
                    .SelectMany(x => x.SkuDetails);

                // Each favourite id is matched against every SKU. An id found in two categories
                // yields two entries, a repeated favourite yields duplicates, and ids with no
                // match are dropped.
                var favouriteDevicesList = CustomFileReader.GetFavouriteDevicesFromJson(fileSystem)
                    .SelectMany(device => skuDetailsList.Where(sku => sku.DeviceId == device.DeviceId))
                    .ToList();

                foreach (var device in favouriteDevicesList)
                {
                    // The flag is set on the catalog objects themselves, so the catalog also shows
                    // them as favourites.
                    device.IsFavouriteDevice = true;
                }

                return new ObservableCollection<ISkuDetails>(favouriteDevicesList);
            }
            catch (System.Exception)
            {
                // Unlike CreateCatalog, a failure here yields an empty collection instead of null.
                return new ObservableCollection<ISkuDetails>();
            }
        }
    }
}
