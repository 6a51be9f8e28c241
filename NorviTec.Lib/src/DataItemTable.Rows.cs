/*
 * Gives the table type a settable list of its rows.
 */
using System.Collections.Generic;

namespace NorviTec {
  public partial class DataItemTable {
    public List<DataItemTableRow> Rows { get; set; }
  }
}
