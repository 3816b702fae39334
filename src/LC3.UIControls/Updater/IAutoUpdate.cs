/*
 * Declares brand-specific update configuration and start, plus a check, given the app settings, of
 * whether an update is due.
 */
using LC3.UIControls.Wrapper;
using LC3.Utils;

namespace LC3.UIControls.Updater
{
    public interface IAutoUpdate
    {
        void ConfigureAutoUpdateOptions(BrandEnum brand);

        void Start(BrandEnum brand);

        bool IsUpdateDue(IAppSettings appSettings);
    }
}
