/*
 * Shows a small window just under a control that lists the rows of the item's DataList in two
 * columns, value and display text, and narrows them as the user types. The filter box starts with
 * the given text, and each change rebuilds the grid's DataSource from DataListSource.Rows. Enter
 * or a double-click stores the current row's value in SelectedValue and sets DialogResult to OK,
 * which closes the form when it is shown modally. Esc sets Cancel, and Up or Down moves focus from
 * the filter box into the grid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NorviTec
{
    /// <summary>
    /// Picks a row of the item's list (F3 on a field with ListID). The text typed in the filter
    /// narrows the rows; Enter or a double-click takes the selected row's ListValue.
    /// </summary>
    public class InSelectF : Form
    {
        private readonly DataListSource source;
        private readonly TextBox tbFilter = new TextBox();
        private readonly DataGridView grid = new DataGridView();

        public string SelectedValue { get; private set; }

        /// <summary>
        /// Passes the control's top-left screen point and its height, so the window opens directly
        /// below the control.
        /// </summary>
        public InSelectF(string text, DataFormUI dataUI, DataForm data, DataItem item, Control c)
            : this(text, dataUI, data, item, c, c.PointToScreen(Point.Empty), c.Height)
        {
        }

        public InSelectF(string text, DataFormUI dataUI, DataForm data, DataItem item, Control c, Point location, int height)
        {
            Text = string.IsNullOrWhiteSpace(item.FriendlyName) ? item.Name : item.FriendlyName;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            // The window's top edge is the control's bottom edge.
            Location = new Point(location.X, location.Y + height);
            // Example: ListValueWidth 100 and ListDisplayWidth 150 give 100 + 150 + 60 = 310,
            // which is below 360, so the window is 360 wide.
            Size = new Size(Math.Max(360, item.ListValueWidth + item.ListDisplayWidth + 60), 300);
            KeyPreview = true;

            // When no list has this ListID, a new DataList carrying only that ListID is used
            // instead.
            DataList list = data.Lists.FirstOrDefault(x => x.ListID == item.ListID) ?? new DataList { ListID = item.ListID };
            source = new DataListSource(list, item);

            tbFilter.Dock = DockStyle.Top;
            tbFilter.Text = text ?? string.Empty;
            tbFilter.TextChanged += (s, e) => Fill();

            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoGenerateColumns = false;
            // AutoGenerateColumns is false, so only these two columns appear; DataPropertyName
            // binds each one to a DataListSourceRow property.
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ValueMemberValue", HeaderText = item.ListValue, Width = item.ListValueWidth > 0 ? item.ListValueWidth : 80 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DisplayMemberValue", HeaderText = item.ListDisplay, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Accept(); };

            Controls.Add(grid);
            // The filter box is added last, so it docks first and takes the top strip; the grid
            // fills the space that is left.
            Controls.Add(tbFilter);
            // Applies the initial text, so the grid opens already filtered.
            Fill();
        }

        private void Fill()
        {
            string f = tbFilter.Text.Trim();
            // A row is kept when the trimmed filter appears anywhere in its value or its display
            // text, ignoring case; for example "ab" keeps a row whose value is "XAB1". An empty or
            // blank filter keeps every row.
            grid.DataSource = source.Rows.Where(x => f.Length == 0
                || x.ValueMemberValue.IndexOf(f, StringComparison.OrdinalIgnoreCase) >= 0
                || x.DisplayMemberValue.IndexOf(f, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }

        private void Accept()
        {
            // With no current row, for example when the filter leaves nothing, Enter does nothing
            // and the window stays open.
            if (grid.CurrentRow == null) return;
            SelectedValue = ((DataListSourceRow)grid.CurrentRow.DataBoundItem).ValueMemberValue;
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees keys before the focused control does, so Enter and Esc work from
            // the filter box as well as from the grid.
            if (keyData == Keys.Enter) { Accept(); return true; }
            if (keyData == Keys.Escape) { DialogResult = DialogResult.Cancel; return true; }
            // Focus moves into the grid only when it has rows. The key is consumed, so this press
            // does not also move the selection.
            if ((keyData == Keys.Down || keyData == Keys.Up) && tbFilter.Focused && grid.Rows.Count > 0)
            {
                grid.Focus();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
