using System.Collections.Generic;

namespace NorviTec {
  /// <summary>
  /// Cell values keyed by column name.
  /// </summary>
  public class DataItemTableRow {
    public Dictionary<string, string> Items { get; set; }
  }
}
