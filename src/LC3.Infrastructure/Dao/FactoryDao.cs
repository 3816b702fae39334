/*
 * Creates data access objects on demand, returning a new instance on each call. None of them holds
 * state, and each takes its own connection from ConnectionFactory.
 */
using LC3.Infrastructure.Models;

namespace LC3.Infrastructure.Dao;

public class FactoryDao : IFactoryDao
{
    public IPanelManufacturerDao GetPanelManufacturerDao()
    {
        return new PanelManufacturerDao();
    }
    public IPanelDao GetPanelDao()
    {
        return new PanelDao();
    }
    public ILoopDeviceDao GetLoopDeviceDao()
    {
        return new LoopDeviceDao();
    }
    public ICableDao GetCableDao()
    {
        return new CableDao();
    }

    public ILabelDao GetLabelDao()
    {
        return new LabelDao();
    }
    public ISkuDetailsDao GetSkuDetailsDao()
    {
        return new SkuDetailsDao();
    }
}
