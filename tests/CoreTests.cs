/*
 * Exercises the core form library on the sample template, mostly inside a TestEnv.Host whose
 * picture box receives the form's field controls; the host is disposed at the end of each using
 * block. TestEnv.Open builds a DataFormUI from a template name and can apply a change to the
 * DataForm first. Values go in and out through SetValue and GetValue on a DataItem, leave as XML
 * through GetData, and return in a fresh host that is opened with the template name read from that
 * XML and then given SetData. Other tests cover validation, PDF and CSV export, signatures, CSV
 * lists and template files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace NorviTec.Tests
{
    /// <summary>
    /// The core library as the program joins it, on the sample form DorlevioGlobalGarant.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// The template name joins a library file and a type name with a bar, the same shape
        /// GetTypeFromTemplateName is given with an unknown pair at the end of this class.
        /// </summary>
        public const string Sample = "NorviTec.Lib.dll|NorviTec.Cls.Test.DorlevioGlobalGarant";

        /// <summary>
        /// FindControl pairs an item with its controls, and index 0 takes the first control row; a
        /// name with no match fails the test here rather than returning null.
        /// </summary>
        private static Control Ctl(DataFormUI ui, string name)
        {
            return ui.FindControl(name).Value.Value[0];
        }

        private static DataItem Item(DataFormUI ui, string name)
        {
            // First throws when no item has the name, so a typo fails at lookup rather than at a
            // later assert.
            return ui.Data.Items.First(x => x.Name == name);
        }

        [Fact]
        public void SampleFormBuildsItsFieldsOnThePicture()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample);

                // PageID counts from 1, and the sample has three pages.
                Assert.Equal(3, ui.PagesTotal);
                Assert.IsType<CheckBox>(Ctl(ui, "zena"));
                Assert.IsType<TextBox>(Ctl(ui, "prizvisko"));
                Assert.IsType<SignPanel>(Ctl(ui, "podpis-poistnik"));
                // Six controls, one for each of the six fields in the CSV header further down, are
                // all on the picture at once, so a page change only switches Visible; the
                // signature on page 3 is present but hidden on page 1.
                Assert.Equal(6, host.Picture.Controls.Count);
                Assert.True(Ctl(ui, "meno").Visible);
                Assert.False(Ctl(ui, "podpis-poistnik").Visible);

                // Two steps from page 1 reach page 3, the last, so PageHasNext turns false and the
                // page-3 signature becomes visible.
                ui.PageNext();
                ui.PageNext();
                Assert.Equal(3, ui.PageID);
                Assert.False(ui.PageHasNext);
                Assert.True(Ctl(ui, "podpis-poistnik").Visible);
            }
        }

        [Fact]
        public void ValuesComeBackFromGetDataAndAreRestoredBySetData()
        {
            string xml;
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample);
                ui.SetValue(Item(ui, "prizvisko"), "Nováková");
                // The ampersand must survive XML escaping in GetData and unescaping in SetData.
                ui.SetValue(Item(ui, "meno"), "Jana & Eva");
                ui.SetValue(Item(ui, "zena"), Validator.ValueTrue);
                // A signature value in SignPanel's point-text form must come back character for
                // character.
                ui.SetValue(Item(ui, "podpis-poisteny"), "10,20 30,40;500,600");
                // Locking before GetData stores the lock in the saved header, and the reopened
                // form then shows its text box and signature read-only.
                ui.Lock();
                xml = ui.GetData();
                Assert.Equal(Sample, DataFormUI.GetTemplateName(xml));
            }

            using (var host = new TestEnv.Host())
            {
                // The second host knows the template only from the saved XML, as opening a file
                // would.
                DataFormUI ui = TestEnv.Open(host, DataFormUI.GetTemplateName(xml));
                ui.SetData(xml);
                Assert.Equal("Nováková", ui.GetValue(Item(ui, "prizvisko")));
                Assert.Equal("Jana & Eva", ui.GetValue(Item(ui, "meno")));
                Assert.Equal("1", ui.GetValue(Item(ui, "zena")));
                // muz was never set and reads back as "0", the same unchecked value a checked
                // box's "1" pairs with.
                Assert.Equal("0", ui.GetValue(Item(ui, "muz")));
                Assert.Equal("10,20 30,40;500,600", ui.GetValue(Item(ui, "podpis-poisteny")));
                Assert.True(ui.DocInfo.Locked);
                Assert.True(((TextBox)Ctl(ui, "meno")).ReadOnly);
                Assert.True(((SignPanel)Ctl(ui, "podpis-poisteny")).ReadOnly);
            }
        }

        // An item with two control rows keeps each row's value through save and open.
        [Fact]
        public void ControlRowsComeBackFromTheSavedDocument()
        {
            // The change is made to the DataForm before the controls are built, and it is applied
            // in both sessions so that the reopened form has a second row to receive the saved
            // value.
            Action<DataForm> twoRows = d => d.Items.First(x => x.Name == "meno").ControlRows = 2;
            string xml;
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample, twoRows);
                // The third argument picks the control row, 0 or 1.
                ui.SetValue(Item(ui, "meno"), "Jana", 0);
                ui.SetValue(Item(ui, "meno"), "Eva", 1);
                xml = ui.GetData();
            }

            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample, twoRows);
                ui.SetData(xml);
                Assert.Equal("Jana", ui.GetValue(Item(ui, "meno"), 0));
                Assert.Equal("Eva", ui.GetValue(Item(ui, "meno"), 1));
            }
        }

        // A page whose scan is missing still shows its fields and zooms; the picture keeps its size.
        [Fact]
        public void PageWithoutItsImageStillShowsItsFieldsAndZooms()
        {
            using (var host = new TestEnv.Host())
            {
                // Pages is indexed from 0, so Pages[2] is the page with PageID 3; it gets an image
                // name that has no file.
                DataFormUI ui = TestEnv.Open(host, Sample, d => d.Pages[2].ImageName = "neni.png");
                ui.PageNext();
                ui.PageNext();
                Assert.Equal(3, ui.PageID);
                // Without a file the picture holds no image, yet the page-3 fields still show.
                Assert.Null(host.Picture.Image);
                Assert.True(Ctl(ui, "podpis-poistnik").Visible);

                ui.Zoom(0.5);
                // Zoom scales the design location and rounds through Convert.ToInt32, which rounds
                // halves to even: a design X of 101 gives 50.5 and a Left of 50.
                Assert.Equal(Convert.ToInt32(Item(ui, "podpis-poistnik").Location.X * 0.5), Ctl(ui, "podpis-poistnik").Left);
            }
        }

        [Fact]
        public void CheckingOneBoxOfAGroupClearsTheOthers()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample);
                ((CheckBox)Ctl(ui, "zena")).Checked = true;
                ((CheckBox)Ctl(ui, "muz")).Checked = true;
                // Checking muz clears zena, so at most one box of the group is checked.
                Assert.False(((CheckBox)Ctl(ui, "zena")).Checked);
                ((CheckBox)Ctl(ui, "muz")).Checked = false;
                // Unchecking muz does not bring zena back; both boxes stay clear.
                Assert.False(((CheckBox)Ctl(ui, "zena")).Checked);
            }
        }

        [Fact]
        public void RequiredFieldsGiveValidationErrorsUntilFilled()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample);
                var errors = new List<ValidationError>();
                var warnings = new List<ValidationError>();
                // Spaces alone count as empty for a required field.
                ui.SetValue(Item(ui, "meno"), "   ");
                ui.Validate(errors, warnings);

                // FindSender maps each error's control back to its item; errors come in the order
                // prizvisko, then meno, and both are on page 1.
                Assert.Equal(new[] { "prizvisko", "meno" }, errors.Select(e => ui.FindSender(e.Control).Value.Key.Name));
                Assert.StartsWith("Priezvisko: Neplatná hodnota", errors[0].UserMessage);
                Assert.Equal(1, errors[0].PageID);
                // A failed field is painted in Config.ErrorColor.
                Assert.Equal(NorviTec.Cls.Config.ErrorColor, Ctl(ui, "meno").BackColor);

                ui.SetValue(Item(ui, "prizvisko"), "Nováková");
                ui.SetValue(Item(ui, "meno"), "Jana");
                // errors is cleared so that the second pass is judged on its own.
                errors.Clear();
                ui.Validate(errors, warnings);
                Assert.Empty(errors);
                Assert.Empty(warnings);
            }
        }

        [Fact]
        public void SignatureIsDrawnWithTheMouseAndKeptAsText()
        {
            var sp = new SignPanel { Size = new System.Drawing.Size(200, 50) };
            Assert.Null(sp.SignImage);
            // OnMouseDown and OnMouseMove are protected on Control, so the drawing is driven by
            // reflection.
            var m = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var mv = typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            m.Invoke(sp, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0) });
            mv.Invoke(sp, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 100, 40, 0) });
            string value = sp.GetValueString();
            var c = sp.ClientSize;
            // Points are kept in thousandths of the client size, with integer division:
            // x·1000/width and y·1000/height. With a 200 by 50 client area, 20,10 becomes 100,200
            // and 100,40 becomes 500,800. ClientSize is read because a border would make it
            // smaller than Size.
            Assert.Equal(string.Format("{0},{1} {2},{3}", 20000 / c.Width, 10000 / c.Height, 100000 / c.Width, 40000 / c.Height), value);
            Assert.NotNull(sp.SignImage);

            var copy = new SignPanel { Size = new System.Drawing.Size(400, 100), ReadOnly = true };
            // The copy is twice as large, yet the same text comes back, because the stored value
            // is relative to the panel size.
            copy.SetValueString(value);
            Assert.Equal(value, copy.GetValueString());
            // A right button press on the read-only copy leaves the value unchanged.
            m.Invoke(copy, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 20, 10, 0) });
            Assert.Equal(value, copy.GetValueString());
        }

        [Fact]
        public void PdfHasEveryPageAndCsvEveryField()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Sample);
                // The semicolon inside this value forces quoting in the semicolon-separated CSV.
                ui.SetValue(Item(ui, "prizvisko"), "Nováková; Jana");
                ui.SetValue(Item(ui, "podpis-poisteny"), "10,20 30,40");

                var pdf = ui.GetPdf();
                Assert.Equal(3, pdf.PageCount);
                var ms = new MemoryStream();
                pdf.Save(ms, false);
                // This only checks that a saved PDF is of some real size, not what it contains.
                Assert.True(ms.Length > 1000);

                string[] csv = ui.GetDataCSV().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.Equal("zena;muz;prizvisko;meno;podpis-poisteny;podpis-poistnik", csv[0]);
                // Unchecked boxes write 0, empty fields write nothing, and the quoted value keeps
                // its semicolon, so the row ends in ";" for the empty last field.
                Assert.Equal("0;0;\"Nováková; Jana\";;10,20 30,40;", csv[1]);
            }
        }

        // Long text in the PDF is cut into lines that fit: words keep their spaces, a newline ends
        // a line, and the last word joins the line when it fits.
        [Fact]
        public void PdfTextIsCutIntoLinesThatFit()
        {
            using (var host = new TestEnv.Host())
                TestEnv.Open(host, Sample).GetPdf();
            var gr = PdfSharp.Drawing.XGraphics.FromPdfPage(new PdfSharp.Pdf.PdfDocument().AddPage());
            var font = new PdfSharp.Drawing.XFont("Arial", 10);
            // GetLine is a private static method, reached by reflection on the library's assembly.
            var getLine = typeof(DataFormUI).Assembly.GetType("NorviTec.TokenStr").GetMethod("GetLine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            Func<string, float, string[]> lines = (text, width) =>
            {
                var result = new List<string>();
                // The loop reads args[2] after each call, so GetLine writes the rest of the text
                // back into that slot once it has cut off a line; the loop stops when nothing is
                // left.
                var args = new object[] { gr, font, text, width, 5.0 };
                while (!string.IsNullOrEmpty((string)args[2]))
                    result.Add((string)getLine.Invoke(null, args));
                return result.ToArray();
            };
            // Wide enough, by one point, for all three words on one line.
            float wide = (float)gr.MeasureString("Jana Nováková Eva", font).Width + 1;

            Assert.Equal(new[] { "Jana Nováková" }, lines("Jana Nováková", wide));
            // The newline ends the first line even though the whole text would fit.
            Assert.Equal(new[] { "Jana Nováková", "Eva" }, lines("Jana Nováková\nEva", wide));
            // At the width of the longest word, each word gets a line of its own.
            Assert.Equal(new[] { "Jana", "Nováková", "Eva" }, lines("Jana Nováková\nEva", (float)gr.MeasureString("Nováková", font).Width + 1));
        }

        [Fact]
        public void DataListLoadsCsvTextWithQuotedFields()
        {
            // The first line is the header, the blank line is skipped so there are two rows, and a
            // doubled quote inside quotes becomes one quote.
            DataList list = DataList.LoadFromString("L", "Kod;Popis\n1;\"Jedna; první\"\n\n2;\"Dvě \"\"uvozovky\"\"\"\n");
            Assert.Equal(new[] { "Kod", "Popis" }, list.ListColumns);
            Assert.Equal(2, list.ListRows.Count);
            DataListRow row;
            Assert.True(list.ContainsKey("2", out row));
            Assert.Equal("Dvě \"uvozovky\"", row.GetValue(1));
            // The third argument true makes the match ignore case; without it the upper-case text
            // is not found.
            Assert.True(list.ContainsValue("Popis", "JEDNA; PRVNÍ", true));
            Assert.False(list.ContainsValue("Popis", "JEDNA; PRVNÍ"));
            // A column that does not exist gives false, not an exception.
            Assert.False(list.ContainsValue("Nic", "1"));

            // Clearing the log ensures that the error found below comes from this load: a missing
            // file gives an empty list plus a logged error, not an exception.
            Logger.Clear();
            Assert.Empty(DataList.Load("X", "neni.csv").ListRows);
            Assert.Contains(Logger.Events, e => e.Lvl == LoggerEvent.Level.Error);
        }

        [Fact]
        public void TemplateFileIsReadAndItsRulesApply()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, "vzorovy-formular.xml");
                Assert.Equal("Vzorový formulář (šablona ze souboru)", ui.Data.DisplayName);
                Assert.Equal(4, ui.Data.Items.Count);
                Assert.Single(ui.Data.Lists);

                ui.SetValue(Item(ui, "jmeno"), "Jan Novák");
                ui.SetValue(Item(ui, "psc"), "1234");
                ui.SetValue(Item(ui, "vlastnictvi"), "2");
                // The test runs Recalc on the vlastnictvi control itself before it reads the
                // dependent description item.
                Validator.Recalc(Item(ui, "vlastnictvi"), Ctl(ui, "vlastnictvi"));
                Assert.Equal("Nájemce", ui.GetValue(Item(ui, "vlastnictviPopis")));

                var errors = new List<ValidationError>();
                ui.Validate(errors, new List<ValidationError>());
                // A four-digit psc is the only error once the other values are set.
                Assert.StartsWith("PSČ má pět číslic.", errors.Single().UserMessage);

                string xml = ui.GetData();
                // A template loaded from a file is named by the file name, with no bar.
                Assert.Equal("vzorovy-formular.xml", DataFormUI.GetTemplateName(xml));
            }
        }

        [Fact]
        public void MissingOrBrokenTemplateFileGivesTheProgramsError()
        {
            TestEnv.EnsureData();
            var missing = Assert.Throws<ApplicationException>(() => DataForm.GetDataForm("neni-sablona.xml"));
            Assert.StartsWith("Soubor šablony neni-sablona.xml nelze najít", missing.Message);

            string broken = Path.Combine(Utl.DataDir, "rozbita-sablona.xml");
            // Cut-off XML, so the file exists but cannot be parsed.
            File.WriteAllText(broken, "<DataForm><Items>");
            try
            {
                var ex = Assert.Throws<ApplicationException>(() => DataForm.GetDataForm("rozbita-sablona.xml"));
                Assert.StartsWith("Načtení šablony dokumentu ze souboru " + broken + " selhalo", ex.Message);
            }
            finally
            {
                // Deleted in finally so that a failed assert leaves no broken template behind.
                File.Delete(broken);
            }

            bool checkFile;
            Logger.Clear();
            // An unknown library gives null, sets checkFile to true and logs an error instead of
            // throwing.
            Assert.Null(DataForm.GetTypeFromTemplateName("Neni.dll|Neni.Typ", out checkFile));
            Assert.True(checkFile);
            Assert.Contains(Logger.Events, e => e.Lvl == LoggerEvent.Level.Error);
        }
    }
}
