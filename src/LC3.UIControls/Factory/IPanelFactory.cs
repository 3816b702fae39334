/*
 * Declares how panels and panel-manufacturer lists are obtained, each call receiving the
 * data-access object and GUI object factory to use.
 */
using LC3.Common.Models;
using LC3.Infrastructure.Dao;

namespace LC3.UIControls.Factory
{
    public interface IPanelFactory
    {
        IList<IPanelManufacturerInfo> GetPanelManufacturersInfo(IFactoryDao factoryDao, IGuiObjectFactory guiObjectFactory);

        IPanel GetPanelById(int panelId, IFactoryDao factoryDao, IGuiObjectFactory guiObjectFactory);

        /// <summary>
        /// Takes an existing panel as input and returns an IPanel built from its data.
        /// </summary>
        IPanel CreatePanelFromPanelData(IPanel panel, IFactoryDao factoryDao, IGuiObjectFactory guiObjectFactory);
    }
}
