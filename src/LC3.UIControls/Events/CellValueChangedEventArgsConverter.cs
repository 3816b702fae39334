/*
 * Turns DevExpress tree list cell-change arguments into a small CellValueChangedArgs object, so a
 * bound command receives only the changed field name and the edited row.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Grid.TreeList;
using System;

namespace LC3.UIControls.Events
{
    /// <summary>
    /// Command payload; both members stay null when the change is not one the converter reports.
    /// </summary>
    public class CellValueChangedArgs
    {
        public string FieldName { get; set; }
        public object Value { get; set; }
    }

    public class CellValueChangedEventArgsConverter : EventArgsConverterBase<TreeListCellValueChangedEventArgs>
    {
        protected override object Convert(object sender, TreeListCellValueChangedEventArgs args)
        {
            try
            {
                // Only real changes to these two columns are reported. For example, Quantity 2 to
                // 3 yields "Quantity" with the row, while 2 to 2, or any other column, falls
                // through to an empty object.
                switch (args.Cell.Property)
                {
                    case "Quantity":
                        if (!args.OldValue.Equals(args.Value))
                        {
                            return new CellValueChangedArgs
                            {
                                FieldName = "Quantity",
                                Value = args.Row
                            };
                        }
                        break;

                    case "IsFavouriteDevice":
                        if (!args.OldValue.Equals(args.Value))
                        {
                            return new CellValueChangedArgs
                            {
                                FieldName = "IsFavouriteDevice",
                                Value = args.Row
                            };
                        }
                        break;
                }
                return new CellValueChangedArgs();
            }
            catch (Exception)
            {
                // A null old value makes Equals throw and lands here, so the caller still gets an
                // empty object.
                return new CellValueChangedArgs();
            }
        }
    }
}
