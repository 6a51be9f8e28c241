/*
 * Shows a fixed-size dialog with a two-column table of seven read-only text boxes, each with a
 * label on its left, filled from the file name and the DocInfo fields. It has a single OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorviTec
{
	/// <summary>
	/// Vlastnosti dokumentu (Dokument > Vlastnosti): the file name and the document header, read
	/// only.
	/// </summary>
	public class DocInfoF : Form
	{
		/// <summary>
		/// Unlike the manager list, this format includes seconds.
		/// </summary>
		private const string DateTimeFormat = "dd.MM.yyyy HH:mm:ss";
		private readonly TableLayoutPanel table = new TableLayoutPanel();

		public DocInfoF(string fileName, DocInfo info)
		{
			Text = "Vlastnosti dokumentu";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(520, 290);

			table.Dock = DockStyle.Fill;
			table.ColumnCount = 2;
			table.Padding = new Padding(8);
			// The label column is as wide as its widest label, and the value column takes the
			// remaining width.
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

			// A null file name is shown as an empty box.
			AddRow("tbFileName", "Soubor:", fileName ?? string.Empty);
			AddRow("tbCreationID", "Identifikace:", info.CreationID);
			AddRow("tbCreationDateTime", "Vytvořeno:", info.CreationDateTime.ToString(DateTimeFormat));
			// A document that has not been sent shows an empty box.
			AddRow("tbSentDateTime", "Odesláno:", info.SentDateTime.HasValue ? info.SentDateTime.Value.ToString(DateTimeFormat) : string.Empty);
			AddRow("tbLocked", "Uzamčeno:", info.Locked ? "Ano" : "Ne");
			AddRow("tbDisplayName", "Název:", info.DisplayName);
			AddRow("tbDisplayDescription", "Popis:", info.DisplayDescription);

			// The table is added before the button bar, so the bar docks first at the bottom and
			// the table fills what is left.
			Controls.Add(table);
			DialogButtons.Add(this, false);
		}

		/// <summary>
		/// With ColumnCount 2, the table fills left to right, so each label and text box pair forms
		/// one row. The order of the AddRow calls sets the order of the rows.
		/// </summary>
		private void AddRow(string name, string label, string value)
		{
			table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
			// A null value is shown as empty, and the box is read-only, so nothing the user does
			// here reaches DocInfo.
			table.Controls.Add(new TextBox { Name = name, Text = value ?? string.Empty, ReadOnly = true, Anchor = AnchorStyles.Left | AnchorStyles.Right });
		}
	}
}
