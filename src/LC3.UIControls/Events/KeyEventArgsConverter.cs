/*
 * Passes a tree list's current item to the command only for Up and Down key presses. Any other
 * key, or a sender that is not a TreeListControl, gives null.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Grid;
using System.Windows.Input;

namespace LC3.UIControls.Events
{
    public class KeyEventArgsConverter : EventArgsConverterBase<KeyEventArgs>
    {
        protected override object Convert(object sender, KeyEventArgs args)
        {
            if (args.Key != Key.Up && args.Key != Key.Down)
            {
                return null;
            }
            return (sender as TreeListControl)?.CurrentItem;
        }
    }
}
