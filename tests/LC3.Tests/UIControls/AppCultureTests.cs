/*
 * Checks that the saved language code sets both the current culture and the current UI culture,
 * and that "None" leaves the cultures already in place. Afterwards the cultures are put back and
 * the setting is saved as "None", because they are shared state and Save writes the setting to
 * disk for later runs.
 */
using System.Globalization;
using AppCulture = LC3.UIControls.Language.AppCulture;
using LC3.UIControls.Properties;

namespace LC3.Tests.UIControls;

public class AppCultureTests
{
    [Fact]
    public void LanguageCodeBecomesTheCurrentCultureAndNoneKeepsTheSystems()
    {
        var culture = CultureInfo.CurrentCulture;
        var uiCulture = CultureInfo.CurrentUICulture;
        try
        {
            // Starting from en-GB shows whether "None" changed anything.
            CultureInfo.CurrentUICulture = CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            SaveLanguage("None");
            AppCulture.SetCurrentUiCulture();
            Assert.Equal(("en-GB", "en-GB"), (CultureInfo.CurrentCulture.Name, CultureInfo.CurrentUICulture.Name));

            SaveLanguage("de-DE");
            AppCulture.SetCurrentUiCulture();
            Assert.Equal(("de-DE", "de-DE"), (CultureInfo.CurrentCulture.Name, CultureInfo.CurrentUICulture.Name));
            // The default for new threads is set as well, so work started later also runs in
            // German.
            Assert.Equal("de-DE", CultureInfo.DefaultThreadCurrentUICulture?.Name);
        }
        finally
        {
            SaveLanguage("None");
            CultureInfo.DefaultThreadCurrentUICulture = null;
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
        }
    }

    /// <summary>
    /// The language is read from the saved settings, as the settings dialog leaves it.
    /// </summary>
    private static void SaveLanguage(string languageCode)
    {
        Settings.Default.LanguageCode = languageCode;
        Settings.Default.Save();
    }
}
