/*
 * Immutable values for a dialog: title, message, a URI path and whether the cancel button is
 * visible.
 */
using System.Windows;

namespace LC3.UIControls.Models
{
    public class ShowDialogParameters
    {
        public string Title { get; }
        public string Message { get; }
        public string UriPath { get; }
        public Visibility CancelVisibility { get; }

        /// <summary>
        /// The public constructor chains here for title and message, then sets the path and cancel
        /// visibility, which defaults to visible.
        /// </summary>
        private ShowDialogParameters(string title, string message)
        {
            Title = title;
            Message = message;
        }

        public ShowDialogParameters(string title, string message, string uriPath, 
            Visibility visibility = Visibility.Visible) : this(title, message)
        {
            this.UriPath = uriPath;
            this.CancelVisibility = visibility;
        }
    }
}
