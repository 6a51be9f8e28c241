/*
 * Wraps a list row together with its source so a bound control can read display and value strings.
 * Each read asks the source again; nothing is cached.
 */
namespace NorviTec {
  public class DataListSourceRow {
    private DataListSource src { get; set; }
    private DataListRow row { get; set; }
    public DataListSourceRow(DataListSource src, DataListRow row ) {
      this.src = src;
      this.row = row;
    }

    public string DisplayMemberValue {
      get {
        return src.GetDisplayValue(row);
      }
    }

    public string ValueMemberValue {
      get {
        return src.GetValueValue(row);
      }
    }
  }
}
