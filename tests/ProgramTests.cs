/*
 * Drives the program's own windows on the sample form: the main window, the send dialog, the
 * manager, the template picker, the startup options, the document header and the log. MainF's
 * private handlers and fields are reached by reflection through Call and Field, which call or read
 * them as the window's events would. Documents go through temporary files that are deleted in
 * finally blocks, and entries added to the managed list are removed again through Forget, which
 * loads, edits and saves that list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NorviTec.Cls;
using NorviTec.Forms;
using Xunit;

namespace NorviTec.Tests
{
    /// <summary>
    /// The program's jobs, run through its own classes on the sample form.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// The same template name that CoreTests uses.
        /// </summary>
        private const string Sample = "NorviTec.Lib.dll|NorviTec.Cls.Test.DorlevioGlobalGarant";

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find searches all nested controls, and Single fails when the name matches
            // none or more than one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static DataItem Item(DataFormUI ui, string name)
        {
            // Single, unlike First, also fails when two items share the name.
            return ui.Data.Items.Single(x => x.Name == name);
        }

        private static SendDataF Run(TestEnv.Host host, DataFormUI ui, string doWhat, string url = null)
        {
            // ShowDialog returns only once the dialog closes, so these tests rely on the dialog
            // closing itself after the job named in doWhat; several jobs are joined with a bar,
            // and a failing job reaches the caller, as the VERZE test expects.
            var f = new SendDataF();
            f.InitProcess(ui, doWhat, url);
            f.ShowDialog(host.Form);
            return f;
        }

        /// <summary>
        /// Saves as MainF.bSaveDoc_Click writes the file and opens it as MainF.openDoc reads it.
        /// </summary>
        private static DataFormUI SaveAndOpen(DataFormUI ui, TestEnv.Host host2, string path)
        {
            // Written as UTF-8 and read back as UTF-8; the template name inside the text decides
            // which template the second host opens before SetData fills it.
            using (var sw = new StreamWriter(path, false, Encoding.UTF8))
                sw.Write(ui.GetData());
            string s = File.ReadAllText(path, Encoding.UTF8);
            DataFormUI ui2 = TestEnv.Open(host2, DataFormUI.GetTemplateName(s));
            ui2.SetData(s);
            return ui2;
        }

        private static void Forget(string path)
        {
            var list = ManagedItemList.Load();
            list.RemoveAll(x => x.FilePath == path);
            // Saving right away removes the test entry from the stored list, not only from this
            // copy.
            list.Save();
        }

        private static object Call(MainF f, string method, params object[] args)
        {
            // Only non-public instance methods are found, and the lookup is by name alone.
            return typeof(MainF).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        private static T Field<T>(MainF f, string name)
        {
            return (T)typeof(MainF).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        /// <summary>
        /// The main window as the program starts it, with the sample form open as New document
        /// opens it.
        /// </summary>
        private static MainF StartWithSample()
        {
            // EnsureData runs before the main window is created, as in the template-file tests.
            TestEnv.EnsureData();
            var f = new MainF();
            f.Show();
            // NewDoc reports through its bool result whether the template opened.
            Assert.True((bool)Call(f, "NewDoc", Sample, false));
            return f;
        }

        [Fact]
        public void Start_OpensTheDocumentNamedOnTheCommandLineInPlaceOfTheStartScreen()
        {
            // GetTempFileName creates an empty file, and the next step overwrites it with a saved
            // document.
            string path = Path.GetTempFileName();
            try
            {
                using (var host = new TestEnv.Host())
                    File.WriteAllText(path, TestEnv.Open(host, Sample).GetData(), Encoding.UTF8);

                using (var f = new MainF(path))
                {
                    f.Show();
                    Assert.Contains(Path.GetFileName(path), f.Text);
                    // The main panel holds exactly one picture box, the page, and the field
                    // controls sit on it.
                    PictureBox page = Field<Panel>(f, "mainPanel").Controls.OfType<PictureBox>().Single();
                    Assert.NotNull(page.Image);
                    Assert.True(page.Controls.Count > 0);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Check_ShowsTheErrorsAgainAfterTheirPanelWasClosed()
        {
            using (MainF f = StartWithSample())
            {
                var split = Field<SplitContainer>(f, "Split");
                // The check fills Panel2 with the results and expands it; after the close button
                // collapses it, a second check must expand it again.
                Call(f, "bCheck_Click", f, EventArgs.Empty);
                Assert.False(split.Panel2Collapsed);

                Call(f, "bCloseValidation_Click", f, EventArgs.Empty);
                Assert.True(split.Panel2Collapsed);
                Call(f, "bCheck_Click", f, EventArgs.Empty);
                Assert.False(split.Panel2Collapsed);
            }
        }

        [Fact]
        public void MouseWheel_ScrollsThePageUpAndDown()
        {
            using (MainF f = StartWithSample())
            {
                var panel = Field<Panel>(f, "mainPanel");
                // Starting at 100 leaves room to scroll both up and down.
                panel.VerticalScroll.Value = 100;

                // A positive delta of 120 scrolls up and lowers the value; -120 scrolls back down.
                Call(f, "mainPanel_MouseWheel", panel, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                int up = panel.VerticalScroll.Value;
                Assert.True(up < 100);
                Call(f, "mainPanel_MouseWheel", panel, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.True(panel.VerticalScroll.Value > up);
            }
        }

        [Fact]
        public void VersionCheck_ReadsVersionsWithSeveralDigits()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Compared number by number, 1.10 is newer than 1.9; compared as text, "1.10"
                // would sort below "1.9".
                File.WriteAllText(path, "NorviTec [appverze:1.10.0.12]");
                using (var f = new MainF())
                {
                    f.Show();
                    var args = new object[] { true, new Uri(path).AbsoluteUri, "appverze", string.Empty, "1.9.0.0", null, null };
                    Assert.Equal(false, Call(f, "CheckVersionInt", args));
                    // Reflection copies out and ref results back into args, so the version read
                    // from the file appears in args[5].
                    Assert.Equal("1.10.0.12", args[5]);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Validate_ListsTheEmptyRequiredField()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample);
                ui.SetValue(Item(ui, "prizvisko"), "Novák");

                using (SendDataF f = Run(host, ui, "VALIDATE"))
                {
                    // ValidationResult joins the hard and soft results; the only entry is the
                    // empty meno, whose control name starts with "meno_".
                    var vr = new ValidationResult(f.ValidateData, f.ValidateSoftData);
                    Assert.Equal(1, vr.CountAll);
                    Assert.StartsWith("meno_", vr.Errors.Single().Control.Name);
                }
            }
        }

        [Fact]
        public void CsvAndPdf_MadeInOnePass()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample);
                ui.SetValue(Item(ui, "meno"), "Jan");

                // "CSV|PDF" runs both jobs in one dialog and fills both CsvData and PdfData.
                using (SendDataF f = Run(host, ui, "CSV|PDF"))
                {
                    Assert.Contains("Jan", f.CsvData);
                    Assert.Equal(3, f.PdfData.PageCount);
                }
            }
        }

        [Fact]
        public void Verze_DownloadsTheUrl_AndAFailureReachesTheCaller()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "NorviTec [appverze:1.2.3.4]");
                using (var host = new TestEnv.Host())
                {
                    // A VERZE job needs no form, so the UI is null and only the URL is used.
                    using (SendDataF f = Run(host, null, "VERZE", new Uri(path).AbsoluteUri))
                        Assert.Contains("[appverze:1.2.3.4]", f.VerzeData);
                    // A file URL that does not exist makes Run throw.
                    Assert.ThrowsAny<Exception>(() => Run(host, null, "VERZE", new Uri(path + ".missing").AbsoluteUri));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SavedDocument_OpensWithItsValuesAndHeader()
        {
            string path = Path.GetTempFileName();
            try
            {
                using (var host = new TestEnv.Host())
                using (var host2 = new TestEnv.Host())
                {
                    DataFormUI ui = TestEnv.Open(host, Sample);
                    ui.SetValue(Item(ui, "meno"), "Jan");

                    DataFormUI ui2 = SaveAndOpen(ui, host2, path);

                    Assert.Equal("Jan", ui2.GetValue(Item(ui2, "meno")));
                    // The CreationID in the header survives saving and reopening.
                    Assert.Equal(ui.DocInfo.CreationID, ui2.DocInfo.CreationID);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SavedDocument_IsRecordedInTheManagedList()
        {
            // A fresh GUID name keeps this entry apart from any other, so Single finds exactly
            // one.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var info = new DocInfo();
            try
            {
                // The last argument is stored as IsValid: false here, while true shows as "Ano" in
                // the manager test.
                ManagedStore.AddItem(info, path, false);

                ManagedItem item = ManagedItemList.Load().Single(x => x.FilePath == path);
                Assert.Equal(info.CreationID, item.FormID);
                Assert.False(item.IsValid);
            }
            finally
            {
                Forget(path);
            }
        }

        [Fact]
        public void Manager_ShowsTheSavedDocuments()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                ManagedStore.AddItem(new DocInfo(), path, true);

                using (var f = new ManagerF())
                {
                    DataGridViewRow row = Find<DataGridView>(f, "grid").Rows.Cast<DataGridViewRow>()
                        .Single(r => (string)r.Cells["colFilePath"].Value == path);
                    Assert.Equal(Path.GetFileName(path), row.Cells["colFileName"].Value);
                    Assert.Equal("Ano", row.Cells["colIsValid"].Value);
                }
            }
            finally
            {
                Forget(path);
            }
        }

        [Fact]
        public void SelectTemplate_GivesTheTemplateThatNewDocLoads()
        {
            Dictionary<string, string> docs = Config.GetAvailDocs();
            // The keys of GetAvailDocs carry a "Template." prefix, and the list box shows them
            // without it.
            string key = docs.Single(x => x.Value == Sample).Key;

            using (var f = new SelectTemplateF())
            {
                // Init with no templates returns false; with the available ones it returns true.
                Assert.False(f.Init(new List<string>()));
                Assert.True(f.Init(docs.Keys.ToList()));
                ListBox lb = f.Controls.OfType<ListBox>().Single();
                lb.SelectedIndex = lb.FindStringExact(key.Substring("Template.".Length));

                Assert.Equal(Sample, f.SelectedItem);
                Assert.NotNull(DataForm.GetDataForm(f.SelectedItem));
            }
        }

        [Fact]
        public void StartupOptions_SetTheProperty_ThatFormulasRead()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample);
                ui.Data.Lists.Add(DataList.LoadFromString("TypOsoby", "TypID;Typ\nFO;Fyzická osoba\nPO;Právnická osoba"));
                // PageID 0 places the item on no page; the options dialog builds a combo box named
                // after it, filled from the TypOsoby list.
                ui.Data.Items.Add(new DataItem { Name = "_typOsoby", FriendlyName = "Žadatel", ControlType = "System.Windows.Forms.DropDownList", PageID = 0, ListID = "TypOsoby", ListValue = "TypID", ListDisplay = "Typ" });

                using (var f = new StartupOptionsF())
                {
                    f.Init(ui.Data, ui);
                    // Once the dialog is shown, the handler picks PO and presses the accept
                    // button, so ShowDialog returns OK without a user.
                    f.Shown += (s, e) =>
                    {
                        Find<ComboBox>(f, "_typOsoby").SelectedValue = "PO";
                        f.AcceptButton.PerformClick();
                    };

                    Assert.Equal(DialogResult.OK, f.ShowDialog(host.Form));
                }
                // The formula reads the ListValue column, so it gets "PO" and not the display
                // text.
                Assert.Equal("PO", Validator.Evaluate("test", "s(_typOsoby)", null));
            }
        }

        [Fact]
        public void DocInfo_ShowsTheSavedHeader()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample);
                ui.Lock();
                // Saved where the calendar is another, read back here.
                var culture = Thread.CurrentThread.CurrentCulture;
                // th-TH uses the Buddhist calendar, so the years differ from the invariant ones; a
                // date saved under it must still load as the same moment.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
                string xml;
                try { xml = ui.GetData(); }
                finally { Thread.CurrentThread.CurrentCulture = culture; }
                DocInfo info = new DocInfo().Load(xml);
                // The comparison uses the "s" format, so it covers the time down to whole seconds.
                Assert.Equal(ui.DocInfo.CreationDateTime.ToString("s"), info.CreationDateTime.ToString("s"));

                using (var f = new DocInfoF("doc.xml", info))
                {
                    Assert.Equal("doc.xml", Find<TextBox>(f, "tbFileName").Text);
                    Assert.Equal(ui.DocInfo.CreationID, Find<TextBox>(f, "tbCreationID").Text);
                    // The lock set before saving shows as "Ano".
                    Assert.Equal("Ano", Find<TextBox>(f, "tbLocked").Text);
                }
            }
        }

        [Fact]
        public void Log_ShowsTheLoggedEvents()
        {
            Logger.Clear();
            // The exception's message goes into the third column, after the level and the message.
            Logger.Error("Uložení selhalo", new IOException("disk plný"));

            using (var f = new LogF())
            {
                DataGridViewRow row = Find<DataGridView>(f, "grid").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Error", row.Cells[0].Value);
                Assert.Equal("Uložení selhalo", row.Cells[1].Value);
                Assert.Equal("disk plný", row.Cells[2].Value);
            }
        }
    }
}
