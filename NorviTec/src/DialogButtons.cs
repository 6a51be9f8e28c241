using System.Windows.Forms;

namespace NorviTec
{
	/// <summary>
	/// The parts the program's small dialogs share: the OK/Storno button bar and the list grid.
	/// </summary>
	internal static class DialogButtons
	{
		/// <summary>
		/// Adds the bar to the form, after its other controls so that it docks first. Enter is OK;
		/// Esc is Storno, or OK in a dialog without Storno. Returns the OK button.
		/// </summary>
		public static Button Add(Form form, bool cancel)
		{
			var bOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
			var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(4) };
			form.CancelButton = bOK;
			if (cancel)
			{
				var bCancel = new Button { Text = "Storno", DialogResult = DialogResult.Cancel };
				bar.Controls.Add(bCancel);
				form.CancelButton = bCancel;
			}
			bar.Controls.Add(bOK);
			form.AcceptButton = bOK;
			form.Controls.Add(bar);
			return bOK;
		}

		/// <summary>
		/// Sets up a list dialog (ManagerF, LogF): a read-only grid filling the form, with no rows
		/// added by the user.
		/// </summary>
		public static void ListGrid(Form form, DataGridView grid)
		{
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterParent;
			form.ClientSize = new System.Drawing.Size(760, 360);

			grid.Name = "grid";
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
		}
	}
}
