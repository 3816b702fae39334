/*
 * Builds panel catalog data from three sources: custom JSON files that list which manufacturers
 * and panels to show, the DAO layer that holds their full records, and a user-defined panel file.
 * The manufacturer list pairs each manufacturer with its panels and puts user-defined panels under
 * a synthetic manufacturer. Single panels are resolved by id from either the catalog or the
 * user-defined file. Most failures collapse to null, and a missing custom file also shows an error
 * dialog.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;
using LC3.Infrastructure.Dao;
using LC3.Infrastructure.Models;
using LC3.UIControls.Helpers;
using LC3.UIControls.Mappers;
using System.Collections.Generic;
using System.Linq;

namespace LC3.UIControls.Factory
{
    public class PanelFactory : IPanelFactory
    {
        /// <summary>
        /// Is a Manufacturer ID to assign to user defined Panels
        /// </summary>
        private const ushort USER_DEFINED_PANEL_MANUFACTURER_ID = 1000;

        /// <summary>
        /// Creates a list of panel mouldel with maunfacturing details
        /// </summary>
        /// <param name="factoryDao"> is Dao layer instance </param>
        /// <returns></returns>
        public IList<IPanelManufacturerInfo> GetPanelManufacturersInfo(IFactoryDao factoryDao, IGuiObjectFactory guiObjectFactory)
        {
            // If either source fails, the whole list is null. The user-defined panel read below is
            // outside any try, so its exceptions reach the caller.
            var panelManufacturersList = GetPanelManufacturers(factoryDao, guiObjectFactory);
            if (panelManufacturersList == null)
            {
                return null;
            }

            var panelsInfoList = GetPanels(factoryDao, guiObjectFactory);
            if (panelsInfoList == null)
            {
                return null;
            }

            AddPanelsToPanelManufacturers(panelManufacturersList, panelsInfoList);

            var userDefinedPanelInfo = CustomFileReader.GetUserDefinedPanelInfoFromJson(guiObjectFactory.GetFileSystemInstance());
            // With no user-defined panels, the synthetic manufacturer entry is left out rather
            // than added empty.
            if (userDefinedPanelInfo.Count == 0)
            {
                return panelManufacturersList;
            }

            // User-defined panels are grouped under the fixed manufacturer id and a localized
            // name, and this entry is added last.
            var userDefinedPanelManufacturerInfo = new PanelManufacturerInfo
            {
                ManufacturerId = USER_DEFINED_PANEL_MANUFACTURER_ID,
                LongName = TextResources.UserDefinedPanels
            };
            userDefinedPanelManufacturerInfo.PanelsInfo.AddRange(userDefinedPanelInfo);

            panelManufacturersList.Add(userDefinedPanelManufacturerInfo);

            return panelManufacturersList;
        }

        public IPanel GetPanelById(int panelId, IFactoryDao factoryDao, IGuiObjectFactory guiObjectFactory)
        {
            try
            {
                // User-defined ids are looked up in the user panel file. All other ids go through
                // the custom panel list and the DAO. An unknown id in either case gives null.
                if (!panelId.UserDefinedPanel())
                {
                    return PanelById(panelId, factoryDao, guiObjectFactory);
                }

                var userDefinedPanelsList = CustomFileReader.GetUserDefinedPanelsFromJson(guiObjectFactory.GetFileSystemInstance());
                var userDefinedPanelDto = userDefinedPanelsList.FirstOrDefault(x => x.PanelId == panelId);
                return userDefinedPanelDto == null ? null : new PanelMapper().Map(userDefinedPanelDto);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public IPanel CreatePanelFromPanelData(IPanel panel, IFactoryDao factoryDao, IGuiObjectFactory guiObjectFactory)
        {
            try
            {
                // A user-defined panel is remapped from the given object. Any other panel is
                // rebuilt from its id alone, so its other passed-in values are not carried over. A
                // null panel ends in null.
                return panel.PanelId.UserDefinedPanel() ? new PanelMapper().Map(panel) : PanelById(panel.PanelId, factoryDao, guiObjectFactory);
            }
            catch (System.Exception)
            {
                return null;
            }
        }  
      
        private static List<IPanelManufacturerInfo> GetPanelManufacturers(IFactoryDao factoryDao, IGuiObjectFactory guiObjectFactory)
        {
            try
            {
                // A missing manufacturers file shows an error dialog and returns null. The ids the
                // file lists select which DAO manufacturer records are loaded, and those records
                // are then merged with the file's entries.
                var manufacturers = CustomFileReader.GetCustomPanelManufacturersFromJson(guiObjectFactory.GetReadFileInstance());
                if (manufacturers == null)
                {
                    new NotifyUser(guiObjectFactory.GetDialogService()).ShowErrorDialog(TextResources.Error, TextResources.FailedToLoad);
                    return null;
                }

                var manufacturerIds = manufacturers.Select(x => x.ManufacturerId);
                var panelManufacturers = factoryDao.GetPanelManufacturerDao().GetData(manufacturerIds).ToList();
                return CustomPanelManufacturerMapper.MapPanelManufacturers(panelManufacturers, manufacturers).ToList();
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        private static List<IPanelInfo> GetPanels(IFactoryDao factoryDao, IGuiObjectFactory guiObjectFactory)
        {
            try
            {
                // The panel file's ids select the DAO panel records, which are merged with the
                // file's entries. A missing file shows an error dialog and returns null.
                var customPanels = CustomFileReader.GetCustomPanelsFromJson(guiObjectFactory.GetReadFileInstance());
                if (customPanels == null)
                {
                    new NotifyUser(guiObjectFactory.GetDialogService()).ShowErrorDialog(TextResources.Error, TextResources.FailedToLoad);
                    return null;
                }

                var panelIds = customPanels.Select(x => x.PanelId);
                var panels = factoryDao.GetPanelDao().GetPanelList(panelIds).ToList();
                return CustomPanelMapper.MapPanels(panels, customPanels).ToList();
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        private static void AddPanelsToPanelManufacturers(IEnumerable<IPanelManufacturerInfo> panelManufacturersList, IReadOnlyCollection<IPanelInfo> panelsList)
        {
            // Panels are matched on manufacturer id. For example, manufacturers 5 and 7 with
            // panels whose manufacturer ids are 5, 5 and 9 give manufacturer 5 two panels and
            // leave 7 unchanged; the panel for 9 is dropped.
            foreach (var manufacturerInfo in panelManufacturersList)
            {
                var manufacturerPanels = panelsList.Where(x => x.PanelManufacturerId == manufacturerInfo.ManufacturerId).ToList();
                if (manufacturerPanels.Any())
                {
                    manufacturerInfo.PanelsInfo.AddRange(manufacturerPanels);
                }
            }
        }

        private static IPanelInfoDto CustomPanelById(int panelId, IGuiObjectFactory guiObjectFactory)
        {
            // The panel file is read again on each call. A panel absent from it makes PanelById
            // return null.
            var customPanelsList = CustomFileReader.GetCustomPanelsFromJson(guiObjectFactory.GetReadFileInstance());
            return customPanelsList.FirstOrDefault(x => x.PanelId == panelId);
        }

        private static IPanel PanelById(int panelId, IFactoryDao factoryDao, IGuiObjectFactory guiObjectFactory)
        {
            var panelInfoDto = CustomPanelById(panelId, guiObjectFactory);
            if (panelInfoDto == null)
            {
                return null;
            }

            var panelProperties = factoryDao.GetPanelDao().GetPanelById(panelId);
            // A non-empty name from the custom file overrides the DAO name. Custom "A" over DAO
            // "B" gives "A", while an empty custom name keeps "B".
            panelProperties.PanelName = !string.IsNullOrEmpty(panelInfoDto.PanelName) ? panelInfoDto.PanelName : panelProperties.PanelName;
            return new PanelMapper().Map(panelProperties);
        }

    }
}
