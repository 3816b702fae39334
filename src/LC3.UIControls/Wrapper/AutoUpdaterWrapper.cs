/*
 * Forwards IAutoUpdaterWrapper to the static AutoUpdater of AutoUpdater.NET, so its configuration
 * and CheckForUpdateEvent belong to the process and every instance shares them. AutoUpdate sets
 * the properties, subscribes its handler and starts a check. When the handler runs, it
 * unsubscribes and may show the update form.
 */
using System;
using System.Drawing;
using AutoUpdaterDotNET;

namespace LC3.UIControls.Wrapper
{
    /// <summary>
    /// The static AutoUpdater behind IAutoUpdaterWrapper.
    /// </summary>
    public class AutoUpdaterWrapper : IAutoUpdaterWrapper
    {
        public Version? InstalledVersion
        {
            get => AutoUpdater.InstalledVersion;
            set => AutoUpdater.InstalledVersion = value;
        }

        public string HttpUserAgent
        {
            get => AutoUpdater.HttpUserAgent;
            set => AutoUpdater.HttpUserAgent = value;
        }

        public string DownloadPath
        {
            get => AutoUpdater.DownloadPath;
            set => AutoUpdater.DownloadPath = value;
        }

        public string InstallationPath
        {
            get => AutoUpdater.InstallationPath;
            set => AutoUpdater.InstallationPath = value;
        }

        public string ExecutablePath
        {
            get => AutoUpdater.ExecutablePath;
            set => AutoUpdater.ExecutablePath = value;
        }

        public string AppTitle
        {
            get => AutoUpdater.AppTitle;
            set => AutoUpdater.AppTitle = value;
        }

        public bool ShowRemindLaterButton
        {
            get => AutoUpdater.ShowRemindLaterButton;
            set => AutoUpdater.ShowRemindLaterButton = value;
        }

        public bool ShowSkipButton
        {
            get => AutoUpdater.ShowSkipButton;
            set => AutoUpdater.ShowSkipButton = value;
        }

        /// <summary>
        /// Bitmap comes from System.Drawing, which ties this property to Windows.
        /// </summary>
        public Bitmap Icon
        {
            get => AutoUpdater.Icon;
            set => AutoUpdater.Icon = value;
        }

        public void Start(string url)
        {
            // AutoUpdate subscribes its handler before calling this, so the check's outcome
            // reaches it through CheckForUpdateEvent.
            AutoUpdater.Start(url);
        }

        public void SubscribeCheckForUpdateEvent(AutoUpdater.CheckForUpdateEventHandler handler)
        {
            // The event is static, so a subscribed handler and its object stay referenced until
            // they are unsubscribed. A handler added twice runs twice.
            AutoUpdater.CheckForUpdateEvent += handler;
        }

        public void UnsubscribeCheckForUpdateEvent(AutoUpdater.CheckForUpdateEventHandler handler)
        {
            AutoUpdater.CheckForUpdateEvent -= handler;
        }

        public void ShowUpdateForm(UpdateInfoEventArgs args)
        {
            AutoUpdater.ShowUpdateForm(args);
        }
    }
}
