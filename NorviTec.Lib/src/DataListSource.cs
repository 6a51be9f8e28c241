using System.Collections.Generic;
using System.Linq;

namespace NorviTec
{
    /// <summary>
    /// Binds the rows of a DataList to a list control: each row shows the item's ListDisplay column
    /// and stands for the value of its ListValue column.
    /// </summary>
    public class DataListSource
    {
        private readonly int displayIdx;
        private readonly int valueIdx;

        public List<DataListSourceRow> Rows { get; private set; }

        public DataListSource(DataList list, DataItem item)
        {
            valueIdx = list.ListColumns.IndexOf(item.ListValue);
            displayIdx = list.ListColumns.IndexOf(item.ListDisplay);
            if (valueIdx < 0)
                Logger.Error(string.Format("DataListSource: column {0} not found in list {1}", item.ListValue, list.ListID));
            // Without a display column the value itself is shown.
            if (displayIdx < 0) displayIdx = valueIdx;
            Rows = list.ListRows.Select(x => new DataListSourceRow(this, x)).ToList();
        }

        public string GetDisplayValue(DataListRow row)
        {
            return displayIdx < 0 ? string.Empty : row.GetValue(displayIdx);
        }

        public string GetValueValue(DataListRow row)
        {
            return valueIdx < 0 ? string.Empty : row.GetValue(valueIdx);
        }
    }
}
