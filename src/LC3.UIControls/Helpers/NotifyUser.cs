/*
 * Shows modal message dialogs through Prism's dialog service. Every method uses the view
 * registered as "ShowDialogView" with a ShowDialogParameters object that sets the title, message,
 * icon path and a visibility flag.
 */
using System.Windows;
using LC3.UIControls.Models;
using Prism.Services.Dialogs;

namespace LC3.UIControls.Helpers
{
    public class NotifyUser
    {
        private readonly IDialogService _dialogService;
        public NotifyUser(IDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        /// <summary>
        /// The callback is null, so whatever the dialog returns is ignored.
        /// </summary>
        public void ShowErrorDialog(string title, string message)
        {
            var showDialogParameters = new ShowDialogParameters(title, message, "Images\\Status\\Error_32x32.png", Visibility.Collapsed);

            var dialogParameters = new DialogParameters { { "ShowDialogParameters", showDialogParameters } };

            _dialogService.ShowDialog("ShowDialogView", dialogParameters, null);
        }

        public bool ShowWarningDialog(string title, string message)
        {
            bool result = false;

            // This is the only one of the three dialogs that passes Visibility.Visible.
            var showDialogParameters = new ShowDialogParameters(title, message, "Images\\Status\\Warning_32x32.png", Visibility.Visible);
            var dialogParameters = new DialogParameters
            {
                { "ShowDialogParameters", showDialogParameters },
            };

            // Prism's ShowDialog is modal, so the callback sets result before the method returns.
            // If the callback never runs, result stays false.
            _dialogService.ShowDialog("ShowDialogView", dialogParameters, r => { result = r.Parameters.GetValue<bool>("Result"); });

            return result;
        }

        public bool ShowInfoDialog(string title, string message)
        {
            bool result = false;

            var showDialogParameters = new ShowDialogParameters(title, message, "Images\\XAF\\Action_AboutInfo_32x32.png", Visibility.Collapsed);

            var dialogParameters = new DialogParameters
            {
                { "ShowDialogParameters", showDialogParameters },
            };

            // The Result flag is read in the same way as in ShowWarningDialog.
            _dialogService.ShowDialog("ShowDialogView", dialogParameters, r => { result = r.Parameters.GetValue<bool>("Result"); });

            return result;
        }
    }
}
