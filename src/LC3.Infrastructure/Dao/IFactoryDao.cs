/*
 * Contract for obtaining each data access object. FactoryDao returns a new one on each call.
 */
namespace LC3.Infrastructure.Dao;
public interface IFactoryDao
{
    IPanelManufacturerDao GetPanelManufacturerDao();
    IPanelDao GetPanelDao();
    ILoopDeviceDao GetLoopDeviceDao();
    ICableDao GetCableDao();
    ILabelDao GetLabelDao();
    ISkuDetailsDao GetSkuDetailsDao();
}
