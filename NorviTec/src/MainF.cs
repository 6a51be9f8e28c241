/*
 * Runs the main editor window, which holds at most one open document at a time as a DataForm model
 * (Data) and a DataFormUI (DataUI) that draws its pages into mainPanel through a PictureBox.
 * Creating and opening a document both go through NewDoc, which first closes any current document
 * with CheckNewDoc, builds both objects and hands them to Validator; the new-document path then
 * calls OpenDone, while the open path first loads the saved text with SetData. SetButtons derives
 * every toolbar, menu and title state from DataUI, Data and fileName, so it must run again after
 * any of them changes. Validation, PDF, CSV and version checks each run in a modal SendDataF
 * started with a mode string, and their results are read from its properties once it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;

using NorviTec.Cls;
using NorviTec.Resources;
using static NorviTec.Resources.ResourceText;

namespace NorviTec
{
	/// <summary>
	/// Hlavní formulář
	/// </summary>
	public partial class MainF : Form, IHint, IDev
	{
		/// <summary>
		/// At startup this box holds the configured logo, docked to the bottom; NewDoc puts a new
		/// undocked box at the origin for DataFormUI to draw into, and CloseOldDoc removes and
		/// disposes whichever box is current.
		/// </summary>
		PictureBox pict;
		/// <summary>
		/// Template and data model of the open document, or null when nothing is open; AppName,
		/// SetButtons and the export handlers read its options.
		/// </summary>
		DataForm Data;

		private DataFormUI _dataFormUI;
		/// <summary>
		/// Null means no document is open, and SetButtons and most handlers check for that; the
		/// setter skips the assignment when the value does not change.
		/// </summary>
		private DataFormUI DataUI { get { return _dataFormUI; } set {
			if (_dataFormUI == value)
				return;
			_dataFormUI = value;}}

		/// <summary>
		/// Path the current document was opened from or last saved to; null for a new document, so
		/// the first save asks for a path and the title shows the new-document text.
		/// </summary>
		string fileName;

		/// <summary>
		/// Created only in dev mode by MainF_Load; WidthChanged forwards to it when it exists.
		/// </summary>
		NorviTec.Forms.DevF devForm = null;

		/// <summary>
		/// Window title base: the resource title alone, or title plus " - " plus DisplayName when a
		/// document with a non-blank display name is open.
		/// </summary>
		string AppName 
		{
			get
			{
				string s = ResourceText.GetString(ResourceKey.Title_AppName);
				return Data != null && !string.IsNullOrWhiteSpace(Data.DisplayName) ? s + " - " + Data.DisplayName : s;
			}
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		public MainF(string filename = null)
		{
			// The wheel handler is attached here, alongside the designer-wired events, so page
			// scrolling works while the panel has focus.
			InitializeComponent();
			mainPanel.MouseWheel += mainPanel_MouseWheel;
			if (filename != null)
			{
				// Opened after MainF_Load has set up the start screen, so the document replaces its
				// picture as a new document does.
				Load += (s, e) =>
				{
					try
					{
						openDoc(filename);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				};
			}
		}

		private void mainPanel_MouseWheel(object sender, MouseEventArgs e)
		{
			// Only whole notches (Delta of at least 120) move the panel, up for a positive Delta and
			// down for a negative one, and the result is clamped to the scrollbar range.
			if (DataUI != null && Math.Abs(e.Delta) >= 120 && mainPanel.VerticalScroll.Visible)
			{
				// With a value of 50 and three scroll lines, a Delta of 120 gives 47 and -120
				// gives 53. Only the sign of Delta is used, so a 240 Delta still moves just three.
				var linesToScroll = SystemInformation.MouseWheelScrollLines;
				var res = mainPanel.VerticalScroll.Value - Math.Sign(e.Delta) * linesToScroll;
				mainPanel.VerticalScroll.Value = Math.Max(mainPanel.VerticalScroll.Minimum, Math.Min(mainPanel.VerticalScroll.Maximum, res));
			}
		}

		private void miExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Choosing a template comes after CheckNewDoc, so the user confirms closing the old
		/// document first. NewDoc calls CheckNewDoc again, but DataUI is null by then, so there is
		/// no second prompt.
		/// </summary>
		private void bNewDoc_Click(object sender, EventArgs e)
		{
			if (!CheckNewDoc())
				return;

			fileName = null;

			// With exactly one template it is used directly, several go to SelectDocument, and
			// none leaves s null so the error below is shown.
			Dictionary<string, string> availDocs = Config.GetAvailDocs();

			string s = null;
			if (availDocs.Count == 1)
			{
				s = availDocs.First().Value;
			}
			else if (availDocs.Count > 1)
			{
				s = SelectDocument(availDocs);
				// "CANCEL" is the sentinel SelectDocument returns when the user or the template
				// selector aborts; a null result means no list could be shown.
				if (s == "CANCEL")
					return;
			}

			if (s == null)
			{
				Msg.Err(ResourceText.GetString(ResourceKey.Err_PleaseSelectTeplate));
				return;
			}

			NewDoc(s);
		}

		/// <summary>
		/// The confirmation is asked only when a document is open and dev mode is off. When there
		/// is no open document or the user answers Yes, the old document is closed and true is
		/// returned. FormClosing uses the same check.
		/// </summary>
		private bool CheckNewDoc()
		{
			if (DataUI != null && !Config.Dev && Msg.YesNo(ResourceText.GetString(ResourceKey.Msg_CloseContinue)) != DialogResult.Yes)
				return false;

			CloseOldDoc();

			return true;
		}

		/// <summary>
		/// The UI is closed before its picture box is disposed, and Data is dropped last, leaving
		/// the form with no document state.
		/// </summary>
		private void CloseOldDoc()
		{
			if (DataUI != null)
			{
				DataUI.Close();
				DataUI = null;
			}

			if (pict != null)
			{
				if (mainPanel.Controls.Contains(pict))
					mainPanel.Controls.Remove(pict);
				pict.Dispose();
				pict = null;
			}
			if (Data != null)
				Data = null;
		}


		/// <summary>
		/// The list offered starts as all keys of docIn. When a TemplateSelector type is configured
		/// and resolves, it may replace that list through PreselectTemplates; if it returns false
		/// or the type lacks ITemplateSelector, the result is "CANCEL". Any exception also returns
		/// "CANCEL". A selector name that resolves to no type is skipped and the full list is
		/// shown.
		/// </summary>
		private string SelectDocument(Dictionary<string, string> docIn)
		{
			string tn = Config.TemplateSelector;
			List<string> docList = new List<string>();
			foreach (string d in docIn.Keys)
				docList.Add(d);

			if (!string.IsNullOrWhiteSpace(tn))
			{
				try
				{
					bool checkFile;
					var ty = NorviTec.DataForm.GetTypeFromTemplateName(tn, out checkFile);
					if (ty != null)
					{
						bool ret = false;
						if (ty.GetInterface("NorviTec.ITemplateSelector") != null)
						{
							// The selector instance lives only for the PreselectTemplates call and
							// is disposed by the using block.
							using (var d = (ITemplateSelector)Activator.CreateInstance(ty))
							{
								ret = d.PreselectTemplates(docIn, out docList);
							}
						}
						else
							Logger.Error("SelectDocument: " + tn + " neiplememtuje pozadovane rozhrani", null);

						if (!ret)
							return "CANCEL";
					}
				}
				catch (Exception ex)
				{
					Logger.Error("SelectDocument/TemplateSelector: ", ex);
					return "CANCEL";
				}
			}

			using (var f = new Forms.SelectTemplateF())
			{
				// When Init returns false the dialog is never shown and null falls through, which
				// the caller reports as no template selected.
				if (f.Init(docList))
				{
					if (f.ShowDialog(this) == DialogResult.OK)
						return f.SelectedItem;
					return "CANCEL";
				}
			}
			return null;
		}

		/// <summary>
		/// opening is true on the file-open paths. It skips the startup-options dialog and
		/// OpenDone, because those callers must load the saved data first and then call
		/// OpenDone(false) themselves.
		/// </summary>
		private bool NewDoc(string templateName, bool opening = false)
		{
			if (!CheckNewDoc())
				return false;

			pict = new PictureBox();
			pict.Dock = DockStyle.None;
			pict.Location = new System.Drawing.Point(0, 0);
			mainPanel.Controls.Add(pict);

			miZoom50.Checked = false;

			miZoom100.Checked = true;
			// miZoom100 is already checked here, so its handler returns at the first test and no
			// zoom is applied yet; OpenDone sets the zoom once the page exists.
			miZoom100_Click(miZoom100, EventArgs.Empty);

			Split.Panel2Collapsed = true;

			DataUI = null;
			Data = null;
			SetButtons();

			// The log shown by the protocol window is cleared for each document, so it holds only
			// entries from this one.
			Logger.Clear();



			try
			{
				Data = NorviTec.DataForm.GetDataForm(templateName);
				if (Data == null)
					throw new ApplicationException(string.Format(ResourceText.GetString(ResourceKey.Err_NoTemplate), templateName));

				// Validator first gets the model and then, once it exists, the UI built on it;
				// DataFormUI receives this form twice, once for hints and once for dev width
				// reports.
				Validator.SetContext(Data);

				DataUI = new DataFormUI(Data, mainPanel, pict, this, this);
				Validator.SetContext(DataUI);

				// Cancelling the startup-options dialog throws WarningException, which the first
				// catch turns into a quiet false with no error message.
				if (Data.HasStartupOptions && !opening)
				{
					using (var f = new Forms.StartupOptionsF())
					{
						f.Init(Data, DataUI);
						if (f.ShowDialog(this) == DialogResult.OK)
							Logger.Info("Startup OK");
						else
							throw new WarningException("Startup cancel");
					}
				}


				if (!opening)
					OpenDone(true);
			}
			catch (WarningException)
			{
				DataUI = null;
				return false;
			}
			catch (Exception ex)
			{
				DataUI = null;
				Logger.Error(ex.Message, ex);
				Msg.Err(ex.Message);
				return false;
			}
			finally
			{
				SetButtons();
			}
			return true;
		}

		/// <summary>
		/// A synthetic item named OPEN_DONE is passed to Validator.Recalc with a throwaway TextBox,
		/// together with whether the document is new, so recalculation can tell a fresh document
		/// from a loaded one.
		/// </summary>
		private void OpenDone(bool newDoc)
		{
			DataItem di = new DataItem();
			di.Name = "OPEN_DONE";

			Validator.Recalc(di, new TextBox(), newDoc);

			// pro dev nastavi start page
			if (Config.Dev && Config.DevStartPage > 0)
				DataUI.PageID = Config.DevStartPage;
			else
				DataUI.PageID = 1;

			DataUI.Highlight(bHighlight.Checked);

			// StartZoom from 10 to 200 is rounded to a multiple of ten with Math.Round, which
			// rounds halves to even: 74 gives 70, 25 gives 20 and 35 gives 40. A value missing
			// from the menu, such as "70 %", gets a new item using miZoomCustom_Click. Outside
			// that range the UI zooms to 1 and the menu checks are left as they are.
			if (Data.StartZoom >= 10 && Data.StartZoom <= 200)
			{
				int startZoom = 10 * Convert.ToInt32(Math.Round((double)Data.StartZoom / 10.0));
				string startZoomStr = startZoom.ToString() + " %";
				bool found = false;
				foreach (var item in miZoom.DropDownItems)
				{
					if (((ToolStripItem)item).Text == startZoomStr)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					ToolStripMenuItem tsmi = new ToolStripMenuItem();
					tsmi.Text = startZoomStr;
					tsmi.TextAlign = ContentAlignment.MiddleRight;
					tsmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsmi.Click += new System.EventHandler(this.miZoomCustom_Click);
					miZoom.DropDownItems.Add(tsmi);
				}

				SetZoomMenu(startZoom);
			}
			else
				DataUI.Zoom(1);

		}

		/// <summary>
		/// Everything is first set for the no-document case, with the model and PDF buttons hidden.
		/// When DataUI exists, the page, export, lock and title states are then overridden from the
		/// document's own flags.
		/// </summary>
		private void SetButtons()
		{
			bool opened = DataUI != null;

			bSaveDoc.Enabled = opened;
			bPagePrev.Enabled = opened;
			bPageNext.Enabled = opened;
			bCheck.Enabled = opened;
			bHighlight.Enabled = opened;
			bModel.Enabled = opened;
			bPDFDoc.Enabled = opened;

			bModel.Visible = false;
			bPDFDoc.Visible = false;

			mDokument.Enabled = opened;

			miComManager.Enabled = opened;
			miComCSV.Enabled = opened;

			miZoom.Enabled = opened;

			// A false argument makes the version check only validate its settings without a
			// network call, so this just enables the menu item when a check could run.
			miHlpAppVersion.Enabled = CheckVersionApp(false);
			miHlpDocVersion.Enabled = false;

			if (DataUI != null)
			{
				miHlpDocVersion.Visible = Config.VersionAllowIndividualDocCheck;
				miHlpDocVersion.Enabled = CheckVersionData(false);

				miComManager.Enabled = DataUI.Data.EnableWS;
				miComCSV.Enabled = DataUI.Data.EnableCSV;

				bPagePrev.Enabled = DataUI.PageHasPrev;

				bPageNext.Enabled = DataUI.PageHasNext;

				lPageNum.Text = DataUI.PageID.ToString();
				lPageCount.Text = DataUI.PagesTotal.ToString();

				bModel.Enabled = !string.IsNullOrEmpty(Data.Model);
				bModel.Visible = !Data.HideModel;

				bPDFDoc.Enabled = DataUI.Data.EnablePDF;
				bPDFDoc.Visible = !Data.HidePDF;

				// Title example: AppName, then " - " plus the file name, or the new-document text,
				// then " - " plus the locked text when the document is locked.
				string s = "";
				if (fileName != null)
					s = " - " + Path.GetFileName(fileName);
				else
					s = " - " + ResourceText.GetString(ResourceKey.Str_NovyDokument);

				string sh = "";
				if (DataUI.DocInfo.Locked)
				{
					miLock.Text = ResourceText.GetString(ResourceKey.Btn_Unlock);
					sh = " - " + ResourceText.GetString(ResourceKey.Str_Locked);
				}
				else
				{
					miLock.Text = ResourceText.GetString(ResourceKey.Btn_Lock);
					sh = "";
				}

				Text = AppName + s + sh;
			}
			else
			{
				lPageNum.Text = "-";
				lPageCount.Text = "-";
				Text = AppName;
			}
		}

		private void bCheck_Click(object sender, EventArgs e)
		{
			if (DataUI == null)
				return;

			// With no errors and no warnings the panel is hidden and the error grid unbound;
			// otherwise both grids are rebound to the new lists.
			ValidationResult vr = ValidateDocument();

			if (vr.CountAll == 0)
			{
				Split.Panel2Collapsed = true;
				gridErr.DataSource = null;
				Msg.Ok(ResourceText.GetString(ResourceKey.Msg_NoErrors));
			}
			else
			{
				// A collapsed panel is expanded; an open panel just receives the new lists.
				if (Split.Panel2Collapsed)
				{
					Split.Panel2Collapsed = false;
				}
				gridErr.DataSource = vr.Errors;
				gridWar.DataSource = vr.Warnings;
			}
		}

		/// <summary>
		/// The modal SendDataF runs in "VALIDATE" mode, and after it closes its hard and soft
		/// results become the errors and warnings of a ValidationResult. The check button, save,
		/// PDF and CSV all use this method.
		/// </summary>
		private ValidationResult ValidateDocument()
		{
			using (var f = new SendDataF())
			{
				f.InitProcess(DataUI, "VALIDATE", null);
				f.ShowDialog(this);

				return new ValidationResult(f.ValidateData, f.ValidateSoftData);
			}
		}

		private void bCloseValidation_Click(object sender, EventArgs e)
		{
			Split.Panel2Collapsed = true;
		}

		/// <summary>
		/// AutoGenerateColumns is turned off so the grids show only the designer columns, which
		/// bind to UserMessage. The logo box's height follows its image, or is zero when there is
		/// no logo or it fails to load.
		/// </summary>
		private void MainF_Load(object sender, EventArgs e)
		{
			Split.Panel2Collapsed = true;

			gridErr.AutoGenerateColumns = false;
			gridWar.AutoGenerateColumns = false;

			pict = new PictureBox();
			mainPanel.Controls.Add(pict);
			pict.Dock = DockStyle.Bottom;
			if (!string.IsNullOrEmpty(Config.Logo))
			{
				using (var il = new ImageLoader(Utl.DataDir, Config.Logo))
				{
					if (il.IsReady)
						pict.Load(il.ImagePath);
				}
				pict.Height = pict.Image != null ? pict.Image.Height : 0;
			}
			else
				pict.Height = 0;

			Text = AppName;

			miZoom100.Checked = true;

			oDlg.Filter = DataFormUI.FileFilterForm;
			sDlg.Filter = DataFormUI.FileFilterForm;

			lbVersion.Text = ResourceText.GetString(ResourceKey.Lbl_Version) + " " + Config.AssemblyVersion;

			SetButtons();

			SetTools();

			if (Config.Dev)
			{
				devForm = new NorviTec.Forms.DevF();
				// The dev window is placed from the working area's width and height so that it
				// sits against the bottom-right corner.
				Rectangle workingArea = Screen.FromControl(devForm).WorkingArea;
				devForm.Left = workingArea.Width - devForm.Width;
				devForm.Top = workingArea.Height - devForm.Height;


				devForm.Show(this);
			}
		}

		/// <summary>
		/// Ověří, že je opravdu možné zavřít formulář - někdy se aplikaci do zavíání nechtěně zavře při návratu z "Nápovědy"
		/// </summary>
		private void MainF_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a close started by the user in non-dev mode asks the question. Declining
			// cancels the close, while agreeing closes the document through CheckNewDoc before the
			// window goes.
			if (!Config.Dev && e.CloseReason == CloseReason.UserClosing && !CheckNewDoc())
				e.Cancel = true;
		}

		/// <summary>
		/// The unsent indicator shows when any stored item is valid, supports sending and has no
		/// Sent time, and is hidden otherwise.
		/// </summary>
		private void SetTools()
		{
			var l = ManagedItemList.Load();

			bool hasUnsent = false;
			foreach (var i in l)
			{
				if (!i.Sent.HasValue && i.IsValid && i.SendSupported)
				{
					hasUnsent = true;
					break;
				}
			}

			if (hasUnsent)
			{
				bUnsent.Visible = true;
			}
			else
			{
				bUnsent.Visible = false;
			}
		}

		private void bHighlight_Click(object sender, EventArgs e)
		{
			if (DataUI == null)
				return;
			bHighlight.Checked = !bHighlight.Checked;
			DataUI.Highlight(bHighlight.Checked);
		}

		/// <summary>
		/// RowIndex is -1 for header clicks, so those are ignored. DataSource must be the
		/// List&lt;ValidationError&gt; bound by bCheck_Click. The page changes only for a positive
		/// page different from the current one, and SetButtons then updates the page labels before
		/// the control gets focus.
		/// </summary>
		private void gridErr_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;

			ValidationError ve = ((List<ValidationError>)gridErr.DataSource)[e.RowIndex];
			if (ve.PageID > 0 && ve.PageID != DataUI.PageID)
			{
				DataUI.PageID = ve.PageID;
				SetButtons();
			}
			if (ve.Control.CanFocus)
				ve.Control.Focus();
		}

		/// <summary>
		/// Same as the error grid, using the warning list bound to gridWar.
		/// </summary>
		private void gridWar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;

			ValidationError ve = ((List<ValidationError>)gridWar.DataSource)[e.RowIndex];
			if (ve.PageID > 0 && ve.PageID != DataUI.PageID)
			{
				DataUI.PageID = ve.PageID;
				SetButtons();
			}
			if (ve.Control.CanFocus)
				ve.Control.Focus();
		}

		/// <summary>
		/// The read-only hint takes priority over the list hint, and the item's own hint is added
		/// after " - ". A read-only field with hint X shows the read-only text, " - ", then X, and
		/// a null item clears the status text.
		/// </summary>
		public void SetHint(DataItem hintItem)
		{
			string s = string.Empty;
			if (hintItem != null)
			{
				if (hintItem.IsReadOnly)
				{
					s = ResourceText.GetString(ResourceKey.Fld_ReadOnlyHint);
				}
				else if (!string.IsNullOrWhiteSpace(hintItem.ListID))
				{
					s = ResourceText.GetString(ResourceKey.Fld_ListHint);
				}

				if (!string.IsNullOrWhiteSpace(hintItem.Hint))
				{
					if (!string.IsNullOrEmpty(s))
						s += " - ";
					s += hintItem.Hint;
				}
			}
			statusHint.Text = s;
		}

		private void bSaveDoc_Click(object sender, EventArgs e)
		{
			if (DataUI == null)
				return;

			// Whether the document may be saved again is decided by the model for the current
			// path; when it may not, only an error is shown.
			if (Data.CheckResaveAllowed(fileName))
			{
				ValidationResult vr = ValidateDocument();

				if (vr.CountErrors > 0)
				{
					if (Msg.YesNo(string.Format(ResourceText.GetString(ResourceKey.Msg_SaveInvalid), vr.CountErrors, vr.CountWarnings)) != DialogResult.Yes)
						return;
				}
				else if (vr.CountWarnings > 0)
				{
					if (Msg.YesNo(string.Format(ResourceText.GetString(ResourceKey.Msg_SaveWarnings), vr.CountWarnings)) != DialogResult.Yes)
						return;
				}

				// nejdriv to odsejvat bez hlasek
				string s = DataUI.GetData();

				// DocInfo is parsed from the same serialized text that gets written, so the
				// managed-list record matches the file.
				DocInfo di = new DocInfo().Load(s);

				// sDlg is shared with the PDF and CSV exports, which set their own filters, so the
				// document filter is restored before each save.
				sDlg.Filter = DataFormUI.FileFilterForm;
				string filename = "";
				bool doSave = false;
				// A document that already has a path is overwritten without a dialog; only a new
				// document asks where to save.
				if (fileName != null)
				{
					filename = fileName;
					doSave = true;
				}
				else
				if (sDlg.ShowDialog() == DialogResult.OK)
				{
					doSave = true;
					filename = sDlg.FileName;
				}

				if (doSave)
				{
					// The file is replaced, not appended to, and written as UTF-8; fileName is
					// updated only after the write succeeds.
					using (StreamWriter sw = new StreamWriter(filename, false, Encoding.UTF8))
					{
						sw.Write(s);
						sw.Flush();
						sw.Close();
					}
					fileName = filename;

					// The item is recorded as valid when the check found no errors. SetTools then
					// refreshes the unsent indicator from the stored list.
					ManagedStore.AddItem(di, filename, vr.CountErrors == 0);

					SetButtons();
					SetTools();
				}
			}
			else
			{
				Msg.Err(string.Format(ResourceText.GetString(ResourceKey.Err_ResaveDisabled), fileName));
			}
		}

		/// <summary>
		/// Used for a path passed to the constructor; it follows the same steps as bOpenDoc_Click.
		/// Any failure closes the partly built document and reports the path and message, and
		/// SetButtons runs in every case.
		/// </summary>
		private void openDoc(string filename)
		{
			try
			{
				string s;
				using (StreamReader sr = new StreamReader(filename, Encoding.UTF8))
				{
					s = sr.ReadToEnd();
					sr.Close();
				}

				// The template is read from the file contents, so the file name or extension plays
				// no part in the choice.
				string templateName =  DataFormUI.GetTemplateName(s);
				if (!NewDoc(templateName, true))
					return;

				DataUI.SetData(s);
				fileName = filename;

				OpenDone(false);
			}
			catch (Exception ex)
			{
				CloseOldDoc();
				Logger.Error("OpenDoc", ex);
				Msg.Err(string.Format(ResourceText.GetString(ResourceKey.Err_LoadError), filename, ex.Message));
			}
			finally
			{
				SetButtons();
			}
		}

		private void bOpenDoc_Click(object sender, EventArgs e)
		{
			// The custom-extension filter is added when the current filter lacks the extension or
			// the always flag is set, and only if that exact filter text is not already present,
			// so repeated opens don't duplicate it.
			if (!string.IsNullOrWhiteSpace(Config.FileOpenCustomExtension))
			{
				string filter = oDlg.Filter;
				if (filter.IndexOf(Config.FileOpenCustomExtension) < 0 || Config.FileOpenCustomExtensionAlways)
				{
					string addFilter = Utl.GetFilterFor(Config.FileOpenCustomExtensionName, Config.FileOpenCustomExtension);
					if (filter.IndexOf(addFilter) < 0)
					{
						filter += "|" + addFilter;
						oDlg.Filter = filter;
					}
				}
			}

			if (oDlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					string s;
					using (StreamReader sr = new StreamReader(oDlg.FileName, Encoding.UTF8))
					{
						s = sr.ReadToEnd();
						sr.Close();
					}

					string templateName = DataFormUI.GetTemplateName(s);
					// The close-confirmation prompt comes from NewDoc after the file is read;
					// declining returns here and leaves the current document open.
					if (!NewDoc(templateName, true))
						return;

					DataUI.SetData(s);
					fileName = oDlg.FileName;

					OpenDone(false);
				}
				catch (Exception ex)
				{
					CloseOldDoc();
					Logger.Error("OpenDoc", ex);
					Msg.Err(string.Format(ResourceText.GetString(ResourceKey.Err_LoadError), oDlg.FileName, ex.Message));
				}
				finally
				{
					SetButtons();
				}
			}
		}

		private void bModel_Click(object sender, EventArgs e)
		{
			if (DataUI == null)
				return;

			Msg.YesNo("Zobrazit model investície");
		}

		/// <summary>
		/// When PDFOptions allows invalid documents, errors need a Yes to continue. Otherwise
		/// errors stop the export, except in dev mode, where a note is shown and the export goes
		/// on. Warnings are asked about only when there are no errors.
		/// </summary>
		private void bPDFDoc_Click(object sender, EventArgs e)
		{
			if (DataUI == null)
				return;

			ValidationResult vr = ValidateDocument();

			if ((Data.PDFOptions & NorviTec.DataForm.PDFOption.AllowInvalid) == NorviTec.DataForm.PDFOption.AllowInvalid)
			{
				if (vr.CountErrors > 0)
				{
					if (Msg.YesNo(string.Format(ResourceText.GetString(ResourceKey.Msg_ContinueErrors), vr.CountErrors)) != DialogResult.Yes)
						 return;
				}
			}
			else
			{
				if (vr.CountErrors > 0)
				{
					Msg.Err(ResourceText.GetString(ResourceKey.Err_InvalidPDFNotAllowed));
					if (!Config.Dev)
						return;
					Msg.Ok("DEV mode - save allowed");
				}
			}

			if (vr.CountErrors == 0 && vr.CountWarnings > 0)
			{
				if (Msg.YesNo(string.Format(ResourceText.GetString(ResourceKey.Msg_ContinueWarnings), vr.CountWarnings)) != DialogResult.Yes)
					return;
			}

			bool open = Config.AutoOpen;
			sDlg.Filter = DataFormUI.FileFilterPDF;
			if (sDlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					PdfSharp.Pdf.PdfDocument pd = null;

					// A second SendDataF run in "PDF" mode builds the PdfDocument, which is saved
					// to the chosen path. Then, depending on AutoOpen, the file is either opened
					// or named in a message.
					using (var f = new SendDataF())
					{
						f.InitProcess(DataUI, "PDF", null);
						f.ShowDialog(this);
						pd = f.PdfData;
					}

					pd.Save(sDlg.FileName);

					OpenFile(open, sDlg.FileName);
					DoneFile(open, null, sDlg.FileName);
				}
				catch (Exception ex)
				{
					Logger.Error("SavePDF", ex);
					Msg.Err(string.Format(ResourceText.GetString(ResourceKey.Err_SavePDF), ex.Message));
				}
			}
		}

		private void bPagePrev_Click(object sender, EventArgs e)
		{
			PagePrev();
		}

		private void bPageNext_Click(object sender, EventArgs e)
		{
			PageNext();
		}

		private void PageChanged()
		{
			SetButtons();
			if (bHighlight.Checked)
				DataUI.Highlight(true);
			DataUI.Commit();  // nejak se v zomu ukladaji data, aby pujla kontrola strany, kde si to uzivatel vyplnil 1. krat
		}

		/// <summary>
		/// PageUp and the toolbar button both come here; nothing happens without a document or on
		/// the first page.
		/// </summary>
		private void PagePrev()
		{
			if (DataUI == null)
				return;

			if (!DataUI.PageHasPrev)
				return;
			DataUI.PagePrev();
			PageChanged();
		}

		/// <summary>
		/// PageDown and the toolbar button both come here; nothing happens without a document or on
		/// the last page.
		/// </summary>
		private void PageNext()
		{
			if (DataUI == null)
				return;

			if (!DataUI.PageHasNext)
				return;
			DataUI.PageNext();
			PageChanged();
		}

		/// <summary>
		/// The tag is built from "{0}verze" and the form's version name, so a name abc looks for
		/// abcverze; the application check uses appverze with no modifier.
		/// </summary>
		private bool CheckVersionData(bool realCheck)
		{
			return CheckVersion(realCheck, Data.VersionUrlCheck, "{0}verze", Data.VersionFormName, Data.Version);
		}

		private bool CheckVersionApp(bool realCheck)
		{
			return CheckVersion(realCheck, Config.VersionUrlCheck, "appverze", string.Empty, Config.Version);
		}

		/// <summary>
		/// A null inner result counts as failure and, for a real check, shows the reason. Otherwise
		/// a real check reports either that the version is current or which newer version exists.
		/// </summary>
		private bool CheckVersion(bool realCheck, string url, string verzeStrFormat, string modifier, string verze)
		{
			string newVersion;
			string msg;
			bool? ret = CheckVersionInt(realCheck, url, verzeStrFormat, modifier, verze, out newVersion, out msg);
			if (ret == null)
			{
				if (realCheck)
					Msg.War(string.Format(ResourceText.GetString(ResourceKey.Err_VersionGeneric), msg, string.Empty));
				return false;
			}

			if (realCheck)
			{

				if (ret.Value)
					Msg.Ok(string.Format(ResourceText.GetString(ResourceKey.Msg_VersionOk), verze));
				else
					Msg.War(string.Format(ResourceText.GetString(ResourceKey.Msg_VersionInvalid), newVersion));
			}
			return ret.Value;
		}

		/// <summary>
		/// Three outcomes: true when the version is current or no real check was asked for, false
		/// with newVerze set when the server has a newer one, and null with msg set on any error. A
		/// malformed local version fails in the Version constructor and takes the generic catch.
		/// </summary>
		private bool? CheckVersionInt(bool realCheck, string url, string verzeStrFormat, string modifier, string verze, out string newVerze, out string msg)
		{
			msg = string.Empty;
			newVerze = string.Empty;
			try
			{

				if (string.IsNullOrWhiteSpace(url))
					throw new ApplicationException(ResourceText.GetString(ResourceKey.Err_VersionNoUrl));
				if (string.IsNullOrWhiteSpace(verzeStrFormat))
					throw new ApplicationException(string.Format(ResourceText.GetString(ResourceKey.Err_VersionFormatUnknown), verzeStrFormat));
				if (string.IsNullOrWhiteSpace(verze))
					throw new ApplicationException(string.Format(ResourceText.GetString(ResourceKey.Err_VersionFormatUnknown), verze));

				Version vAct = new Version(verze);

				string verzeXmlTag = string.Format(verzeStrFormat, modifier);
				string sRgx = string.Format("\\[{0}:\\d+\\.\\d+\\.\\d+\\.\\d+\\]", Regex.Escape(verzeXmlTag));

				// All settings are checked before this return, so SetButtons can test whether a
				// check is possible without any network access.
				if (!realCheck)
					return true;

				string data = string.Empty;
				using (var f = new SendDataF())
				{
					f.InitProcess(DataUI, "VERZE", url);
					f.ShowDialog(this);

					data = f.VerzeData;
				}

				Match m = Regex.Match(data, sRgx);
				if (!m.Success)
					throw new ApplicationException(string.Format(ResourceText.GetString(ResourceKey.Err_VersionNotFound), verzeXmlTag, url));

				string sVerze = m.Value;
				int ind = sVerze.IndexOf(":");
				sVerze = sVerze.Substring(ind + 1, sVerze.Length - ind - 2);

				Version vNew = new Version(sVerze);

				// Only a strictly newer remote version counts as an update; an equal or older one
				// returns true.
				if (vNew > vAct)
				{
					newVerze = vNew.ToString();
					return false;
				}
				return true;
			}
			catch (ApplicationException ex)
			{
				msg = ex.Message;
				return null;
			}
			catch (Exception)
			{
				msg = ResourceText.GetString(ResourceKey.Err_VersionUnknown);
				return null;
			}
		}



		private void miProperties_Click(object sender, EventArgs e)
		{
			using (DocInfoF f = new DocInfoF(fileName, DataUI.DocInfo))
			{
				f.ShowDialog();
			}
		}



		/// <summary>
		/// Toggles the lock; SetButtons then switches the menu text between lock and unlock and
		/// adds or removes the locked suffix in the title.
		/// </summary>
		private void miLock_Click(object sender, EventArgs e)
		{
			if (DataUI.DocInfo.Locked)
			{
				DataUI.Unlock();
			}
			else
			{
				DataUI.Lock();
			}
			SetButtons();
		}

		private void miComManager_Click(object sender, EventArgs e)
		{
			using (var f = new NorviTec.Cls.ManagerF())
			{
				// The unsent indicator is refreshed only when the manager closes with OK.
				if (f.ShowDialog() == DialogResult.OK)
				{
					SetTools();
				}
			}
		}

		/// <summary>
		/// Resubmission is checked first, then validation follows the same rules as the PDF export
		/// using CSVOptions. Flags choose embedded XML (custom or .xml extension) or plain .csv,
		/// and a generated name in a chosen folder or a path from the save dialog.
		/// </summary>
		private void miComCSV_Click(object sender, EventArgs e)
		{
			if (DataUI == null)
				return;

			if (!Data.CheckResubmitAllowed(fileName))
			{
				Msg.Err(string.Format(ResourceText.GetString(ResourceKey.Err_ResubmitDisabled), fileName));
				return;
			}

			ValidationResult vr = ValidateDocument();

			if ((Data.CSVOptions & NorviTec.DataForm.CSVOption.AllowInvalid) == NorviTec.DataForm.CSVOption.AllowInvalid)
			{
				if (vr.CountErrors > 0)
				{
					if (Msg.YesNo(string.Format(ResourceText.GetString(ResourceKey.Msg_ContinueErrors), vr.CountErrors)) != DialogResult.Yes)
						return;
				}
			}
			else
			{
				if (vr.CountErrors > 0)
				{
					Msg.Err(ResourceText.GetString(ResourceKey.Err_InvalidCSVNotAllowed));
					if (!Config.Dev)
						return;
					Msg.Ok("DEV mode - save allowed");
				}
			}

			if (vr.CountErrors == 0 && vr.CountWarnings > 0)
			{
				if (Msg.YesNo(string.Format(ResourceText.GetString(ResourceKey.Msg_ContinueWarnings), vr.CountWarnings)) != DialogResult.Yes)
					return;
			}

			bool open = Config.AutoOpen;

			string baseFileName = null;
			string extension = null;

			if ((Data.CSVOptions & NorviTec.DataForm.CSVOption.CSVEmbededInXml) != NorviTec.DataForm.CSVOption.None)
			{
				if ((Data.CSVOptions & NorviTec.DataForm.CSVOption.UseCustomExtension) != NorviTec.DataForm.CSVOption.None)
				{
					sDlg.Filter = Utl.GetFilterFor(Data.CSVCustomExtensionName, Data.CSVCustomExtension);
					extension = Data.CSVCustomExtension;
				}
				else
				{
					sDlg.Filter = DataFormUI.FileFilterXML;
					extension = ".xml";
				}
			}
			else
			{
				sDlg.Filter = DataFormUI.FileFilterCSV;
				extension = ".csv";
			}

			DialogResult dlgResult;
			if ((Data.CSVOptions & NorviTec.DataForm.CSVOption.ToFolderWithGeneratedFilename) != NorviTec.DataForm.CSVOption.None)
			{
				dlgResult = fldDlg.ShowDialog();
				if (dlgResult == DialogResult.OK)
				{
					string nameFormat = Data.CSVFilenameFormatString;
					if (string.IsNullOrWhiteSpace(nameFormat))
						nameFormat = "{0}_{1}";

					string dateFormat = Data.CSVFilenameDateFormatString;
					if (string.IsNullOrWhiteSpace(dateFormat))
						dateFormat = "yyyyMMddHHmm";

					string date = DateTime.Now.ToString(dateFormat);
					string guid = Guid.NewGuid().ToString();
					// With the default formats the base name is a yyyyMMddHHmm timestamp, an
					// underscore and a new GUID, e.g. <folder>\<timestamp>_<guid>; the extension
					// is added later.
					baseFileName = Path.Combine(fldDlg.SelectedPath, string.Format(nameFormat, date, guid));
				}
			}
			else
			{
				dlgResult = sDlg.ShowDialog();
				if (dlgResult == DialogResult.OK)
					baseFileName = Path.ChangeExtension(sDlg.FileName, null);
			}

			if (dlgResult != DialogResult.OK)
				return;

			try
			{
				string data = null;
				PdfSharp.Pdf.PdfDocument pdfData = null;

				using (var f = new SendDataF())
				{
					string doWhat = "CSV";
					if ((Data.CSVOptions & NorviTec.DataForm.CSVOption.WithPDF) != NorviTec.DataForm.CSVOption.None)
					{
						doWhat += "|PDF";
					}

					f.InitProcess(DataUI, doWhat, null);
					f.ShowDialog(this);
					data = f.CsvData;
					if ((Data.CSVOptions & NorviTec.DataForm.CSVOption.WithPDF) != NorviTec.DataForm.CSVOption.None)
					{
						pdfData = f.PdfData;
					}
				}

				string pdfFilename = null;
				string filename = null;

				// Blank CSV output writes no data file, but a requested PDF is still saved and
				// filename stays null for the messages.
				if (!string.IsNullOrWhiteSpace(data))
				{
					filename = baseFileName + extension;
					if ((Data.CSVOptions & NorviTec.DataForm.CSVOption.CSVEmbededInXml) != NorviTec.DataForm.CSVOption.None)
					{
						string docXml = DataUI.GetData();
						XmlDocument xml = new XmlDocument();
						// With no resolver, external DTDs or entities are not fetched while the
						// document XML is parsed.
						xml.XmlResolver = null;
						xml.LoadXml(docXml);

						XmlElement el = xml.CreateElement("csvData");

						if ((Data.CSVOptions & NorviTec.DataForm.CSVOption.CSVEmbededInXmlAsB64) != NorviTec.DataForm.CSVOption.None)
						{
							data = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(data));
						}

						el.InnerText = data;
						XmlNode bodyNode = xml.SelectSingleNode("/document/body");
						// The csvData element becomes a sibling placed right after /document/body;
						// a document without that node throws and is reported by the catch below.
						bodyNode.ParentNode.InsertAfter(el, bodyNode);
						docXml = xml.OuterXml;
						File.WriteAllText(filename, docXml, Encoding.UTF8);
					}
					else
					{
						// Plain CSV is written with Encoding.Default, while the embedded XML form
						// uses UTF-8.
						File.WriteAllText(filename, data, Encoding.Default);
					}
				}

				if (pdfData != null)
				{
					pdfFilename = baseFileName + ".pdf";
					pdfData.Save(pdfFilename);
				}

				OpenFile(open, filename);
				OpenFile(open, pdfFilename);
				DoneFile(open, filename, pdfFilename);
			}
			catch (Exception ex)
			{
				Logger.Error("SaveCSV", ex);
				Msg.Err(string.Format(ResourceText.GetString(ResourceKey.Err_SaveCSV), ex.Message));
			}
		}


		/// <summary>
		/// Nothing happens unless auto-open is on and the path is non-blank and exists; the path is
		/// then passed to Process.Start.
		/// </summary>
		private void OpenFile(bool open, string fileName)
		{
			if (!open)
				return;

			if (string.IsNullOrWhiteSpace(fileName))
				return;

			if (!File.Exists(fileName))
				return;

			Process.Start(fileName);
		}

		/// <summary>
		/// Only when files are not auto-opened, a message lists each created path after a blank
		/// line.
		/// </summary>
		private void DoneFile(bool open, string filenameData, string fileNamePDF)
		{
			if (!open)
			{
				string s = ResourceText.GetString(ResourceKey.Msg_FilesCreated);

				if (!string.IsNullOrWhiteSpace(filenameData) || !string.IsNullOrWhiteSpace(fileNamePDF))
				{
					s += Environment.NewLine;
					if (!string.IsNullOrWhiteSpace(filenameData))
						s += Environment.NewLine + filenameData;
					if (!string.IsNullOrWhiteSpace(fileNamePDF))
						s += Environment.NewLine + fileNamePDF;
				}

				Msg.Ok(s);
			}
		}

		/// <summary>
		/// Each drop-down item must be a ToolStripMenuItem whose text starts with a whole number
		/// followed by a space, such as "50 %". The matching item is checked, the rest unchecked,
		/// and the UI scales by zoom/100, so 30 gives 0.3.
		/// </summary>
		private void SetZoomMenu(int zoom)
		{
			foreach (var o in miZoom.DropDownItems)
			{
				ToolStripMenuItem tsmi = (ToolStripMenuItem)o;
				if (Convert.ToInt32(tsmi.Text.Substring(0, tsmi.Text.IndexOf(' '))) == zoom)
					tsmi.Checked = true;
				else
					tsmi.Checked = false;
			}
			if (DataUI != null)
			{
				DataUI.Zoom((double)zoom / 100.0);
			}
		}

		/// <summary>
		/// Clicking the zoom that is already checked does nothing.
		/// </summary>
		private void miZoom20_Click(object sender, EventArgs e)
		{
			if (miZoom20.Checked)
				return;
			SetZoomMenu(20);
		}

		private void miZoom30_Click(object sender, EventArgs e)
		{
			if (miZoom30.Checked)
				return;
			SetZoomMenu(30);
		}

		private void miZoom50_Click(object sender, EventArgs e)
		{
			if (miZoom50.Checked)
				return;
			SetZoomMenu(50);
		}

		private void miZoom100_Click(object sender, EventArgs e)
		{
			if (miZoom100.Checked)
				return;
			SetZoomMenu(100);
		}

		/// <summary>
		/// Handles items OpenDone adds for start zooms not in the fixed list; the percentage is
		/// parsed from the item's own text.
		/// </summary>
		private void miZoomCustom_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
			if (tsmi == null)
				return;
			SetZoomMenu(Convert.ToInt32(tsmi.Text.Substring(0, tsmi.Text.IndexOf(' '))));
		}

		/// <summary>
		/// The help file must sit beside the executable; a missing file gives a message, while a
		/// failure to start it is only logged.
		/// </summary>
		private void miContent_Click(object sender, EventArgs e)
		{
			string sHelpFile = Path.Combine(Utl.ExeDir, "help.chm");
			if (File.Exists(sHelpFile))
			{
				try
				{
					Process.Start(sHelpFile);
				}
				catch (Exception ex)
				{
					Logger.Error("Open help: " + sHelpFile, ex);
				}
			}
			else
				Msg.Ok(ResourceText.GetString(ResourceKey.Msg_NoHelp));
		}

		/// <summary>
		/// An empty log shows a message instead of opening the log window.
		/// </summary>
		private void miProtocol_Click(object sender, EventArgs e)
		{
			if (Logger.Count == 0)
			{
				Msg.Ok(ResourceText.GetString(ResourceKey.Msg_NoErrorsInLog));
				return;
			}

			using (LogF f = new LogF())
			{
				f.ShowDialog();
			}
		}

		private void miSettings_Click(object sender, EventArgs e)
		{
			Msg.War("K editácii nastavení nemáte povolený přístup");
		}

		private void miAbout_Click(object sender, EventArgs e)
		{
			using (AboutF f = new AboutF())
			{
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Goes through the manager menu item so the same dialog and unsent-indicator refresh
		/// apply.
		/// </summary>
		private void bUnsent_Click(object sender, EventArgs e)
		{
			miComManager.PerformClick();
		}

		/// <summary>
		/// Without a model there is nothing to compare against; SetButtons also disables this item
		/// then.
		/// </summary>
		private void miHlpDocVersion_Click(object sender, EventArgs e)
		{
			if (Data == null)
				return;

			CheckVersionData(true);
		}

		private void miHlpAppVersion_Click(object sender, EventArgs e)
		{
			CheckVersionApp(true);
		}

		/// <summary>
		/// The form sees keys before its controls, since the designer sets KeyPreview. Marking
		/// PageUp and PageDown handled keeps the focused control from also acting on them.
		/// </summary>
		private void MainF_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.ActiveControl is DataTablePanel)  // na tabulce se posouvani textu, nikoli strany
				return;

			if (e.KeyCode == Keys.PageDown)
			{
				e.Handled = true;
				PageNext();
			}
			else if (e.KeyCode == Keys.PageUp)
			{
				e.Handled = true;
				PagePrev();
			}
		}

		private void MainF_KeyPress(object sender, KeyPressEventArgs e)
		{

		}

		/// <summary>
		/// Dev-window hook passed to DataFormUI; width reports are dropped unless dev mode created
		/// the dev form.
		/// </summary>
		public void WidthChanged(string item, int newWidth)
		{
			if (devForm != null)
			{
				devForm.WidthChanged(item, newWidth);
			}
		}
	}

}
