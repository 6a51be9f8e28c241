using System.Windows.Forms;

namespace NorviTec
{
	/// <summary>
	/// The button bar at the bottom of the program's small dialogs: OK, and Storno when asked for.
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
	}
}
