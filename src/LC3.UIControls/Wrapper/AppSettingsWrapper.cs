/*
 * Forwards IAppSettings to the shared Settings.Default, so every wrapper reads and writes the same
 * user settings.
 */
using System;
using LC3.UIControls.Properties;

namespace LC3.UIControls.Wrapper
{
    /// <summary>
    /// The user's settings behind IAppSettings.
    /// </summary>
    public class AppSettingsWrapper : IAppSettings
    {
        public DateTime LastUpdated
        {
            get => Settings.Default.LastUpdated;
            set => Settings.Default.LastUpdated = value;
        }

        /// <summary>
        /// Reload discards changes that were never saved. A new LastUpdated value is kept past the
        /// run only after Save.
        /// </summary>
        public void Reload()
        {
            Settings.Default.Reload();
        }

        public void Save()
        {
            Settings.Default.Save();
        }
    }
}
