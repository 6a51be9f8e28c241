/*
 * Builds and returns the declarative description of a two-page grant application form plus a
 * repeatable landscape attachment page, for a forms engine to draw over page images. InitTest
 * fills one DataForm in order: pages and PDF sections, the _typOsoby selector, named formulas, the
 * positioned input items and the attachment row table, then the value lists. The items, formulas
 * and lists are tied together only by name strings inside expressions such as s(_typOsoby),
 * f(dt16), #FO and ListID values. Renaming any item, formula or list therefore means updating
 * every expression string that mentions it.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Linq;
using System.ComponentModel;

using NorviTec.Cls.Test;

namespace NorviTec.Lib.Forestry {
    /// <summary>
    /// The Obsolete attribute makes the compiler warn at every place that references this type, but
    /// the type still compiles and runs.
    /// </summary>
    [Obsolete("Nepouzivat - stara verze")]
    public class ForestryGrantForm : ITestInit {
        #region banding - kotvene framy

        /// <summary>
        /// Used only by f8, f18, f19, f27a and f27b; the other items hardcode FontSize 20, 18, 14
        /// or 10, so changing this value resizes text in those five fields alone.
        /// </summary>
        private int cfgFontSize = 15;
        /// <summary>
        /// Each cfgPage array is a pair: index 0 is used as the Y coordinate of an item's Location
        /// and index 1 as its Size height, so cfgPage1Row2 puts f7 and f8 at y 436 with height 53.
        /// </summary>
        private int[] cfgPage1Row1 = new int[] { 326, 53 }; // SyreRel-ZPFP EPŠT 
        private int[] cfgPage1Row2 = new int[] { 436, 53 };
        private int[] cfgPage1Row3 = new int[] { 518, 53 };
        private int[] cfgPage1Row4 = new int[] { 600, 53 };
        private int[] cfgPage1Row5 = new int[] { 681, 53 };
        private int[] cfgPage1Row6 = new int[] { 793, 52 };
        private int[] cfgPage1Row7 = new int[] { 874, 53 };
        /// <summary>
        /// Half the height of the neighbouring rows, which gives the f27a and f27b check boxes a
        /// 26-pixel-tall area.
        /// </summary>
        private int[] cfgPage1Row8 = new int[] { 956, 26 };
        private int[] cfgPage1Row9 = new int[] { 1011, 52 };
        private int[] cfgPage1Row10 = new int[] { 1093, 52 };
        private int[] cfgPage1Row11 = new int[] { 1204, 52 };
        private int[] cfgPage1Row12 = new int[] { 1285, 52 };
        private int[] cfgPage1Row13 = new int[] { 1367, 52 };
        private int[] cfgPage1Row14 = new int[] { 1449, 52 };


        /// <summary>
        /// Page 2 pairs follow the same top and height layout as the page 1 pairs.
        /// </summary>
        private int[] cfgPage2Row1 = new int[] { 356, 59 };
        private int[] cfgPage2Row2 = new int[] { 444, 59 };
        private int[] cfgPage2Row3 = new int[] { 605, 53 };
        private int[] cfgPage2Row4 = new int[] { 687, 52 };
        private int[] cfgPage2Row5 = new int[] { 1313, 52 };

        #endregion

        /// <summary>
        /// Returns a fully built DataForm on each call; nothing is stored on the instance, so every
        /// call produces a separate form object.
        /// </summary>
        public DataForm InitTest() {
            DataForm df = DataForm.DataFormFromType(GetType());
            df.DisplayName = "Formulář SyreRel Dummy";
            df.DisplayDescription = "Žádost o poskytnutí finančního příspěvku na ekologické a k přírodě šetrné technologie při hospodaření v lese. Formulář žádosti o finanční příspěvek podle části druhé hlavy I nařízení vlády č. 30/2014 Sb. (verze 1/2016)";
            df.Version = "1.0.0.0";
            df.VersionUrlCheck = "http://localhost/norvitec1.txt";

            df.EnableCSV = true;
            // The CSV options are flag values combined with a bitwise OR, so all three behaviours
            // are enabled together.
            df.CSVOptions = DataForm.CSVOption.Export | DataForm.CSVOption.ImportLocalGlobalArchive | DataForm.CSVOption.LataFileAndAttachments;
            df.CSVCustomExtension = ".syrerel";
            df.CSVCustomExtensionName = "Podání SYREREL";
            df.CSVPrefixWarning = "!!! ";

            // The form opens at this zoom value; the Location and Size values below are in the
            // coordinates of the page images.
            df.StartZoom = 200;
            
            #region nastroje, FAQ, apod.

            // PageID values here are what each item's PageID refers to; an item whose PageID
            // matches no page added here has no image page of its own.
            df.Pages.Add(new DataPage() { PageID = 1, ImageName = "_old_syrerel-zpfp-epst-1-p1.png" });
            df.Pages.Add(new DataPage() { PageID = 2, ImageName = "_old_syrerel-zpfp-epst-1-p2.png" });
            
            // Prilohy - tabulka pro dplnujici datové bloky
            DataPagePdf oPagePdf = new DataPagePdf();
            // The header section's Y coordinate is 28 + 72 + 14 = 114; items p1_1 and p1_2 are
            // placed into this section by SectionName "p1header".
            oPagePdf.Sections.Add(new DataPagePdfSection() { Name = "p1header", SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader, Location = new Point(100, 28 + 72 + 14), Size = new Size(1566, 310), ImageName = @"_old_syrerel-zpfp-epst-1-ph-p3.png" });
            // The data section has no location or size of its own; the dt table joins it through
            // its Table.SectionName "p1data".
            oPagePdf.Sections.Add(new DataPagePdfSection() { Name = "p1data", SectionType = DataPagePdfSection.DataPagePdfSectionType.Data });
            // LocationType Fixed with Location (90, 847) pins the summary block that holds
            // p1_18sum at that position on the page.
            oPagePdf.Sections.Add(new DataPagePdfSection() { Name = "p1sum", SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary, Location = new Point(90, 847), LocationType = DataPagePdfSection.DataPagePdfSectionLocationType.Fixed, Size = new Size(1569, 230), ImageName = @"_old_syrerel-zpfp-epst-1-ps-p3.png" });
            // Page 3 is landscape and has AllowNew set, and it is the only page given a PdfPage
            // with header, data and summary sections.
            df.Pages.Add(new DataPage() { PageID = 3, ImageName = "_old_syrerel-zpfp-epst-1-p3.png", Landscape = true, PageType = "p3", AllowNew = true, PdfPage = oPagePdf });

            #endregion


            #region priprava na spusteni

            // Priprava pro prvotni spusteni
            // 1. radek - startup
            df.Items.Add(new DataItem() 
                { 
                    Name = "_typOsoby", 
                    FriendlyName = "Typ osoby", 
                    ControlType = "System.Windows.Forms.DropDownList", 
                    Size = new Size(222, 42), 
                    Hint = "Zvolte typ osoby, která žádá o dotaci", 
                    PageID = 0, 
                    ListID = "TypOsoby", 
                    ListValue = "TypID", 
                    ListDisplay = "Typ", 
                });
            #endregion


            #region Formulare

            // Formula named "1" is bound to table dt and is pulled into each row by the "#1"
            // reference on column dt17. It concatenates that row's dt13b and dt13d values into a
            // key, for example x and y give xy, and looks that key up in the Identifikace list,
            // returning the Hodnota column.
            df.Formulas.Add(new DataFormula() {
                Name = "1",
                Table = "dt",
                Formula = @"listval( c(Identifikace), concat(f(dt13b), f(dt13d)), c(Hodnota) )",
            });
            
            // FO and PO are the shared conditions that items reference as #FO and #PO; both
            // compare the _typOsoby selection with a constant, so they depend on that selector
            // existing under exactly that name.
            df.Formulas.Add(new DataFormula() {
                Name = "FO",
                Formula = @"eq(s(_typOsoby), c(FO))",
            });

            df.Formulas.Add(new DataFormula() {
                Name = "PO",
                Formula = @"eq(s(_typOsoby), c(PO))",
            });

            #endregion


            #region Control Items


            // Page 1 items sit at absolute positions over the page image; most of their ReadOnly
            // and Validation expressions branch on the _typOsoby selection, so one choice locks
            // one group of fields and requires the other.
            df.Items.Add(new DataItem() { Name = "f4", FriendlyName = "4. Počet příloh", Location = new System.Drawing.Point(360, 334), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(122, 42), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Validation = "positiveint(this)", ValidationMessage = "Požadováno kladné celé číslo", Hint = "Automaticky vyplněno - počet příloh", PageID = 1 });
            df.Items.Add(new DataItem() { Name = "f5", FriendlyName = "5. Počet listů příloh", Location = new System.Drawing.Point(527, 334), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(174, 42), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Validation = "nnt(this)", Hint = "Zadejte počet listů příloh", PageID = 1 });            
            // ReadOnly "#PO" reuses the named PO formula, which holds the same comparison that
            // other items spell out as eq( s(_typOsoby), c(PO) ). The field uses ValidationSoft
            // rather than Validation, and outside the FO case its expression yields true().
            df.Items.Add(new DataItem() { Name = "f6", FriendlyName = "6. Kód žadatele", Location = new System.Drawing.Point(143, 445), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(141, 42), FontName = "Arial", FontSize = 20, BackColor = "Yellow", ValidationSoft = "if( eq(s(_typOsoby), c(FO)), and( nnt(this), inlist()), true() )", Hint = "Vyberte kód žadatele", ReadOnly="#PO", PageID = 1, ListID = "KodZadatele", ListValue = "Kod", ListDisplay = "Popis", });
            // Y and height come from cfgPage1Row2 (436 and 53), which keeps f7 aligned with f8 on
            // the same row.
            df.Items.Add(new DataItem() { Name = "f7", FriendlyName = "7. datum narození", Location = new System.Drawing.Point(321, cfgPage1Row2[0]), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(176, cfgPage1Row2[1]), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Validation = "if( #FO, isdate(this), true )", Hint = "Vyplňte datum narození ve formátu dd.mm.rrrr", ReadOnly="eq( s(_typOsoby), c(PO) )", PageID = 1 });
            // When nt(this) is false the value must match six digits, a slash, then three or four
            // digits: 123456/7890 and 123456/789 pass, while 1234567890 fails because it has no
            // slash.
            df.Items.Add(new DataItem() { Name = "f8", FriendlyName = "8. rodné číslo", Location = new System.Drawing.Point(528, cfgPage1Row2[0]), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(293, cfgPage1Row2[1]), FontName = "Arial", FontSize = cfgFontSize, BackColor = "Yellow", Validation = "if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$'))", Hint = "Vyplňte rodné číslo", ReadOnly = "eq( s(_typOsoby), c(PO) )", PageID = 1 });
            df.Items.Add(new DataItem() { Name = "f11", FriendlyName = "11. Osobní jméno (popř. jména)", Location = new System.Drawing.Point(258, 528), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(366, 42), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Validation = "if( eq(s(_typOsoby), c(FO)), nnt(this), true() )", ReadOnly = "eq( s(_typOsoby), c(PO) )", PageID = 1 });
            df.Items.Add(new DataItem() { Name = "f12", FriendlyName = "12. Příjmení", Location = new System.Drawing.Point(667, 528), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(301, 42), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Validation = "if( eq(s(_typOsoby), c(FO)), nnt(this), true() )", ReadOnly = "eq( s(_typOsoby), c(PO) )", PageID = 1 });
            // f18 and f19 carry the identical expression, so in the FO case either field passing
            // nnt satisfies both; the pair is checked together rather than each field alone.
            df.Items.Add(new DataItem() { Name = "f18", FriendlyName = "18. telefon", Location = new System.Drawing.Point(281, cfgPage1Row5[0]), Size = new System.Drawing.Size(250, cfgPage1Row5[1]), ControlType = "System.Windows.Forms.TextBox", FontName = "Arial", FontSize = cfgFontSize, BackColor = "Yellow", Validation = "if( #FO, or(nnt(f(f18)), nnt(f(f19))), true)", ReadOnly = "eq( s(_typOsoby), c(PO) )", PageID = 1 });
            df.Items.Add(new DataItem() { Name = "f19", FriendlyName = "19. e-mail", Location = new System.Drawing.Point(561, cfgPage1Row5[0]), Size = new System.Drawing.Size(536, cfgPage1Row5[1]), ControlType = "System.Windows.Forms.TextBox", FontName = "Arial", FontSize = cfgFontSize, BackColor = "Yellow", Validation = "if( #FO, or(nnt(f(f18)), nnt(f(f19))), true)", ReadOnly = "eq( s(_typOsoby), c(PO) )", PageID = 1 });
            // f20 and f21 mirror f6 to f12: they are required and editable for PO and read-only
            // for FO, so the two groups never both accept input.
            df.Items.Add(new DataItem() { Name = "f20", FriendlyName = "20. Kód žadatele", Location = new System.Drawing.Point(143, 802), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(141, 42), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Validation = "if( eq(s(_typOsoby), c(PO)), nnt(this), true() )", Hint = "Vyberte kód žadatele", ReadOnly = "eq( s(_typOsoby), c(FO) )", PageID = 1, ListID = "KodZadatele", ListValue = "Kod", ListDisplay = "Popis", });
            df.Items.Add(new DataItem() { Name = "f21", FriendlyName = "21. Název právnické osoby", Location = new System.Drawing.Point(343, 802), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(490, 42), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Validation = "if( eq(s(_typOsoby), c(PO)), nnt(this), true() )", ReadOnly = "eq( s(_typOsoby), c(FO) )", PageID = 1 });
            // f27a and f27b share CheckGroup f27 and the same rule: in the FO case the rule
            // passes, and otherwise at least one of the two boxes must be checked.
            df.Items.Add(new DataItem() { Name = "f27a", FriendlyName = "", CheckGroup = "f27", Location = new System.Drawing.Point(162, cfgPage1Row8[0]), ControlType = "System.Windows.Forms.CheckBox", Size = new System.Drawing.Size(28, cfgPage1Row8[1]), FontName = "Arial", FontSize = cfgFontSize, BackColor = "Yellow", Validation = "or(eq( s(_typOsoby), c(FO) ), f(f27a), f(f27b))", ReadOnly = "eq( s(_typOsoby), c(FO) )", Hint = "", PageID = 1 });
            df.Items.Add(new DataItem() { Name = "f27b", FriendlyName = "", CheckGroup = "f27", Location = new System.Drawing.Point(445, cfgPage1Row8[0]), ControlType = "System.Windows.Forms.CheckBox", Size = new System.Drawing.Size(27, cfgPage1Row8[1]), FontName = "Arial", FontSize = cfgFontSize, BackColor = "Yellow", Validation = "or(eq( s(_typOsoby), c(FO) ), f(f27a), f(f27b))", ReadOnly = "eq( s(_typOsoby), c(FO) )", Hint = "", PageID = 1 });
            // f45 and f46 are multi-line and only switch to read-only for FO; they have no
            // Validation, so leaving them empty is accepted.
            df.Items.Add(new DataItem() { Name = "f45", FriendlyName = "45. Identifikace osob s podílem v osobě žadatele", Location = new System.Drawing.Point(144, 362), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(948, 78), FontName = "Arial", FontSize = 20, BackColor = "Yellow", ReadOnly = "eq( s(_typOsoby), c(FO) )", MultiLine = true, PageID = 2 });
            df.Items.Add(new DataItem() { Name = "f46", FriendlyName = "46. Identifikace osob, v nichž má žadatel přímý podíl", Location = new System.Drawing.Point(144, 478), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(948, 78), FontName = "Arial", FontSize = 20, BackColor = "Yellow", ReadOnly = "eq( s(_typOsoby), c(FO) )", MultiLine = true, PageID = 2 });
            df.Items.Add(new DataItem() { Name = "f47", FriendlyName = "47. Název pěněžního ústavu", Location = new System.Drawing.Point(144, 669), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(948, 39), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Validation = "nnt(this)", PageID = 2 });
            // The three account parts are separate boxes limited by MaxLength to 6, 10 and 4
            // characters.
            df.Items.Add(new DataItem() { Name = "f48a", FriendlyName = "48. Číslo účtu", Location = new System.Drawing.Point(144, 749), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(121, 39), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Hint = "Předčíslí", MaxLength = 6, PageID = 2 });
            df.Items.Add(new DataItem() { Name = "f48b", FriendlyName = "48. Číslo účtu", Location = new System.Drawing.Point(271, 749), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(277, 39), FontName = "Arial", FontSize = 20, BackColor = "Yellow", MaxLength = 10, Hint = "Číslo účtu", PageID = 2 });
            df.Items.Add(new DataItem() { Name = "f48c", FriendlyName = "48. Číslo účtu", Location = new System.Drawing.Point(568, 749), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(162, 39), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Hint = "Směrový kód", MaxLength = 4, PageID = 2 });
            df.Items.Add(new DataItem() { Name = "f49", FriendlyName = "49. Specifický symbol", Location = new System.Drawing.Point(776, 749), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(310, 39), FontName = "Arial", FontSize = 20, BackColor = "Yellow", Hint = "Specifický symbol", MaxLength = 10, PageID = 2 });
            // Sums over the dt rows the product of dt16 and dt17, but only for rows whose dt13b
            // equals a; other rows add c(0). For example, rows (a, 3 units, rate 100) and (b, 2,
            // 50) give 300 here and 400 in f50.
            df.Items.Add(new DataItem() { Name = "f50a", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new System.Drawing.Point(778, 857), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(210, 22), FontName = "Arial", FontSize = 14, ReadOnly = "true", Formula = @"sum(dt, if( eq( f(dt13b), c(a) ), mult( f(dt16), f(dt17) ), c(0)) )", AlignRight = true, Format = "0.00", PageID = 2 });
            // The unconditional total over all dt rows; p1_18sum uses the same expression, so the
            // page 2 total and the attachment summary show the same figure.
            df.Items.Add(new DataItem() { Name = "f50", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new System.Drawing.Point(778, 995), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(210, 22), FontName = "Arial", FontSize = 14, ReadOnly = "true", Formula = @"sum(dt, mult( f(dt16), f(dt17) ) )", AlignRight = true, Format = "0.00", PageID = 2 });


            // A4 - Priloha 1
            DataItem itemDataTable;
            // FormulaRuntime fills the box with the page number within the header section on each
            // repeated attachment page, instead of using a stored value.
            df.Items.Add(new DataItem() { Name = "p1_1", FriendlyName = "Strana přílohy", Location = new Point(1491, 94 + 58), ControlType = "System.Windows.Forms.TextBox", Size = new Size(146, 34), BackColor = "Silver", FontName = "Arial", FontSize = 18, ReadOnly = "true", AlignRight = true,  FormulaRuntime = "r('PageNumInSection')", PageID = 3, SectionName = "p1header" });
            // Copies the applicant's name from page 1 into the attachment header: f11 and f12
            // joined by a space for FO, otherwise f21.
            df.Items.Add(new DataItem() { Name = "p1_2", FriendlyName = "Osobní jméno a příjmení (FO) / Název žadatele (PO)", Location = new Point(117, 225), ControlType = "System.Windows.Forms.TextBox", Size = new Size(724, 32), FontName = "Arial", FontSize = 18, ReadOnly = "true", Formula = @"if( eq( s(_typOsoby), c(FO)), concat(f(f11), ' ', f(f12)), f(f21) )", PageID = 3, SectionName = "p1header" });
            // The table panel starts 424 high and may grow to MaxHeight 592; CSVRowType "2" marks
            // its rows when the form is exported or imported as CSV.
            df.Items.Add(new DataItem() {
                Name = "dt", Location = new Point(107, 424), ControlType = "NorviTec.DataTablePanel", Size = new Size(1540, 424), MaxHeight = 592, FontName = "Arial", FontSize = 10, BackColor = "Silver", PageID = 3,
                Table = new DataItemTable() { SectionName = "p1data", CSVRowType = "2" },
            });
            // First returns the earliest item named dt and throws if there is none, so the columns
            // below would attach to a different item if another dt were added earlier.
            itemDataTable = df.Items.First(x => x.Name == "dt");

            // Column widths add up to 1537, just under the panel's 1540, so widening any column by
            // more than 3 pushes the row past the panel width.
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt9", FriendlyName = "Katastrální území", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(201, 32), ValidationSoft = "nnt(this)" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt10", FriendlyName = "Číslo parcely", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(102, 32), Validation = "nnt(this)" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt11a", FriendlyName = "Kód vlastnictví", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(45, 32), Validation = "nnt(this)" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt11b", FriendlyName = "Kód vlastnictví", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(45, 32), Validation = "nnt(this)" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt12", FriendlyName = "JPRL", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(144, 32), ValidationSoft = "nnt(this)" });
            // dt13a and dt13c are fixed read-only constants, D and 1; only dt13b and dt13d are
            // picked from lists, and those two feed the lookup key of formula 1.
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt13a", FriendlyName = "Identifikace", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(30, 32), Formula = "c(D)", ReadOnly = "true" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt13b", FriendlyName = "Identifikace", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(29, 32), Validation = "nnt(this)", ListID = "IdentifikaceB", ListValue = "Kod", ListDisplay = "Kod" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt13c", FriendlyName = "Identifikace", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(29, 32), Formula = "c(1)", ReadOnly = "true" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt13d", FriendlyName = "Identifikace", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(30, 32), Validation = "nnt(this)", ListID = "IdentifikaceD", ListValue = "Kod", ListDisplay = "Kod" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt14", FriendlyName = "Stručný popis", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(256, 32), Validation = "nnt(this)" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt15", FriendlyName = "Ukončení prací", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(134, 32), Validation = "and( nnt(this), ismatch(this, '.*') )" });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt16", FriendlyName = "Počet tech. jednotek", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(134, 32), Validation = "nnt(this)", AlignRight = true });
            // The rate is computed per row through formula 1 from the dt13b and dt13d pair, so
            // changing either choice changes dt17 and then dt18.
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt17", FriendlyName = "Sazba", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(88, 32), Validation = "nnt(this)", ReadOnly = "true", Formula = "#1", AlignRight = true });
            // Per-row product of units and rate, for example 3 times 100 gives 300; the totals
            // recompute the same product rather than reading this column.
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt18", FriendlyName = "Počet tech. jednotek", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(134, 32), Formula = "mult( f(dt16), f(dt17) )", ReadOnly = "true", AlignRight = true });
            itemDataTable.Table.Columns.Add(new DataItem() { Name = "dt19", FriendlyName = "Schválený finanční příspěvek", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(136, 32), ReadOnly = "true" });
            // Placed into the fixed p1sum section, so the total appears in the summary block at
            // the bottom of each attachment page.
            df.Items.Add(new DataItem() { Name = "p1_18sum", FriendlyName = "Celkem", Location = new System.Drawing.Point(1378, 851), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(99, 32), FontName = "Arial", FontSize = 18, ReadOnly = "true", Formula = @"sum(dt, mult( f(dt16), f(dt17) ) )", PageID = 3, AlignRight = true, SectionName = "p1sum" });

            #endregion


            #region vyplní listy hodnot
            // The first argument is the list ID that ListID values and c(...) list references in
            // formulas are resolved against; TypOsoby feeds the _typOsoby selector.
            df.Lists.Add(DataList.LoadFromString("TypOsoby", SyrerelLists.TypOsoby()));
            df.Lists.Add(DataList.LoadFromString("KodZadatele", SyrerelLists.KodZadatele()));
            df.Lists.Add(DataList.LoadFromString("KodVlastnictvi", SyrerelLists.KodVlastnictvi()));
            df.Lists.Add(DataList.LoadFromString("SLT", SyrerelLists.SltCodeTable()));
            df.Lists.Add(DataList.LoadFromString("Dreviny", SyrerelLists.Dreviny()));
            df.Lists.Add(DataList.LoadFromString("MinPoctyMessage", SyrerelLists.ValidacniZpravy()));
            // Identifikace is the lookup list for formula 1, while IdentifikaceB and IdentifikaceD
            // supply the choices for columns dt13b and dt13d.
            df.Lists.Add(DataList.LoadFromString("Identifikace", SyrerelLists.IdentifikaceA()));
            df.Lists.Add(DataList.LoadFromString("IdentifikaceB", SyrerelLists.IdentifikaceB() ));
            df.Lists.Add(DataList.LoadFromString("IdentifikaceD", SyrerelLists.IdentifikaceD() ));
            #endregion

            // Lists are added last, after the items and formulas that name them; they are looked
            // up by ID string, so no item or formula holds a direct reference to a list object.
            return df;
        }
    }
}
