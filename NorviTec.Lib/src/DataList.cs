/*
 * Loads a code list from semicolon-separated CSV whose first line names the columns. The source is
 * either a file in the data directory or a string, and each record becomes a row of string values
 * in column order. Lookups then scan the rows, either by a named column or by the first column as
 * key.
 */
using System.Linq;
using System.Collections.Generic;
using System.IO;
using LumenWorks.Framework.IO.Csv;
using System;

namespace NorviTec {
  public class DataList {
    public string ListID { get; set; }
    public List<string> ListColumns { get; set; }
    public List<DataListRow> ListRows { get; set; }

    public DataList()
    {
      ListColumns = new List<string>();
      ListRows = new List<DataListRow>();
    }

    /// <summary>
    /// Failure is logged rather than thrown: a missing file still returns a list carrying listID
    /// but with no columns and no rows.
    /// </summary>
    public static DataList Load(string listID, string source) {
      DataList list = new DataList();
      list.ListID = listID;

      if(Utl.DataFileExists(source)) {
        using(var reader = new StreamReader(Utl.DataFile(source))) {
          using(CsvReader csv = new CsvReader(reader, true, ';')) {
            // read the column names
            list.ListColumns = csv.GetFieldHeaders().ToList();

            // loop over records
            int colCount = list.ListColumns.Count;
            // Each record is copied field by field for exactly as many fields as the header has
            // columns. This keeps a row's item index equal to its column index in ListColumns.
            while(csv.ReadNextRecord()) {
              DataListRow row = new DataListRow();
              for(int i = 0; i < colCount; ++i) {
                row.Items.Add(new DataListItem { Value = csv[i] });
              }
              list.ListRows.Add(row);
            }
          }
        }
      }
      else
        Logger.Error(string.Format("Nenalezen soubor číselníku: {0}/{1}", listID, source));

      return list;
    }



    /// <summary>
    /// Parses the same CSV layout from text. Null or empty text is logged and returns a list with
    /// only the ID set.
    /// </summary>
    public static DataList LoadFromString(string listID, string source)
    {
      DataList list = new DataList();
      list.ListID = listID;

      if(!string.IsNullOrEmpty(source)) {
        using (var reader = new StringReader(source)) {
          using (CsvReader csv = new CsvReader(reader, true, ';')) {
            // read the column names
            list.ListColumns = csv.GetFieldHeaders().ToList();

            // loop over records
            int colCount = list.ListColumns.Count;
            while (csv.ReadNextRecord()) {
              DataListRow row = new DataListRow();
              for (int i = 0; i < colCount; ++i) {
                row.Items.Add(new DataListItem { Value = csv[i] });
              }
              list.ListRows.Add(row);
            }
          }
        }
      }
      else
        Logger.Error(string.Format("Nelze načíst číselník: {0}", listID));

      return list;
    }

    /// <summary>
    /// Finds the column index by name, then scans rows in order and stops at the first match. An
    /// unknown column is logged and gives false. With caseIgnore the comparison is ordinal and
    /// case-insensitive; otherwise it is exact.
    /// </summary>
    public bool ContainsValue(string columnName, string value, bool caseIgnore = false) {
      int colIdx = ListColumns.IndexOf(columnName);
      if(colIdx < 0) {
        Logger.Error("DataList.ContainsValueL: invalid column name: " + columnName);
        return false;
      }

      foreach(DataListRow row in ListRows)
        if(row.ContainsValue(colIdx, value, caseIgnore))
          return true;

      return false;
    }

    /// <summary>
    /// Treats column 0 as the key. Returns true with the first matching row in foundRow, or false
    /// with foundRow left null.
    /// </summary>
    public bool ContainsKey(string value, out DataListRow foundRow, bool caseIgnore = false)
    {
      foundRow = null;
      foreach(var row in ListRows) {
        if (row.ContainsValue(0, value, caseIgnore))
        {
          foundRow = row;

          return true;
        }
      }

      return false;
    }
  }

  public class DataListRow {
    public List<DataListItem> Items { get; set; }

    public DataListRow()
    {
      Items = new List<DataListItem>();
    }

    /// <summary>
    /// colIdx must lie within Items, or the list indexer throws.
    /// </summary>
    internal bool ContainsValue(int colIdx, string value, bool caseIgnore = false) {
      if(caseIgnore) {
        if(string.Equals(Items[colIdx].Value, value, StringComparison.OrdinalIgnoreCase))
          return true;
      }
      else if(Items[colIdx].Value == value)
        return true;

      return false;
    }

    public string GetValue(int colIdx)
    {
      return Items[colIdx].Value;
    }
  }

  public class DataListItem {
    public string Value { get; set; }
  }
}
