/*
 * Holds a document's header data: lock flag, creation GUID, creation time, optional sent time,
 * display name and description. A new instance gets a fresh GUID and the current time. Save writes
 * these as child elements, and Load reads them back from /document/header. Load replaces values
 * that are missing or unreadable with defaults instead of failing.
 */
using System;
using System.Globalization;
using System.Xml;
using NorviTec;

namespace NorviTec {
  public class DocInfo {
    /// <summary>
    /// Day.month.year with 24-hour time, always parsed and written with the invariant culture so
    /// the saved text does not depend on the user's locale.
    /// </summary>
    private const string DateTimeFormat = "dd.MM.yyyy HH:mm:ss";

    public bool Locked { get; set; }
    public string CreationID { get; private set; }
    public DateTime CreationDateTime { get; private set; }
    public DateTime? SentDateTime { get; private set; }
    public string DisplayName { get; private set; }
    public string DisplayDescription { get; private set; }

    public DocInfo() {
      Locked = false;
      CreationID = Guid.NewGuid().ToString();
      CreationDateTime = DateTime.Now;
    }

    public void Save(XmlNode parent) {
      Utl.XmlAppend(parent.OwnerDocument, parent, "locked", Locked.ToString());
      Utl.XmlAppend(parent.OwnerDocument, parent, "creation-id", CreationID);
      Utl.XmlAppend(parent.OwnerDocument, parent, "creation-datetime", CreationDateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture));
      // The sent-datetime element is written only when a sent time exists; Load then reads its
      // absence as null.
      if(SentDateTime.HasValue) {
        Utl.XmlAppend(parent.OwnerDocument, parent, "sent-datetime", SentDateTime.Value.ToString(DateTimeFormat, CultureInfo.InvariantCulture));
      }
      Utl.XmlAppend(parent.OwnerDocument, parent, "display-name", DisplayName);
      Utl.XmlAppend(parent.OwnerDocument, parent, "display-description", DisplayDescription);
    }

    public void Load(XmlDocument xml) {
      Locked = AsBool(Utl.XmlGet(xml, "/document/header/locked"), false);
      CreationID = Utl.XmlGet(xml, "/document/header/creation-id");
      CreationDateTime = AsDateTime(Utl.XmlGet(xml, "/document/header/creation-datetime"));
      SentDateTime = AsDateTimeN(Utl.XmlGet(xml, "/document/header/sent-datetime"));
      DisplayName = Utl.XmlGet(xml, "/document/header/display-name");
      DisplayDescription = Utl.XmlGet(xml, "/document/header/display-description");

      // A header without an ID gets a new GUID, so every loaded document has an identifier.
      if(string.IsNullOrEmpty(CreationID)) {
        CreationID = Guid.NewGuid().ToString();
      }

    }

    /// <summary>
    /// Disabling the XmlResolver stops the parser from fetching external resources. The result is a
    /// new DocInfo; this instance is not changed.
    /// </summary>
    public DocInfo Load(string data) {
      XmlDocument xml = new XmlDocument();
      xml.XmlResolver = null;
      xml.LoadXml(data);

      DocInfo info = new DocInfo();
      info.Load(xml);

      return info;
    }

    /// <summary>
    /// If the text is null or not in DateTimeFormat, the current time is used instead.
    /// </summary>
    private DateTime AsDateTime(string value) {
      try {
        return DateTime.ParseExact(value, DateTimeFormat, CultureInfo.InvariantCulture);
      }
      catch(Exception) {
        return DateTime.Now;
      }
    }

    private DateTime? AsDateTimeN(string value) {
      try {
        return DateTime.ParseExact(value, DateTimeFormat, CultureInfo.InvariantCulture);
      }
      catch(Exception) {
        return null;
      }
    }

    /// <summary>
    /// Locked is saved as "True" or "False", which Convert.ToBoolean reads back in any letter case.
    /// Other text throws and yields defVal.
    /// </summary>
    private bool AsBool(string value, bool defVal) {
      try {
        return Convert.ToBoolean(value);
      }
      catch(Exception) {
        return defVal;
      }
    }

    internal void SetData(DataForm data)
    {
      DisplayName = data.DisplayName;
      DisplayDescription = data.DisplayDescription;
    }
  }
}
