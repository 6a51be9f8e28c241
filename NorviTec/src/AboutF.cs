/*
 * Shows a fixed-size dialog with the application name in bold above the version taken from
 * Config.Version, plus a single OK button.
 */
using System.Drawing;
using System.Windows.Forms;
using NorviTec.Cls;
using NorviTec.Resources;
using static NorviTec.Resources.ResourceText;

namespace NorviTec
{
	/// <summary>
	/// O aplikaci (Nápověda > O aplikaci): the application name and version.
	/// </summary>
	public class AboutF : Form
	{
		public AboutF()
		{
			Text = "O aplikaci";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 130);

			var lName = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font, FontStyle.Bold) };
			lName.Text = ResourceText.GetString(ResourceKey.Title_AppName);
			var lVersion = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
			lVersion.Text = ResourceText.GetString(ResourceKey.Lbl_Version) + " " + Config.Version;

			Controls.Add(lVersion);
			// lName is added last, so it docks first and sits above the version label.
			Controls.Add(lName);
			// With false, the dialog has only an OK button, and Esc also triggers it.
			DialogButtons.Add(this, false);
		}
	}
}
