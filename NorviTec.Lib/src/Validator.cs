/*
 * Reads and writes form control values as text, evaluates a small prefix-call formula language
 * over form data, and uses it to validate items and to recompute values across the form. Evaluate
 * handles one level of a formula such as "name(args)" and calls itself through GetParams for each
 * argument; unknown function names go to the form's own Evaluate. Validate and Recalc fill the
 * shared static context (current item, current control value, current row) before evaluating and
 * clear it in finally blocks, so "this", "inlist", "f" and table formula references read that
 * state. SetContext must supply the form and its UI before evaluation, since many branches, the
 * unknown-function fallback and all of Recalc dereference Data or DataUI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NorviTec.Resources;
using static NorviTec.Resources.ResourceText;
using System.Text.RegularExpressions;

namespace NorviTec
{
    public class Validator
    {
        /// <summary>
        /// Text forms of booleans, used for checkbox values and as EvaluateBool defaults;
        /// Evaluate's local RESULT_TRUE and RESULT_FALSE hold the same text, so formula results and
        /// checkbox values compare directly.
        /// </summary>
        public const string ValueTrue = "1";
        public const string ValueFalse = "0";
        /// <summary>
        /// True only while Recalc runs; a nested Recalc call made in that time logs an error and
        /// returns without doing anything.
        /// </summary>
        static bool currentRecalculating = false;
        /// <summary>
        /// Each Evaluate call pushes "source:formula" before its try block and pops it in finally,
        /// so the stack mirrors how deeply evaluations are nested at any moment.
        /// </summary>
        static Stack<string> currentEvalStack = new Stack<string>();

        #region Static properties

        /// <summary>
        /// Static is false if formula content refererences run-time values
        /// </summary>
        public static bool IsStatic { get; set; }

        #endregion

        #region Static fields

        /// <summary>
        /// Form model that supplies items, formulas, lists, options, properties and the extension
        /// evaluator; it is set only through SetContext.
        /// </summary>
        static DataForm Data;
        /// <summary>
        /// UI side of the form, used to find controls by name, to find the item that owns a
        /// control, and to read and write item values.
        /// </summary>
        static DataFormUI DataUI;
        /// <summary>
        /// Value that the "this" formula returns and that "inlist" looks up; Validate and Recalc
        /// set it and then reset it to null.
        /// </summary>
        static string CurrentControlValue;
        /// <summary>
        /// Item whose ListID and ListValue "inlist" uses and whose name picks the column GetValue
        /// reads for table panels; when it is null, "inlist" throws inside Evaluate, which logs the
        /// error and returns the default.
        /// </summary>
        static DataItem CurrentDataItem;       
        /// <summary>
        /// Row that table formulas, "f" column lookups and table panel values read; SetCurrentRow
        /// sets it, and the loops in "sum" and Recalc set it for each row and reset it to null in
        /// finally.
        /// </summary>
        static DataRow CurrentRow;

        #endregion

        #region Static methods

        /// <summary>
        /// Returns an item's value as text, chosen by the control's runtime type. A null control or
        /// an unlisted control type throws NotImplementedException, unlike SetValue, which only
        /// logs.
        /// </summary>
        public static string GetValue(DataItem item, Control c, bool trim = false)
        {

            string result = "";

            if (c == null)
            {
                throw new NotImplementedException("Validator.GetValue: null control");
            }
            else if (c is TextBox)
            {
                // A runtime formula takes precedence over the typed text; it is evaluated with an
                // empty default, so a failing formula yields "" rather than the text box contents.
                if (string.IsNullOrWhiteSpace(item.FormulaRuntime)) result = c.Text;
                else result = Evaluate("runtime: " + item.Name, item.FormulaRuntime, string.Empty);
            }
            else if (c is CheckBox)
            {
                // A checked box gives "1" and an unchecked one gives "0", the same values
                // ValueTrue and ValueFalse hold.
                result = ((CheckBox)c).Checked ? ValueTrue : ValueFalse;
            }
            else if (c is SignPanel)
            {
                result = ((SignPanel)c).GetValueString();
            }
            else if (c is ComboBox)
            {
                // A bound combo box gives its selected value; with nothing selected the displayed
                // text is used, so text typed into the box still counts as its value.
                ComboBox cb = c as ComboBox;
                if (cb.SelectedValue != null) result = cb.SelectedValue.ToString();
                else result = cb.Text;
            }


            else if (c is DataTablePanel)
            {
                // A table panel's value comes from the current row's column named after
                // CurrentDataItem, not from the item argument; Validate sets CurrentDataItem to
                // the same item beforehand. With no row, no current item or no such column, the
                // value is empty.
                result = string.Empty;
                if (CurrentRow != null && CurrentDataItem != null && CurrentRow.Table.Columns.Contains(CurrentDataItem.Name))
                {
                    result = CurrentRow[CurrentDataItem.Name].ToString();
                }
            }
            else throw new NotImplementedException("Validator.GetValue: type " + c.GetType().ToString());

            // Trimming happens only on request; Validate and Recalc both pass false, so "this"
            // sees leading and trailing spaces.
            if (trim && result != null) result = result.Trim();
            return result;

        }

        /// <summary>
        /// Writes a text value into a text box, check box or sign panel. A null control or any
        /// other control type is logged as an error and ignored, so combo boxes and table panels
        /// are not written here.
        /// </summary>
        public static void SetValue(DataItem item, Control c, string value)
        {

            if (c == null)
            {
                Logger.Error(string.Format("Validator.SetValue: {0}, null control", item.Name));
                return;
            }

            if (c is TextBox)
            {
                c.Text = value;
            }
            else if (c is CheckBox)
            {
                ((CheckBox)c).Checked = value.Equals(ValueTrue);
            }
            else if (c is SignPanel)
            {
                ((SignPanel)c).SetValueString(value);
            }
            else
            {
                Logger.Error(string.Format("Validator.SetValue: {0}, unsupported type: {1}", item.Name, c.GetType().ToString()));
            }
        }

        /// <summary>
        /// Evaluates an item's hard or soft validation rule against the control's current value.
        /// Returns null when there is no rule or the rule yields true, otherwise a ValidationError
        /// that carries the message, page number and zero-based row index (-1 outside a table).
        /// </summary>
        public static ValidationError Validate(DataItem itm, Control control, bool isSoft)
        {

            // Get variants
            string softString, validationString, messageFormat, messageFormatFormula, errorSuffix;
            // The soft variant reads the item's soft rule and soft message fields, adds "Soft" to
            // the log source, and appends the table panel's soft suffix to the cell error text.
            if (!isSoft)
            {
                softString = string.Empty;
                validationString = itm.Validation;
                messageFormat = itm.ValidationMessage;
                messageFormatFormula = itm.ValidationMessageFormula;
                errorSuffix = string.Empty;
            }
            else
            {
                softString = "Soft";
                validationString = itm.ValidationSoft;
                messageFormat = itm.ValidationSoftMessage;
                messageFormatFormula = itm.ValidationSoftMessageFormula;
                errorSuffix = DataTablePanel.RowSoftErrorSuffix;
            }

            // With no rule to check, the method returns before it touches any shared static state.
            if (string.IsNullOrWhiteSpace(validationString)) return null;


            try
            {
                {
                    // Both values must be in place before evaluation, since "this" returns
                    // CurrentControlValue and "inlist" reads CurrentDataItem; the finally block
                    // clears them again even when an exception occurs.
                    CurrentDataItem = itm;
                    CurrentControlValue = GetValue(itm, control, false);

                    // The default is false, so a rule that throws inside Evaluate or returns text
                    // other than "1", "0", "true" or "false" counts as a failed validation.
                    if (!EvaluateBool(
                        string.Format("DataItem.Validate{0}: {1}", softString, itm.Name),
                        validationString,
                        false))
                    {
                        string invalid = ResourceText.GetString(ResourceKey.Fld_Invalid);
                        // Falls back to the technical name when no friendly name is set.
                        string desc = string.IsNullOrWhiteSpace(itm.FriendlyName) ? itm.Name : itm.FriendlyName;

                        DataTablePanel tablePanel = null;
                        // Items laid out inside a table have page 0, so for a table panel the page
                        // is taken from the item that owns that control, as found by FindSender.
                        int pageID = itm.PageID;

                        // Determine table item are we in during form validation
                        if (pageID == 0 && control is DataTablePanel)
                        {
                            tablePanel = control as DataTablePanel;
                            var itemPair = DataUI.FindSender(control);
                            if (itemPair != null) pageID = itemPair.Value.Key.PageID;
                        }


                        // Example with the resource text "invalid": desc "Age" gives "Age:
                        // invalid". A set message, say "must be > 0", gives "Age: invalid must be
                        // > 0" when the form option ValidationMessageFormatItem is set, and only
                        // "must be > 0" when it is not. A non-blank message formula result is
                        // appended after either form.
                        string msgerr = string.Format("{0}: {1}", desc, invalid);
                        if (!string.IsNullOrWhiteSpace(messageFormat))
                        {
                            if (Data.FormOptions.HasFlag(DataForm.FormOption.ValidationMessageFormatItem))
                            {
                                msgerr += " " + messageFormat;
                            }
                            else msgerr = messageFormat;
                        }

                        if (!string.IsNullOrWhiteSpace(messageFormatFormula))
                        {
                            string evalmsg = Evaluate(string.Format("DataItem.ValidationMessageFormula{0}: {1}", softString, itm.Name), messageFormatFormula, string.Empty);
                            if (!string.IsNullOrWhiteSpace(evalmsg)) msgerr += " " + evalmsg;
                        }

                        // Snapshot taken before the page and row suffixes are added: the cell
                        // error shown in the grid leaves them out, while the returned error
                        // message includes them.
                        string msgerr_gui = msgerr;

                        // Page 0 means no known page, so no page suffix is added for it.
                        if (pageID > 0) msgerr += string.Format(" {0}: {1}", ResourceText.GetString(ResourceKey.Lbl_PageNum), pageID);

                        // Stays -1 unless a table panel is being validated and the current row
                        // belongs to it; GetRowIndex is zero-based, so index 0 is shown as row 1.
                        int rowndx = -1;
                        if (CurrentRow != null && tablePanel != null)
                        {
                            rowndx = tablePanel.GetRowIndex(CurrentRow);
                            if (rowndx >= 0)
                            {
                                msgerr += string.Format(" {0}: {1}", ResourceText.GetString(ResourceKey.Lbl_RowNum), rowndx + 1);

                                // Marks the failing cell on the DataRow itself, so a grid bound to
                                // the row can show which column failed.
                                CurrentRow.SetColumnError(itm.Name, msgerr_gui + errorSuffix);
                            }
                        }

                        return new ValidationError(control, validationString, msgerr, pageID, rowndx);
                    }
                }
            }
            finally
            {
                // CurrentRow is left alone here; the caller set it through SetCurrentRow and
                // remains in charge of it.
                CurrentDataItem = null;
                CurrentControlValue = null;
            }

            return null;

        }

        /// <summary>
        /// Converts formula result to boolean.
        /// </summary>
        /// <returns>Returns one of results:
        /// If result is true -> true
        /// If result is false -> false
        /// Else (empty/undefined/unexpected) -> default value
        /// </returns>
        public static bool EvaluateBool(string source, string formula, bool defValue)
        {

            // A blank formula returns the default without calling Evaluate.
            if (string.IsNullOrWhiteSpace(formula)) return defValue;
            // The default is passed on as "1" or "0", so an evaluation that fails inside Evaluate
            // maps back to defValue below. Example: " TRUE " trims and lowercases to "true" and
            // returns true.
            string evalresult = (Evaluate(source, formula, defValue ? ValueTrue : ValueFalse) ?? string.Empty).Trim().ToLower();

            switch (evalresult)
            {
                case "1":
                case "true":
                    return true;
                case "0":
                case "false":
                    return false;
            }

            // Any other text, such as "2" or an empty result, is logged as a warning and replaced
            // by the default.
            Logger.Warn(string.Format("EvaluateBool for '{0}' returns unexpected result '{1}', formula is: {2}", source, evalresult, formula));
            return defValue;
        }

        /// <summary>
        /// Evaluates one formula level and returns its text result. Every exception raised while
        /// parsing or evaluating is logged and turned into defValue, so nothing reaches the caller;
        /// a failed nested argument becomes "" through GetParams, and the outer function goes on
        /// with that empty string.
        /// </summary>
        public static string Evaluate(string source, string formula, string defValue)
        {

            // Pushed before the try block so the pop in finally always matches it, including on
            // the early returns.
            currentEvalStack.Push(string.Format("{0}:{1}", source, formula));
            try
            {

                // A blank formula gives the caller's default; the push above is still undone in
                // finally.
                if (string.IsNullOrWhiteSpace(formula)) return defValue;
                Logger.Debug4("Evaluate: " + source + " / " + formula);
                formula = formula.Trim();

                const string RESULT_TRUE = "1";
                const string RESULT_FALSE = "0";

                // A formula wrapped in single quotes, such as 'abc', returns abc without
                // evaluating it; the length check keeps a lone quote from being treated as an
                // empty constant.
                if (formula.StartsWith("'") && formula.EndsWith("'") && formula.Length > 1)
                {
                    // quoted string constant
                    return formula.Substring(1, formula.Length - 2);
                }

                // The first "(" and the last ")" split the call, so in eq(f(a),c(b)) the name is
                // "eq" and the argument text is "f(a),c(b)"; splitting nested arguments is left to
                // GetParams. Any text after the last ")" is dropped.
                int indBeg = formula.IndexOf("(");
                int indEnd = formula.LastIndexOf(")");

                // A "(" at index 0 or a missing bracket means there is no function call, so only
                // the plain words "this", "true", "false" and "#name" are accepted; anything else
                // throws [001] and yields the default.
                if (indBeg < 1 || indEnd < 0)
                {

                    switch (formula)
                    {
                        // Outside Validate and Recalc this returns null, since CurrentControlValue
                        // is cleared there.
                        case "this":
                            IsStatic = false;
                            return CurrentControlValue;
                        case "true": return RESULT_TRUE;
                        case "false": return RESULT_FALSE;
                    }
                    // "#name" returns the stored result of a named form formula without evaluating
                    // its text again; a whole-form formula passes on its own IsStatic flag, while
                    // a table formula needs CurrentRow to pick that row's stored value.
                    if (formula.StartsWith("#") && formula.Length > 1)
                    {
                        var fml = Data.Formulas.FirstOrDefault(x => x.Name == formula.Substring(1));
                        if (fml == null) throw new ApplicationException("[002] Invalid formula - referenced formula not found: " + formula + ", totalFormulas: " + Data.Formulas.Count);

                        string fmlResult;
                        if (string.IsNullOrWhiteSpace(fml.Table))
                        {
                            // whole form formula
                            IsStatic = fml.IsStatic;
                            fmlResult = fml.Value;
                        }
                        else
                        {
                            IsStatic = false;
                            // table item formula
                            if (CurrentRow != null)
                            {
                                // Per-row results are stored under the row's key column value, the
                                // same key Recalc uses with SetValues.
                                string rowKey = CurrentRow[DataTablePanel.RowKey].ToString();
                                fmlResult = fml.GetValue(rowKey);
                            }
                            else throw new ApplicationException("[003] Invalid table formula - row not set");
                        }
                        return fmlResult;
                    }
                    throw new ApplicationException("[001] Invalid formula");
                }

                // fnName is the trimmed text before "(" and pars is the trimmed text inside the
                // outer brackets.
                string fnName = formula.Substring(0, indBeg).Trim();
                string[] parms;

                string pars = formula.Substring(indBeg + 1, indEnd - indBeg - 1).Trim();

                switch (fnName)
                {

                    // Returns the raw argument text, neither split nor evaluated: c(a, b) gives
                    // "a, b".
                    case "c":

                        // const string
                        return pars;

                    // The raw argument text goes to the form's property lookup unevaluated.
                    case "s":

                        // run-time property string                        
                        return Data.GetProperty(pars);

                    // The single argument is evaluated and then parsed as a DataForm.RuntimeProp
                    // member name; Enum.TryParse also accepts numeric text.
                    case "r":

                        // run-time property
                        parms = GetParams(source, fnName, pars, 1, -1, -1);
                        DataForm.RuntimeProp rt;
                        if (Enum.TryParse(parms[0], out rt))
                        {
                            return Data.GetRuntime(rt);
                        }
                        else throw new ApplicationException("Invalid runtime property: " + parms[0]);

                    case "f": // forms / page item constant

                        // Jednotliva pole formulare konstantne
                        IsStatic = false;
                        // Arguments stay unevaluated because the first is an item name; the
                        // optional second is a row index read with Convert.ToInt32, and a
                        // non-numeric index throws and yields the default.
                        parms = GetParams(source, fnName, pars, -1, 1, 2, false);
                        DataItem itm = Data.Items.FirstOrDefault(x => x.Name == parms[0]);
                        // When no form item has the name, the columns of table items are searched,
                        // but only while a row is current; the cell is read from that row, and
                        // DBNull gives "".
                        if (itm == null)
                        {
                            // search in table item columns
                            if (CurrentRow != null)
                            {
                                foreach (DataItem tbl in Data.Items.Where(x => x.Table != null))
                                {
                                    // find item among
                                    itm = tbl.Table.Columns.FirstOrDefault(x => x.Name == parms[0]);
                                    if (itm != null)
                                    {
                                        object val = CurrentRow[parms[0]];
                                        if (val == null || val == System.DBNull.Value) return "";
                                        return val.ToString();
                                    }
                                }
                            }
                            throw new ApplicationException("DataItem not found: " + parms[0]);
                        }
                        if (parms.Length == 1)
                        {
                            // formular --> row == null
                            return DataUI.GetValue(itm);
                        }
                        // tabulka --> row != null       
                        return DataUI.GetValue(itm, Convert.ToInt32(parms[1]));

                    // Both arguments are evaluated first. With the form option
                    // ListIgnoreCaseDefaultTrue, eq(c(Ab),c(aB)) gives "1"; without it the texts
                    // must match exactly.
                    case "eq":  // equal

                        parms = GetParams(source, fnName, pars, 2);
                        if (Data.FormOptions.HasFlag(DataForm.FormOption.ListIgnoreCaseDefaultTrue))
                        {
                            if (string.Equals(parms[0], parms[1], StringComparison.OrdinalIgnoreCase)) return RESULT_TRUE;
                        }
                        else
                        {
                            if (parms[0] == parms[1]) return RESULT_TRUE;
                        }
                        return RESULT_FALSE;

                    // Parsing follows the current culture's number format. greater(c(5),c(3))
                    // gives "1"; a blank or non-numeric side gives "0", so greater and less can
                    // both be "0" for the same pair.
                    case "greater":

                        // (first param) > (second param)

                        parms = GetParams(source, fnName, pars, 2);
                        int numIdx = 0;
                        double[] nums = new double[2];
                        foreach (string s in parms)
                        {
                            if (string.IsNullOrWhiteSpace(s))
                            {
                                return RESULT_FALSE;
                            }
                            if (!double.TryParse(s, out nums[numIdx]))
                            {
                                return RESULT_FALSE;
                            }
                            numIdx++;
                        }
                        if (nums[0] > nums[1]) return RESULT_TRUE;
                        return RESULT_FALSE;

                    // Mirrors greater with the comparison reversed: less(c(3),c(5)) gives "1".
                    case "less":

                        // (first param) < (second param)
                        parms = GetParams(source, fnName, pars, 2);
                        numIdx = 0;
                        nums = new double[2];
                        foreach (string s in parms)
                        {
                            if (string.IsNullOrWhiteSpace(s))
                            {
                                return RESULT_FALSE;
                            }
                            if (!double.TryParse(s, out nums[numIdx]))
                            {
                                return RESULT_FALSE;
                            }
                            numIdx++;
                        }
                        if (nums[0] < nums[1]) return RESULT_TRUE;
                        return RESULT_FALSE;

                    // All three arguments are evaluated before one is chosen, so the branch not
                    // taken still runs, including costly calls such as "sum". The condition counts
                    // as true only when it is exactly "1"; a literal "true" text picks the third
                    // argument.
                    case "if":

                        // ( condition , result if true, result if false )

                        parms = GetParams(source, fnName, pars, 3);
                        if (parms[0] == RESULT_TRUE) return parms[1];
                        return parms[2];

                    // Returns "1" when the evaluated argument has at least one non-whitespace
                    // character.
                    case "nnt":

                        // not null or whitespace

                        parms = GetParams(source, fnName, pars, 1);
                        if (string.IsNullOrWhiteSpace(parms[0])) return RESULT_FALSE;
                        return RESULT_TRUE;

                    // The opposite of "nnt": "1" for null, empty or whitespace-only text.
                    case "nt": // is null or white space:
                        parms = GetParams(source, fnName, pars, 1);
                        if (string.IsNullOrWhiteSpace(parms[0])) return RESULT_TRUE;
                        return RESULT_FALSE;

                    case "anyint": // sollte int sein
                        // Int32 parsing with the current culture: "42" and "-7" give "1", while
                        // "1.5" and "3000000000" give "0".
                        parms = GetParams(source, fnName, pars, 1);
                        int anynum;
                        if (int.TryParse(parms[0], out anynum))
                        {
                            return RESULT_TRUE;
                        }
                        else return RESULT_FALSE;

                    case "positiveint": // sollte int sein
                        // Zero and negative numbers give "0", as do values outside the Int32
                        // range.
                        parms = GetParams(source, fnName, pars, 1);
                        int pnum;
                        if (int.TryParse(parms[0], out pnum) && pnum > 0)
                        {
                            return RESULT_TRUE;
                        }
                        else return RESULT_FALSE;

                    case "positivedouble":
                        // Same rule as positiveint but for doubles, so "0.5" gives "1" and "0"
                        // gives "0".
                        parms = GetParams(source, fnName, pars, 1);
                        double pdouble;
                        if (double.TryParse(parms[0], out pdouble) && pdouble > 0)
                        {
                            return RESULT_TRUE;
                        }
                        else return RESULT_FALSE;

                    case "iszero": // nieco ako nevyplneny double
                        {
                            // "0", "0.0" and "-0" give "1"; blank or non-numeric text gives "0",
                            // so an empty field does not count as zero here.
                            parms = GetParams(source, fnName, pars, 1);
                            double f;
                            if (double.TryParse(parms[0], out f) && f == 0d)
                            {
                                return RESULT_TRUE;
                            }
                            else return RESULT_FALSE;
                        }
                    case "isdate":
                        parms = GetParams(source, fnName, pars, 1);
                        // The pattern only admits day.month.four-digit-year shapes; the exact
                        // parse then rejects dates that cannot exist, so "1.2.2020" gives "1" and
                        // "31.2.2020" gives "0".
                        if (!Regex.IsMatch(parms[0], @"^\d{1,2}\.\d{1,2}\.\d{4}$")) return RESULT_FALSE;
                        DateTime dti;
                        if (DateTime.TryParseExact(parms[0], "d.M.yyyy", null, System.Globalization.DateTimeStyles.None, out dti))
                        {
                            return RESULT_TRUE;
                        }
                        else return RESULT_FALSE;

                    case "ismatch":
                        parms = GetParams(source, fnName, pars, 2);
                        // The evaluated second argument is used as a .NET regular expression
                        // pattern; an invalid pattern throws and the call returns the default.
                        if (Regex.IsMatch(parms[0], parms[1])) return RESULT_TRUE;
                        else return RESULT_FALSE;

                    // Call forms true() and false() give the same results as the bare words
                    // handled above.
                    case "true":
                        return RESULT_TRUE;

                    case "false":
                        return RESULT_FALSE;

                    case "concat":

                        // paramatry konkatenovat bez oddelovace
                        parms = GetParams(source, fnName, pars, -1);
                        return string.Join("", parms);

                    case "firstchar":

                        // Prvni znak 
                        parms = GetParams(source, fnName, pars, 1);
                        // An empty argument gives "" instead of failing on Substring.
                        if (parms[0].Length > 0) return parms[0].Substring(0, 1);
                        return string.Empty;

                    case "left": // prvni parametr: zretezec, druhy parametr: pocet znaku

                        // Prvni "n" znaku
                        parms = GetParams(source, fnName, pars, -1, 1, 2);
                        // The count defaults to 1. A second argument that does not parse as an
                        // integer sets the count to 0, so the result is "". A string shorter than
                        // the count also gives "": left(c(ab),c(3)) is "" rather than "ab". A
                        // negative count makes Substring throw, which yields the default.
                        int ln = 1;
                        if (parms.Length > 1) int.TryParse(parms[1], out ln);
                        if (parms[0].Length >= ln) return parms[0].Substring(0, ln);
                        return string.Empty;

                    case "and":

                        // And funkce - True pokud vsechny parametry jsou TRUE
                        parms = GetParams(source, fnName, pars, -1, 2);
                        foreach (string s in parms)
                        {
                            if (s != RESULT_TRUE)
                            {
                                return RESULT_FALSE;
                            }
                        }
                        return RESULT_TRUE;

                    case "or":

                        // OR funkce - True pokud jakykoli parameter je TRUE
                        parms = GetParams(source, fnName, pars, -1, 2);
                        foreach (string s in parms)
                        {
                            if (s == RESULT_TRUE)
                            {
                                return RESULT_TRUE;
                            }
                        }
                        return RESULT_FALSE;

                    case "inlist":

                        // Takes zero or one argument; the list and the value to look up come from
                        // CurrentDataItem and CurrentControlValue, so it is only meaningful inside
                        // Validate or Recalc.
                        parms = GetParams(source, fnName, pars, -1, -1, 1);
                        bool ignorecase = Data.FormOptions.HasFlag(DataForm.FormOption.ListIgnoreCaseDefaultTrue);
                        if (parms.Length == 1)
                        {
                            // bool.TryParse accepts "true" or "false" in any case; any other text,
                            // "1" included, fails and sets ignorecase to false rather than keeping
                            // the form default.
                            bool.TryParse(parms[0], out ignorecase);
                        }

                        // ItemListID => definice povolenych hodnot
                        DataList listInTemplate = Data.Lists.FirstOrDefault(x => x.ListID == CurrentDataItem.ListID);
                        if (listInTemplate == null) throw new ApplicationException("DataList not found for current item");
                        bool contained = listInTemplate.ContainsValue(CurrentDataItem.ListValue, CurrentControlValue, ignorecase);
                        if (!contained) return RESULT_FALSE;
                        return RESULT_TRUE;

                    case "listval": // vyberi konkretni sloupec a radek z DataList a vrati jeho hodnotu

                        // listval ( ListID, Row.key, Column, [IgnoreCase] )
                        parms = GetParams(source, fnName, pars, -1, 3, 4);
                        ignorecase = Data.FormOptions.HasFlag(DataForm.FormOption.ListIgnoreCaseDefaultTrue);
                        if (parms.Length > 3)
                        {
                            bool.TryParse(parms[3], out ignorecase);
                        }
                        DataList lst = Data.Lists.FirstOrDefault(x => x.ListID == parms[0]);
                        if (lst == null)
                        {
                            throw new ApplicationException("DataList not found: " + parms[0]);
                        }
                        DataListRow data_row;
                        if (!lst.ContainsKey(parms[1], out data_row, ignorecase))
                        {
                            return string.Empty; // not found
                        }
                        int colIdx = lst.ListColumns.IndexOf(parms[2]);
                        if (colIdx < 0)
                        {
                            throw new ApplicationException("Column in DataList not found: " + parms[0] + " / " + parms[2]);
                        }
                        return data_row.GetValue(colIdx);

                    // Requires at least two evaluated arguments and uses only the first five. Any
                    // blank or non-numeric value gives "0". Values are sorted ascending; with at
                    // most one zero, the lowest and highest are dropped; with two to four zeros,
                    // that many lowest values and any remaining zeros are dropped, and exactly
                    // five minus that count values must remain, otherwise "0". The rest are
                    // averaged. Example: 2,0,4,0,6 sorts to 0,0,2,4,6, keeps 2,4,6 and gives "4".
                    case "specPrum":

                        parms = GetParams(source, fnName, pars, -1, 2);
                        try
                        {
                            double prumer = 0;
                            int poc_nul = 0;

                            string[] neo_polesms = parms.Take(5).ToArray();
                            foreach (string s in neo_polesms)
                            {
                                if (string.IsNullOrWhiteSpace(s)) return RESULT_FALSE;
                                double num;
                                if (!double.TryParse(s, out num)) return RESULT_FALSE;
                                if (num == 0) poc_nul++;
                            }

                            double[] polesms = System.Array.ConvertAll(neo_polesms, double.Parse);
                            Array.Sort(polesms);

                            if (poc_nul <= 1)
                            {
                                polesms = polesms.Skip(1).ToArray();
                                polesms = polesms.Take(polesms.Count() - 1).ToArray();
                            }
                            else if (poc_nul == 2)
                            {
                                polesms = polesms.Skip(2).ToArray();
                                polesms = polesms.Where(val => val != 0).ToArray();

                                if (polesms.Length != 3) return RESULT_FALSE;
                            }
                            else if (poc_nul == 3)
                            {
                                polesms = polesms.Skip(3).ToArray();
                                polesms = polesms.Where(val => val != 0).ToArray();

                                if (polesms.Length != 2) return RESULT_FALSE;
                            }
                            else if (poc_nul == 4)
                            {
                                polesms = polesms.Skip(4).ToArray();
                                polesms = polesms.Where(val => val != 0).ToArray();

                                if (polesms.Length != 1) return RESULT_FALSE;
                            }

                            // When nothing remains the result is 0, so fewer than three values
                            // with at most one zero give "0".
                            if (polesms.Length != 0) prumer = polesms.Sum() / polesms.Length;
                            return prumer.ToString();

                        }
                        catch (Exception)
                        {
                            return RESULT_FALSE;
                        }

                    case "mult": // nasobenie

                        // Multiplies two or more evaluated arguments: mult(c(2),c(3.5)) gives "7".
                        // A blank or non-numeric argument gives "0", which looks the same as a
                        // true zero product.
                        parms = GetParams(source, fnName, pars, -1, 2);
                        try
                        {
                            double result = 1;
                            foreach (string s in parms)
                            {
                                if (string.IsNullOrWhiteSpace(s)) return RESULT_FALSE;
                                double num;
                                if (!double.TryParse(s, out num)) return RESULT_FALSE;
                                result = result * num;
                            }
                            return Convert.ToString(result);
                        }
                        catch (Exception)
                        {
                            return RESULT_FALSE;
                        }

                    case "plus": // scitanie

                        // Adds two or more evaluated arguments: plus(c(1.5),c(2)) gives "3.5"; any
                        // invalid argument gives "0".
                        parms = GetParams(source, fnName, pars, -1, 2);
                        try
                        {
                            double result = 0;
                            foreach (string s in parms)
                            {
                                if (string.IsNullOrWhiteSpace(s)) return RESULT_FALSE;
                                double num;
                                if (!double.TryParse(s, out num)) return RESULT_FALSE;
                                result = result + num;
                            }
                            return Convert.ToString(result);
                        }
                        catch (Exception)
                        {
                            return RESULT_FALSE;
                        }

                    case "divi": // delenie

                        // The first operand is divided by each later one in turn:
                        // divi(c(100),c(4),c(5)) gives 100/4=25, then 25/5, so "5". A zero in any
                        // position, the first included, gives "0".
                        parms = GetParams(source, fnName, pars, -1, 2);
                        try
                        {
                            double result = 0;
                            int operandCount = 0;

                            foreach (string s in parms)
                            {
                                if (string.IsNullOrWhiteSpace(s)) return RESULT_FALSE;
                                double num;
                                if (!double.TryParse(s, out num)) return RESULT_FALSE;
                                if (num == 0) return RESULT_FALSE;
                                if (operandCount == 0)
                                {
                                    result = num;
                                    operandCount++;
                                }
                                else
                                {
                                    result = result / num;
                                }
                            }
                            return Convert.ToString(result);
                        }
                        catch (Exception)
                        {
                            return RESULT_FALSE;
                        }

                    case "minus": // odcitanie

                        // The first operand minus each later one: minus(c(10),c(3),c(2)) gives
                        // "5".
                        parms = GetParams(source, fnName, pars, -1, 2);
                        try
                        {
                            double result = 0;
                            int operandCount = 0;

                            foreach (string s in parms)
                            {
                                if (string.IsNullOrWhiteSpace(s)) return RESULT_FALSE;
                                double num;
                                if (!double.TryParse(s, out num)) return RESULT_FALSE;
                                if (operandCount == 0)
                                {
                                    result = num;
                                    operandCount++;
                                }
                                else
                                {
                                    result = result - num;
                                }
                            }
                            return Convert.ToString(result);
                        }
                        catch (Exception)
                        {
                            return RESULT_FALSE;
                        }

                    case "sum": // suma z rad

                        IsStatic = false;

                        // Arguments stay unevaluated: the first is a table item name and the
                        // second is a formula evaluated once per row of that table.
                        parms = GetParams(source, fnName, pars, 2, -1, -1, false);
                        var pair = DataUI.FindControl(parms[0]);
                        if (pair == null) throw new ApplicationException("DataItemTable not found, name: " + parms[0]);
                        // A control that is not a table panel leaves this null; the loop below
                        // then throws and the call returns the default.
                        var tablePanel = pair.Value.Value[0] as DataTablePanel;

                        double retsum = 0;

                        int rowndx_ = 0;
                        foreach (DataRow rw in tablePanel.Rows)
                        {
                            double tmpsum;

                            try
                            {

                                CurrentRow = rw;
                                // Each row's result counts as 0 when it is blank, non-numeric or
                                // throws, so rows giving "2", "" and "x" add up to 2. Nested
                                // evaluations receive this call's default as theirs.
                                string evalresult = Evaluate(source + " / Row: " + rowndx_, parms[1], defValue);
                                if (string.IsNullOrWhiteSpace(evalresult))
                                {
                                    tmpsum = 0;
                                }
                                else if (!double.TryParse(evalresult, out tmpsum))
                                {
                                    tmpsum = 0;
                                }

                            }
                            catch (Exception)
                            {
                                tmpsum = 0;
                            }
                            finally
                            {
                                // The row context is cleared after every row, so CurrentRow is
                                // null once the sum returns.
                                CurrentRow = null;
                            }

                            retsum += tmpsum;
                            rowndx_++;

                        }

                        return Convert.ToString(retsum);

                    case "intervalle":

                        // (1) premenna
                        // (2,3) pod-hranica a return za pod-hranicou
                        // (4,5) nad-hranica a return za nad-hranicou
                        // (6) else
                        parms = GetParams(source, fnName, pars, -1, 4, -1, false);

                        // Pocet parametru je delitelny dvomi bez zbytku ( treba dat chybu inak )
                        if (parms.Length % 2 != 0)
                        {
                            throw new ApplicationException("invalid param count: " + parms.Length);
                        }

                        double test = 0;

                        // A blank or non-numeric test value is treated as 0.
                        parms[0] = Evaluate(source, parms[0], string.Empty);
                        if (string.IsNullOrWhiteSpace(parms[0]) || !double.TryParse(parms[0], out test))
                            test = 0;

                        // Pairs are scanned in order and the first limit with test <= limit wins.
                        // Example intervalle(this, c(10), c(low), c(20), c(mid), c(high)): 15
                        // gives "mid", 25 gives "high", blank gives "low". A non-numeric limit
                        // stops the scan and falls through to the fallback.
                        for (int i = 1; i < parms.Length - 2; i += 2)
                        {
                            double limit;

                            parms[i] = Evaluate(source, parms[i], string.Empty);
                            if (string.IsNullOrWhiteSpace(parms[i]) || !double.TryParse(parms[i], out limit))
                                break;

                            parms[i + 1] = Evaluate(source, parms[i + 1], string.Empty);
                            if (test <= limit) return parms[i + 1];
                        }

                        return Evaluate(source, parms[parms.Length - 1], string.Empty);

                    case "decimalnumber":

                        // Cuts the number to the given count of decimals without rounding, toward
                        // zero: decimalnumber(c(3.789),c(2)) computes Truncate(378.9)/100 and
                        // gives "3.78", and -3.789 gives "-3.78". A missing or invalid count means
                        // 0 decimals; a non-numeric value gives "".
                        parms = GetParams(source, fnName, pars, -1, 1, 2);

                        double inputNum;
                        if (string.IsNullOrWhiteSpace(parms[0]) || !double.TryParse(parms[0], out inputNum)) return string.Empty;

                        int decimalNum = 0;
                        int intres;
                        if (parms.Length == 2 && !string.IsNullOrWhiteSpace(parms[1]) && int.TryParse(parms[1], out intres))
                            decimalNum = intres;

                        // Vrati cislo na 'x' desatinnych miest
                        // Nemeni hodnotu cisla
                        int expo = 1;
                        for (int i = 0; i < decimalNum; i++) expo = expo * 10;
                        return ((Math.Truncate(expo * inputNum)) / expo).ToString();

                    case "round":

                        // Rounds half away from zero and pads to the given count of decimals:
                        // round(c(2.5)) gives "3", round(c(-2.5)) gives "-3", round(c(1.2),c(2))
                        // gives "1.20". A count that Math.Round rejects, such as a negative one,
                        // throws and yields the default.
                        parms = GetParams(source, fnName, pars, -1, 1, 2);

                        double valueRound;
                        if (string.IsNullOrWhiteSpace(parms[0]) || !double.TryParse(parms[0], out valueRound)) return string.Empty;

                        int roundtonum = 0;
                        int roundval;
                        if (parms.Length == 2 && !string.IsNullOrWhiteSpace(parms[1]) && int.TryParse(parms[1], out roundval))
                            roundtonum = roundval;

                        string preformat = "0";
                        if (roundtonum > 0) preformat += "." + new string('0', roundtonum);

                        return Math.Round(valueRound, roundtonum, MidpointRounding.AwayFromZero).ToString(preformat);

                    case "ceil":

                        // ceil(c(-1.5)) gives "-1"; a blank or non-numeric value gives "".
                        parms = GetParams(source, fnName, pars, 1);
                        double valueCeil;
                        if (string.IsNullOrWhiteSpace(parms[0]) || !double.TryParse(parms[0], out valueCeil)) return string.Empty;
                        return Convert.ToString(Math.Ceiling(valueCeil));

                    case "floor":

                        // floor(c(-1.5)) gives "-2"; a blank or non-numeric value gives "".
                        parms = GetParams(source, fnName, pars, 1);
                        double valueFloor;
                        if (string.IsNullOrWhiteSpace(parms[0]) || !double.TryParse(parms[0], out valueFloor)) return string.Empty;
                        return Convert.ToString(Math.Floor(valueFloor));

                }

                // Names not handled above go to the form's extension evaluator with the raw,
                // unevaluated argument text; if it does not claim the name, the call fails and
                // returns the default.
                bool extensionCalled;
                var extensionEval = Data.Evaluate(source, fnName, pars, out extensionCalled);
                if (extensionCalled) return extensionEval;
                throw new ApplicationException("[002] Unknown function: " + fnName);
            }
            catch (Exception xe)
            {
                // The log entry shows the trimmed formula; the caller receives the default it
                // passed in.
                Logger.Error(string.Format("Evaluate for '{0}' returns exception '{1}', formula is: {2}", source, xe.Message, formula), xe);
                return defValue;
            }
            finally
            {
                currentEvalStack.Pop();
            }
        }

        /// <summary>
        /// Splits the raw argument text into tokens and checks their count: a non-negative
        /// paramCountExact, minCount or maxCount is enforced and -1 turns that check off. A count
        /// error throws and makes the calling Evaluate return its default. With eval true, each
        /// token is evaluated with an empty default, so a failed argument becomes "". With eval
        /// false, the tokens come back as formula text for callers that need names or evaluate
        /// later.
        /// </summary>
        static string[] GetParams(string source, string fn, string pars, int paramCountExact, int minCount = -1, int maxCount = -1, bool eval = true)
        {
            List<string> parms = TokenPar.Tokenize(pars);
            if (paramCountExact >= 0 && parms.Count != paramCountExact)
                throw new ApplicationException(string.Format("[PCNT] invalid params count, expected {0}", paramCountExact));
            if (minCount >= 0 && parms.Count < minCount)
                throw new ApplicationException(string.Format("[PCNT] invalid params count, expected minimum {0}", minCount));
            if (maxCount >= 0 && parms.Count > maxCount)
                throw new ApplicationException(string.Format("[PCNT] invalid params count, expected maximum {0}", maxCount));


            if (!eval) return parms.ToArray();

            List<string> targetValues = new List<string>();
            foreach (string p in parms)
            {
                targetValues.Add(Evaluate(source, p, string.Empty));
            }
            return targetValues.ToArray();
        }

        /// <summary>
        /// The form alone; DataUI keeps its earlier value.
        /// </summary>
        public static void SetContext(DataForm data)
        {
            Data = data;
        }

        /// <summary>
        /// The UI alone; Data keeps its earlier value.
        /// </summary>
        public static void SetContext(DataFormUI dataUI)
        {
            DataUI = dataUI;
        }

        public static void SetContext(DataForm data, DataFormUI dataUI)
        {
            Data = data;
            DataUI = dataUI;
        }

        /// <summary>
        /// Sets the row that Validate uses for row numbers and cell errors and that table formulas
        /// read. The row loops in "sum" and Recalc reset it to null when they finish.
        /// </summary>
        public static void SetCurrentRow(DataRow row)
        {
            CurrentRow = row;
        }

        /// <summary>
        /// Recomputes all derived values in a fixed order: form formulas, table formulas, computed
        /// table columns, init formulas for a new document, then item formulas not marked for
        /// manual recalculation. Later steps read what earlier steps stored. Failures inside
        /// Evaluate become default values, such as "&lt;ERR&gt;"; other exceptions end the whole
        /// pass in the catch below, and finally resets the guard flag and context.
        /// </summary>
        public static void Recalc(DataItem dataItem, Control c, bool newDoc = false)
        {
            if (currentRecalculating)
            {
                Logger.Error("Recalc - recursion detected: " + dataItem.Name);
                return;
            }
            try
            {
                Logger.Debug4("Recalc - start: " + dataItem.Name);
                currentRecalculating = true;

                CurrentDataItem = dataItem;
                // Set before any formula runs, so "this" and "inlist" work during recalculation
                // too.
                CurrentControlValue = GetValue(dataItem, c, false);

                // ------- Formulas

                foreach (var formula in Data.Formulas)
                {
                    if (string.IsNullOrWhiteSpace(formula.Table))
                    {
                        if (!formula.IsStatic)
                        {
                            // Reset to true so that only the branches this formula actually
                            // reaches can mark it non-static. Formulas already flagged static are
                            // not evaluated again and keep their stored value.
                            IsStatic = true;
                            string itmval = Evaluate("Formula: " + formula.Name, formula.Formula, string.Empty);
                            formula.SetValue(itmval, IsStatic);
                        }
                        else
                        {
                            Logger.Debug4(string.Format("Formula.Static: {0} {1} => {2}", formula.Name, formula.Formula, formula.Value));
                        }

                    }
                    else
                    {
                        var pair = DataUI.FindControl(formula.Table);
                        if (pair == null || pair.Value.Value == null)
                        {
                            Logger.Warn(string.Format("Evaluting formula {0} on DataTable - table not found", formula.Name));
                            continue;
                        }
                        DataTablePanel dtb = (DataTablePanel)pair.Value.Value[0];

                        // With a current row set, only that row's value is recomputed; otherwise
                        // every row is done with CurrentRow set to it. A failed evaluation stores
                        // "<ERR>" under the row key.
                        if (CurrentRow != null)
                        {
                            string itmval = Evaluate("Formula.Row.Recalc: " + formula.Name, formula.Formula, "<ERR>");
                            string rowKey = CurrentRow[DataTablePanel.RowKey].ToString();
                            formula.SetValues(rowKey, itmval);
                        }
                        else
                        {
                            int rowndx = 0;
                            foreach (DataRow rw in dtb.Rows)
                            {
                                try
                                {
                                    CurrentRow = rw;
                                    string itmval = Evaluate("Formula.Table.Row.Recalc: " + formula.Name + " row: " + rowndx, formula.Formula, "<ERR>");
                                    string rowKey = rw[DataTablePanel.RowKey].ToString();
                                    formula.SetValues(rowKey, itmval);
                                }
                                finally
                                {
                                    CurrentRow = null;
                                }
                                rowndx++;
                            }
                        }

                    }
                }

                Logger.Debug4("Recalc - formulas done: " + dataItem.Name);

                // ------- Table columns

                // if table control - calculate formulas for formula definitions inside this table
                if (c is DataTablePanel && CurrentRow != null)
                {
                    foreach (DataItem citm in (c as DataTablePanel).ColumnItems.Where(x => !string.IsNullOrWhiteSpace(x.Formula)))
                    {
                        string itmval = Evaluate("DataItem.Row.Recalc: " + citm.Name + "." + citm.Name, citm.Formula, "<ERR>");

                        CurrentRow[citm.Name] = itmval;
                    }
                }
                else
                {
                    // or all tables
                    foreach (var titm in Data.Items.Where(x => x.Table != null))
                    {
                        // There is no null check here, so a table item without a matching control
                        // throws, and the outer catch ends the rest of the recalculation.
                        var pair = DataUI.FindControl(titm.Name);
                        DataTablePanel dtb = (DataTablePanel)pair.Value.Value[0];
                        foreach (DataItem citm in dtb.ColumnItems.Where(x => !string.IsNullOrWhiteSpace(x.Formula)))
                        {
                            foreach (DataRow rw in dtb.Rows)
                            {
                                try
                                {
                                    CurrentRow = rw;
                                    string itmval = Evaluate("DataItem.AllRows.Recalc: " + citm.Name + "." + citm.Name, citm.Formula, "<ERR>");
                                    rw[citm.Name] = itmval;
                                }
                                catch (Exception xe)
                                {
                                    Logger.Error4("DataItem.AllRows.Recalc", xe);
                                    // Evaluate does not throw, so this catches failures such as
                                    // assigning into the row; after logging, the rethrow ends the
                                    // whole pass through the outer catch.
                                    throw;
                                }
                                finally
                                {
                                    CurrentRow = null;
                                }
                            }
                        }
                    }

                }


                Logger.Debug4("Recalc - tables done: " + dataItem.Name);

                // New document - only
                if (newDoc)
                {
                    // For a new document, init formulas are written first, so item formulas
                    // evaluated below can read those initial values.
                    foreach (DataItem itm in Data.Items.Where(x => !string.IsNullOrWhiteSpace(x.FormulaForInit)))
                    {
                        Logger.Debug4("Recalc - item (init): " + itm.Name);
                        DataUI.SetValue(itm, Evaluate("DataItem.Recalc (init): " + itm.Name, itm.FormulaForInit, "<ERR>"));
                    }
                }

                // normal recalculation
                foreach (DataItem itm in Data.Items.Where(x => !string.IsNullOrWhiteSpace(x.Formula) && !x.FormulaManualRecalc))
                {
                    Logger.Debug4("Recalc - item: " + itm.Name);
                    string itmval;
                    itmval = Evaluate("DataItem.Recalc: " + itm.Name, itm.Formula, "<ERR>");

                    // overwrite template formula if in def mode
                    if (newDoc && !string.IsNullOrWhiteSpace(itm.FormulaForInit))
                    {
                        // Both formulas are evaluated, but for a new document the init formula's
                        // result wins, so such items receive the same init value twice in one
                        // pass.
                        itmval = Evaluate("DataItem.Recalc (init): " + itm.Name, itm.FormulaForInit, "<ERR>");
                    }

                    DataUI.SetValue(itm, itmval);
                }

                Logger.Debug4("Recalc - done: " + dataItem.Name);

            }
            catch (Exception ex)
            {
                Logger.Error("Recalc: " + ex.Message, ex);
            }
            finally
            {
                // Cleared even after a failure, so a later Recalc is not mistaken for recursion.
                currentRecalculating = false;
                CurrentDataItem = null;
                CurrentControlValue = null;
            }
        }
        #endregion
    }
}
