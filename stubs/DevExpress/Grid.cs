// Stand-ins for DevExpress WPF types (DevExpress is not served by the package registry): only the
// members that the LC3 parts call. The grid raises these arguments; the converters read them.
namespace DevExpress.Mvvm.UI
{
    /// <summary>
    /// Turns an event's arguments into a command parameter.
    /// </summary>
    public interface IEventArgsConverter
    {
        object Convert(object sender, object args);
    }

    /// <summary>
    /// A converter for events whose arguments are of type TArgs.
    /// </summary>
    public abstract class EventArgsConverterBase<TArgs> : IEventArgsConverter
    {
        object IEventArgsConverter.Convert(object sender, object args)
        {
            return Convert(sender, (TArgs)args);
        }

        protected abstract object Convert(object sender, TArgs args);
    }
}

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// The tree list control; the parts read its focused row.
    /// </summary>
    public class TreeListControl
    {
        public object CurrentItem { get; set; }
    }

    /// <summary>
    /// A cell of the grid, named by the property its column shows.
    /// </summary>
    public class GridCell
    {
        public GridCell(string property)
        {
            Property = property;
        }

        public string Property { get; }
    }
}

namespace DevExpress.Xpf.Grid.TreeList
{
    /// <summary>
    /// A change of a cell's value: the cell, the row it belongs to, and its value before and after.
    /// </summary>
    public class TreeListCellValueChangedEventArgs : EventArgs
    {
        public TreeListCellValueChangedEventArgs(GridCell cell, object row, object oldValue, object value)
        {
            Cell = cell;
            Row = row;
            OldValue = oldValue;
            Value = value;
        }

        public GridCell Cell { get; }
        public object Row { get; }
        public object OldValue { get; }
        public object Value { get; }
    }
}
