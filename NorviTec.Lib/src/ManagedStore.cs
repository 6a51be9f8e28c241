/*
 * Keeps a per-user register of saved form files in one XML file in isolated storage.
 * ManagedItemList is the whole register, read and written at once with XmlSerializer. AddItem
 * loads it, updates entries with the same path or appends a new one, and then saves the whole
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace NorviTec
{
  public class ManagedItem
  {
    public string FormID { get; set; }
    public string FilePath { get; set; }
    public DateTime Saved { get; set; }
    public DateTime? Sent { get; set; }
    public bool IsValid { get; set; }
    public bool SendSupported { get; set; }
    public string FileName
    {
      get {
        return Path.GetFileName(FilePath);
      }
    }
  }

  public class ManagedItemList : List<ManagedItem>
  {
    private const string storeFileName = "manageddb.xml";

    /// <summary>
    /// For reading, an empty register is saved first if the file does not exist yet, so opening it
    /// never fails for that reason. For writing, FileMode.Create replaces the previous contents.
    /// </summary>
    private static FileStream GetStream(bool load)
    {
      IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly();
      if(load) {
        if(store.GetFileNames(storeFileName).Length == 0) {
          new ManagedItemList().Save();
        }

        return new IsolatedStorageFileStream(storeFileName, FileMode.Open, FileAccess.Read, store);
      }

      return new IsolatedStorageFileStream(storeFileName, FileMode.Create, FileAccess.Write, store);
    }

    public static ManagedItemList Load()
    {
      ManagedItemList doc;
      XmlSerializer xs = new XmlSerializer(typeof(ManagedItemList));
      using(var reader = new StreamReader(GetStream(true))) {
        doc = (ManagedItemList)xs.Deserialize(reader);
        reader.Close();
      }

      return doc;
    }

    public bool Save()
    {
      using(StreamWriter writer = new StreamWriter(GetStream(false))) {
        XmlSerializer xs = new XmlSerializer(typeof(ManagedItemList));
        xs.Serialize(writer, this);
        writer.Flush();
        writer.Close();
      }

      return true;
    }
  }

  public class ManagedStore
  {
    private static ManagedStore managedStore;

    public static void AddItem(DocInfo info, string fileName, bool isValid)
    {
      var itemList = ManagedItemList.Load();
      bool addNew = true;
      // Paths are compared exactly and case-sensitively. A matching entry always gets the new
      // IsValid value.
      foreach(var item in itemList) {
        if(item.FilePath.Equals(fileName)) {
          item.IsValid = isValid;
          addNew = false;

          // The same form ID ends the scan and leaves Saved and Sent unchanged. A different ID
          // takes the new ID, the current time and the sent time, and the scan goes on, so every
          // entry with that path is updated.
          if(item.FormID.Equals(info.CreationID))
            break;

          item.FormID = info.CreationID;
          item.Saved = DateTime.Now;
          item.Sent = info.SentDateTime;
        }
      }

      // An entry is added only when no stored path matched fileName.
      if(addNew) {
        var item = new ManagedItem {
          FormID = info.CreationID,
          FilePath = fileName,
          Saved = DateTime.Now,
          Sent = info.SentDateTime,
          IsValid = isValid
        };
        itemList.Add(item);
      }

      itemList.Save();
    }
  }
}
