using LC3.Common.Models;
using LC3.Infrastructure.Dao;
using LC3.Utils;

namespace LC3.UIControls.Factory
{
    /// <summary>
    /// Creates loop models for a panel.
    /// </summary>
    public interface ILoopFactory
    {
        /// <summary>
        /// Creates a loop data
        /// </summary>
        /// <param name="loopCount">Count of loops</param>
        /// <param name="factoryDao">Dao instance</param>
        /// <returns></returns>
        ILoop[] CreateLoops(int loopCount, IFactoryDao factoryDao, IReadFile readFile);
    }
}
