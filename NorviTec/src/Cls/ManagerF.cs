/*
 * Fills a read-only grid with one row per record from ManagedItemList.Load(), showing the file
 * name, location, save time, send time and whether the document was error-free, with a single OK
 * button.
 */
using System.Windows.Forms;

namespace NorviTec.Cls
{
	/// <summary>
	/// Správce dokumentů (Komunikace > Správce): the saved documents recorded in ManagedItemList.
	/// </summary>
	public class ManagerF : Form
	{
		/// <summary>
		/// Day.month.year with hours and minutes on a 24-hour clock.
		/// </summary>
		private const string DateTimeFormat = "dd.MM.yyyy HH:mm";
		private readonly DataGridView grid = new DataGridView();

		public ManagerF()
		{
			Text = "Správce dokumentů";
			// Sets up the form and grid before the columns are added.
			DialogButtons.ListGrid(this, grid);
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.Columns.Add("colFileName", "Soubor");
			grid.Columns.Add("colFilePath", "Umístění");
			grid.Columns.Add("colSaved", "Uloženo");
			grid.Columns.Add("colSent", "Odesláno");
			grid.Columns.Add("colIsValid", "Bez chyb");
			grid.Columns["colFilePath"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			foreach (var item in ManagedItemList.Load())
			{
				// A document that has not been sent (Sent is null) gets an empty cell, and IsValid
				// is shown as Ano or Ne.
				grid.Rows.Add(item.FileName, item.FilePath, item.Saved.ToString(DateTimeFormat),
					item.Sent.HasValue ? item.Sent.Value.ToString(DateTimeFormat) : string.Empty,
					item.IsValid ? "Ano" : "Ne");
			}

			Controls.Add(grid);
			DialogButtons.Add(this, false);
		}
	}
}
