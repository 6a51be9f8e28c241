/*
 * Holds one table row as name-to-value strings, skipped by XmlSerializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NorviTec {
  public class DataItemTableRow {
    [XmlIgnore]
    public Dictionary<string, string> Items { get; set; }
  }
}
