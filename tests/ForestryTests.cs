using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NorviTec.Tests
{
    /// <summary>
    /// The forestry forms open with their data, and their list-driven rules pass and fail on the
    /// rows the data allows and forbids.
    /// </summary>
    public class ForestryTests
    {
        private const string Lib = "NorviTecLibForestry.dll|NorviTec.Lib.Forestry.";

        public static IEnumerable<object[]> Templates()
        {
            foreach (var type in new[] { "F20181101A", "F20190101A", "F20190101B", "F20190101D", "ForestDamageAidForm",
                "ForestRegenerationGrantFormB", "ForestRenewalSubsidyForm", "ForestSubsidyApplication", "ForestSubsidyApplicationD",
                "ForestryGrantForm", "ForestryTechGrantForm", "MzSubsidyForm" })
                yield return new object[] { Lib + type };
            yield return new object[] { "NorviTec.Lib.dll|NorviTec.Cls.Test.DorlevioGlobalGarant" };
        }

        private static string Errors()
        {
            return string.Join("\n", Logger.Events.Where(x => x.Lvl == LoggerEvent.Level.Error).Select(x => x.Msg));
        }

        [Theory]
        [MemberData(nameof(Templates))]
        public void FormOpensWithItsListsAndReachesItsLastPage(string template)
        {
            Logger.Clear();
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, template);
                Assert.Equal(1, ui.PageID);
                Assert.NotNull(host.Picture.Image);

                int shown = 1;
                while (ui.PageHasNext)
                {
                    ui.PageNext();
                    Assert.NotNull(host.Picture.Image);
                    shown++;
                }

                Assert.Equal(ui.Data.Pages.Max(x => x.PageID), ui.PageID);
                Assert.Equal(ui.PagesTotal, shown);
                Assert.All(ui.Data.Lists, x => Assert.True(x.ListRows.Count > 0, "empty list " + x.ListID));
                Assert.True(Errors().Length == 0, Errors());
            }
        }

        /// <summary>
        /// Opens the form, fills the first row of its table as pairs of column and value, and
        /// validates the whole document as the program does; returns the soft failures.
        /// </summary>
        private static List<ValidationError> WarningsForRow(string type, string table, params string[] cells)
        {
            Logger.Clear();
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Lib + type);
                var panel = (DataTablePanel)ui.FindControl(table).Value.Value[0];
                DataRow row = panel.Rows[0];
                for (int i = 0; i < cells.Length; i += 2)
                    row[cells[i]] = cells[i + 1];

                var errors = new List<ValidationError>();
                var warnings = new List<ValidationError>();
                ui.Validate(errors, warnings);
                Assert.True(Errors().Length == 0, Errors());
                return warnings;
            }
        }

        private static void AssertRule(List<ValidationError> warnings, string rule, string message)
        {
            var found = warnings.Where(x => x.ValidatorCode == rule).ToList();
            if (message == null)
            {
                Assert.Empty(found);
            }
            else
            {
                Assert.Single(found);
                Assert.Contains(message, found[0].UserMessage);
            }
        }

        // 2 ha of A.b.1.A. (planting, pieces): beech on 3B is allowed at 9000..11700 ks/ha, so
        // 18000..23400 ks; spruce is not a listed combination for this identification.
        [Theory]
        [InlineData("BK", "20000", "povolenaKombinace(1)", null)]
        [InlineData("SM", "20000", "povolenaKombinace(1)", "Není zvolena dřevina stanovištně vhodná na uvedeném SLT")]
        [InlineData("BK", "20000", "p3_pocetTJ_sekundarni(1)", null)]
        [InlineData("BK", "10000", "p3_pocetTJ_sekundarni(1)", "Pro plochu 2 ha je minimální počet 18000 ks a maximální 23400 ks.")]
        public void F2019RulesFollowMinPocty(string species, string count, string rule, string message)
        {
            var warnings = WarningsForRow("F20190101A", "p3_tabulkaPolozek",
                "p3_SLT", "3B", "p3_drevina", species, "p3_identifikaceFP", "A.b.1.A.",
                "p3_pocetTJ_primarni", "2", "p3_pocetTJ_sekundarni", count);
            AssertRule(warnings, rule, message);
        }

        // The same combination on the older form: the density count / area must lie within the
        // MinPocty row, or the ValidacniZpravy message the row names is shown.
        [Theory]
        [InlineData("20000", null)]
        [InlineData("10000", "je nižší než předepsaný minimální počet (př. 6 vyhl. č. 139/2004 Sb.) nebo vyšší než 1,3násobek předepsaného minimálního počtu (§ 7 odst. 4 NV č. 30/2014 Sb.)!")]
        [InlineData("30000", "(§ 7 odst. 4 NV č. 30/2014 Sb.)!")]
        public void Syrerel1xdt19ChecksDensityAgainstMinPocty(string count, string message)
        {
            var warnings = WarningsForRow("ForestDamageAidForm", "dt",
                "dt12", "3B", "dt13", "BK", "dt14", "A.b.1.A.", "dt18", "2", "dt19", count);
            AssertRule(warnings, "syrerel1xdt19(1)", message);
        }

        // An identification missing from the Identifikace list fails the count rules with the
        // message that names it, in each of the three evaluators.
        [Fact]
        public void UnknownIdentificationFailsTheCountRules()
        {
            foreach (string type in new[] { "F20181101A", "F20190101A" })
            {
                var warnings = WarningsForRow(type, "p3_tabulkaPolozek",
                    "p3_SLT", "3B", "p3_drevina", "BK", "p3_identifikaceFP", "X.X.X.",
                    "p3_pocetTJ_primarni", "2", "p3_pocetTJ_sekundarni", "20000");
                AssertRule(warnings, "p3_pocetTJ_sekundarni(1)", "Neexistující klic identifikace");
            }

            var dt = WarningsForRow("ForestDamageAidForm", "dt",
                "dt12", "3B", "dt13", "BK", "dt14", "X.X.X.", "dt18", "2", "dt19", "20000");
            AssertRule(dt, "syrerel1xdt19(1)", "Neexistující klic identifikace");
        }

        private static DataItem TableItem(DataForm d)
        {
            return d.Items.First(x => x.Name == "p3_tabulkaPolozek");
        }

        // A table item that is not a text box gets no column; new and copied rows, the recalc, the
        // CSV and the PDF pass it by.
        [Fact]
        public void TableRowsAreAddedAndCopiedPastAnItemWithoutAColumn()
        {
            Logger.Clear();
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Lib + "F20190101A", d => TableItem(d).Table.Columns.Add(
                    new DataItem { Name = "p3_znacka", ControlType = "System.Windows.Forms.CheckBox", Formula = "c(1)" }));
                ui.PageID = 3;
                var panel = (DataTablePanel)ui.FindControl("p3_tabulkaPolozek").Value.Value[0];
                var grid = (DataGridView)panel.Controls[0];
                panel.Rows[0]["p3_SLT"] = "3B";
                grid.CurrentCell = grid[grid.Columns["p3_SLT"].Index, 0];

                grid.ContextMenuStrip.Items[1].PerformClick();

                Assert.Equal(2, panel.Rows.Count);
                Assert.Equal("3B", panel.Rows[1]["p3_SLT"]);
                Assert.Contains("3B", ui.GetDataCSV());
                Assert.Equal(3, ui.GetPdf().PageCount);
                Assert.True(Errors().Length == 0, Errors());
            }
        }

        // In MultiLine mode every table of the form gets its own header and row lines.
        [Fact]
        public void MultiLineCsvHasTheLinesOfEveryTable()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Lib + "F20190101A", d =>
                {
                    d.CSVOptions |= DataForm.CSVOption.MultiLine;
                    TableItem(d).ControlRows = 2;
                });

                string[] csv = ui.GetDataCSV().Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(new[] { "thead;p3_tabulkaPolozek_arr0", "trow;p3_tabulkaPolozek_arr0", "thead;p3_tabulkaPolozek_arr1", "trow;p3_tabulkaPolozek_arr1" },
                    csv.Skip(2).Select(x => string.Join(";", x.Split(';').Take(2))));
            }
        }

        // A summary section placed by Reduce moves up under a short table in the PDF, but its
        // designed place stays for the next export.
        [Fact]
        public void ReducedSummaryKeepsItsDesignedPlaceForTheNextPdf()
        {
            using (var host = new TestEnv.Host())
            {
                DataPagePdfSection footer = null;
                DataFormUI ui = TestEnv.Open(host, Lib + "F20190101A", d =>
                {
                    footer = d.Pages[2].PdfPage.Sections.Single(x => x.Name == "p3_footer");
                    footer.LocationType = DataPagePdfSection.DataPagePdfSectionLocationType.Reduce;
                });
                var designed = footer.Location;

                Assert.Equal(3, ui.GetPdf().PageCount);
                Assert.Equal(designed, footer.Location);
                Assert.Equal(3, ui.GetPdf().PageCount);
            }
        }

        private static void Invoke(object target, string method, object arg)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { arg.GetType() }, null)
                .Invoke(target, new[] { arg });
        }

        // Down on the last row of the F2019 table adds a row. Mono's grid raises RowLeave and
        // RowEnter on every change of the current cell, so moving within the new row must keep
        // it; entering another row while it is untouched removes it.
        [Fact]
        public void RowAddedByDownStaysWithinItsCellsAndGoesWhenLeftUntouched()
        {
            using (var host = new TestEnv.Host())
            {
                DataFormUI ui = TestEnv.Open(host, Lib + "F20190101A");
                ui.PageID = 3;
                var panel = (DataTablePanel)ui.FindControl("p3_tabulkaPolozek").Value.Value[0];
                var grid = (DataGridView)panel.Controls[0];
                int[] cols = grid.Columns.Cast<DataGridViewColumn>().Where(x => !x.ReadOnly).Select(x => x.Index).ToArray();
                grid.CurrentCell = grid[cols[0], 0];

                Invoke(grid, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Down));
                Invoke(grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Down));
                Assert.Equal(2, panel.Rows.Count);
                Assert.Equal(1, grid.CurrentCell.RowIndex);

                grid.CurrentCell = grid[cols[1], 1];
                Assert.Equal(2, panel.Rows.Count);
                Assert.Equal(1, grid.CurrentCell.RowIndex);

                grid.CurrentCell = grid[cols[0], 0];
                Assert.Equal(1, panel.Rows.Count);
            }
        }
    }
}
