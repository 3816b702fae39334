/*
 * Passes grid cell-change events through the converter and checks that only real changes in the
 * Quantity and IsFavouriteDevice columns yield a field name, with the row, not the new value,
 * carried in Value.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using LC3.UIControls.Events;

namespace LC3.Tests.UIControls;

public class CellValueChangedTests
{
    /// <summary>
    /// The converter is called through the IEventArgsConverter interface with a null sender; the
    /// column, row, old and new values travel in the DevExpress event arguments.
    /// </summary>
    private static CellValueChangedArgs Convert(string column, object oldValue, object value, object row) =>
        (CellValueChangedArgs)((IEventArgsConverter)new CellValueChangedEventArgsConverter())
            .Convert(null, new TreeListCellValueChangedEventArgs(new GridCell(column), row, oldValue, value));

    [Fact]
    public void QuantityAndFavouriteChangesGiveTheirFieldAndRow()
    {
        var row = new object();

        var quantity = Convert("Quantity", 1, 3, row);
        Assert.Equal("Quantity", quantity.FieldName);
        Assert.Same(row, quantity.Value);

        var favourite = Convert("IsFavouriteDevice", false, true, row);
        Assert.Equal("IsFavouriteDevice", favourite.FieldName);
        Assert.Same(row, favourite.Value);
    }

    [Fact]
    public void UnchangedValuesOtherColumnsAndMissingValuesGiveNone()
    {
        var row = new object();

        Assert.Null(Convert("Quantity", 2, 2, row).FieldName);
        Assert.Null(Convert("IsFavouriteDevice", true, true, row).FieldName);
        Assert.Null(Convert("PartName", "a", "b", row).FieldName);
        // A null old value also counts as nothing to report.
        Assert.Null(Convert("Quantity", null, 2, row).FieldName);
    }
}
