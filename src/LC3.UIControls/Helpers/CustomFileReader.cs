/*
 * Loads user-editable JSON files from paths resolved by CustomFilePaths and returns their contents
 * as lists typed by interface. Every method catches any exception, so a missing, unreadable or
 * malformed file never reaches the caller and a fallback is returned instead. The fallback depends
 * on the method. The IReadFile-based catalogue readers return null when they find nothing usable.
 * The IFileSystem-based readers first create the file and its folder if absent, then return an
 * empty list when they find nothing. The brand reader returns a new BrandSetting.
 */
using System.Collections.Generic;
using System.IO.Abstractions;
using LC3.Common;
using LC3.Common.Models;
using LC3.Infrastructure.Models;
using LC3.Utils;
using LC3.Utils.FilePath;
using LC3.Utils.Helpers;

namespace LC3.UIControls.Helpers
{
    public static class CustomFileReader
    {
        public static List<ICustomDevice> GetCustomDevicesFromJson(IReadFile readFile)
        {
            try
            {
                var customDevices = readFile.ReadAllText(CustomFilePaths.GetPath(CustomFilePath.PartsCatalogExtra)).ConvertTo<List<CustomDevice>>();
                // An empty list is treated the same as no data, so callers need only a null check.
                if (customDevices == null || customDevices.Count == 0)
                {
                    return null;
                }

                // The elements are copied into a new list because List<CustomDevice> cannot be
                // assigned to List<ICustomDevice>.
                return new List<ICustomDevice>(customDevices);
            }
            catch
            {
                return null;
            }
        }

        public static List<IPanelBase> GetUserDefinedPanelsFromJson(IFileSystem fileSystem)
        {
            try
            {
                var filePath = CustomFilePaths.GetPath(CustomFilePath.UserPanels);

                // A null path returns an empty list without touching the disk.
                if (filePath == null)
                {
                    return new List<IPanelBase>();
                }

                // Creating the file before reading it keeps the read from failing on first use. If
                // the conversion then yields null, an empty list is returned.
                CreateFileIfNotExist(fileSystem, filePath);

                var userPanels = fileSystem.File.ReadAllText(filePath).ConvertTo<List<UserDefinedPanel>>();

                return userPanels == null ? new List<IPanelBase>() : new List<IPanelBase>(userPanels);
            }
            catch
            {
                return new List<IPanelBase>();
            }
        }

        /// <summary>
        /// Reads the same UserPanels file as GetUserDefinedPanelsFromJson but converts it to
        /// PanelInfo instead of UserDefinedPanel.
        /// </summary>
        public static List<IPanelInfo> GetUserDefinedPanelInfoFromJson(IFileSystem fileSystem)
        {
            try
            {
                var filePath = CustomFilePaths.GetPath(CustomFilePath.UserPanels);

                if (filePath == null)
                {
                    return new List<IPanelInfo>();
                }

                CreateFileIfNotExist(fileSystem, filePath);

                var userPanels = fileSystem.File.ReadAllText(filePath).ConvertTo<List<PanelInfo>>();

                return userPanels == null ? new List<IPanelInfo>() : new List<IPanelInfo>(userPanels);
            }
            catch
            {
                return new List<IPanelInfo>();
            }
        }

        public static List<IPanelInfoDto> GetCustomPanelsFromJson(IReadFile readFile)
        {
            try
            {
                var customPanels = readFile.ReadAllText(CustomFilePaths.GetPath(CustomFilePath.CustomPanels)).ConvertTo<List<PanelInfoDto>>();

                // Null and empty results both map to null, matching GetCustomDevicesFromJson.
                return (customPanels == null || customPanels.Count == 0) ? null : new List<IPanelInfoDto>(customPanels);
            }
            catch
            {
                return null;
            }
        }

        public static List<IPanelManufacturerDto> GetCustomPanelManufacturersFromJson(IReadFile readFile)
        {
            try
            {
                var customPanelManufacturers = readFile.ReadAllText(CustomFilePaths.GetPath(CustomFilePath.CustomPanelManufacturer)).ConvertTo<List<PanelManufacturerDto>>();

                return (customPanelManufacturers == null || customPanelManufacturers.Count == 0) ? null : new List<IPanelManufacturerDto>(customPanelManufacturers);
            }
            catch
            {
                return null;
            }
        }

        public static BrandSetting GetBrandSettingsFromJson(IReadFile readFile)
        {
            try
            {
                var brandSetting = readFile.ReadAllText(CustomFilePaths.GetPath(CustomFilePath.BrandSetting)).ConvertTo<BrandSetting>();

                // Replacing a null conversion with a default BrandSetting means callers never
                // receive null.
                return brandSetting ?? new BrandSetting();
            }
            catch
            {
                return new BrandSetting();
            }
        }

        public static List<ISkuDetails> GetFavouriteDevicesFromJson(IFileSystem fileSystem)
        {
            try
            {
                var filePath = CustomFilePaths.GetPath(CustomFilePath.FavouriteDevices);

                if (filePath == null)
                {
                    return new List<ISkuDetails>();
                }

                CreateFileIfNotExist(fileSystem, filePath);

                var favDevices = fileSystem.File.ReadAllText(filePath).ConvertTo<List<SkuDetails>>();

                return favDevices == null ? new List<ISkuDetails>() : new List<ISkuDetails>(favDevices);
            }
            catch
            {
                return new List<ISkuDetails>();
            }
        }

        private static void CreateFileIfNotExist(IFileSystem fileSystem, string filePath)
        {
            // GetParent returns null for a root path, and in that case no directory is created.
            var sourceDirPath = fileSystem.Directory.GetParent(filePath)?.FullName;
            if (!fileSystem.Directory.Exists(sourceDirPath) && sourceDirPath != null)
                fileSystem.Directory.CreateDirectory(sourceDirPath);

            // An existing file is left untouched, so its contents are kept.
            if (fileSystem.File.Exists(filePath))
                return;

            // File.Create returns an open stream, and disposing it releases the handle so the next
            // ReadAllText can open the file.
            fileSystem.File.Create(filePath).Dispose();
        }
    }
}
