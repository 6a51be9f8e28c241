using System.Drawing;
using System.Windows.Forms;

namespace NorviTec.Cls
{
	/// <summary>
	/// Správce dokumentů (Komunikace > Správce): the saved documents recorded in ManagedItemList.
	/// </summary>
	public class ManagerF : Form
	{
		private const string DateTimeFormat = "dd.MM.yyyy HH:mm";
		private readonly DataGridView grid = new DataGridView();

		public ManagerF()
		{
			Text = "Správce dokumentů";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(760, 360);

			grid.Name = "grid";
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.Columns.Add("colFileName", "Soubor");
			grid.Columns.Add("colFilePath", "Umístění");
			grid.Columns.Add("colSaved", "Uloženo");
			grid.Columns.Add("colSent", "Odesláno");
			grid.Columns.Add("colIsValid", "Bez chyb");
			grid.Columns["colFilePath"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			foreach (var item in ManagedItemList.Load())
			{
				grid.Rows.Add(item.FileName, item.FilePath, item.Saved.ToString(DateTimeFormat),
					item.Sent.HasValue ? item.Sent.Value.ToString(DateTimeFormat) : string.Empty,
					item.IsValid ? "Ano" : "Ne");
			}

			var bOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(4) };
			buttons.Controls.Add(bOK);
			AcceptButton = bOK;

			Controls.Add(grid);
			Controls.Add(buttons);
		}
	}
}
