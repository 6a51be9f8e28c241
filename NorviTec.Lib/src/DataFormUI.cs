/*
 * Lays an editable control over a scanned form page for each form item with a positive page number
 * and keeps the item-to-controls map that every later step reads. The constructor creates all
 * controls hidden. Setting PageID loads that page's image, shows its controls and hides the rest.
 * Focus, key and check events run hints, list selection and recalculation through Validator. The
 * same map is walked to validate, to save and load values as XML, to export CSV and to render a
 * PDF. Close removes and disposes the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using NorviTec.Cls;
using System.Xml;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;
using System.Data;
using System.Text;
using log4net;

namespace NorviTec
{
    /// <summary>
    /// One instance serves one DataForm, Panel and PictureBox for its lifetime. All per-control
    /// state lives in uis, so controls added to the picture by other code take no part in
    /// validation or export.
    /// </summary>
    public class DataFormUI
    {
        /// <summary>
        /// Filter strings use the WinForms file dialog syntax "description|pattern". The form and
        /// XML filters share the *.xml pattern.
        /// </summary>
        public const string FileFilterForm = "Dokument (*.xml)|*.xml";
        public const string FileFilterPDF = "PDF dokument (*.pdf)|*.pdf";
        public const string FileFilterCSV = "CSV dokument (*.csv)|*.csv";
        public const string FileFilterXML = "XML dokument (*.xml)|*.xml";
        /// <summary>
        /// GetDataCSV joins every output line with this separator and passes it to each Utl CSV
        /// helper.
        /// </summary>
        public const string CSVSeparator = ";";

        /// <summary>
        /// Created empty in the constructor, filled from the document by SetData, written into the
        /// header by GetData; its Locked flag decides whether SetData ends by locking the form.
        /// </summary>
        public DocInfo DocInfo { get; private set; }
        public DataForm Data { get; private set; }
        public PictureBox Picture { get; private set; }
        public Panel Panel { get; private set; }
        /// <summary>
        /// Read without a null check in controlEnter and controlLeave, so it must be set before any
        /// control gets focus.
        /// </summary>
        public IHint StatusHint { get; set; }
        /// <summary>
        /// Passed on to each DataTablePanel through Init when the constructor builds it.
        /// </summary>
        public IDev Dev { get; set; }
        /// <summary>
        /// True only while Close runs, so Enter and Leave events raised while controls are removed
        /// and disposed return at once.
        /// </summary>
        private bool isClosing;
        /// <summary>
        /// Reentrancy guard. While a checked box clears the others in its CheckGroup, their
        /// CheckedChanged events return at once instead of starting their own group pass and
        /// recalculation.
        /// </summary>
        private bool flagControlCheckBoxChanged;
        /// <summary>
        /// Last factor given to Zoom. The PageID setter reuses it to size each newly loaded page
        /// image.
        /// </summary>
        private double zoom = 1.0;
        /// <summary>
        /// Starts at 0. The constructor only builds controls for items with PageID &gt; 0, so
        /// nothing is visible until a real page is set.
        /// </summary>
        private int pageID;
        // dictionary uis contains for each DataItem list of corresponding controls
        // TextBox, CheckBox, SignPanel - 1 Control per DataItem
        // NorviTec.DataTablePanel - variable number of controls per DataItem
        private Dictionary<DataItem, List<Control>> uis = new Dictionary<DataItem, List<Control>>();


        /// <summary>
        /// Builds Math.Max(1, di.ControlRows) controls per item, each shifted down by
        /// ControlRowOffset. Example: Location.Y 100, ControlRows 3, ControlRowOffset 20 gives
        /// controls at Y 100, 120 and 140, all under one key in uis. ControlRows 0 still gives one
        /// control. Positions and sizes are in unzoomed design units.
        /// </summary>
        public DataFormUI(DataForm data, Panel pnl, PictureBox pict, IHint statusHint, IDev dev)
        {
            pageID = 0;
            this.Data = data;
            this.Picture = pict;
            this.Panel = pnl;
            this.StatusHint = statusHint;
            this.Dev = dev;
            this.DocInfo = new DocInfo();

            // DocInfo gets the form before any control exists; SetData later overwrites it from
            // the loaded document.
            this.DocInfo.SetData(data);

            // Removes whatever the picture box held before, so only this form's controls sit on
            // the page image.
            pict.Controls.Clear();
            
            // Used only to add a number to control names, which the debug log lines show.
            Random rnd = new Random();
            foreach (DataItem di in Data.Items.Where(x => x.PageID > 0))
            {
                int addY = 0;

                for (int i = 0; i < Math.Max(1, di.ControlRows); i++)
                {
                    Control c = null;
                
                    // ControlType is compared with the namespace-qualified type name, for example
                    // "System.Windows.Forms.TextBox". A value matching none of the four kinds
                    // throws and aborts construction.
                    if (di.ControlType.Equals(typeof(TextBox).ToString()))
                    {
                        TextBox tb = new TextBox();

                        tb.BorderStyle = BorderStyle.None;
                        tb.AutoSize = false;
                        tb.Enter += new EventHandler(controlEnter);
                        tb.Leave += new EventHandler(controlLeave);
                        tb.PreviewKeyDown += new PreviewKeyDownEventHandler(controlPreviewKeyDown);
                        // A MaxLength of 0 or less leaves the TextBox's own default limit.
                        if (di.MaxLength > 0)
                            tb.MaxLength = di.MaxLength;
                        if (di.MultiLine)
                        {
                            tb.Multiline = true;
                            tb.WordWrap = true;
                        }
                        if (di.AlignRight) tb.TextAlign = HorizontalAlignment.Right;

                        c = tb;
                    }
                    else if (di.ControlType.Equals(typeof(CheckBox).ToString()))
                    {
                        CheckBox cb = new CheckBox();
                        cb.FlatStyle = FlatStyle.Popup;
                        cb.AutoSize = false;
                        cb.CheckAlign = ContentAlignment.MiddleCenter;
                        // CheckBoxes get no PreviewKeyDown handler, so F3 lists and Ctrl+A do not
                        // apply to them; their recalculation runs from CheckedChanged, not Leave.
                        cb.CheckedChanged += new EventHandler(controlCheckBoxChanged);
                        cb.Enter += new EventHandler(controlEnter);
                        cb.Leave += new EventHandler(controlLeave);

                        c = cb;
                    }
                    else if (di.ControlType.Equals(typeof(SignPanel).ToString()))
                    {
                        // SignPanel gets no event handlers, so it never runs hints or
                        // recalculation through this class.
                        SignPanel p = new SignPanel();
                        p.AutoSize = false;
                        c = p;
                    }
                    else if (di.ControlType.Equals(typeof(DataTablePanel).ToString()))
                    {
                        DataTablePanel p = new DataTablePanel();
                        p.AutoSize = false;
                        // The panel receives this UI, the form and the item's table definition
                        // before it is sized and placed.
                        p.Init(this, data, di.Table, this.Dev);
                        p.Leave += new EventHandler(controlLeave);
                        p.PreviewKeyDown += new PreviewKeyDownEventHandler(controlPreviewKeyDown);

                        c = p;
                    }
                    else
                        throw new NotImplementedException("Unknown controlType: " + di.ControlType);

                    if (c != null)
                    {
                        // The number is below 32767. Lookups never use the name; they go through
                        // uis and object identity.
                        c.Name = di.Name + "_" + rnd.Next(32767).ToString();
                        // Kept hidden until the PageID setter shows the controls whose item is on
                        // the current page.
                        c.Visible = false;
                        c.Size = di.Size;
                        c.Font = GetFont(di.FontName, di.FontSize);
                        pict.Controls.Add(c);

                        // addY is 0 for the first control and grows by ControlRowOffset for each
                        // further row.
                        c.Location = new Point(di.Location.X, di.Location.Y + addY);

                        // The first control creates the item's list; later rows append to it.
                        // Dictionary.Add throws if the same DataItem object appears twice in
                        // Data.Items.
                        if (i > 0)
                        {
                            uis[di].Add(c);
                        }
                        else
                        {
                            List<Control> lst = new List<Control>();
                            lst.Add(c);

                            uis.Add(di, lst);
                        }
                    }

                    addY = addY + di.ControlRowOffset;
                }
            }
        }


        /// <summary>
        /// Sets colour and editability together. The colour order is error, then warning, then the
        /// item's own colour, with read-only colouring applied inside GetBackColor. TextBox and
        /// DataTablePanel also leave the tab order when read-only; a CheckBox is disabled instead.
        /// </summary>
        private void SetReadOnly(DataItem itm, Control c, bool readOnly, bool invalidValue = false, bool invalidSoftValue = false)
        {
            c.BackColor = invalidValue == true ? GetErrorColor(readOnly) :
                invalidSoftValue == true ? GetWarnColor(readOnly) :
                GetBackColor(itm.BackColor, readOnly);

            if (c is TextBox)
            {
                TextBox tb = (TextBox)c;
                tb.ReadOnly = readOnly;
                tb.TabStop = !readOnly;
            }
            else if (c is CheckBox)
            {
                c.Enabled = !readOnly;
            }
            else if (c is SignPanel)
            {
                SignPanel p = (SignPanel)c;
                p.ReadOnly = readOnly;
            }
            else if (c is DataTablePanel)
            {
                DataTablePanel p = (DataTablePanel)c;
                p.ReadOnly = readOnly;
                p.TabStop = !readOnly;
            }
        }


        /// <summary>
        /// Linear search over every control of every item, matched by reference. Returns null when
        /// the sender is not in uis, for example after Close has emptied the lists.
        /// </summary>
        public KeyValuePair<DataItem, List<Control>>? FindSender(object sender)
        {
            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                foreach (Control c in kv.Value)
                {
                    if (c == sender)
                    {
                        return kv;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Matches by DataItem.Name and returns the first hit in dictionary order. Casting to the
        /// nullable type makes FirstOrDefault return null, not an empty pair, when no name matches.
        /// </summary>
        public KeyValuePair<DataItem, List<Control>>? FindControl(string itemName)
        {
            return uis.Where(x => x.Key.Name == itemName).Select(x => (KeyValuePair<DataItem, List<Control>>?)x).FirstOrDefault();
        }


        /// <summary>
        /// Shows the focused item's hint. DataTablePanel has no Enter handler wired here, so tables
        /// do not set a hint this way.
        /// </summary>
        private void controlEnter(object sender, EventArgs e)
        {
            if (isClosing)
                return;

            Logger.Debug4("controlEnter: name: " + ((sender is Control) ? ((Control)sender).Name : String.Empty) + " type: " + (sender == null ? String.Empty : sender.GetType().ToString()));            


            KeyValuePair<DataItem, List<Control>>? kv = FindSender(sender);

            if (kv != null)
            {
                if (kv.Value.Key != null)
                {
                    StatusHint.SetHint(kv.Value.Key);
                }
            }
        }

        


        /// <summary>
        /// Clears the hint, then recalculates the item that lost focus. CheckBoxes are skipped
        /// because controlCheckBoxChanged already recalculates them on every change; read-only
        /// items are never recalculated.
        /// </summary>
        private void controlLeave(object sender, EventArgs e)
        {
            if (isClosing)
                return;

            Logger.Debug4("controlLeave: name: " + ((sender is Control) ? ((Control)sender).Name : String.Empty) + " type: " + (sender == null ? String.Empty : sender.GetType().ToString()));            

            StatusHint.SetHint(null);

            if (!(sender is CheckBox))
            {
                KeyValuePair<DataItem, List<Control>>? kv = FindSender(sender);

                if (kv != null)
                {
                    if (kv.Value.Key.IsReadOnly)
                        return;

                    Validator.Recalc(kv.Value.Key, sender as Control);
                }

            }
        }

        /// <summary>
        /// F3 opens the item's selection list, and Ctrl+A selects all text in a TextBox. Both
        /// DataTablePanel and TextBox are wired to this handler.
        /// </summary>
        private void controlPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                KeyValuePair<DataItem, List<Control>>? kv = FindSender(sender);

                if (kv != null)
                {
                    if (kv.Value.Key.IsReadOnly)
                        return;

                    // Only items with a ListID offer a list; F3 on other items does nothing.
                    if (!String.IsNullOrEmpty(kv.Value.Key.ListID))
                    {
                        if (sender is TextBox)
                        {
                            TextBox tb = sender as TextBox;

                            // The dialog starts from the current text and is disposed by the using
                            // block. The box changes only on OK, and recalculation follows later
                            // through controlLeave when the box loses focus.
                            using (InSelectF f = new InSelectF(tb.Text, this, Data, kv.Value.Key, sender as Control))
                            {
                                if (f.ShowDialog() == DialogResult.OK)
                                {
                                    tb.Text = f.SelectedValue;
                                }
                            }
                        }
                        else
                        {
                            // A list on any other control type, such as a DataTablePanel, shows an
                            // error message instead of a dialog.
                            Msg.Err("Not implemented: List on " + sender.GetType());
                        }
                    }
                    
                }
            }
            else if (e.Control == true && e.KeyCode == Keys.A)
            {
                if (sender is TextBox)
                {
                    ((TextBox)sender).SelectAll();
                }
            }
        }

        /// <summary>
        /// Makes checkboxes that share a CheckGroup behave like radio buttons, then recalculates
        /// the sender. Example: X and Y in group "A" with X checked; checking Y unchecks X, and X's
        /// own event returns early on the flag, so only Y's item is recalculated.
        /// </summary>
        private void controlCheckBoxChanged(object sender, EventArgs e)
        {
            if (flagControlCheckBoxChanged == true)
                return;

            KeyValuePair<DataItem, List<Control>>? kv = FindSender(sender);

            if (kv != null)
            {
                // Unchecking a box clears nothing; group members are cleared only when the sender
                // becomes checked.
                if (!String.IsNullOrEmpty(kv.Value.Key.CheckGroup) && ((CheckBox)sender).Checked == true)
                {
                   flagControlCheckBoxChanged = true;
                    
                    try
                    {
                        foreach (KeyValuePair<DataItem, List<Control>> kv2 in uis)
                        {
                            if (kv2.Key.CheckGroup != null && kv2.Key.CheckGroup.Equals(kv.Value.Key.CheckGroup))
                            {
                                // Only the first control of each group item is compared and cast,
                                // so every item in a CheckGroup must be a single CheckBox, or the
                                // cast throws.
                                if (kv2.Value[0] != sender)
                                {
                                    CheckBox ctrl = (CheckBox)kv2.Value[0];
                                    if (ctrl.Checked == true)
                                    {
                                        ctrl.Checked = false;
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The flag is reset in finally so an exception while clearing cannot leave
                        // every later checkbox event ignored.
                        flagControlCheckBoxChanged = false;
                    }
                }

                // The group is cleared even for a read-only sender; only the recalculation is
                // skipped.
                if (kv.Value.Key.IsReadOnly)
                    return;

                Validator.Recalc(kv.Value.Key, sender as Control);
            }
        }


        /// <summary>
        /// Builds a new Font object on every call; each control gets its own font at the item's
        /// design size.
        /// </summary>
        private Font GetFont(string fontName, float size)
        {
            return new Font(fontName, size);
        }


        /// <summary>
        /// Switching pages defocuses the current control, loads the page image, resets scroll,
        /// resizes for zoom, shows this page's controls with fresh colours, hides the rest, and
        /// focuses the first editable one.
        /// </summary>
        public int PageID
        {
            get
            { return pageID; }

            set
            {
                Logger.Debug4("NEW PageID: " + value.ToString());

                // Clearing ActiveControl first lets the focused control leave, so its Leave
                // handler and recalculation run before it is hidden.
                Form frm = Panel.FindForm();
                if (frm != null && frm.ActiveControl != null)
                {
                    frm.ActiveControl = null;
                }

                pageID = value;


                // The first DataPage with this PageID supplies the image. If none matches, the
                // picture stays as it was, but controls are still shown or hidden by the new id.
                foreach (DataPage p in Data.Pages)
                {
                    if (p.PageID == pageID)
                    {
                        using (ImageLoader iml = new ImageLoader(Data.FilePath, p.ImageName))
                        {
                            if (iml.IsReady == true)
                            {
                                // The image is loaded from the loader's path inside the using
                                // block, before the loader is disposed.
                                Picture.Load(iml.ImagePath);
                            }
                            else
                            {
                                Logger.Error(String.Format("Image not found for page {0}: {1}", pageID, p.ImageName));
                                Picture.Image = null;
                            }
                        }

                        // Scroll returns to the top so a new page is not shown partly scrolled, as
                        // the previous one may have been.
                        if (Panel.VerticalScroll.Value != Panel.VerticalScroll.Minimum)
                        {
                            Panel.VerticalScroll.Value = Panel.VerticalScroll.Minimum;
                            Panel.Invalidate();
                        }

                        // Picture.Image stays null if the page image was missing; the picture then
                        // keeps its size.
                        if (Picture.Image != null)
                        {
                            // Example: a 1240 px wide image at zoom 1.5 makes the picture 1860 px
                            // wide.
                            Picture.Width = Convert.ToInt32(Picture.Image.Width * zoom);
                            Picture.Height = Convert.ToInt32(Picture.Image.Height * zoom);
                        }
                        break;
                    }
                }

                // ac keeps the first editable control on the page in dictionary order, the one
                // that receives focus.
                Control ac = null;
                foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
                {
                    foreach (Control c in kv.Value)
                    {
                        if (kv.Key.PageID == pageID)
                        {
                            c.Visible = true;
                            bool readOnly = kv.Key.IsReadOnly;
                            // Calling with no invalid flags also removes error and warning colours
                            // left by an earlier Validate.
                            SetReadOnly(kv.Key, c, readOnly);

                            if (ac == null && !readOnly)
                                ac = c;
                        }
                        else
                        {
                            Logger.Debug4("Hiding control: " + c.Name);
                            c.Visible = false;
                        }
                    }
                }

                // With no editable control on the page, focus is cleared so keys do not reach a
                // hidden control.
                if (ac != null)
                {
                    Panel.FindForm().ActiveControl = ac; 
                }
                else
                {
                    Panel.FindForm().ActiveControl = null;                    
                }
            }
        }

        public int PagesTotal
        {
            // Counts DataPage entries, which may be fewer or more than the distinct PageID values
            // used by items.
            get { return Data.Pages.Count; }
        }

        /// <summary>
        /// Commits pending row edits in every DataTablePanel without validating or recolouring
        /// anything; other control types are skipped.
        /// </summary>
        public void ValidatePrepareForThreads()
        {
            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                foreach (Control c in kv.Value.Where(x => x is DataTablePanel))
                {
                    (c as DataTablePanel).CommitRow();
                }
            }
        }


        /// <summary>
        /// Appends findings to the caller's lists and does not clear them. A value is checked for a
        /// warning only when it has no error, so one value never appears in both lists. Simple
        /// controls are recoloured by the result; table panels are not.
        /// </summary>
        public void Validate(List<ValidationError> errors, List<ValidationError> warnings)
        {
            bool ro;
            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                ro = kv.Key.IsReadOnly;

                foreach (Control c in kv.Value)
                {
                    ValidationError err;
                    ValidationError warn;

                    if (c is DataTablePanel)
                    {
                        DataTablePanel p = (DataTablePanel)c;

                        // The pending row edit is committed first so the values being validated
                        // are the ones shown in the grid.
                        p.CommitRow();

                        // clear row errors
                        foreach (DataRow r in p.Rows)
                        {
                            // Old row errors are cleared before the pass.
                            r.ClearErrors();
                        }

                        foreach (DataColumn dcol in p.Columns)
                        {
                            // DataTable columns with no matching column item are skipped and never
                            // validated.
                            DataItem col = p.Table.Columns.FirstOrDefault(x => x.Name == dcol.ColumnName);
                            if (col == null)
                                continue;

                            try
                            {
                                foreach (DataRow r in p.Rows)
                                {
                                    // Validator reads cell values from the current row, so each
                                    // cell is checked with its row selected; finally resets it to
                                    // null even if a check throws.
                                    Validator.SetCurrentRow(r);

                                    err = Validator.Validate(col, c, false);
                                    if (err != null)
                                    {
                                        errors.Add(err);
                                    }
                                    else
                                    {
                                        warn = Validator.Validate(col, c, true);
                                        if (warn != null)
                                        {
                                            warnings.Add(warn);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                Validator.SetCurrentRow(null);
                            }
                        }
                    }
                    else
                    {
                        // Each control of a multi-row item is checked and coloured on its own.
                        // Example: three rows with only the second invalid give one error and
                        // colour only that control.
                        err = Validator.Validate(kv.Key, c, false);
                        if (err != null)
                        {
                            errors.Add(err);
                            SetReadOnly(kv.Key, c, ro, invalidValue: true);
                        }
                        else
                        {
                            warn = Validator.Validate(kv.Key, c, true);
                            if (warn != null)
                            {
                                warnings.Add(warn);
                                SetReadOnly(kv.Key, c, ro, invalidSoftValue: true);
                            }
                            else
                            {
                                SetReadOnly(kv.Key, c, ro, false, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints every editable control with the highlight colour, or restores the item's own
        /// colour. Restoring uses GetBackColor, so error and warning colours from Validate are not
        /// brought back. Read-only items are never touched.
        /// </summary>
        public void Highlight(bool highlight)
        {
            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                bool readOnly = kv.Key.IsReadOnly;
                if (readOnly == true)
                    continue;

                Color color = highlight ? Config.HighlightColor : GetBackColor(kv.Key.BackColor, readOnly);

                foreach (Control c in kv.Value)
                {
                    if (c is TextBox)
                    {
                        ((TextBox)c).BackColor = color;
                    }
                    else if (c is CheckBox)
                    {
                        ((CheckBox)c).BackColor = color;
                    }
                    else if (c is SignPanel)
                    {
                        ((SignPanel)c).BackColor = color;
                    }
                    else if (c is DataTablePanel)
                    {
                        ((DataTablePanel)c).BackColor = color;
                    }
                }
            }
        }


        /// <summary>
        /// Commits the pending row of every DataTablePanel. Returns true when any commit reported a
        /// change, and then recalculates once, for the first table that committed.
        /// </summary>
        public bool Commit()
        {
            bool res = false;
            DataItem itm = null;
            Control ctl = null;

            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                foreach (Control c in kv.Value)
                {
                    if (c is DataTablePanel)
                    {
                        // Every table is committed. Only the first committing item is
                        // recalculated.
                        res = ((DataTablePanel)c).CommitRow() || res;

                        // itm is taken only the first time res becomes true, so later committing
                        // tables do not replace it.
                        if (res == true && itm == null)
                        {
                            itm = kv.Key;
                            ctl = c;
                        }
                    }
                }
            }

            if (res == true)
            {
                Validator.Recalc(itm, ctl);
            }
            return res;
        }


        /// <summary>
        /// Writes a value through Validator. An unknown item logs a warning and returns. With idx,
        /// only that row is written; valid indexes are 0 to Count-1. Example: three controls and
        /// idx 3 logs an error and changes nothing. Without idx, every control of the item gets the
        /// same value.
        /// </summary>
        public void SetValue(DataItem itm, string value, int? idx = null)
        {
            if (uis.ContainsKey(itm) == false)
            {
                Logger.Warn("DataFormUI.SetValue - item not found: " + itm.Name);
                return;
            }
            
            if (idx != null)
            {
                if (idx < 0 || idx > uis[itm].Count - 1)
                {
                    Logger.Error(String.Concat("DataFormUI.SetValue: ", itm.Name, ", invalid index: ", idx));
                    return;
                }
                Validator.SetValue(itm, uis[itm][(int)idx], value);
                return;
            }

            foreach (Control c in uis[itm])
            {
                Validator.SetValue(itm, c, value);
            }
        }

        /// <summary>
        /// Reads like SetValue. Without idx, the values of all controls are joined with no
        /// separator. Example: rows "a" and "b" give "ab". Unknown items and bad indexes give an
        /// empty string.
        /// </summary>
        public string GetValue(DataItem itm, int? idx = null)
        {
            if (uis.ContainsKey(itm) == false)
            {
                Logger.Warn("DataFormUI.GetValue - item not found: " + itm.Name);
                return String.Empty;
            }

            if (idx != null)
            {
                if (idx < 0 || idx > uis[itm].Count - 1)
                {
                    Logger.Error(String.Concat("DataFormUI.GetValue: ", itm.Name, ", invalid index: ", idx));
                    return String.Empty;
                }
                return Validator.GetValue(itm, uis[itm][(int)idx]);
            }

            StringBuilder sb = new StringBuilder();
            foreach (Control c in uis[itm])
            {
                sb.Append(Validator.GetValue(itm, c));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Read-only items always get Config.ReadOnlyColor. Other items get the named colour, and
        /// any exception while resolving it falls back to SystemColors.GrayText.
        /// </summary>
        public Color GetBackColor(string color, bool isReadOnly)
        {            
            try
            {
                if (isReadOnly == true)
                    return Config.ReadOnlyColor;
                else
                    return Color.FromName(color);
            }
            catch (Exception)
            {
                return SystemColors.GrayText;
            }
        }

        /// <summary>
        /// The isReadOnly argument does not change the result; read-only and editable controls get
        /// the same error colour.
        /// </summary>
        public Color GetErrorColor(bool isReadOnly)
        {
            return Config.ErrorColor;
        }

        /// <summary>
        /// As with the error colour, read-only state does not change the warning colour.
        /// </summary>
        public Color GetWarnColor(bool isReadOnly)
        {
            return Config.WarnColor;
        }


        /// <summary>
        /// Reads the template key from a saved document's header. An explicit form-file-name wins;
        /// otherwise the key is the optional type library and "|" followed by the type name.
        /// Example: lib "Lib" and name "Form1" give "Lib|Form1"; without a lib, "Form1".
        /// </summary>
        public static string GetTemplateName(string data)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(data);

            string filename = Utl.XmlGet(xml, "/document/header/form-file-name");

            if (String.IsNullOrWhiteSpace(filename))
            {
                string typelib = Utl.XmlGet(xml, "/document/header/form-type-lib");
                string docname = Utl.XmlGet(xml, "/document/header/form-type-name");

                if (!String.IsNullOrWhiteSpace(typelib))
                {
                    filename = typelib.Trim() + "|";
                }
                
                filename += docname.Trim();
            }
            return filename;
        }


        /// <summary>
        /// Builds the saved document: a header with form identity and DocInfo, props with one
        /// element per form property, and body with item values in uis order. SetData reads the
        /// same layout back, so element names and nesting must change in both together.
        /// </summary>
        public string GetData()
        {
            XmlDocument data = new XmlDocument();
            XmlNode docNode = data.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            data.AppendChild(docNode);

            XmlElement rootElem = data.CreateElement("", "document", "");
            data.AppendChild(rootElem);

            XmlNode header = Utl.XmlAppend(data, rootElem, "header");
            Utl.XmlAppend(data, header, "form-file-name", Data.FileName);
            Utl.XmlAppend(data, header, "form-type-lib", Data.TypeLib);
            Utl.XmlAppend(data, header, "form-type-name", Data.TypeName);
            Utl.XmlAppend(data, header, "display-name", Data.DisplayName);
            Utl.XmlAppend(data, header, "display-description", Data.DisplayDescription);

            DocInfo.Save(header);

            XmlNode props = Utl.XmlAppend(data, rootElem, "props");
            foreach (DataProperty dp in Data.Properties)
            {
                Utl.XmlAppend(data, props, dp.Name, dp.Value);
            }

            XmlNode body = Utl.XmlAppend(data, rootElem, "body");
            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                DataItem itm = kv.Key;
                XmlNode bodyItm = body;
                // An item with ControlRows above 1 gets its own item-list holding one
                // item-list-row per control. Since the constructor builds Math.Max(1, ControlRows)
                // controls, this matches SetData's test of more than one control.
                if (itm.ControlRows > 1)
                {
                    bodyItm = Utl.XmlAppend(data, body, "item-list");
                }

                int ix = 0;
                foreach (Control c in kv.Value)
                {
                    XmlNode bodyItmCtrl = bodyItm;
                    if (itm.ControlRows > 1)
                    {
                        bodyItmCtrl = Utl.XmlAppend(data, bodyItm, "item-list-row");
                        // Each row carries its index, which SetData selects it by.
                        Utl.XmlAttrAdd(data, bodyItmCtrl, "row", ix.ToString());
                        ix++;
                    }

                    if (c is DataTablePanel)
                    {
                        // A table is saved as an element named for the item holding one data-row
                        // per DataRow, with a child element per DataTable column, hidden columns
                        // included.
                        bodyItmCtrl = Utl.XmlAppend(data, bodyItmCtrl, itm.Name);

                        DataTablePanel p = (DataTablePanel)c;
                        foreach (DataRow r in p.Rows)
                        {
                            XmlNode rowNode = Utl.XmlAppend(data, bodyItmCtrl, "data-row");
                            foreach (DataColumn col in p.Columns)
                            {
                                Utl.XmlAppend(data, rowNode, col.ColumnName, r[col].ToString());
                            }
                        }

                    }
                    else
                    {
                        // Simple controls write their value as an element named for the item,
                        // directly under body or under its row element.
                        Utl.XmlAppend(data, bodyItmCtrl, itm.Name, Validator.GetValue(itm, c, true));
                    }
                }
            }

            return data.OuterXml;
        }


        /// <summary>
        /// Loads a document saved by GetData into the existing controls: properties first, then
        /// control values, then DocInfo. Items missing from the document keep their current values,
        /// and a locked document ends locked.
        /// </summary>
        public void SetData(string data)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(data);

            XmlNodeList nl;

            nl = doc.SelectNodes("/document/props/*");
            foreach (XmlNode n in nl)
            {
                // Properties are applied through Data.SetProperty by element name.
                Data.SetProperty(n.LocalName, n.InnerText);
            }

            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                DataItem itm = kv.Key;

                int ix = 0;
                foreach (Control c in kv.Value)
                {
                    string sel = String.Empty;
                    // Each control row is read from the item-list-row whose row attribute is ix.
                    if (kv.Value.Count > 1)
                    {
                        // The path names the row by its attribute and then the item's element, so
                        // several multi-row items can share the body; the item name picks the
                        // right one.
                        sel = String.Format("item-list/item-list-row[@row={0}]/", ix++);
                    }

                    if (c is DataTablePanel)
                    {
                        DataTablePanel p = c as DataTablePanel;

                        try
                        {
                            // Initializing is raised while rows are replaced and lowered in
                            // finally, even when a row cannot be added.
                            p.Initializing = true;

                            // Existing rows are cleared, so a document with no data-row elements
                            // leaves the table empty.
                            p.DataTable.Clear();
                            nl = doc.SelectNodes("/document/body/" + sel + itm.Name + "/data-row");
                            foreach (XmlNode n in nl)
                            {
                                DataRow r = p.DataTable.NewRow();

                                foreach (XmlNode rn in n.ChildNodes)
                                {
                                    // Each child element fills the column of the same name. A name
                                    // with no matching DataTable column throws from the DataRow
                                    // indexer.
                                    r[rn.LocalName] = Utl.XmlGet(rn);
                                }

                                // Rows saved without a row-state value get 0 so that column is
                                // never DBNull.
                                if (r[DataTablePanel.RowState] == DBNull.Value)
                                    r[DataTablePanel.RowState] = 0;

                                p.Rows.Add(r);
                            }
                        }
                        finally
                        {
                            p.Initializing = false;
                        }
                    }
                    else
                    {
                        string val = Utl.XmlGet(doc, "/document/body/" + sel + itm.Name);
                        // A null from Utl.XmlGet leaves the control unchanged; an empty value is
                        // still written.
                        if (val != null)
                        {
                            Validator.SetValue(itm, c, val);
                        }
                    }
                }
            }

            // Lock runs after all values are set; an unlocked document does not unlock a form that
            // is already locked.
            DocInfo.Load(doc);
            if (this.DocInfo.Locked == true)
                Lock();           
        }

        /// <summary>
        /// Returns a header line of field names and a line of values, plus extra lines for tables
        /// in MultiLine mode. Values with validation warnings are prefixed with CSVPrefixWarning
        /// when that text is set.
        /// </summary>
        public string GetDataCSV()
        {
            string sep = CSVSeparator;

            List<string> lineName = new List<string>();
            List<string> lineValue = new List<string>();
            List<List<string>> lineMulti = new List<List<string>>();

            if (Data.CSVOptions.HasFlag(DataForm.CSVOption.MultiLine))
            {
                // In MultiLine mode the first two columns are a row-type marker, which defaults to
                // "form", and an empty id.
                Utl.CsvAddFormValue(sep, lineName, lineValue, "__typRadku", String.IsNullOrWhiteSpace(Data.CSVRowType) ? "form" : Data.CSVRowType);
                Utl.CsvAddFormValue(sep, lineName, lineValue, "__id", String.Empty);
            }

            foreach (DataProperty dp in Data.Properties)
            {
                Utl.CsvAddFormValue(sep, lineName, lineValue, dp.Name, dp.Value);
            }

            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                DataItem itm = kv.Key;
                string fieldNameFormat = "{0}";
                if (itm.ControlRows > 1)
                {
                    // Multi-row items name each control by index. Example: item "X" with 3 rows
                    // gives X_arr0, X_arr1 and X_arr2; a single control keeps plain "X".
                    fieldNameFormat = "{0}_arr{1}";
                }

                int ix = 0;
                foreach (Control c in kv.Value)
                {
                    string fieldName = String.Format(fieldNameFormat, kv.Key.Name, ix);
                    ix++;

                    if (c is DataTablePanel)
                    {
                        DataTablePanel p = c as DataTablePanel;

                        // MultiLine mode
                        if (Data.CSVOptions.HasFlag(DataForm.CSVOption.MultiLine))
                        {

                            // A table is written as its own lines: one "thead" line with the field
                            // name and column names, then one "trow" line per row. The table adds
                            // nothing to the two form lines.
                            List<string> line = new List<string>();

                            // header
                            line.Add("thead");
                            line.Add(Utl.CsvValue(sep, fieldName));
                            foreach (DataItem dcol in p.ColumnItems)
                            {
                                line.Add(Utl.CsvValue(sep, dcol.Name));
                            }
                            lineMulti.Add(line);

                            // values
                            try
                            {
                                foreach (DataRow r in p.Rows)
                                {
                                    // The current row is selected so the warning check validates
                                    // this row's cell; finally resets it to null.
                                    Validator.SetCurrentRow(r);

                                    line = new List<string>();

                                    line.Add("trow");
                                    line.Add(Utl.CsvValue(sep, fieldName));

                                    foreach (DataItem dcol in p.ColumnItems)
                                    {
                                        string val = r[dcol.Name].ToString();
                                        if (!String.IsNullOrWhiteSpace(Data.CSVPrefixWarning))
                                            if (Validator.Validate(dcol, c, true) != null)
                                                val = Data.CSVPrefixWarning + val;

                                        line.Add(Utl.CsvValue(sep, val));
                                    }
                                    lineMulti.Add(line);
                                }
                            }
                            finally
                            {
                                Validator.SetCurrentRow(null);
                            }
                            
                            // Skips the plain-value code below, which is meant for non-table
                            // controls only.
                            continue; // no else!
                        }

                        // Single line mode
                        try
                        {
                            // Single-line mode flattens the table into the form lines: a row count
                            // column, then one column per cell, numbered from 1. Example: table
                            // "T" with 2 rows and columns A and B adds T:radek:pocet=2, then
                            // T:radek[1]:A, T:radek[1]:B, T:radek[2]:A, T:radek[2]:B.
                            string header = String.Format("{0}:radek:pocet", fieldName);
                            Utl.CsvAddFormValue(sep, lineName, lineValue, header, p.Rows.Count.ToString());
                            string headerFormat = "{0}:radek[{1}]:{2}";
                            int rowNum = 0;
                            foreach (DataRow r in p.Rows)
                            {
                                rowNum++;
                                Validator.SetCurrentRow(r);

                                foreach (DataItem dcol in p.ColumnItems)
                                {
                                    string val = r[dcol.Name].ToString();

                                    if (!String.IsNullOrWhiteSpace(Data.CSVPrefixWarning))
                                        if (Validator.Validate(dcol, c, true) != null)
                                            val = Data.CSVPrefixWarning + val;

                                    header = String.Format(headerFormat, fieldName, rowNum, dcol.Name);
                                    Utl.CsvAddFormValue(sep, lineName, lineValue, header, val);
                                }
                            }
                            // Leaves the try, so finally still resets the current row before the
                            // next control.
                            continue; // no else!
                        }
                        finally
                        {
                            Validator.SetCurrentRow(null);
                        }
                    }


                    // Non-table controls reach here only; both table modes continue before this
                    // line.
                    string value = Validator.GetValue(itm, c, true);
                    if (!String.IsNullOrWhiteSpace(Data.CSVPrefixWarning))
                        if (Validator.Validate(itm, c, true) != null)
                            value = Data.CSVPrefixWarning + value;

                    Utl.CsvAddFormValue(sep, lineName, lineValue, fieldName, value);
                }
            }

            // creates CSV document as string
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(String.Join(sep, lineName));
            csv.AppendLine(String.Join(sep, lineValue));
            if (lineMulti != null)
            {
                foreach (List<string> ll in lineMulti)
                {
                    csv.AppendLine(String.Join(sep, ll));
                }
            }
            return csv.ToString();
        }


        #region pages

        /// <summary>
        /// Moves to the smallest PageID above the current one, so gaps are skipped. Example: pages
        /// 1, 3 and 7 with current 3 go to 7.
        /// </summary>
        public void PageNext()
        {
            int nextPageID = Int32.MaxValue;

            foreach (DataPage dp in Data.Pages)
            {
                if (dp.PageID < nextPageID && dp.PageID > PageID)
                    nextPageID = dp.PageID;
            }

            if (PageID != nextPageID)
                PageID = nextPageID;
        }

        /// <summary>
        /// Mirror of PageNext: the largest PageID below the current one. Example: pages 1, 3 and 7
        /// with current 3 go to 1.
        /// </summary>
        public void PagePrev()
        {
            int prevPageID = Int32.MinValue;

            foreach (DataPage dp in Data.Pages)
            {
                if (dp.PageID > prevPageID && dp.PageID < PageID)
                    prevPageID = dp.PageID;
            }

            if (PageID != prevPageID)
                PageID = prevPageID;
        }

        /// <summary>
        /// True when any page has a larger id, matching the page PageNext would choose.
        /// </summary>
        public bool PageHasNext
        {
            get
            {
                foreach (DataPage dp in Data.Pages)
                {
                    if (dp.PageID > PageID)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True when any page has a smaller id, matching the page PagePrev would choose.
        /// </summary>
        public bool PageHasPrev
        {
            get
            {
                foreach (DataPage dp in Data.Pages)
                {
                    if (dp.PageID < PageID)
                        return true;
                }
                return false;
            }
        }

        public bool PageHasTable
        {
            get
            {
                foreach (DataItem di in Data.Items)
                {
                    // Compares with the literal type name, which must match the ControlType string
                    // given for tables in the constructor.
                    if (di.PageID == PageID && di.ControlType == "NorviTec.DataTablePanel")
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion



        #region PDF

        /// <summary>
        /// Renders every DataPage to one or more A4 PDF pages. Items are drawn on the DataPage
        /// whose 1-based position equals their PageID, so PageIDs must run 1..n in Data.Pages
        /// order. A table taller than its MaxHeight continues on extra pages.
        /// </summary>
        public PdfDocument GetPdf()
        {
            // A fallback font resolver is installed only when none is set, so one set by the host
            // is kept.
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FailsafeFontResolver();
            PdfDocument doc = new PdfDocument();
            doc.Info.CreationDate = DateTime.Now;
            doc.Info.Title = "AC Form filler";
            doc.Info.Author = "AC Form filler";
            int pageCounter = 0;
            foreach (DataPage p in Data.Pages)
            {
                // PageNum is the 1-based DataPage position; continuation pages of the same
                // DataPage keep it.
                Data.SetRuntime(DataForm.RuntimeProp.PageNum, (pageCounter + 1).ToString());
                
                PdfPage page = new PdfPage(doc);
                doc.Pages.Add(page);


                int pageW;
                int pageH;

                // Millimetre sizes of A4; landscape swaps width and height.
                if (p.Landscape == true)
                {
                    pageW = 297;
                    pageH = 210;
                }
                else
                {
                    pageW = 210;
                    pageH = 297;
                }

                page.Width = XUnit.FromMillimeter(pageW);
                page.Height = XUnit.FromMillimeter(pageH);


                // Declared outside try so finally can dispose what was created, even when
                // rendering throws midway.
                XGraphics grc = null;
                XImage img = null;
                ImageLoader iml = null;
                try
                {
                    XBrush blackBrush = XBrushes.Black;
                    XPen pen = new XPen(XColors.Black, 1.0);
                    iml = new ImageLoader(Data.FilePath, p.ImageName);
                    if (iml.IsReady == true)
                    {
                        img = XImage.FromFile(iml.ImagePath);
                    }

                    // sectY is the table's used height in design units on the current PDF page,
                    // and tableCurrentRow is the next row to draw. The row index survives across
                    // passes so a table resumes where the previous page stopped.
                    int sectPageNum = 0;
                    int sectY = 0;
                    int tableTopY = 0;
                    int tableCurrentRow = 0;
                    bool forceNewPage = false;
                    Dictionary<string, DataPagePdfRenderedSection> renderedSections = new Dictionary<string, DataPagePdfRenderedSection>();

                    // Each pass renders one PDF page; the loop repeats while a table or its
                    // summary forced a continuation page.
                    do
                    {
                        if (forceNewPage)
                        {
                            PdfPage newPage = new PdfPage(doc);
                            doc.Pages.Add(newPage);

                            newPage.Width = page.Width;
                            newPage.Height = page.Height;

                            forceNewPage = false;
                            page = newPage;

                            // The new page starts its table height at 0, so remaining rows begin
                            // again at the table's designed position.
                            sectY = 0;
                        }

                        Data.SetRuntime(DataForm.RuntimeProp.PageNumInSection, (sectPageNum + 1).ToString());
                        // Section items are drawn only when their section was rendered in this
                        // pass, so the set is cleared per page.
                        renderedSections.Clear();

                        if (grc != null)
                            grc.Dispose();
                        grc = XGraphics.FromPdfPage(page);

                        PointF mult = new PointF(1.0f, 1.0f); 

                        if (iml.IsReady == true)
                        {
                            // mult converts design units to PDF points per axis. Example: a page
                            // 595 points wide over an image 1190 wide gives mult.X 0.5, so an item
                            // at X 200 is drawn at 100.
                            mult = new PointF(Convert.ToSingle((double)page.Width / img.Width), Convert.ToSingle((double)page.Height / img.Height));

                            // A page with sections draws only its header region of the background
                            // here; the summary follows the table. Pages without sections get the
                            // whole image stretched to the page.
                            if (p.HasSections())
                            {
                                DataPagePdfSection sec = p.GetSection(DataPagePdfSection.DataPagePdfSectionType.PageHeader);
                                if (sec != null)
                                {
                                    renderedSections.Add(sec.Name, new DataPagePdfRenderedSection());
                                    PdfRenderSection(grc, img, mult, sec);
                                }
                            }
                            else
                            {
                                grc.DrawImage(img, 0, 0, Mm(pageW), Mm(pageH));
                            }
                        }
                        else
                        {
                            // page.Width was set from the same millimetre value, so mult is about
                            // 1 and item coordinates are taken as points.
                            mult = new PointF(Convert.ToSingle((double)page.Width / Mm(pageW)), Convert.ToSingle((double)page.Height / Mm(pageH)));
                        }

                        foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
                        {
                            if (kv.Key.PageID != pageCounter + 1)
                                continue;

                            // Items outside any section always draw; section items wait for their
                            // section.
                            if (String.IsNullOrEmpty(kv.Key.SectionName) || renderedSections.ContainsKey(kv.Key.SectionName))
                            {
                                int rowOffset = 0;

                                foreach (Control c in kv.Value)
                                {
                                    Point loc = new Point(kv.Key.Location.X, kv.Key.Location.Y + rowOffset);

                                    if (!String.IsNullOrEmpty(kv.Key.SectionName))
                                    {
                                        DataPagePdfRenderedSection rs = renderedSections[kv.Key.SectionName];
                                        // Items in a section that was moved up are moved by the
                                        // same offset.
                                        if (rs.OffsetY != 0)
                                        {
                                            loc.Y += rs.OffsetY;
                                        }
                                    }

                                    if (c is TextBox)
                                    {
                                        string text = Validator.GetValue(kv.Key, c, true);

                                        // Line breaks are made uniform and trailing blanks
                                        // removed, so empty trailing lines neither count as text
                                        // nor use space.
                                        text = text.Replace(Environment.NewLine, "\n");
                                        text = text.TrimEnd('\n', ' ', '\t');

                                        // The 1.5 factor converts the design font size into points
                                        // together with mult.Y. Example: FontSize 10 and mult.Y
                                        // 0.5 give 7.5 points.
                                        XFont font = GetXFont(kv.Key.FontName, kv.Key.FontSize * mult.Y * 1.5);
                                        // Measured as one line, with breaks as spaces, to decide
                                        // whether the text fits unwrapped.
                                        XSize size = grc.MeasureString(text.Replace('\n', ' '), font);

                                        SizeF textArea = Sz(mult, kv.Key.Size);

                                        if (!String.IsNullOrWhiteSpace(text))
                                        {
                                            // Wraps when the item is multi-line or the text is too
                                            // wide. Lines step by the height of "W", and drawing
                                            // stops when the text runs out or the next line would
                                            // pass the area's height; text left over is not drawn.
                                            if (kv.Key.MultiLine == true || size.Width > textArea.Width)
                                            {
                                                // one-line height
                                                XSize sizeWidth = grc.MeasureString("W", font);

                                                // The y offset from the measured height and the
                                                // font's descent-to-ascent ratio places the baseline
                                                // inside the box below its top edge.
                                                PointF pi = Pt(mult, loc, size.Height + size.Height * font.Metrics.Descent / font.Metrics.Ascent);

                                                do
                                                {
                                                    // GetLine returns one line that fits the width and
                                                    // leaves the remainder in text, which the exit test
                                                    // below reads.
                                                    string str = TokenStr.GetLine(grc, font, ref text, textArea.Width, sizeWidth.Width);
                                                    grc.DrawString(str, font, blackBrush, new XPoint(pi.X, pi.Y));

                                                    if (String.IsNullOrWhiteSpace(text))
                                                        break;

                                                    pi.Y += Convert.ToSingle(sizeWidth.Height);
                                                    size.Height += sizeWidth.Height;
                                                }
                                                while (!(size.Height > textArea.Height));
                                            }
                                            else
                                            {
                                                PointF pi = Pt(mult, loc, size.Height + size.Height * font.Metrics.Descent / font.Metrics.Ascent);
                                                
                                                if (kv.Key.AlignRight)
                                                {
                                                    // Right alignment moves the start so the measured
                                                    // text ends at the area's right edge.
                                                    pi.X = Convert.ToSingle(pi.X + textArea.Width - size.Width);
                                                }

                                                grc.DrawString(text, font, blackBrush, new XPoint(pi.X, pi.Y));
                                            }
                                        }
                                    }
                                    else if (c is CheckBox)
                                    {
                                        CheckBox cb = (CheckBox)c;
                                        // A checked box is drawn as two diagonals across the
                                        // item's rectangle; an unchecked box draws nothing.
                                        if (cb.Checked == true)
                                        {
                                            RectangleF r = new RectangleF(Pt(mult, loc), Sz(mult, kv.Key.Size));
                                            grc.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                                            grc.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
                                        }
                                    }
                                    else if (c is SignPanel)
                                    {
                                        SignPanel sp = (SignPanel)c;
                                        if (sp.SignImage != null)
                                        {
                                            // The signature image is stretched into the item's
                                            // rectangle.
                                            grc.DrawImage(sp.SignImage, Xr(new RectangleF(Pt(mult, loc), Sz(mult, kv.Key.Size))));
                                        }

                                    }
                                    else if (c is DataTablePanel)
                                    {
                                        DataTablePanel tp = (DataTablePanel)c;

                                        // tableTopY remembers where the table starts, in design
                                        // units, for the summary placement below.
                                        tableTopY = loc.Y;

                                        while (tableCurrentRow < tp.Rows.Count)
                                        {
                                            DataRow r = tp.Rows[tableCurrentRow];

                                            Point locy = new Point(loc.X, loc.Y + sectY);
                                            // Width is set per column when borders are drawn; the
                                            // height is replaced by the tallest cell of the row.
                                            Size cellSize = new Size(0, 20);

                                            int rowHeight = 0;

                                            foreach (DataItem cl in tp.ColumnItems)
                                            {
                                                string text = r[cl.Name].ToString(); 

                                                XFont font = GetXFont(kv.Key.FontName, kv.Key.FontSize * mult.Y * 1.5);
                                                // Empty cells are measured as "W" so they still get
                                                // one line of height.
                                                XSize size = grc.MeasureString(String.IsNullOrWhiteSpace(text) ? "W" : text, font);
                                                SizeF textArea = Sz(mult, cl.Size);
                                                double yof = size.Height + size.Height * font.Metrics.Descent / font.Metrics.Ascent;
                                                PointF pi = Pt(mult, locy, yof + Mm(kv.Key.Table.RowPadding));
                                                
                                                if (size.Width > textArea.Width)
                                                {
                                                    pi.X = pi.X + Mm(1);
                                                    XSize sizeWidth = grc.MeasureString("W", font);
                                                    do
                                                    {
                                                        string str = TokenStr.GetLine(grc, font, ref text, textArea.Width, sizeWidth.Width);
                                                        grc.DrawString(str, font, blackBrush, new XPoint(pi.X, pi.Y));
                                                        
                                                        if (String.IsNullOrWhiteSpace(text))
                                                            break;

                                                        pi.Y += Convert.ToSingle(sizeWidth.Height);

                                                        // Single-line columns keep only the first wrapped
                                                        // line. Multi-line columns stop before a line would
                                                        // pass the column height; a height of 0 sets no
                                                        // limit.
                                                        if (!cl.MultiLine || textArea.Height > 0 && size.Height + Convert.ToSingle(sizeWidth.Height) > textArea.Height)
                                                        {
                                                            break;
                                                        }

                                                        size.Height += sizeWidth.Height;
                                                    }
                                                    while (true);
                                                }
                                                else
                                                {
                                                    if (cl.AlignRight)
                                                    {
                                                        // Right-aligned cells end 1 mm inside the right
                                                        // border; others start 1 mm inside the left border.
                                                        pi.X = Convert.ToSingle(pi.X + textArea.Width - size.Width - Mm(1));
                                                    }
                                                    else
                                                    {
                                                        pi.X = pi.X + Mm(1);
                                                    }
                                                    grc.DrawString(text, font, blackBrush, new XPoint(pi.X, pi.Y));
                                                }

                                                float padding = Mm((2 * kv.Key.Table.RowPadding));
                                                // Cell height goes back to design units by dividing
                                                // by mult.Y and rounding up. Example: text 12 points
                                                // high, RowPadding 1 (2 mm ≈ 5.67 points in total)
                                                // and mult.Y 0.5 give ceil(35.34) = 36.
                                                int cellHeight = Convert.ToInt32(Math.Ceiling((size.Height + padding) / mult.Y));
                                                if (cellHeight > rowHeight)
                                                    rowHeight = cellHeight;
                                                locy.X = locy.X + cl.Size.Width;
                                            }

                                            // Borders are drawn in a second pass over the columns,
                                            // once the row height is known, so all cells of a row
                                            // get the same height.
                                            locy.X = loc.X;

                                            cellSize.Height = rowHeight;
                                            foreach (DataItem cl in tp.ColumnItems)
                                            {
                                                cellSize.Width = cl.Size.Width;
                                                RectangleF r2 = new RectangleF(Pt(mult, locy), Sz(mult, cellSize));

                                                grc.DrawRectangle(pen, Xr(r2));
                                                locy.X = locy.X + cl.Size.Width;
                                            }

                                            tableCurrentRow++;
                                            sectY += cellSize.Height;
                                            // Reaching MaxHeight ends the page after the current
                                            // row; the rows drawn so far stay, and the next pass
                                            // continues from tableCurrentRow.
                                            if (sectY >= kv.Key.MaxHeight)
                                            {
                                                forceNewPage = true;
                                                break;
                                            }
                                        }

                                        if (tableCurrentRow >= tp.Rows.Count)
                                        {
                                            if (p.HasSections())
                                            {
                                                // On section pages the continuation decision is made
                                                // again by the summary check, replacing the flag set
                                                // by the row loop.
                                                forceNewPage = false;
                                                DataPagePdfSection sec = p.GetSection(DataPagePdfSection.DataPagePdfSectionType.DataSummary);
                                                if (sec != null)
                                                {
                                                    DataPagePdfRenderedSection rs = new DataPagePdfRenderedSection();
                                                    
                                                    // The summary moves to a continuation page when the
                                                    // table's bottom passes the summary's designed top.
                                                    if (tableTopY + sectY > sec.Location.Y)
                                                    {
                                                        forceNewPage = true;

                                                    }
                                                    else
                                                    {
                                                        if (sec.LocationType == DataPagePdfSection.DataPagePdfSectionLocationType.Reduce)
                                                        {
                                                            // A Reduce summary moves up to sit right under the
                                                            // table. Example: table top 400, table height 100
                                                            // and summary Y 800 give OffsetY -300, so it is
                                                            // drawn at 500.
                                                            rs.OffsetY = tableTopY + sectY - sec.Location.Y;
                                                        }

                                                        // The section is drawn moved by OffsetY; its stored
                                                        // location on the shared DataPage stays as designed.
                                                        renderedSections.Add(sec.Name, rs);
                                                        // Recording the section first lets its items,
                                                        // processed later in uis order, be drawn with the
                                                        // same OffsetY.
                                                        PdfRenderSection(grc, img, mult, sec, rs.OffsetY);
                                                        // The summary's height counts toward the space used
                                                        // on this page.
                                                        sectY += sec.Size.Height;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    rowOffset = rowOffset + kv.Key.ControlRowOffset;
                                }
                            }

                        }

                        sectPageNum++;
                    }
                    while (forceNewPage);
                }
                finally
                {
                    // The image, loader and graphics are disposed per DataPage. grc is created
                    // anew on each continuation pass, which disposes the previous one; the last
                    // one is disposed here.
                    if (img != null)
                        img.Dispose();
                    if (iml != null)
                        iml.Dispose();
                    if (grc != null)
                        grc.Dispose();
                }

                // Moves to the next DataPage, whose items have the next PageID.
                pageCounter++;
            }

            // Runtime values such as page numbers are only meaningful while rendering, so they are
            // cleared before returning.
            Data.Runtime.Clear();
            return doc;
        }

        private XFont GetXFont(string familyName, double emSize)
        {
            // Unicode encoding with the font always embedded, so the PDF carries the glyphs it
            // uses.
            XPdfFontOptions opts = new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Always);
            return new XFont(familyName, emSize, XFontStyleEx.Regular, opts);
        }

        /// <summary>
        /// Draws a section at its designed place, moved vertically by offsetY design units. Without
        /// its own image the matching region of the page background is copied; otherwise the
        /// section's image is stretched into the rectangle.
        /// </summary>
        private void PdfRenderSection(XGraphics gr, XImage img, PointF mult, DataPagePdfSection sec, int offsetY = 0)
        {
            RectangleF recDraw = new RectangleF(Pt(mult, sec.Location, mult.Y * offsetY), Sz(mult, sec.Size));

            if (String.IsNullOrWhiteSpace(sec.ImageName))
            {
                // The source rectangle is scaled by mult like the destination, so the section's
                // designed region of the background image is cropped and copied into place.
                RectangleF recSrc = new RectangleF(Pt(mult, sec.Location), Sz(mult, sec.Size));
                gr.DrawImage(img, Xr(recDraw), Xr(recSrc), XGraphicsUnit.Point);
            }
            else
            {
                // A missing section image is logged and nothing is drawn for that section.
                using (XImage imgSec = ImageLoader.GetXImage(Data.FilePath, sec.ImageName))
                {
                    if (imgSec != null)
                    {
                        gr.DrawImage(imgSec, Xr(recDraw));
                        imgSec.Dispose();
                    }
                    else
                        Logger.Error("Nenalen zdroj pro tisk: " + sec.ImageName);
                }
            }
        }
        
        /// <summary>
        /// Converts a GDI+ rectangle to the PDFsharp type with the same numbers.
        /// </summary>
        private static XRect Xr(RectangleF r)
        {
            return new XRect(r.X, r.Y, r.Width, r.Height);
        }

        /// <summary>
        /// Scales a design size to points by mult on each axis.
        /// </summary>
        private SizeF Sz(PointF mult, Size size)
        {
            return new SizeF(Convert.ToSingle(mult.X * size.Width), Convert.ToSingle(mult.Y * size.Height));
        }

        /// <summary>
        /// Scales a design point to points by mult on each axis.
        /// </summary>
        private PointF Pt(PointF mult, Point point)
        {
            return new PointF(Convert.ToSingle(mult.X * point.X), Convert.ToSingle(mult.Y * point.Y));
        }

        /// <summary>
        /// yOffset is added after scaling, so it must already be in points. Example: mult.Y 0.5, Y
        /// 100 and yOffset 8 give 58.
        /// </summary>
        private PointF Pt(PointF mult, Point point, double yOffset)
        {
            return new PointF(Convert.ToSingle(mult.X * point.X), Convert.ToSingle(mult.Y * point.Y + yOffset));
        }

        /// <summary>
        /// Millimetres to points, about 2.835 points per millimetre.
        /// </summary>
        private float Mm(int mm)
        {
            return Convert.ToSingle(XUnit.FromMillimeter(mm));
        }
        #endregion

        /// <summary>
        /// The flag goes into DocInfo first so GetData saves the unlocked state, then controls
        /// return to each item's own read-only setting.
        /// </summary>
        public void Unlock()
        {
            this.DocInfo.Locked = false;
            SetLock(false);
        }

        /// <summary>
        /// Sets the flag saved by GetData, then makes every control read-only.
        /// </summary>
        public void Lock()
        {
            this.DocInfo.Locked = true;
            SetLock(true);
        }

        /// <summary>
        /// locked forces read-only; unlocked restores each item's IsReadOnly. Unlike SetReadOnly,
        /// colours and TabStop are left unchanged.
        /// </summary>
        private void SetLock(bool locked)
        {
            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                foreach (Control c in kv.Value)
                {
                    if (c is TextBox)
                    {
                        ((TextBox)c).ReadOnly = locked || kv.Key.IsReadOnly;
                    }
                    else if (c is CheckBox)
                    {
                        c.Enabled = !locked && !kv.Key.IsReadOnly;
                    }
                    else if (c is SignPanel)
                    {
                        ((SignPanel)c).ReadOnly =  locked || kv.Key.IsReadOnly;
                    }
                    else if (c is DataTablePanel)
                    {
                        ((DataTablePanel)c).ReadOnly = locked || kv.Key.IsReadOnly;
                    }
                }
            }
        }
        

        /// <summary>
        /// Rescales the page image and every control from design values, so repeated calls do not
        /// build on each other. Example: zoom 1.5, Location (100, 40) and second row with
        /// ControlRowOffset 20 give (150, 90).
        /// </summary>
        public void Zoom(double zoom)
        {
            this.zoom = zoom;

            // The picture's parent is cast to Panel, and both scroll positions go back to 0 before
            // resizing.
            Panel panel = Picture.Parent as Panel;
            panel.VerticalScroll.Value = 0;
            panel.HorizontalScroll.Value = 0;

            // StretchImage makes the image fill the resized picture box.
            Picture.SizeMode = PictureBoxSizeMode.StretchImage;
            if (Picture.Image != null)
            {
                Picture.Width = Convert.ToInt32(Picture.Image.Width * zoom);
                Picture.Height = Convert.ToInt32(Picture.Image.Height * zoom);
            }

            foreach (KeyValuePair<DataItem, List<Control>> kv in uis)
            {
                int offsetY = 0;

                foreach (Control c in kv.Value)
                {
                    c.Location = new Point(Convert.ToInt32(kv.Key.Location.X * zoom), Convert.ToInt32((kv.Key.Location.Y + offsetY) * zoom));
                    c.Size = new Size(Convert.ToInt32(kv.Key.Size.Width * zoom), Convert.ToInt32(kv.Key.Size.Height * zoom));

                    if (c is TextBox)
                    {
                        TextBox tb = (TextBox)c;
                        // Only TextBox and DataTablePanel fonts follow the zoom; CheckBox and
                        // SignPanel keep their font.
                        tb.Font = new Font(tb.Font.FontFamily, Convert.ToSingle(kv.Key.FontSize * zoom));
                    }
                    else if (c is DataTablePanel)
                    {
                        DataTablePanel tp = (DataTablePanel)c;
                        tp.Font = new Font(tp.Font.FontFamily, Convert.ToSingle(kv.Key.FontSize * zoom));
                        // The table panel also gets the factor so it can scale its own contents.
                        tp.Zoom(zoom);
                    }

                    offsetY = offsetY + kv.Key.ControlRowOffset;
                }
            }
        }


        /// <summary>
        /// Removes and disposes every control. isClosing stops Enter and Leave handlers from
        /// running on controls being taken away. The item keys stay in uis with empty lists, so
        /// FindSender finds nothing afterward.
        /// </summary>
        public void Close()
        {
            isClosing = true;
            try
            {
                foreach (DataItem itm in uis.Keys)
                {
                    List<Control> vals = uis[itm];
                    for (int x = 0; x < vals.Count; x++)
                    {
                        Control c = vals[x];
                        c.Visible = false;
                        if (c.Parent != null)
                        {

                            c.Parent.Controls.Remove(c);
                        }
                        c.Dispose();
                        // The slot is nulled before the list is cleared; only the lists change,
                        // not the dictionary being enumerated.
                        vals[x] = null;
                    }
                    vals.Clear();
                }

            }
            finally
            {
                // Reset in finally so later events are handled again even when disposing a control
                // throws.
                isClosing = false;
            }
       }


    }
}
