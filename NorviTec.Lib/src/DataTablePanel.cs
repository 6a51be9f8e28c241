/*
 * Hosts a grid bound to a DataTable that this control builds from a DataItemTable, and keeps the
 * two in step. Init makes the data and grid columns, using two hidden bookkeeping columns per row:
 * a key and a flag state. Key handling appends rows from the last cell or last row. Row events
 * remove appended rows the user never edited. Cell events copy values into Tab-added rows. Column
 * changes and row creation drive Validator formula evaluation for the row being changed. Init must
 * run before the grid is used, since most handlers read table and dataUI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using NorviTec.Cls;
using NorviTec.Resources;
using static NorviTec.Resources.ResourceText;

namespace NorviTec
{
    public class DataTablePanel : UserControl
    {
        #region Private vars & startup methods
        /// <summary>
        /// Name of a hidden string column holding a per-row key. dt_TableNewRow fills it from
        /// DateTime.Now.Ticks, and GetRowIndex matches grid rows by it.
        /// </summary>
        public static readonly string RowKey = "__rowkey";
        /// <summary>
        /// Cell error texts ending with this suffix are painted with Config.WarnColor. All other
        /// non-blank error texts get Config.ErrorColor.
        /// </summary>
        public static readonly string RowSoftErrorSuffix = "[@__softerror]";
        /// <summary>
        /// Name of a hidden int column holding RowStateE flags per row. No grid column is made for
        /// it, so the user never sees it.
        /// </summary>
        public static readonly string RowState = "__rowstate";
        /// <summary>
        /// NewByTab marks a row appended by Tab or Down. Unmodified marks an appended row not yet
        /// edited, which dgv_RowLeave queues for removal. A Down row starts as 3 (both flags) and a
        /// Tab row as 1.
        /// </summary>
        [Flags]
        private enum RowStateE : int { NewByTab = 0x1, Unmodified = 0x2 }

        private DataFormUI dataUI;
        private DataForm data;
        public bool Initializing { get; set; }
        private MyDataGridView dgv;
        private DataItemTable table;
        private DataTable dt;
        private DataRow dtSrcRow = null; // a TAB utáni lemásoláshoz
        private DataRow dtRowRemove = null; // amit ki kéne venni
        /// <summary>
        /// True while this class removes or deletes a row, so the RowLeave raised by that removal
        /// neither queues nor resets anything.
        /// </summary>
        private bool dtRowRemoving = false;

        private IDev dev;

        private ContextMenuStrip ctx;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set at the end of dgv_PreviewKeyDown. dgv_CellEnter reads it afterwards to copy values
        /// only into cells reached by Tab.
        /// </summary>
        public System.Windows.Forms.Keys LastKeyCode { get; set; }
        public bool LastShift { get; set; }

        public DataTablePanel()
        {
            InitializeComponent();

            // The grid is built in code after InitializeComponent, and Init adds its columns
            // later.
            dgv = new MyDataGridView();
            ((System.ComponentModel.ISupportInitialize)(dgv)).BeginInit();
            this.SuspendLayout();

            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv.Location = new System.Drawing.Point(0, 0);
            dgv.Name = "dgv";
            dgv.RowTemplate.Height = 24;
            dgv.Size = new System.Drawing.Size(392, 175);
            dgv.TabIndex = 0;

            // With AutoGenerateColumns off, only the grid columns Init creates are shown, so the
            // RowKey and RowState data columns stay hidden.
            dgv.AutoGenerateColumns = false;
            dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.Controls.Add(dgv);

            ((System.ComponentModel.ISupportInitialize)(dgv)).EndInit();
            this.ResumeLayout(false);

            // The grid is bound to a DataTable owned by this panel. Events on both the table and
            // the grid drive row state, formula defaults and recalculation.
            dt = new DataTable();
            dt.TableNewRow += new DataTableNewRowEventHandler(dt_TableNewRow);
            dt.ColumnChanged += new DataColumnChangeEventHandler(dt_ColumnChanged);
            dgv.DataSource = dt;
            dgv.CellEnter += new DataGridViewCellEventHandler(dgv_CellEnter);
            dgv.CellLeave += new DataGridViewCellEventHandler(dgv_CellLeave);
            dgv.CellPainting += new DataGridViewCellPaintingEventHandler(dgv_CellPainting);
            dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
            dgv.RowEnter += new DataGridViewCellEventHandler(dgv_RowEnter);
            dgv.RowLeave += new DataGridViewCellEventHandler(dgv_RowLeave);
            dgv.PreviewKeyDown += new PreviewKeyDownEventHandler(dgv_PreviewKeyDown);
            dgv.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgv_EditingControlShowing);

            // The context menu offers the same delete and copy actions as the keyboard, through
            // DeleteRow and CopyRow.
            ctx = new ContextMenuStrip();
            ctx.Items.Add(ResourceText.GetString(ResourceKey.Btn_DeleteRow)).Click += new EventHandler(ctxDel_Click);
            ctx.Items.Add(ResourceText.GetString(ResourceKey.Btn_CopyRow)).Click += new EventHandler(ctxCopy_Click);
            dgv.ContextMenuStrip = ctx;
        }

        /// <summary>
        /// Rows queued by RowLeave are removed here, on the next RowEnter, not inside RowLeave
        /// itself. dtRowRemoving makes the RowLeave raised by this removal return at once. A queued
        /// row that is itself entered (Mono raises RowLeave/RowEnter on every cell change, also
        /// within one row) is kept and unqueued; RowLeave queues it again when it is left.
        /// </summary>
        private void dgv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dtRowRemove != null && ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row == dtRowRemove)
                dtRowRemove = null;
            if (dtRowRemove != null)
            {
                dtRowRemoving = true;
                try
                {
                    dt.Rows.Remove(dtRowRemove);
                }
                finally
                {
                    dtRowRemove = null;
                    dtRowRemoving = false;
                }
            }
        }

        /// <summary>
        /// If the left row still has the Unmodified bit, it is queued in dtRowRemove for
        /// dgv_RowEnter to remove. Any other row gets state 0, which clears NewByTab so later cell
        /// entries copy nothing into it. Example: Down adds a row with state 3, and leaving it
        /// untouched queues it. If the user types first, bit 2 is cleared (3 becomes 1), and
        /// leaving then sets 0.
        /// </summary>
        private void dgv_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dtRowRemoving) return;

            DataRowView dr = (DataRowView)dgv.Rows[e.RowIndex].DataBoundItem;

            int rowState = 0;
            if (dr[RowState] != DBNull.Value)
                rowState = (int)dr[RowState];

            if ((rowState & (int)RowStateE.Unmodified) > 0)
            // Delete Row - ha nincs módosítva
            {
                dtRowRemove = dr.Row;
            }
            else
                dr[RowState] = 0;
        }

        /// <summary>
        /// Cells with error text get a warning or error background. They are painted without the
        /// ErrorIcon part, so the colour alone marks the problem. Handled stops the default
        /// painting, which would draw the icon.
        /// </summary>
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.ErrorText))
            {
                if (e.ErrorText.EndsWith(RowSoftErrorSuffix))
                    e.CellStyle.BackColor = Config.WarnColor;
                else
                    e.CellStyle.BackColor = Config.ErrorColor;
                
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground |
                    DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the column's item as the status hint. Then, in a row added by Tab, it fills an
        /// empty cell from dtSrcRow, the row that was last when Tab was pressed. This happens only
        /// if the last key was Tab, and the copy clears the Unmodified bit.
        /// </summary>
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // mezőnév hint beállítása
            DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
            DataItem di = table.Columns.FirstOrDefault(x => x.Name == col.DataPropertyName);
            dataUI.StatusHint.SetHint(di);

            DataGridViewCell cell = dgv.CurrentCell;

            if (di.IsReadOnly) return;

            // TAB jelzése - új sorra
            if (cell != null)
            {
                DataGridViewColumn ActColumn = cell.OwningColumn;

                if (ActColumn != null)
                {
                    DataRowView drv = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem);

                    int rowState = 0;
                    if (drv[RowState] != DBNull.Value)
                        rowState = (int)drv[RowState];

                    if ((rowState & (int)RowStateE.NewByTab) > 0 && dtSrcRow != null)
                    {
                        // A source row removed from the table in the meantime is Detached and is
                        // not read.
                        if (dtSrcRow.RowState != DataRowState.Detached)
                        {
                            // Only empty cells are filled, so typed values and formula defaults
                            // already in the row are kept.
                            if (drv[ActColumn.DataPropertyName] == DBNull.Value)
                            {
                                if (LastKeyCode == System.Windows.Forms.Keys.Tab)
                                {
                                    try
                                    {
                                        drv[ActColumn.DataPropertyName] = dtSrcRow[ActColumn.DataPropertyName];
                                        rowState = rowState & ~(int)RowStateE.Unmodified;
                                        drv[RowState] = rowState;
                                    }
                                    catch (Exception) { } // nem baj; biztosan nem lesz ilyen oszlop vagy típus
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the hint that dgv_CellEnter set for this cell.
        /// </summary>
        private void dgv_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            dataUI.StatusHint.SetHint(null);
        }

        /// <summary>
        /// Any change in an editable cell clears the Unmodified bit, so dgv_RowLeave keeps the row.
        /// Example: state 3 becomes 1.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
            DataItem di = table.Columns.FirstOrDefault(x => x.Name == col.DataPropertyName);
            if (di.IsReadOnly) return;

            DataRowView dr = (DataRowView)dgv.Rows[e.RowIndex].DataBoundItem;

            dr[RowState] = (int)dr[RowState] & ~(int)RowStateE.Unmodified;
        }

        /// <summary>
        /// Every change to an editable data column makes Validator recompute with this row as its
        /// current row, then repaints the grid. Errors are logged, not thrown. The current row is
        /// cleared afterwards so later evaluations do not see this row.
        /// </summary>
        void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e) // az oszlopértékek átírása, formulák háxolása
        {
            if (Initializing) return;
            if (table == null) return;

            string col = e.Column.ColumnName;
            DataItem di = table.Columns.FirstOrDefault(x => x.Name == col);
            if (di == null || di.IsReadOnly) return;

            try
            {
                Validator.SetCurrentRow(e.Row);

                Validator.Recalc(di, this, false);
                dgv.Refresh();
            }
            catch (Exception ex)
            {
                Logger.Error4("ColumnChanged: " + col + " - " + ex.Message, null);
            }
            finally { Validator.SetCurrentRow(null); }
        }

        /// <summary>
        /// Raised by every dt.NewRow call, before the caller sets its own RowState. It stamps
        /// RowKey, defaults RowState to 0, and writes each column's formula result when that result
        /// is non-blank text. While Initializing, new rows get none of this.
        /// </summary>
        void dt_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (Initializing) return;

            e.Row[RowKey] = DateTime.Now.Ticks.ToString(); // kell a kommitálhatóság miatt
            if (e.Row[RowState] == DBNull.Value) e.Row[RowState] = 0;

            if (table == null) return;

            // a formula default értékek beírása
            foreach (DataItem ditem in ColumnItems)
            {
                if (!string.IsNullOrWhiteSpace(ditem.Formula))
                {
                    Validator.SetCurrentRow(e.Row);
                    try
                    {
                        string val = Validator.Evaluate("DataRow.NewRow: " + ditem.Name, ditem.Formula, string.Empty);
                        if (!string.IsNullOrWhiteSpace(val))
                        {
                            e.Row[ditem.Name] = val;
                        }
                    }
                    finally { Validator.SetCurrentRow(null); }
                }
            }
        }

        public bool ReadOnly { get { return dgv.ReadOnly; } set { dgv.ReadOnly = value; } }

        /// <summary>
        /// Stores the form objects and sets grid options from the table and Config. It then builds
        /// data and grid columns in the table's order and adds one starting row. It is meant to run
        /// once, since a second call would add the bookkeeping columns again.
        /// </summary>
        internal void Init(DataFormUI dataUI, DataForm data, DataItemTable table, IDev dev)
        {
            this.dataUI = dataUI;
            this.data = data;
            this.table = table;

            // Column width reporting to dev is wired only in developer mode, where column resizing
            // is also always allowed.
            if (Config.Dev)
            {
                this.dev = dev;
                dgv.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgv_ColumnWidthChanged);
            }

            dgv.RowHeadersVisible = table.RowHeadersVisible;
            dgv.ColumnHeadersVisible = table.ColumnHeadersVisible;

            dgv.AllowUserToResizeColumns = Config.Dev || table.ColumnResizeEnabled;

            // Users cannot add rows through the grid's new-row line. Rows come from Init, Tab,
            // Down and CopyRow. With StandardTab off, Tab moves between cells instead of leaving
            // the grid.
            dgv.AllowUserToAddRows = false;
            dgv.StandardTab = false;

            DataGridViewTextBoxCell cellLeft = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell cellRight = new DataGridViewTextBoxCell();
            cellLeft.Style.WrapMode = DataGridViewTriState.True;
            cellLeft.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            cellRight.Style.Alignment = DataGridViewContentAlignment.TopRight;
            cellRight.Style.WrapMode = DataGridViewTriState.True;

            DataGridViewTextBoxCell cellReadOnlyLeft = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell cellReadOnlyRight = new DataGridViewTextBoxCell();
            cellReadOnlyLeft.Style.BackColor = Config.ReadOnlyColor;
            cellReadOnlyRight.Style.BackColor = Config.ReadOnlyColor;
            cellReadOnlyRight.Style.Alignment = DataGridViewContentAlignment.TopRight;

            // The two bookkeeping columns come first. RowKey takes the default string type and
            // RowState is an int column.
            DataColumn colrk = new DataColumn() { ColumnName = DataTablePanel.RowKey };
            dt.Columns.Add(colrk);

            DataColumn colrs = new DataColumn() { ColumnName = DataTablePanel.RowState, DataType = typeof(int) };
            dt.Columns.Add(colrs);

            foreach (DataItem ditem in table.Columns)
            {
                DataColumn col = null;
                DataGridViewColumn gcol = null;

                bool ro = ditem.IsReadOnly;

                // Only items whose ControlType is the TextBox type name get a column. Other items
                // are skipped, and ColumnItems leaves them out.
                if (ditem.ControlType.Equals(typeof(TextBox).ToString()))
                {
                    col = new DataColumn() { ColumnName = ditem.Name, Caption = ditem.FriendlyName };
                    // A data column limit is set only for a positive MaxLength, so 0 or less means
                    // no limit.
                    if (ditem.MaxLength > 0) col.MaxLength = ditem.MaxLength;
                    DataGridViewCell cellTemplate = null;
                    // Four shared templates: cellLeft and cellRight are editable, left and right
                    // aligned. cellReadOnlyLeft and cellReadOnlyRight are read-only, with the
                    // read-only colour.
                    if (ro) cellTemplate = ditem.AlignRight ? cellReadOnlyRight : cellReadOnlyLeft; else cellTemplate = ditem.AlignRight ? cellRight : cellLeft;
                    gcol = new DataGridViewColumn()
                    {
                        CellTemplate = cellTemplate, DataPropertyName = ditem.Name, Name = ditem.Name,
                        HeaderText = ditem.FriendlyName, Width = ditem.Size.Width, ReadOnly = ro
                    };
                }

                if (col != null)
                {
                    dt.Columns.Add(col);
                    dgv.Columns.Add(gcol);
                }
            }

            // csak DataTabla alapú gridview esetén kell manuálisan új sorok
            DataRow newRow = dt.NewRow();
            // The starting row has state 0, so leaving it untouched never removes it.
            newRow[DataTablePanel.RowState] = 0;
            dt.Rows.Add(newRow);
        }

        /// <summary>
        /// The editing control's Tag marks that the key handler is already attached. A control
        /// shown again therefore does not get a second handler, and its keys are not handled twice.
        /// </summary>
        void dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ////////// TAB-ra is váltsunk
            if (e.Control.Tag == null)
            {
                e.Control.PreviewKeyDown += new PreviewKeyDownEventHandler(dgv_PreviewKeyDown); 
                e.Control.Tag = 1;
            }

            /////////// maxhossz

            DataGridViewColumn col = dgv.CurrentCell.OwningColumn;
            DataItem di = Table.Columns.FirstOrDefault(x => x.Name == col.DataPropertyName);
            if (e.Control is TextBox)
            {
                TextBox tb = (TextBox)e.Control;
                if (di != null && di.MaxLength > 0)
                    tb.MaxLength = di.MaxLength;
                else tb.MaxLength = 32767;
            }
        }

        /// <summary>
        /// Handles keys from the grid and from its editing controls. F3 opens a list picker,
        /// Ctrl+Delete deletes the row, and Tab on the last cell or Down on the last row appends a
        /// row. The key is stored last, so dgv_CellEnter sees it for the cell the key leads to.
        /// </summary>
        void dgv_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (dgv.CurrentCell != null)
                {
                    DataGridViewCell cell = dgv.CurrentCell;
                    DataGridViewColumn col = cell.OwningColumn;
                    if (col != null)
                    {
                        DataItem di = table.Columns.FirstOrDefault(x => x.Name == col.DataPropertyName);
                        // The picker opens only for editable items that have a ListID.
                        if (di != null && !di.IsReadOnly && !string.IsNullOrEmpty(di.ListID))
                        {
                            // The cell rectangle is turned into screen coordinates so the picker
                            // can be placed at the cell. Its height is passed as well.
                            Rectangle r = dgv.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                            Point p = dgv.PointToScreen(r.Location);

                            using (InSelectF frm = new InSelectF(string.Empty, this.dataUI, data, di, dgv, p, r.Height))
                            {
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    // While editing, the chosen text goes into the editing control
                                    // and is committed with the edit. Otherwise the cell value is
                                    // set directly, with dirty notifications around it.
                                    if (dgv.EditingControl != null)
                                    {
                                        dgv.EditingControl.Text = frm.SelectedValue;
                                    }
                                    else
                                    {
                                        dgv.NotifyCurrentCellDirty(true);
                                        dgv.CurrentCell.Value = frm.SelectedValue;
                                        dgv.NotifyCurrentCellDirty(false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.Delete)
            {
                DeleteRow();
            }
            else if (e.KeyCode == Keys.Tab && !e.Shift) // ezt azért kellett betenni, mert nem mindig kapjuk meg az utolsó cellából a TAB-ot pl. dátum mezőnél!
            {
                // Acts only on the last column of the last row. IsInputKey makes the grid treat
                // Tab as input, and the current row becomes dtSrcRow. The new row gets NewByTab
                // without Unmodified, so dgv_CellEnter copies into it and it is kept even if left
                // untouched.
                if (dgv.CurrentCellAddress.X == dgv.ColumnCount - 1)
                {
                    if (dgv.CurrentCellAddress.Y == dgv.Rows.Count - 1)
                    {
                        e.IsInputKey = true;
                        object o = dgv.CurrentRow.DataBoundItem;
                        if (o != null && o is DataRowView)
                            dtSrcRow = ((DataRowView)o).Row;
                        else
                            dtSrcRow = null;

                        DataRow newRow = dt.NewRow();
                        newRow[DataTablePanel.RowState] = RowStateE.NewByTab;
                        dt.Rows.Add(newRow);
                    }
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                // dtSrcRow is cleared first, so Down anywhere ends copying for a pending Tab row.
                // On the last row, a row with state 3 is appended. It is copied into only if Tab
                // later enters its cells, and dgv_RowLeave removes it if it is left unedited.
                dtSrcRow = null;
                if (dgv.CurrentCellAddress.Y == dgv.Rows.Count - 1)
                {
                    object o = dgv.CurrentRow.DataBoundItem;
                    if (o != null && o is DataRowView)
                        dtSrcRow = ((DataRowView)o).Row;
                    else
                        dtSrcRow = null;

                    DataRow newRow = dt.NewRow();

                    newRow[DataTablePanel.RowState] = (int)RowStateE.NewByTab | (int)RowStateE.Unmodified; // új sor auto
                    dt.Rows.Add(newRow);
                }
            }

            LastKeyCode = e.KeyCode;
            LastShift = e.Shift;
        }

        /// <summary>
        /// Needs a current cell outside the new-row line and a Yes to the confirmation. A pending
        /// edit is cancelled first, and dtRowRemoving keeps the resulting RowLeave from queuing
        /// anything. After Delete, Validator recalculates under the item name OPEN_DONE with no
        /// current row. Errors are logged.
        /// </summary>
        private void DeleteRow()
        {
            bool ok = false;
            if (dgv.CurrentCell != null)
            {
                if (dgv.CurrentRow.IsNewRow) return;
                ok = true;
            }

            if (ok)
            {
                if (Msg.YesNo(ResourceText.GetString(ResourceKey.Msg_DeleteRow)) == DialogResult.Yes)
                {
                    DataRowView dr = (DataRowView)dgv.CurrentRow.DataBoundItem;

                    if (dr != null)
                    {
                        if (dr.IsEdit) dr.CancelEdit();
                        try
                        {
                            dtRowRemoving = true;
                            dr.Delete();
                            Validator.SetCurrentRow(null);
                            DataItem di1 = new DataItem();
                            di1.Name = "OPEN_DONE";
                            Validator.Recalc(di1, new TextBox(), false);
                            dgv.Refresh();
                        }
                        catch (Exception ex)
                        {
                            Logger.Error4("DeleteRow: " + ex.Message, null);
                        }
                        finally
                        {
                            dtRowRemoving = false;
                            Validator.SetCurrentRow(null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends any pending edit so the copy sees typed values, then appends a row with state 0 so
        /// it is never auto-removed. NewRow gives it its own RowKey and formula defaults, and
        /// editable values are copied over them. Read-only columns are left to the recalculation,
        /// which runs with the new row as current row.
        /// </summary>
        private void CopyRow()
        {
            bool ok = false;
            if (dgv.CurrentCell != null)
            {
                if (dgv.CurrentRow.IsNewRow) return;
                ok = true;
            }

            if (ok)
            {
                DataRowView dr = (DataRowView)dgv.CurrentRow.DataBoundItem;

                if (dr != null)
                {
                    if (dr.IsEdit) dr.EndEdit();

                    DataRow drNew = dt.NewRow();
                    drNew[DataTablePanel.RowState] = 0;

                    foreach (DataItem ditem in ColumnItems)
                    {
                        if (!ditem.IsReadOnly)
                            drNew[ditem.Name] = dr[ditem.Name];
                    }

                    dt.Rows.Add(drNew);

                    try
                    {
                        Validator.SetCurrentRow(drNew);
                        DataItem di1 = new DataItem();
                        di1.Name = "OPEN_DONE";
                        Validator.Recalc(di1, new TextBox(), false);
                        dgv.Refresh();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error4("CopyRow: " + ex.Message, null);
                    }
                    finally { Validator.SetCurrentRow(null); }
                }
            }
        }

        private void ctxDel_Click(object sender, EventArgs e)
        {
            DeleteRow();
        }

        private void ctxCopy_Click(object sender, EventArgs e)
        {
            CopyRow();
        }

        /// <summary>
        /// Reports new column widths to the developer tool, when one was given to Init.
        /// </summary>
        private void dgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (dev != null) dev.WidthChanged("Column: " + e.Column.Name, e.Column.Width);
        }
        #endregion
        /// <summary>
        /// These expose the bound table and its collections directly. Rows made elsewhere with
        /// DataTable.NewRow still get RowKey, state and defaults from dt_TableNewRow.
        /// </summary>
        public DataTable DataTable { get { return dt; } }
        public DataRowCollection Rows { get { return dt.Rows; } }
        public DataColumnCollection Columns { get { return dt.Columns; } }
        public DataItemTable Table { get { return table; } }
        /// <summary>
        /// The table's items that have a column here; Init makes columns for TextBox items only.
        /// </summary>
        internal IEnumerable<DataItem> ColumnItems { get { return table.Columns.Where(x => dt.Columns.Contains(x.Name)); } }
        /// <summary>
        /// Widths are scaled from each item's design width, not the current width, so repeated
        /// zooms do not compound. Example: width 90 at zoom 1.25 gives 112.5, which Convert.ToInt32
        /// rounds to even, 112. Columns without a matching item keep their width.
        /// </summary>
        internal void Zoom(double zoom)
        {
            if (dgv != null)
            {
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    DataItem di = Table.Columns.FirstOrDefault(x => x.Name == col.DataPropertyName);
                    if (di != null)
                    {
                        col.Width = Convert.ToInt32(di.Size.Width * zoom);
                    }
                }
            }
        }

        /// <summary>
        /// Finds a data row's grid index by comparing RowKey strings over all grid rows. A null row
        /// gives 0, while an empty key or no match gives -1.
        /// </summary>
        internal int GetRowIndex(DataRow row)
        {
            if (row == null) return 0;
            string key = row[RowKey].ToString();
            if (string.IsNullOrEmpty(key)) return -1;

            foreach (DataGridViewRow gvRow in dgv.Rows)
            {
                if (gvRow.DataBoundItem != null && gvRow.DataBoundItem is DataRowView)
                {
                    string skey = ((DataRowView)gvRow.DataBoundItem)[RowKey].ToString();
                    if (key == skey) return gvRow.Index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Commits only when a cell or row edit is pending. EndEdit pushes the editing control's
        /// value into the cell, then EndCurrentEdit on the binding's CurrencyManager commits the
        /// row edit into the DataTable. Returns whether anything was pending.
        /// </summary>
        internal bool CommitRow()
        {
            if (dgv.IsCurrentCellDirty || dgv.IsCurrentRowDirty)
            {
                dgv.EndEdit();
                ((CurrencyManager)dgv.BindingContext[dgv.DataSource, dgv.DataMember]).EndCurrentEdit();
                return true;
            }
            else return false;


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the panel's own size and scaling mode. The constructor adds the grid after
        /// this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DataTablePanel";
            this.Size = new System.Drawing.Size(392, 175);
            this.ResumeLayout(false);
        }
    }
}
