using System.Globalization;
using System.Threading;
using LC3.UIControls.Properties;

namespace LC3.UIControls.Language
{
    /// <summary>
    /// Applies the saved language to UI resources and formatting.
    /// </summary>
    public static class AppCulture
    {
        /// <summary>
        /// Set the UI Language for the user based on the user profile personalization language settings
        /// </summary>
        public static void SetCurrentUiCulture()
        {
            var userSettings = Settings.Default;

            // Reloads so a language changed since startup is picked up.
            userSettings.Reload();

            // "None" keeps the system culture. Any other value must be a valid culture name, or
            // the constructor throws.
            if (userSettings.LanguageCode == "None")
                return;

            // Sets the default for threads created later; the next two lines cover the current
            // thread, formats included.
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo(userSettings.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(userSettings.LanguageCode);
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(userSettings.LanguageCode);
        }
    }
}
