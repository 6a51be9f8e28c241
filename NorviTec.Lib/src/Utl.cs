/*
 * Shared helpers: paths under the executable's Data directory, XML element and attribute building
 * and reading, CSV value escaping, and file-dialog filter strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace NorviTec {
  public class Utl {
    public static string ExeDir { get { return Path.GetDirectoryName(Application.ExecutablePath); } }
    public static string DataDir { get { return Path.Combine(ExeDir, "Data"); } }

    internal static bool DataFileExists(string fileName) {
      if(Directory.Exists(DataDir)) {
        if(File.Exists(Path.Combine(DataDir, fileName))) {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Returns the full path only if the file exists, otherwise null.
    /// </summary>
    internal static string DataFile(string fileName) {
      if(Directory.Exists(DataDir)) {
        string ret = Path.Combine(DataDir, fileName);
        if(File.Exists(ret)) {
          return ret;
        }
      }

      return null;
    }

    /// <summary>
    /// A null value gives an empty element; otherwise the element holds one text node with the
    /// value. The new element is appended to parent and returned.
    /// </summary>
    public static XmlNode XmlAppend(XmlDocument doc, XmlNode parent, string name, string value) {
      XmlNode node;
      if(value == null) {
        node = doc.CreateElement(name);
      } else {
        XmlText tmp = doc.CreateTextNode(name);
        tmp.Value = value;

        node = doc.CreateElement(name);
        node.AppendChild(tmp);
      }
      parent.AppendChild(node);

      return node;
    }

    internal static XmlNode XmlAppend(XmlDocument xml, XmlNode root, string name) {
      return XmlAppend(xml, root, name, null);
    }

    internal static string XmlGet(XmlDocument xml, string xpath) {
      return XmlGet(xml.SelectSingleNode(xpath));
    }

    /// <summary>
    /// Returns null when the node, or the XPath match, is missing, and otherwise its InnerText.
    /// </summary>
    internal static string XmlGet(XmlNode xnode) {
      if(xnode != null)
        return xnode.InnerText;
      else
        return null;
    }

    internal static void XmlAttrAdd(XmlDocument xml, XmlNode xparent, string name, string value) {
      XmlAttribute attr = xml.CreateAttribute(name);
      attr.Value = value;
      xparent.Attributes.SetNamedItem(attr);
    }

    /// <summary>
    /// Adds the header and its escaped value at the same index in both lists, keeping them aligned.
    /// A repeated header throws unless lines is true.
    /// </summary>
    internal static void CsvAddFormValue(string separator, List<string> formHeader, List<string> formData, string header,
      string value, bool lines = false) {
      if(!lines && formHeader.Contains(header)) {
        throw new ApplicationException("[CSV-UTL001] - duplicity: " + header);
      }

      formHeader.Add(header);
      formData.Add(CsvValue(separator, value));
    }

    /// <summary>
    /// Quotes the value when it holds the separator or a double quote, doubling inner quotes: with
    /// ";", a;"b" becomes "a;""b""". Line breaks are then turned into spaces. Null gives an empty
    /// string.
    /// </summary>
    internal static string CsvValue(string separator, string value) {
      if(value == null)
        return string.Empty;

      if(value.Contains(separator) || value.Contains('"')) {
        value = string.Format("\"{0}\"", value.Replace("\"", "\"\""));
      }

      value = value.Replace("\n", " ");
      value = value.Replace("\r", " ");

      return value;
    }

    /// <summary>
    /// A null name or extension is defaulted before trimming, and a leading dot is added when
    /// missing. For example, null and "pdf" give Dokument (*.pdf)|*.pdf.
    /// </summary>
    public static string GetFilterFor(string name, string ext){
      name = name ?? "Dokument";
      ext = ext ?? ".*";

      name = name.Trim();
      ext = ext.Trim();
      if(!ext.StartsWith(".")) {
        ext = "." + ext;
      }

      return string.Format("{0} (*{1})|*{1}", name, ext);
    }
  }
}
