using System;
using System.Globalization;
using System.IO;
using AutoUpdaterDotNET;
using LC3.Globalization.Resources;
using LC3.UIControls.Helpers;
using LC3.UIControls.Properties;
using LC3.UIControls.Wrapper;
using LC3.Utils;
using Prism.Events;
using Prism.Services.Dialogs;

namespace LC3.UIControls.Updater
{
    /// <summary>
    /// Checks for a newer version of the program: automatically, or when the user asks for it.
    /// </summary>
    public class AutoUpdate : IAutoUpdate
    {
        /// <summary>
        /// An automatic check is due once a day.
        /// </summary>
        private static readonly TimeSpan UpdateCheckInterval = TimeSpan.FromDays(1);

        private readonly IAutoUpdaterWrapper _autoUpdaterWrapper;
        private readonly bool _isManual;
        private readonly IDialogService _dialogService;

        public AutoUpdate(IAutoUpdaterWrapper autoUpdaterWrapper, bool isManual, IDialogService dialogService, IEventAggregator eventAggregator)
        {
            _autoUpdaterWrapper = autoUpdaterWrapper;
            _isManual = isManual;
            _dialogService = dialogService;
        }

        /// <summary>
        /// Touches the program's icon, a Bitmap, so it runs on Windows only.
        /// </summary>
        public void ConfigureAutoUpdateOptions(BrandEnum brand)
        {
            _autoUpdaterWrapper.InstalledVersion = Details.Version;
            _autoUpdaterWrapper.AppTitle = brand.GetStringValue();
            _autoUpdaterWrapper.HttpUserAgent = $"{brand}/{Details.Version}";
            _autoUpdaterWrapper.DownloadPath = Path.GetTempPath();
            _autoUpdaterWrapper.InstallationPath = AppContext.BaseDirectory;
            _autoUpdaterWrapper.ExecutablePath = Environment.ProcessPath;
            // A check that the user started needs no reminder and offers nothing to skip.
            _autoUpdaterWrapper.ShowRemindLaterButton = !_isManual;
            _autoUpdaterWrapper.ShowSkipButton = !_isManual;
            _autoUpdaterWrapper.Icon = Resources.LoopCalculator;
        }

        /// <summary>
        /// Checks the brand's feed, whose address is the UpdateFeedUrl setting with the brand put
        /// in; a relative path is taken from the program's folder.
        /// </summary>
        public void Start(BrandEnum brand)
        {
            var feed = string.Format(CultureInfo.InvariantCulture, Settings.Default.UpdateFeedUrl, brand);

            _autoUpdaterWrapper.SubscribeCheckForUpdateEvent(OnCheckForUpdate);
            _autoUpdaterWrapper.Start(new Uri(new Uri(AppContext.BaseDirectory), feed).AbsoluteUri);
        }

        public bool IsUpdateDue(IAppSettings appSettings)
        {
            appSettings.Reload();

            if (DateTime.Now - appSettings.LastUpdated < UpdateCheckInterval)
            {
                return false;
            }

            appSettings.LastUpdated = DateTime.Now;
            appSettings.Save();
            return true;
        }

        private void OnCheckForUpdate(UpdateInfoEventArgs args)
        {
            // The updater's event is shared by every check, so this handler leaves it before a
            // later check can reach it again.
            _autoUpdaterWrapper.UnsubscribeCheckForUpdateEvent(OnCheckForUpdate);

            if (args.Error == null && args.IsUpdateAvailable)
            {
                _autoUpdaterWrapper.ShowUpdateForm(args);
                return;
            }

            // An automatic check speaks only when there is something to install.
            if (!_isManual)
            {
                return;
            }

            var notifyUser = new NotifyUser(_dialogService);
            if (args.Error != null)
            {
                notifyUser.ShowErrorDialog(TextResources.UpdateTitle, TextResources.UpdateCheckFailed);
            }
            else
            {
                notifyUser.ShowInfoDialog(TextResources.UpdateTitle, TextResources.NoUpdateAvailable);
            }
        }
    }
}
