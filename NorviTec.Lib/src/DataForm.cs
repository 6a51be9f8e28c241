/*
 * Describes a form template and builds one from a template name. GetDataForm asks
 * GetTypeFromTemplateName to resolve the name to a type: a type implementing ITestInit builds the
 * form in code, and when no type is found the name is read as a template file in Utl.DataDir
 * through DataFormFromFile and then Load. Each built form then passes through MakeReady, which
 * adds an empty property for every item on page 0. After that, properties and runtime values are
 * read and written through upsert-style Set/Get pairs, and the CSV options decide whether a file
 * may be resaved or resubmitted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using NorviTec.Cls.Test;

namespace NorviTec {
  public class DataForm {
    /// <summary>
    /// Returns null when a type is found that does not implement ITestInit, because checkFile is
    /// then false and no file is tried. A name with '|' that resolves to no type still reaches
    /// DataFormFromFile, which throws the template-not-found error.
    /// </summary>
    public static DataForm GetDataForm(string templateName) {
      DataForm df = null;
      bool checkFile = true;
      var st = GetTypeFromTemplateName(templateName, out checkFile);
      if (st != null && st.GetInterface(typeof(ITestInit).ToString()) != null) {
        df = ((ITestInit)Activator.CreateInstance(st)).InitTest();
      } else if (checkFile) {
        df = DataForm.DataFormFromFile(Utl.DataDir, templateName);
        df.Load();
      }
      if (df != null) df.MakeReady();
      return df;
    }

    /// <summary>
    /// Two name forms resolve to a type. "Forms.dll|Ns.MyForm" loads Forms.dll from the executing
    /// assembly's directory and looks for Ns.MyForm there, then falls back to
    /// Type.GetType("Ns.MyForm,Forms"). "|Ns.MyForm" tries Type.GetType and then each assembly
    /// loaded in the current domain. checkFile becomes false only when a type is found; any other
    /// name, and any failure (logged, not rethrown), gives null with checkFile still true.
    /// </summary>
    public static Type GetTypeFromTemplateName(string templateName, out bool checkFile) {
      checkFile = true;
      string lib;
      Type st = null;
      try {
        int i = templateName.IndexOf("|");
        if (i > 0) {
          lib = templateName.Substring(0, i);
          var assembly = Assembly.GetExecutingAssembly().Location;
          assembly = Path.GetDirectoryName(assembly);
          assembly = Path.Combine(assembly, lib);
          // The exception thrown here is caught by the outer handler below, so the caller receives
          // null with checkFile still true.
          if (!File.Exists(assembly)) {
            // chyba
            throw new ApplicationException("Assembly not found: " + assembly);
          }

          try {
            st = Assembly.LoadFrom(assembly).GetType(templateName.Substring(i + 1));
          } catch (Exception ex) {
            Logger.Error("LoadType-1: " + templateName + " - " + ex.Message, ex);
          }
          if (st == null) {
            try {
              // Type.GetType expects an assembly name rather than a file name, so a trailing .dll
              // is dropped before the "Type,lib" string is built.
              if (lib.ToLower().EndsWith(".dll"))
                lib = lib.Substring(0, lib.Length - 4);
              st = Type.GetType(templateName.Substring(i + 1) + "," + lib);
            } catch (Exception ex) {
              Logger.Error("LoadType-2: " + templateName + " - " + ex.Message, ex);
            }
          }
          if (st != null) checkFile = false;
        } else if (i == 0 && templateName.Trim().Length > 1) {
          string typeName = templateName.Substring(1);
          st = Type.GetType(typeName);
          if (st == null) {
            foreach (var item in AppDomain.CurrentDomain.GetAssemblies()) {
              st = item.GetType(typeName);
              if (st != null) break;
            }
          }
          if (st != null) checkFile = false;
        }
      } catch (Exception ex) {
        Logger.Error("GetDataForm: " + templateName, ex);
      }
      return st;
    }

    public string DisplayName { get; set; }
    public string DisplayDescription { get; set; }
    public int StartZoom { get; set; }
    public bool EnableWS { get; set; }
    public bool EnableCSV { get; set; }
    public string CSVRowType { get; set; }
    public CSVOption CSVOptions { get; set; }
    public string CSVPrefixWarning { get; set; }
    public string CSVCustomExtension { get; set; }
    public string CSVCustomExtensionName { get; set; }
    public string CSVFilenameFormatString { get; set; }
    public string CSVFilenameDateFormatString { get; set; }
    public bool EnablePDF { get; set; }
    public PDFOption PDFOptions { get; set; }
    public bool HidePDF { get; set; }
    public FormOption FormOptions { get; set; }
    public string Version { get; set; }
    public string VersionUrlCheck { get; set; }
    public string VersionFormName { get; set; }
    public string Model { get; set; }
    public bool HideModel { get; set; }
    /// <summary>
    /// XmlIgnore members are not stored in the template file, and they survive Load because Load
    /// copies only serialized writable properties.
    /// </summary>
    [XmlIgnore]
    public string FilePath { get; private set; }
    [XmlIgnore]
    public string FileName { get; private set; }
    [XmlIgnore]
    public string TypeLib { get; private set; }
    [XmlIgnore]
    public string TypeName { get; private set; }
    public List<DataItem> Items { get; private set; }
    public List<DataPage> Pages { get; private set; }
    public List<DataList> Lists { get; private set; }
    public List<DataProperty> Properties { get; private set; }
    public List<DataFormula> Formulas { get; private set; }
    [XmlIgnore]
    public List<DataProperty> Runtime { get; private set; } // runtime values - read only
    [XmlIgnore]
    public ITestEval Evaluator { get; set; }

    #region Konstrukce

    private DataForm() { Init(); }

    /// <summary>
    /// Each member is its own bit, so options combine with |. The enum is long because the bits run
    /// up to 1L &lt;&lt; 49, past the range of int.
    /// </summary>
    [Flags]
    public enum CSVOption : long {
      None = 0,
      AllowInvalid = 1,
      WithPDF = 2,
      MultiLine = 4,
      CSVEmbededInXml = 8,
      CSVEmbededInXmlAsB64 = 16,
      UseCustomExtension = 32,
      ToFolderWithGeneratedFilename = 64,
      DisableResaveForCustomExtension = 128,
      DisableResubmitForCustomExtension = 256,
      CIDColumn = 1L << 9,
      CRecordPrefix = 1L << 10,
      CheckRuleValidation = 1L << 11,
      ColumnHeaderDisplay = 1L << 12,
      Compress = 1L << 13,
      Encrypt = 1L << 14,
      Export = 1L << 15,
      FormID = 1L << 16,
      GridColumnName = 1L << 17,
      Hash = 1L << 18,
      HeaderLine = 1L << 19,
      IS_FILLED = 1L << 20,
      IczColumn = 1L << 21,
      IczColumn_First = 1L << 22,
      Import = 1L << 23,
      ImportLocalGlobalArchive = 1L << 24,
      IncludeDatamodel = 1L << 25,
      IncludeSHA384 = 1L << 26,
      IncludeTimestamp = 1L << 27,
      InvalidateModel = 1L << 28,
      InvalidatePDF = 1L << 29,
      LataFileAndAttachments = 1L << 30,
      MarkInactive = 1L << 31,
      NoTitle = 1L << 32,
      NormalizeDateTime = 1L << 33,
      ONLY_SYREREL = 1L << 34,
      PrefixWarning = 1L << 35,
      PreventDelete = 1L << 36,
      PreventEditOtherLine = 1L << 37,
      PreventNew = 1L << 38,
      PreventNotify = 1L << 39,
      Preview = 1L << 40,
      RemoveNewLines = 1L << 41,
      Save = 1L << 42,
      SaveJsonId = 1L << 43,
      SaveKeyValueOnly = 1L << 44,
      SwapXY = 1L << 45,
      SyreRel001 = 1L << 46,
      SyreRel001_CC = 1L << 47,
      UseDataFormItemNames = 1L << 48,
      Validate = 1L << 49,
    }
    [Flags]
    public enum PDFOption {
      AllowInvalid = 1,
    }
    [Flags]
    public enum FormOption {
      ListIgnoreCaseDefaultTrue = 1,
      ValidationMessageFormatItem = 2,
      DataTablePanelDisplayErrors = 4,
      Free = 8,
      IS_PRINT = 16,
      MultipagePdf = 32,
      PageClosedInPdf = 64,
      PreventCopyMerge = 128,
      QuickResizePanel = 256,
      Split = 512,
      SyreRel001 = 1024,
      ValidateBeforeClose = 2048,
      filler = 4096,
    }

    /// <summary>
    /// Records the type's module name and full name; the content lists start empty.
    /// </summary>
    public static DataForm DataFormFromType(Type type) {
      var df = new DataForm() {
        TypeLib = type.Module.ToString(),
        TypeName = type.ToString()
      };
      df.Init();
      return df;
    }

    /// <summary>
    /// Only checks that the file exists and remembers both path parts; nothing is read until Load.
    /// Names containing '|' are type references, not files, so they get the same template-not-found
    /// message.
    /// </summary>
    public static DataForm DataFormFromFile(string filePath, string fileName) {
      // checks
      if (fileName != null && fileName.Contains('|')) {
        throw new ApplicationException(string.Format(NorviTec.Resources.ResourceText.GetString(NorviTec.Resources.ResourceText.ResourceKey.Err_TemplateNotFound), fileName, filePath));
      }
      string filename = Path.Combine(filePath, fileName);
      if (!File.Exists(filename)) {
        throw new ApplicationException(string.Format(NorviTec.Resources.ResourceText.GetString(NorviTec.Resources.ResourceText.ResourceKey.Err_TemplateNotFound), fileName, filePath));
      }

      var df = new DataForm() {
        FilePath = filePath,
        FileName = fileName
      };
      df.Init();
      return df;
    }

    /// <summary>
    /// Gives every list an empty instance, so searches over Items, Properties or Runtime never meet
    /// null before Load.
    /// </summary>
    private void Init() {
      Pages = new List<DataPage>();
      Items = new List<DataItem>();
      Lists = new List<DataList>();
      Properties = new List<DataProperty>();
      Formulas = new List<DataFormula>();
      Runtime = new List<DataProperty>();
    }

    #endregion

    /// <summary>
    /// Reads the template file FilePath/FileName (DataForm as XmlSerializer writes it) into this
    /// form; a file that cannot be read gives the program's load error.
    /// </summary>
    public bool Load() {
      string file = Path.Combine(FilePath, FileName);
      DataForm loaded;
      // Deserializing into a separate instance and copying afterwards keeps this object's
      // FilePath, FileName, type fields and Evaluator, none of which are in the file.
      try {
        using (var reader = new StreamReader(file))
          loaded = (DataForm)new XmlSerializer(typeof(DataForm)).Deserialize(reader);
      } catch (Exception ex) {
        Logger.Error("DataForm.Load: " + file, ex);
        // XmlSerializer usually wraps the real parse error in an InvalidOperationException, so the
        // inner message is shown whenever there is one.
        throw new ApplicationException(string.Format(NorviTec.Resources.ResourceText.GetString(NorviTec.Resources.ResourceText.ResourceKey.Err_LoadError), file, (ex.InnerException ?? ex).Message), ex);
      }
      // Copies every public property that has a setter and is not XmlIgnore. Private setters
      // count, so the lists are replaced with the loaded ones, while HasStartupOptions has no
      // setter and is skipped.
      foreach (var p in typeof(DataForm).GetProperties().Where(x => x.CanWrite && !x.IsDefined(typeof(XmlIgnoreAttribute), false)))
        p.SetValue(this, p.GetValue(loaded));
      return true;
    }

    public bool HasStartupOptions {
      get {
        // Page 0 holds the startup items; MakeReady turns each of them into an entry in
        // Properties.
        return Items.Exists(x => x.PageID == 0);
      }
    }
    /// <summary>
    /// Upserts by exact, case-sensitive name: the first matching entry is overwritten, otherwise a
    /// new one is appended, so repeated calls add no duplicates.
    /// </summary>
    public void SetProperty(string name, string value) {
      DataProperty pr = Properties.FirstOrDefault(x => x.Name == name);
      if (pr != null) {
        pr.Value = value;
      } else {
        pr = new DataProperty() { Name = name, Value = value };
        Properties.Add(pr);
      }
    }
    /// <summary>
    /// A missing name logs a warning and returns an empty string, which callers cannot tell apart
    /// from a stored empty value.
    /// </summary>
    internal string GetProperty(string name) {
      DataProperty pr = Properties.FirstOrDefault(x => x.Name == name);
      if (pr != null) {
        return pr.Value;
      } else {
        Logger.Warn("[DFGP-0001] GetProperty for nonexisting name: " + name);
        return string.Empty;
      }
    }

    internal void MakeReady() {
      // Overwrites any value already stored under a startup item's name with an empty string, so
      // every startup field begins blank.
      foreach (var item in Items.Where(x => x.PageID == 0)) {
        SetProperty(item.Name, string.Empty);
      }
    }

    // runtime

    public enum RuntimeProp {
      PageNum,
      PageNumInSection,
    }

    /// <summary>
    /// Runtime entries are keyed by the enum member's name, for example RuntimeProp.PageNum is
    /// stored as "PageNum", and follow the same upsert rule as SetProperty.
    /// </summary>
    public void SetRuntime(RuntimeProp prop, string value) {
      string name = prop.ToString();
      DataProperty pr = Runtime.FirstOrDefault(x => x.Name == name);
      if (pr != null) {
        pr.Value = value;
      } else {
        pr = new DataProperty() { Name = name, Value = value };
        Runtime.Add(pr);
      }
    }
    internal string GetRuntime(RuntimeProp prop) {
      string name = prop.ToString();
      DataProperty pr = Runtime.FirstOrDefault(x => x.Name == name);
      if (pr != null) {
        return pr.Value;
      } else {
        Logger.Warn("[DFGR-0001] GetRuntime for nonexisting name: " + name);
        return string.Empty;
      }
    }

    /// <summary>
    /// Without an Evaluator nothing is computed: processed is false and the result is empty, so
    /// callers must check processed.
    /// </summary>
    internal string Evaluate(string source, string fn, string pars, out bool processed) {
      if (Evaluator != null) return Evaluator.Evaluate(source, fn, pars, out processed);
      processed = false;
      return string.Empty;
    }

    /// <summary>
    /// Kontrola jestli má pracovat Save as pro daný typ souboru v parametru
    /// </summary>
    /// <param name="fileName">Compare this filename extension to setups option.</param>
    /// <returns>Returns boolean result.</returns>
    public bool CheckResaveAllowed(string fileName) {
      // With no file name there is no extension to restrict, so resaving is allowed.
      if (string.IsNullOrWhiteSpace(fileName))
        return true;
      // GetExtension keeps the leading dot, and the comparison ignores case, so CSVCustomExtension
      // needs the dot too. With ".abc" and the flag set, "Data.ABC" gives false and "Data.txt"
      // gives true.
      string ext = Path.GetExtension(fileName) ?? string.Empty;
      if (CSVOptions.HasFlag(CSVOption.DisableResaveForCustomExtension) &&
          string.Compare(ext, CSVCustomExtension, true) == 0) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Kontrola jestli má fungovat Resubmit pro daný typ souboru v parametru
    /// </summary>
    /// <param name="fileName">Compare this filename extension to setups option.</param>
    /// <returns>Returns boolean result.</returns>
    public bool CheckResubmitAllowed(string fileName) {
      // Follows the same rule as CheckResaveAllowed, controlled by
      // DisableResubmitForCustomExtension instead.
      if (string.IsNullOrWhiteSpace(fileName))
        return true;
      string ext = Path.GetExtension(fileName) ?? string.Empty;
      if (CSVOptions.HasFlag(CSVOption.DisableResubmitForCustomExtension) &&
          string.Compare(ext, CSVCustomExtension, true) == 0) {
        return false;
      }
      return true;
    }
  }
}
