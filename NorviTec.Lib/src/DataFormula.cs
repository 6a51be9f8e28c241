/*
 * Holds a named formula for a table together with its results. SetValue stores one result in Value
 * along with its IsStatic flag, and SetValues upserts per-row results into Values by row key,
 * which GetValue then reads.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NorviTec {
  public class DataFormula {
    public string Name { get; set; }
    public string Table { get; set; }
    public string Formula { get; set; }
    [XmlIgnore]
    public bool IsStatic { get; private set; }
    [XmlIgnore]
    public string Value { get; private set; }
    [XmlIgnore]
    public Dictionary<string, string> Values { get; private set; }
    
    public DataFormula()
    {
      Value = string.Empty;
      Values = new Dictionary<string, string>();
    }

    public void SetValue(string value, bool isStatic)
    {
      IsStatic = isStatic;
      Value = value;
    }

    public void SetValues(string rowKey, string value)
    {
      if (Values == null)
      {
        Values = new Dictionary<string, string>();
      }
      if (Values.ContainsKey(rowKey))
      {
        Values[rowKey] = value;
      }
      else
      {
        Values.Add(rowKey, value);
      }
    }

    internal string GetValue(string key)
    {
      // An unknown row key returns an empty string instead of throwing.
      if (!Values.ContainsKey(key))
      {
        return string.Empty;
      }
      return Values[key];
    }
    
  }
}
