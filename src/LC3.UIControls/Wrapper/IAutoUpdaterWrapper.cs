/*
 * Wraps the AutoUpdater.NET API, exposing its settings, start call, check-for-update event
 * subscription and update form as instance members.
 */
using AutoUpdaterDotNET;
using System;
using System.Drawing;

namespace LC3.UIControls.Wrapper
{
    public interface IAutoUpdaterWrapper
    {
        /// <summary>
        /// Nullable, so the installed version may be left unset.
        /// </summary>
        Version? InstalledVersion { get; set; }
        string HttpUserAgent { get; set; }
        string DownloadPath { get; set; }
        string InstallationPath { get; set; }
        string ExecutablePath { get; set; }
        string AppTitle { get; set; }
        bool ShowRemindLaterButton { get; set; }
        bool ShowSkipButton { get; set; }
        Bitmap Icon { get; set; }

        void Start(string url);
        /// <summary>
        /// Subscribe and unsubscribe take the same handler delegate type, so a handler added here
        /// can be removed with the matching call.
        /// </summary>
        void SubscribeCheckForUpdateEvent(AutoUpdater.CheckForUpdateEventHandler handler);
        void UnsubscribeCheckForUpdateEvent(AutoUpdater.CheckForUpdateEventHandler handler);
        void ShowUpdateForm(UpdateInfoEventArgs args);
    }

}
