/*
 * Describes one form field: its position and size on a page, control type, font, text formatting,
 * formula and validation expressions, list binding, page and table membership. Most members are
 * plain settable values. IsReadOnly is the exception: it evaluates the ReadOnly expression at
 * runtime and caches the result once the evaluator reports it as static.
 */
using System.Drawing;

namespace NorviTec {
  public class DataItem {
    public string Name { get; set; }
    public string FriendlyName { get; set; }
    public Point Location { get; set; }
    public Size Size { get; set; }
    public int MaxHeight { get; set; }
    public string ControlType { get; set; }
    public int ControlRows { get; set; }
    public int ControlRowOffset { get; set; }
    public string ControlGroup { get; set; }
    public string BackColor { get; set; }

    public string FontName { get; set; }
    public float FontSize { get; set; }

    public bool MultiLine { get; set; }
    public int MaxLength { get; set; }
    public bool AlignRight { get; set; }
    public string Format { get; set; }

    public string Formula { get; set; }
    public string FormulaForInit { get; set; }
    public bool FormulaManualRecalc { get; set; }
    public string FormulaRuntime { get; set; }

    public string Validation { get; set; }
    public string ValidationMessage { get; set; }
    public string ValidationMessageFormula { get; set; }
    public string ValidationSoft { get; set; }
    public string ValidationSoftMessage { get; set; }
    public string ValidationSoftMessageFormula { get; set; }
    public string Hint { get; set; }

    public int PageID { get; set; }
    public string CheckGroup { get; set; }

    // runtime values

    private bool _isReadOnlyStatic = false;
    private bool _isReadOnly;
    /// <summary>
    /// Evaluates the ReadOnly expression text and returns the result. Once a result has been
    /// cached, later reads return it without evaluating again.
    /// </summary>
    public bool IsReadOnly {
      get {
        if(_isReadOnlyStatic)
          return _isReadOnly;

        // Validator.IsStatic is set to true before the call and read back after it. If it is still
        // true, the result is stored in _isReadOnly and _isReadOnlyStatic is set. Otherwise every
        // read evaluates the expression again.
        NorviTec.Validator.IsStatic = true;
        bool ro = NorviTec.Validator.EvaluateBool("DataItem.ReadOnly: " + Name, ReadOnly, false);
        bool isStatic = NorviTec.Validator.IsStatic;
        if(isStatic) {
          NorviTec.Logger.Debug4(string.Format("DataItem.ReadOnly.Static: {0} / {1} => {2}", Name, ReadOnly, ro));
          _isReadOnlyStatic = true;
          _isReadOnly = ro;
        }
        return ro;
      }
    }
    public string ReadOnly { get; set; }

    public string ListID { get; set; }
    public string ListValue { get; set; }
    public int ListValueWidth { get; set; }
    public string ListDisplay { get; set; }
    public int ListDisplayWidth { get; set; }
    public DataItemTable Table { get; set; }
    public string SectionName { get; set; }
  }
}
