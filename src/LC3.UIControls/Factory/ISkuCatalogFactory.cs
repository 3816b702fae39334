/*
 * Declares building the SKU catalog as observable categories and deriving a favourite-devices list
 * from those categories with a file system abstraction.
 */
using LC3.Common.Models;
using LC3.Infrastructure.Dao;
using LC3.UIControls.Models;
using LC3.Utils;
using System.Collections.ObjectModel;
using System.IO.Abstractions;

namespace LC3.UIControls.Factory
{
    public interface ISkuCatalogFactory
    {
        ObservableCollection<ICategory> CreateCatalog(IFactoryDao factoryDao, IReadFile readFile);

        /// <summary>
        /// Takes already built categories, so the output of CreateCatalog can feed it.
        /// </summary>
        ObservableCollection<ISkuDetails> CreateFavouriteDevicesList(IEnumerable<ICategory> skuCatalogItems, IFileSystem fileSystem);
    }
}
