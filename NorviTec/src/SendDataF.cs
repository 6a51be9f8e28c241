using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using PdfSharp.Pdf;

namespace NorviTec
{
	/// <summary>
	/// Small progress window that runs one job on the open document while it is shown, then closes
	/// itself. doWhat is VALIDATE, PDF, CSV, CSV|PDF or VERZE (download the text at url).
	/// </summary>
	public class SendDataF : Form
	{
		private readonly Label lText = new Label();
		private readonly ProgressBar progress = new ProgressBar();

		private DataFormUI dataUI;
		private string doWhat;
		private string url;
		private Exception error;

		public List<ValidationError> ValidateData { get; private set; }
		public List<ValidationError> ValidateSoftData { get; private set; }
		public PdfDocument PdfData { get; private set; }
		public string CsvData { get; private set; }
		public string VerzeData { get; private set; }

		public SendDataF()
		{
			Text = "Zpracování";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 70);

			lText.Dock = DockStyle.Top;
			lText.Height = 30;
			lText.TextAlign = ContentAlignment.MiddleCenter;
			lText.Text = "Probíhá zpracování dokumentu...";

			progress.Dock = DockStyle.Bottom;
			progress.Style = ProgressBarStyle.Marquee;

			Controls.Add(lText);
			Controls.Add(progress);

			Shown += (s, e) => Run();
		}

		public void InitProcess(DataFormUI ui, string doWhat, string url)
		{
			this.dataUI = ui;
			this.doWhat = doWhat ?? string.Empty;
			this.url = url;
		}

		/// <summary>
		/// Shows the window, which runs the job; a failed job is thrown from here so the caller's
		/// handler reports it.
		/// </summary>
		public new DialogResult ShowDialog(IWin32Window owner)
		{
			DialogResult res = base.ShowDialog(owner);
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
			return res;
		}

		/// <summary>
		/// Runs on the UI thread, because the DataFormUI methods read the controls.
		/// </summary>
		private void Run()
		{
			Refresh();
			try
			{
				foreach (string job in doWhat.Split('|'))
				{
					switch (job.Trim().ToUpperInvariant())
					{
						case "VALIDATE":
							var errors = new List<ValidationError>();
							var warnings = new List<ValidationError>();
							dataUI.ValidatePrepareForThreads();
							dataUI.Validate(errors, warnings);
							ValidateData = errors;
							ValidateSoftData = warnings;
							break;
						case "PDF":
							PdfData = dataUI.GetPdf();
							break;
						case "CSV":
							CsvData = dataUI.GetDataCSV();
							break;
						case "VERZE":
							using (var wc = new WebClient())
							{
								wc.Encoding = Encoding.UTF8;
								VerzeData = wc.DownloadString(url);
							}
							break;
						default:
							throw new ArgumentException("SendDataF: unknown job " + job);
					}
				}
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Logger.Error("SendDataF: " + doWhat, ex);
				error = ex;
				DialogResult = DialogResult.Abort;
			}
		}
	}
}
