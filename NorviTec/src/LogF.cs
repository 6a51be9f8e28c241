/*
 * Lists Logger.Events in a read-only grid, one row per event with its level, message and any
 * exception message, plus an OK button.
 */
using System.Windows.Forms;

namespace NorviTec
{
	/// <summary>
	/// Protokol (Nástroje > Protokol): the events kept by Logger.
	/// </summary>
	public class LogF : Form
	{
		private readonly DataGridView grid = new DataGridView();

		public LogF()
		{
			Text = "Protokol";
			DialogButtons.ListGrid(this, grid);
			grid.Columns.Add("colLevel", "Úroveň");
			grid.Columns.Add("colMessage", "Zpráva");
			grid.Columns.Add("colException", "Výjimka");
			grid.Columns["colMessage"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			grid.Columns["colException"].Width = 250;

			// An event without an exception gets an empty cell, and only the exception's Message
			// is shown.
			foreach (LoggerEvent ev in Logger.Events)
				grid.Rows.Add(ev.Lvl.ToString(), ev.Msg, ev.Ex == null ? string.Empty : ev.Ex.Message);

			Controls.Add(grid);
			DialogButtons.Add(this, false);
		}
	}
}
