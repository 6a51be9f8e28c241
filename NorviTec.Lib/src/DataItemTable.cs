/*
 * Describes a table item: its column definitions as a DataItem list, created empty by the
 * constructor, plus header, resize, section, CSV row type and padding settings.
 */
using System.Collections.Generic;

namespace NorviTec
{
  public partial class DataItemTable
  {
    public List<DataItem> Columns { get; private set; }
    public bool RowHeadersVisible { get; set; }
    public bool ColumnHeadersVisible { get; set; }
    public bool ColumnResizeEnabled { get; set; }
    public string SectionName { get; set; }
    public string CSVRowType { get; set; }
    public int RowPadding { get; set; }

    public DataItemTable() {
      Columns = new List<DataItem>();
    }
  }
}
