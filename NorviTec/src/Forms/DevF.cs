using System.Drawing;
using System.Windows.Forms;

namespace NorviTec.Forms
{
	/// <summary>
	/// Vývojářské okno (setting Dev=true): the column widths that DataTablePanel reports, one line
	/// per column, updated in place.
	/// </summary>
	public class DevF : Form
	{
		private readonly ListBox lbWidths = new ListBox();

		public DevF()
		{
			Text = "Vývoj - šířky sloupců";
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			ClientSize = new Size(280, 200);

			lbWidths.Dock = DockStyle.Fill;
			lbWidths.IntegralHeight = false;
			Controls.Add(lbWidths);
		}

		public void WidthChanged(string item, int width)
		{
			string prefix = item + " = ";
			string line = prefix + width;
			for (int i = 0; i < lbWidths.Items.Count; i++)
			{
				if (((string)lbWidths.Items[i]).StartsWith(prefix))
				{
					lbWidths.Items[i] = line;
					return;
				}
			}
			lbWidths.Items.Add(line);
		}
	}
}
