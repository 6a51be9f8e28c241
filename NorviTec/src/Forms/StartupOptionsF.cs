/*
 * Builds a form with one label and input for each page-0 item of the DataForm. Drop-down items get
 * a ComboBox bound to the item's list rows, and every other item gets a text box. Init must run
 * before the form is shown, because the OK handler uses the data and controls that Init sets. On
 * OK, each input's value is written to the DataForm with SetProperty under the item's Name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NorviTec.Forms
{
	/// <summary>
	/// Úvodní volby nového dokumentu: the items on page 0 (e.g. the applicant type). OK stores each
	/// chosen value as a document property, which the formulas read with s(name).
	/// </summary>
	public class StartupOptionsF : Form
	{
		private readonly TableLayoutPanel table = new TableLayoutPanel();
		private readonly ToolTip tip = new ToolTip();
		/// <summary>
		/// Maps each page-0 item to its input control; the OK handler walks this map.
		/// </summary>
		private readonly Dictionary<DataItem, Control> controls = new Dictionary<DataItem, Control>();
		private DataForm data;

		public StartupOptionsF()
		{
			Text = "Nový dokument";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			table.Dock = DockStyle.Fill;
			table.ColumnCount = 2;
			table.Padding = new Padding(8);
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

			Controls.Add(table);
			// The handler runs only when OK is pressed, so Storno closes the form without storing
			// anything.
			DialogButtons.Add(this, true).Click += bOK_Click;
		}

		public void Init(DataForm data, DataFormUI dataUI)
		{
			this.data = data;
			foreach (DataItem item in data.Items.Where(x => x.PageID == 0))
			{
				var label = new Label
				{
					Text = string.IsNullOrWhiteSpace(item.FriendlyName) ? item.Name : item.FriendlyName,
					AutoSize = true,
					Anchor = AnchorStyles.Left
				};

				Control c;
				// The control type must match this full type name exactly; any other value gets a
				// text box.
				if (item.ControlType == "System.Windows.Forms.DropDownList")
				{
					// A missing list is replaced by a new DataList with only the ListID.
					DataList list = data.Lists.FirstOrDefault(x => x.ListID == item.ListID) ?? new DataList { ListID = item.ListID };
					var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
					cb.DisplayMember = "DisplayMemberValue";
					cb.ValueMember = "ValueMemberValue";
					// The member names match DataListSourceRow properties, so SelectedValue
					// returns the row's ListValue column.
					cb.DataSource = new DataListSource(list, item).Rows;
					c = cb;
				}
				else
				{
					c = new TextBox();
				}
				c.Name = item.Name;
				// Inputs are at least 222 px wide.
				c.Width = Math.Max(222, item.Size.Width);
				c.Anchor = AnchorStyles.Left | AnchorStyles.Right;
				if (!string.IsNullOrWhiteSpace(item.Hint))
					tip.SetToolTip(c, item.Hint);

				table.Controls.Add(label);
				table.Controls.Add(c);
				// Dictionary.Add throws if the same item is added twice.
				controls.Add(item, c);
			}

			// Example: three items give 16 + 90 + 40 + 16 = 162 px of height.
			ClientSize = new Size(400, 16 + 30 * controls.Count + 40 + 16);
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			foreach (var kv in controls)
			{
				var cb = kv.Value as ComboBox;
				// Convert.ToString of null gives an empty string, so a combo box with nothing
				// selected stores "".
				string value = cb != null ? Convert.ToString(cb.SelectedValue) : kv.Value.Text;
				data.SetProperty(kv.Key.Name, value);
			}
		}
	}
}
