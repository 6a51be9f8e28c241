/*
 * Builds the complete description of a three-page application form as a DataForm. The description
 * covers page images, a startup applicant-type selector, named formulas, positioned input items
 * with validation and read-only expressions, a repeating table of work items, and lookup lists.
 * InitTest is the only public entry point: it sets the form's display and CSV options, attaches an
 * evaluator, calls AddPages, AddStartup and AddFormulas, adds every item, and calls AddLists last.
 * Items, formulas and lists refer to each other only by name strings, so the pieces are tied
 * together by names. The _typOsoby selector drives the FO and PO formulas, and these decide which
 * applicant block on page 1 is required and which is locked. Each table row's identification code
 * picks its rate, units and required columns from the Identifikace list, and the page 2 sums, page
 * 3 header and footer total read back from those rows and from page 1 fields.
 */
using System.Drawing;
using NorviTec.Cls.Test;


namespace NorviTec.Lib.Forestry
{
    /// <summary>
    /// Implements ITestInit, whose InitTest builds and returns the form. The four cfg fields are
    /// the only instance state, and the methods below only read them.
    /// </summary>
    public class F20190101B : ITestInit
    {
        /// <summary>
        /// Font size used by nearly every positioned item. p3_stranaPrilohyCislo sets 30 instead,
        /// and the table panel sets 20; the table columns set no font at all.
        /// </summary>
        int cfgFontSize = 24;
        /// <summary>
        /// Inset applied on every side of a box drawn on the page image. Each item adds it to the
        /// box's X and Y and subtracts twice it from the width and height. For example, the box at
        /// (246, 931) of 631 × 105 becomes a control at (251, 936) of 621 × 95. The table panel and
        /// the page 3 footer total skip it and use their coordinates as given.
        /// </summary>
        int cfgMargin = 5;

        /// <summary>
        /// Background colour passed by name as a string through BackColor. The table panel uses
        /// "Silver" instead.
        /// </summary>
        string cfgColor = "White";
        /// <summary>
        /// Font family name given to every positioned item that sets FontName.
        /// </summary>
        string cfgFont = "Arial";

        /// <summary>
        /// Fills one DataForm in a fixed order: form options, evaluator, pages, startup selector
        /// and named formulas, then page 1, 2 and 3 items, the table, footer fields and finally
        /// lists. The page 2 sum items are added after the page 3 header items, so the order in
        /// df.Items does not follow page order.
        /// </summary>
        public DataForm InitTest()
        {
            // The instance comes from the factory for this class's own type, and every setting
            // below is applied to that instance.
            DataForm df = DataForm.DataFormFromType(this.GetType());

            // Title shown for the form. DisplayDescription below carries the full heading of the
            // request.
            df.DisplayName = "Formulář - (B) Platnost od 1. 1. 2019 včetně (tj. od účinnosti vyhlášky č. 298/2018 Sb.)";
            df.DisplayDescription = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA OBNOVU, ZAJIŠTĚNÍ A VÝCHOVU LESNÍCH POROSTŮ DO 40 LET VĚKU";
            // Value the form opens with for zoom. All Location and Size values in this class are
            // in page-image pixels, for example up to 3507 × 2480 on page 3.
            df.StartZoom = 40;

            // CSV export is switched on, the model view is hidden, and the PDF view is left
            // visible.
            df.EnableCSV = true;
            df.HideModel = true;
            df.HidePDF = false;
            // Two CSVOption flags are combined with a bitwise OR, so the export carries both.
            // FormOptions below sets only the first of the two.
            df.CSVOptions = DataForm.CSVOption.SyreRel001 | DataForm.CSVOption.SyreRel001_CC;
            // Exported files get this extension and display name instead of a plain CSV one.
            df.CSVCustomExtension = ".syrerel";
            df.CSVCustomExtensionName = "Podání SYREREL";
            df.CSVPrefixWarning = "";

            df.FormOptions = DataForm.FormOption.SyreRel001;

            // The evaluator gets the same df. It is assigned before any page, formula, item or
            // list has been added, so at construction it sees a form that still lacks them.
            df.Evaluator = new F20190101Evaluator(df);

            // These three calls run before any page item is added. As a result, _typOsoby becomes
            // the first entry of df.Items, and the FO, PO and per-row formulas exist by the time
            // the items that name them with # are added.
            this.AddPages(df);
            this.AddStartup(df);
            this.AddFormulas(df);

            // First item of the natural-person (FO) block on page 1. Its Validation runs the
            // pattern only while #FO holds and otherwise returns true. The pattern is anchored:
            // one or two digits, a dot and an optional space, one or two digits, a dot and an
            // optional space, then four digits. MaxLength 10 fits the unspaced DD.MM.RRRR form
            // exactly. ReadOnly "#PO" locks the field whenever the PO formula holds. Every FO item
            // follows this pairing: checked under #FO, locked under #PO.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 931 + cfgMargin),
                Size = new Size(631 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_datumNarozeni",
                FriendlyName = "4. datum narození",
                MultiLine = true,
                Validation = "if( #FO, ismatch( this, '^\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}$'), true )",
                Hint = "Vyplňte datum narození. Správný formát DD.MM.RRRR",
                ReadOnly = "#PO",
                MaxLength = 10,
            });

            // Optional field. When nt(this) holds, the inner if returns true before any pattern is
            // tried. Otherwise the anchored pattern needs six digits, a slash and three or four
            // digits, as in 123456/7890. MaxLength 11 equals 6 + 1 + 4, the longest value the
            // pattern accepts.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(942 + cfgMargin, 931 + cfgMargin),
                Size = new Size(673 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_rodneCislo",
                FriendlyName = "5. rodné číslo (bylo-li přiděleno)",
                MultiLine = true,
                Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$')), true)",
                ReadOnly = "#PO",
                MaxLength = 11,
                Hint = "Vyplňte rodné číslo. Správný formát RRMMNDD/NNNN",
            });

            // The whole value must be 6 to 8 digits.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1681 + cfgMargin, 931 + cfgMargin),
                Size = new Size(560 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_ico",
                FriendlyName = "6. IČO (bylo-li přiděleno)",
                MultiLine = true,
                Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)",
                Hint = "Vyplňte IČ. Správný formát NNNNNNNN",
                ReadOnly = "#PO",
                MaxLength = 8,
            });

            // Title before the name. There is no Validation, so any text up to 5 characters
            // passes, and only the #PO lock applies.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 1094 + cfgMargin),
                Size = new Size(170 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_titulPred",
                FriendlyName = "7. titul",
                MultiLine = true,
                ReadOnly = "#PO",
                MaxLength = 5,
            });

            // Required under #FO through nnt(this). The else branch here is written true() while
            // other items use a bare true; both forms appear as the result outside the FO case.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(480 + cfgMargin, 1094 + cfgMargin),
                Size = new Size(788 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_jmeno",
                FriendlyName = "8. osobní jméno (popř. jména)",
                MultiLine = true,
                Validation = "if( #FO, nnt(this), true() )",
                ReadOnly = "#PO",
                MaxLength = 50,
            });

            // Surname, with the same rule as the first name: nnt(this) under #FO, 50 characters.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1332 + cfgMargin, 1094 + cfgMargin),
                Size = new Size(651 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_prijmeni",
                FriendlyName = "9. příjmení",
                MultiLine = true,
                Validation = "if( #FO, nnt(this), true() )",
                ReadOnly = "#PO",
                MaxLength = 50,
            });

            // Title after the name. Like p1_FO_titulPred it has no Validation and a 5-character
            // limit.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(2049 + cfgMargin, 1094 + cfgMargin),
                Size = new Size(192 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_titulZa",
                FriendlyName = "10. titul",
                MultiLine = true,
                ReadOnly = "#PO",
                MaxLength = 5,
            });

            // The FO address block starts here. The municipality is required under #FO.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 1258 + cfgMargin),
                Size = new Size(622 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_obec",
                FriendlyName = "11. obec (nebo městská část)",
                MultiLine = true,
                Validation = "if( #FO, nnt(this), true() )",
                ReadOnly = "#PO",
                MaxLength = 50,
            });

            // Street has no Validation, so it may stay blank even under #FO, unlike the
            // municipality and the house number on either side.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(932 + cfgMargin, 1258 + cfgMargin),
                Size = new Size(671 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_ulice",
                FriendlyName = "12. ulice (nebo část obce)",
                MultiLine = true,
                ReadOnly = "#PO",
                MaxLength = 50,
            });

            // House number is required under #FO and may hold up to 20 characters, which leaves
            // room for a combined number such as 123/45a.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1669 + cfgMargin, 1258 + cfgMargin),
                Size = new Size(572 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_cisloPopisneOrientacni",
                FriendlyName = "13. číslo popisné / orientační",
                MultiLine = true,
                Validation = "if( #FO, nnt(this), true() )",
                ReadOnly = "#PO",
                MaxLength = 20,
            });

            // The pattern '\d{5}' has no ^ or $ anchors, so on its own it matches five digits
            // anywhere in the text. MaxLength 5 limits the entry to five characters, so a match
            // means the whole value is five digits. For example, 11000 passes and 1100 fails.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 1421 + cfgMargin),
                Size = new Size(231 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_psc",
                FriendlyName = "14. PSČ",
                MultiLine = true,
                Validation = "if( #FO, ismatch( this, '\\d{5}'), true() )",
                ReadOnly = "#PO",
                MaxLength = 5,
            });

            // Telephone and e-mail share one cross-field rule. The expression reads both fields by
            // name instead of using this, so under #FO it passes as soon as nnt holds for either
            // of them. Both items evaluate the identical expression, so filling one changes the
            // result reported on both.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(542 + cfgMargin, 1421 + cfgMargin),
                Size = new Size(520 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_telefon",
                FriendlyName = "15. telefon",
                MultiLine = true,
                Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)",
                ReadOnly = "#PO",
                MaxLength = 18,
            });

            // Same expression as p1_FO_telefon, so the two items always report the same result for
            // the same field values.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1126 + cfgMargin, 1421 + cfgMargin),
                Size = new Size(1115 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_email",
                FriendlyName = "16. e-mail",
                MultiLine = true,
                Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)",
                ReadOnly = "#PO",
                MaxLength = 50,
            });
            // The legal-person (PO) block mirrors the FO block with the roles swapped: it is
            // checked under #PO and locked under #FO. The name of the legal person is required
            // under #PO.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 1642 + cfgMargin),
                Size = new Size(1452 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_nazevPravnickeOsoby",
                FriendlyName = "17. název právnické osoby",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 50,
            });

            // Unlike p1_FO_ico there is no nt(this) branch here. Whenever #PO holds, an empty
            // value fails the anchored 6–8 digit pattern, so a PO applicant must give an IČO.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1763 + cfgMargin, 1642 + cfgMargin),
                Size = new Size(478 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_ico",
                FriendlyName = "18. IČO",
                MultiLine = true,
                Validation = "if( #PO, ismatch(this, '^\\d{6,8}$'), true() )",
                ReadOnly = "#FO",
                MaxLength = 8,
            });

            // The representative's title before the name has no Validation and is only locked
            // under #FO.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 1806 + cfgMargin),
                Size = new Size(170 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_titulPred",
                FriendlyName = "19. titul",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 5,
            });

            // The representative's first name is required under #PO.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(480 + cfgMargin, 1806 + cfgMargin),
                Size = new Size(795 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_jmeno",
                FriendlyName = "20. osobní jméno (popř. jména) zástupce",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 50,
            });

            // The representative's surname is required under #PO.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1340 + cfgMargin, 1806 + cfgMargin),
                Size = new Size(643 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_prijmeni",
                FriendlyName = "21. příjmení zástupce",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 50,
            });

            // The representative's title after the name has no Validation.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(2049 + cfgMargin, 1806 + cfgMargin),
                Size = new Size(192 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_titulZa",
                FriendlyName = "22. titul",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 5,
            });

            // Two checkboxes share CheckGroup p1_PO_zastupujciOsoba and carry one identical
            // Validation. It passes when _typOsoby equals FO, or when either of the two f(...) box
            // terms holds, so a PO applicant has to tick at least one box. It compares _typOsoby
            // inline rather than through #FO, using the same expression as the FO formula. After
            // the inset, the box is 50 × 42.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(293 + cfgMargin, 1969 + cfgMargin),
                Size = new Size(60 - (cfgMargin * 2), 52 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.CheckBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_zastupujciOsobaStatutar",
                CheckGroup = "p1_PO_zastupujciOsoba",
                FriendlyName = "23. zastupující osoba",
                MultiLine = true,
                Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))",
                ReadOnly = "#FO",
            });

            // Second box of the group. It has the same Y of 1969 as the first box and sits further
            // right at X 1096.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1096 + cfgMargin, 1969 + cfgMargin),
                Size = new Size(58 - (cfgMargin * 2), 52 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.CheckBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_zastupujciOsobaPlnaMoc",
                CheckGroup = "p1_PO_zastupujciOsoba",
                FriendlyName = "23. zastupující osoba",
                MultiLine = true,
                Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))",
                ReadOnly = "#FO",
            });

            // The PO address block mirrors the FO address: municipality and house number are
            // required under #PO, and the street is optional.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 2080 + cfgMargin),
                Size = new Size(627 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_obec",
                FriendlyName = "24. obec (nebo městská část)",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 50,
            });

            // The PO street has no Validation, like the FO street.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(941 + cfgMargin, 2080 + cfgMargin),
                Size = new Size(672 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_ulice",
                FriendlyName = "25. ulice (nebo část obce)",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 50,
            });

            // The PO house number is required under #PO and limited to 20 characters.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1681 + cfgMargin, 2080 + cfgMargin),
                Size = new Size(560 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_cisloPopisneOrientacni",
                FriendlyName = "26. číslo popisné / orientační",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 20,
            });

            // Same unanchored five-digit check as p1_FO_psc; MaxLength 5 again makes a match cover
            // the whole value.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 2243 + cfgMargin),
                Size = new Size(231 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_psc",
                FriendlyName = "27. PSČ",
                MultiLine = true,
                Validation = "if( #PO, ismatch( this, '\\d{5}'), true() )",
                ReadOnly = "#FO",
                MaxLength = 5,
            });

            // The PO contact pair uses the same cross-field rule as the FO pair but reads the two
            // PO fields, so either one satisfies both under #PO.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(542 + cfgMargin, 2243 + cfgMargin),
                Size = new Size(520 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_telefon",
                FriendlyName = "28. telefon",
                MultiLine = true,
                Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)",
                ReadOnly = "#FO",
                MaxLength = 18,
            });

            // Identical expression to p1_PO_telefon.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1126 + cfgMargin, 2243 + cfgMargin),
                Size = new Size(1115 - (cfgMargin * 2), 106 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_email",
                FriendlyName = "29. e-mail",
                MultiLine = true,
                Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)",
                ReadOnly = "#FO",
                MaxLength = 50,
            });
            // The block for fields 30–40 has no ReadOnly and, apart from its PSČ, no Validation.
            // It therefore stays editable and optional whichever applicant type is chosen. This
            // first field spans the full 1995-pixel row and allows 130 characters, the longest
            // limit on page 1.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 2464 + cfgMargin),
                Size = new Size(1995 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_nazevPravnickeOsoby",
                FriendlyName = "30. název právnické osoby nebo její organizační složky",
                MultiLine = true,
                MaxLength = 130,
            });

            // Title field with no checks and a 5-character limit.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 2628 + cfgMargin),
                Size = new Size(167 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_titulPred",
                FriendlyName = "31. titul",
                MultiLine = true,
                MaxLength = 5,
            });

            // Name field in this optional block; 50 characters, no checks.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(480 + cfgMargin, 2628 + cfgMargin),
                Size = new Size(795 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_jmeno",
                FriendlyName = "32. osobní jméno (popř. jména)",
                MultiLine = true,
                MaxLength = 50,
            });

            // Surname in this optional block; no checks.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1340 + cfgMargin, 2628 + cfgMargin),
                Size = new Size(643 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_prijmeni",
                FriendlyName = "33. příjmení",
                MultiLine = true,
                MaxLength = 50,
            });

            // Title after the name; no checks.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(2049 + cfgMargin, 2628 + cfgMargin),
                Size = new Size(192 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_titulZa",
                FriendlyName = "34. titul",
                MultiLine = true,
                MaxLength = 5,
            });

            // Municipality in this optional block; no checks.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 2791 + cfgMargin),
                Size = new Size(627 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_obec",
                FriendlyName = "35. obec (nebo městská část)",
                MultiLine = true,
                MaxLength = 50,
            });

            // Street in this optional block; no checks.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(941 + cfgMargin, 2791 + cfgMargin),
                Size = new Size(672 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_ulice",
                FriendlyName = "36. ulice (nebo část obce)",
                MultiLine = true,
                MaxLength = 50,
            });

            // House number in this optional block; 20 characters, no checks.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1681 + cfgMargin, 2791 + cfgMargin),
                Size = new Size(560 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_cisloPopisneOrientacni",
                FriendlyName = "37. číslo popisné / orientační",
                MultiLine = true,
                MaxLength = 20,
            });

            // The only check in this block. The nt(this) test comes first, so the five-digit
            // pattern applies only when that test does not hold. The branch order is the reverse
            // of p1_FO_rodneCislo's, with the same effect: blank-type values pass, and other
            // values must match.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(246 + cfgMargin, 2955 + cfgMargin),
                Size = new Size(231 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_psc",
                FriendlyName = "38. PSČ",
                MultiLine = true,
                Validation = "if( nt(this), true() , ismatch( this, '\\d{5}'))",
                MaxLength = 5,
            });

            // Telephone with no cross-field rule, unlike the FO and PO pairs.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(542 + cfgMargin, 2955 + cfgMargin),
                Size = new Size(520 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_telefon",
                FriendlyName = "39. telefon",
                MultiLine = true,
                MaxLength = 18,
            });

            // E-mail with no checks.
            df.Items.Add(new DataItem()
            {
                PageID = 1,
                Location = new Point(1126 + cfgMargin, 2955 + cfgMargin),
                Size = new Size(1115 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_email",
                FriendlyName = "40. e-mail",
                MultiLine = true,
                MaxLength = 50,
            });
            // Page 2 items start here. Fields 41 and 42 are locked under #FO and have no
            // Validation, so they are optional for PO applicants as well.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(246 + cfgMargin, 675 + cfgMargin),
                Size = new Size(1995 - (cfgMargin * 2), 117 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_osobyPodilVZadateli",
                FriendlyName = "41. identifikace osob s podílem v osobě žadatele",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 300,
            });

            // Same rules as field 41: locked under #FO, 300 characters, no Validation.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(246 + cfgMargin, 850 + cfgMargin),
                Size = new Size(1995 - (cfgMargin * 2), 117 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_osobyPodilPrimy",
                FriendlyName = "42. identifikace osob, v nichž má žadatel přímý podíl",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 300,
            });

            // Required for both applicant types, because the nnt(this) check has no #FO or #PO
            // condition around it.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(246 + cfgMargin, 1171 + cfgMargin),
                Size = new Size(1995 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_penezniUstav",
                FriendlyName = "43. název pěněžního ústavu",
                MultiLine = true,
                Validation = "nnt(this)",
                MaxLength = 100,
            });

            // Required for both types, and anchored at both ends. The value is an optional prefix
            // of 1–6 digits followed by a hyphen, then 1–10 digits, a slash and exactly four
            // digits. For example, 12-3456789/1234 and 3456789/1234 pass, while 3456789 without
            // the slash part fails. Unlike most text boxes, this one is not MultiLine.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(246 + cfgMargin, 1335 + cfgMargin),
                Size = new Size(1246 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_penezniUstavUcet",
                FriendlyName = "44. číslo účtu a směrový kód peněžního ústavu",
                Validation = "ismatch(this, '^(\\d{1,6}\\-)?\\d{1,10}\\/\\d{4}$')",
                Hint = "číslo účtu",
                MaxLength = 50,
            });

            // Specific symbol: up to 10 characters with no Validation.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(1557 + cfgMargin, 1335 + cfgMargin),
                Size = new Size(684 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_specifickySymbol",
                FriendlyName = "45. specifický symbol",
                MaxLength = 10,
            });

            // Place of the declaration, optional.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(246 + cfgMargin, 2587 + cfgMargin),
                Size = new Size(601 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_cestneProhlaseniMisto",
                FriendlyName = "47. čestné prohlášení - v (místo)",
                MultiLine = true,
                MaxLength = 50,
            });
            // A value passes through the nt(this) branch, or else it must match a date pattern
            // like field 4 but without ^ and $ anchors. The shortest match, d.d.dddd, is 8
            // characters, so MaxLength 10 leaves room for at most two characters outside the
            // match.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(911 + cfgMargin, 2587 + cfgMargin),
                Size = new Size(363 - (cfgMargin * 2), 105 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_cestneProhlaseniDatum",
                FriendlyName = "48. čestné prohlášení - dne (datum)",
                MultiLine = true,
                Validation = "if( nt(this), true, ismatch( this, '\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}'))",
                Hint = "správný formát DD.MM.RRRR",
                MaxLength = 10,
            });

            // First page 3 item. It is always read-only and is filled by FormulaRuntime with
            // r('PageNumInSection') rather than by a Formula. FontSize is set to 30 after the
            // shared settings. Its X of 2994 places it near the right edge of the 3507-pixel-wide
            // landscape page.
            df.Items.Add(new DataItem()
            {
                PageID = 3,
                Location = new Point(2994 + cfgMargin, 248 + cfgMargin),
                Size = new Size(333 - (cfgMargin * 2), 92 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                BackColor = cfgColor,
                Name = "p3_stranaPrilohyCislo",
                FriendlyName = "1. strana přílohy",
                MultiLine = true,
                FontSize = 30,
                ReadOnly = "true",
                FormulaRuntime = "r('PageNumInSection')",
            });
            // Read-only copy of the applicant's name. When _typOsoby equals FO it joins the first
            // name, a space and the surname, so first name X and surname Y give "X Y". Otherwise
            // it copies the PO name field.
            df.Items.Add(new DataItem()
            {
                PageID = 3,
                Location = new Point(187 + cfgMargin, 408 + cfgMargin),
                Size = new Size(1420 - (cfgMargin * 2), 91 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_zadatelJmenoNazev",
                FriendlyName = "2. osobní jméno (jména) a příjmení žadatele (FO) / název žadatele (PO)",
                MultiLine = true,
                ReadOnly = "true",
                Formula = "if( eq( s(_typOsoby), c(FO)), concat(f(p1_FO_jmeno), ' ', f(p1_FO_prijmeni)), f(p1_PO_nazevPravnickeOsoby))",
            });

            // For FO, it shows the birth date when nt holds for p1_FO_ico and the FO IČO
            // otherwise. For any other type it shows p1_PO_ico. An FO applicant without an IČO
            // therefore sees the birth date here.
            df.Items.Add(new DataItem()
            {
                PageID = 3,
                Location = new Point(1669 + cfgMargin, 408 + cfgMargin),
                Size = new Size(1014 - (cfgMargin * 2), 91 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_zadatelIcoDatumNarozeni",
                FriendlyName = "3. IČO (nebo datum narození, pokud žadatel IČO nemá)",
                MultiLine = true,
                ReadOnly = "true",
                Formula = "if( eq( s(_typOsoby), c(FO)), if(nt(f(p1_FO_ico)), f(p1_FO_datumNarozeni), f(p1_FO_ico)), f(p1_PO_ico) )",
            });

            // Start of work, required for every form. The anchored pattern is one or two digits, a
            // slash and four digits, the same as the p3_ukonceniPraci column. This field is not
            // MultiLine.
            df.Items.Add(new DataItem()
            {
                PageID = 3,
                Location = new Point(2746 + cfgMargin, 408 + cfgMargin),
                Size = new Size(581 - (cfgMargin * 2), 91 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_zahajeniPraci",
                FriendlyName = "4. zahájení prací (měsíc/rok)",
                Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')",
                Hint = "správný tvar MM/RRRR",
            });

            // Page 2 sums 46a–46f are stacked at X 1557 about 55 pixels apart. Each one walks
            // every row of p3_tabulkaPolozek and adds p3_pozadovanyPrispevek when the first three
            // characters of the row's identification equal its code; other rows add c(0). For
            // example, a row whose code begins with B.a and whose contribution is 1200.5 adds
            // 1200.5 here, while a B.b row adds 0. These sums are not floored, and Format 0.00
            // shows two decimals.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(1557 + cfgMargin, 1556 + cfgMargin),
                Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Ba",
                FriendlyName = "46a. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.a) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00",
            });

            // Same sum restricted to rows whose identification starts with B.b.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(1557 + cfgMargin, 1611 + cfgMargin),
                Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Bb",
                FriendlyName = "46b. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.b) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00",
            });

            // Same sum restricted to rows whose identification starts with B.c.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(1557 + cfgMargin, 1666 + cfgMargin),
                Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Bc",
                FriendlyName = "46c. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.c) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00",
            });

            // Same sum restricted to B.d rows. Its box is one pixel taller (53) than its
            // neighbours.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(1557 + cfgMargin, 1721 + cfgMargin),
                Size = new Size(573 - (cfgMargin * 2), 53 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Bd",
                FriendlyName = "46d. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.d) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00",
            });

            // Same sum restricted to rows whose identification starts with B.e.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(1557 + cfgMargin, 1777 + cfgMargin),
                Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Be",
                FriendlyName = "46e. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.e) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00",
            });

            // Same sum restricted to rows whose identification starts with B.f.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(1557 + cfgMargin, 1832 + cfgMargin),
                Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Bf",
                FriendlyName = "46f. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.f) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00",
            });
            // Overall total. It sums every row with no prefix filter and then floor drops the
            // fraction, while 46a–46f keep theirs. For example, rows of 1200.50 (B.a) and 300.75
            // (B.b) give 46a 1200.50 and 46b 300.75, but a total of floor(1501.25) = 1501, shown
            // as 1501.00. Rows whose code starts with none of B.a–B.f count only here.
            df.Items.Add(new DataItem()
            {
                PageID = 2,
                Location = new Point(1557 + cfgMargin, 1887 + cfgMargin),
                Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_celkemPrispevek_B",
                FriendlyName = "46. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))",
                AlignRight = true,
                Format = "0.00",
            });

            // Repeating table of work items on page 3. Its Location and Size are given without
            // cfgMargin, and MaxHeight 1400 is set above the initial height of 1036. The 17 column
            // widths below add up to 3143, which fits inside the panel's 3194. The columns give
            // only a width; their height is 0.
            DataItem dt = new DataItem()
            {
                Name = "p3_tabulkaPolozek",
                Location = new Point(185, 810),
                ControlType = "NorviTec.DataTablePanel",
                Size = new Size(3194, 1036),
                FontName = cfgFont,
                FontSize = 20,
                BackColor = "Silver",
                MaxHeight = 1400,
                PageID = 3,
            };

            // The table and its columns are built on dt, which is added to df.Items only after the
            // last column.
            dt.Table = new DataItemTable();
            dt.Table.RowPadding = 1;
            // Column 5. Several columns use listval with c(Identifikace), the row's
            // p3_identifikaceFP and a column name equal to their own field name. That lookup in
            // the Identifikace list decides whether the field is needed for the chosen code. Here
            // it drives a hard Validation: when the lookup holds, nnt(this) must hold; otherwise
            // the column passes. It has its own ValidationMessage.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(289, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_katastralniUzemi",
                FriendlyName = "5. katastrální území (název, číslo)",
                Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_katastralniUzemi) ), nnt(this), true)",
                ValidationMessage = "Není vyplněno katastrální území",
                MultiLine = true
            });

            // Uses the same lookup as column 5, but through ValidationSoft, so a missing parcel
            // number on a row that needs one yields only the soft message.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(150, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_cisloParcely",
                FriendlyName = "6. číslo parcely",
                ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_cisloParcely) ), nnt(this), true)",
                ValidationSoftMessage = "Není vyplněno číslo parcely",
                MultiLine = true
            });

            // List-bound column. A value accepted by inlist() passes at once. Otherwise, if the
            // lookup holds, inlist() is evaluated again, is already false and fails. If the lookup
            // does not hold, the value passes only when nt(this) does. Traced: a code from
            // KodVlastnictvi passes; other text on a row needing this column fails; on a row not
            // needing it, such text passes only if nt holds.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(132, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_kodVlastnictvi",
                FriendlyName = "7. kód vlastnictví",
                Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_kodVlastnictvi) ), inlist(), nt(this)) )",
                ListID = "KodVlastnictvi",
                ListValue = "Kod",
                ListDisplay = "Popis",
            });

            // LHC is softly required through the lookup and limited to 17 characters.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(149, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_LHC",
                FriendlyName = "8. LHC",
                ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_LHC) ), nnt(this), true)",
                ValidationSoftMessage = "Není vyplněno LHC",
                MaxLength = 17,
                MultiLine = true,
            });

            // JPRL uses the same soft rule as LHC, with 17 characters.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(270, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_JPRL",
                FriendlyName = "9. JPRL",
                ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_JPRL) ), nnt(this), true)",
                ValidationSoftMessage = "Není vyplněno JPRL",
                MaxLength = 17,
                MultiLine = true,
            });

            // Same three-way rule as the ownership code, against the SLT list. ListDisplay is Kod,
            // the same column as ListValue, so the code itself is shown. MaxLength is 3.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(113, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_SLT",
                FriendlyName = "10. SLT",
                Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_SLT) ), inlist(), nt(this)) )",
                ListID = "SLT",
                ListValue = "Kod",
                ListDisplay = "Kod",
                MaxLength = 3,
            });

            // Same three-way rule against the Dreviny list, showing Popis and storing Kod in up to
            // 3 characters.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(120, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_drevina",
                FriendlyName = "11. dřevina",
                Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_drevina) ), inlist(), nt(this)) )",
                ListID = "Dreviny",
                ListValue = "Kod",
                ListDisplay = "Popis",
                MaxLength = 3,
            });
            // Key column of each row. Its value is read by every listval in the row, by the named
            // formulas POPIS, HODNOTA, JEDNOTKAPRIMARNI and JEDNOTKASEKUNDARNI, and by the prefix
            // sums on page 2. The hard check is inlist('true'). The soft check calls
            // povolenaKombinace(1), and its message is the prefix "10/11/12. " followed by
            // povolenaKombinace(2). The prefix numbers match the friendly names of SLT, species
            // and this column.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(236, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_identifikaceFP",
                FriendlyName = "12. identifikace",
                Validation = "inlist('true')",
                ListID = "Identifikace",
                ListValue = "Kod",
                ListDisplay = "Popis",
                ValidationSoft = "povolenaKombinace(1)",
                ValidationSoftMessage = "10/11/12. ",
                ValidationSoftMessageFormula = "povolenaKombinace(2)"
            });

            // Read-only description using the same expression as the named POPIS formula, written
            // inline rather than as #POPIS.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(385, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_popisFP",
                FriendlyName = "13. stručný popis",
                Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )",
                ReadOnly = "true",
                MultiLine = true,
            });

            // End of work in each row, with the same anchored month/year pattern as
            // p3_zahajeniPraci.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(181, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_ukonceniPraci",
                FriendlyName = "14. ukončení prací",
                Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')",
                Hint = "Zadejte měsíc a rok - správný tvar MM/RRRR",
            });

            // The primary count is checked only when the lookup holds. The pattern is digits,
            // optionally followed by a comma and more digits, anchored. For example, "12", "12,5"
            // and "12," pass, while "12.5" and ",5" fail. MaxLength is 7.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(136, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_pocetTJ_primarni",
                FriendlyName = "15. počet TJ",
                Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_primarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)",
                MaxLength = 7,
                AlignRight = true,
            });

            // Read-only unit taken from #JEDNOTKAPRIMARNI for the row's code.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(60, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_typTJ_primarni",
                FriendlyName = "15. typ TJ",
                Formula = "#JEDNOTKAPRIMARNI",
                ReadOnly = "true",
            });

            // Same hard check as the primary count. The soft check and its message call
            // p3_pocetTJ_sekundarni with 1 and 2, a name equal to this column's, and the message
            // starts with "16.".
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(136, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_pocetTJ_sekundarni",
                FriendlyName = "16. počet TJ",
                Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_sekundarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)",
                ValidationSoft = "p3_pocetTJ_sekundarni(1)",
                ValidationSoftMessage = "16.",
                ValidationSoftMessageFormula = "p3_pocetTJ_sekundarni(2)",
                MaxLength = 7,
                AlignRight = true
            });

            // Read-only unit from #JEDNOTKASEKUNDARNI. Its value also picks the multiplier in
            // p3_pozadovanyPrispevek.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(60, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_typTJ_sekundarni",
                FriendlyName = "16. typ TJ",
                Formula = "#JEDNOTKASEKUNDARNI",
                ReadOnly = "true",
            });

            // Read-only rate from #HODNOTA, the Hodnota column of the matching Identifikace row.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(176, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_sazba",
                FriendlyName = "17. sazba (Kč / TJ)",
                Formula = "#HODNOTA",
                AlignRight = true,
                ReadOnly = "true",
            });

            // Row amount. When nt holds for #JEDNOTKASEKUNDARNI, it is the primary count times the
            // rate; otherwise it is the secondary count times the rate. For a code with a
            // secondary unit the primary count does not enter the amount: a secondary count of 3
            // and a rate of 1000 give 3000. This column feeds the page 2 sums and both totals.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(275, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_pozadovanyPrispevek",
                FriendlyName = "18. požadovaný finanční příspěvek",
                Formula = "if( nt(#JEDNOTKASEKUNDARNI), mult( f(p3_pocetTJ_primarni), f(p3_sazba) ), mult( f(p3_pocetTJ_sekundarni), f(p3_sazba)) )",
                AlignRight = true,
                ReadOnly = "true",
            });

            // Notes column that is read-only and has no Formula.
            dt.Table.Columns.Add(new DataItem()
            {
                Size = new Size(275, 0),
                ControlType = "System.Windows.Forms.TextBox",
                Name = "p3_poznamka",
                FriendlyName = "19. poznámky",
                ReadOnly = "true",
            });

            // The table joins df.Items only here, after all 17 columns have been added.
            df.Items.Add(dt);

            // Footer total with the same floored expression as p2_celkemPrispevek_B, so the two
            // show the same value. It belongs to section p3_footer and uses absolute coordinates
            // without the inset; its Y of 1878 lies inside the footer's span from 1843 to 2479.
            df.Items.Add(new DataItem()
            {
                PageID = 3,
                Location = new Point(2780, 1878),
                Size = new Size(202, 40),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_pozadovanyPrispevekCelkem",
                FriendlyName = "požadovaný finanční příspěvek - celkem",
                Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))",
                AlignRight = true,
                ReadOnly = "true",
                SectionName = "p3_footer",
            });

            // Confirmation fields 20–23 sit in p3_footer with no Validation, so they are optional.
            df.Items.Add(new DataItem()
            {
                PageID = 3,
                Location = new Point(187 + cfgMargin, 2061 + cfgMargin),
                Size = new Size(794 - (cfgMargin * 2), 95 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_OLH_potvzeniMisto",
                FriendlyName = "20. v(e)",
                MultiLine = true,
                SectionName = "p3_footer",
            });

            // Confirmation date with no date pattern, unlike p2_cestneProhlaseniDatum.
            df.Items.Add(new DataItem()
            {
                PageID = 3,
                Location = new Point(1034 + cfgMargin, 2061 + cfgMargin),
                Size = new Size(755 - (cfgMargin * 2), 95 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_OLH_potvzeniDatum",
                FriendlyName = "21. dne",
                MultiLine = true,
                SectionName = "p3_footer",
            });

            // Free text in the footer with no checks.
            df.Items.Add(new DataItem()
            {
                PageID = 3,
                Location = new Point(187 + cfgMargin, 2218 + cfgMargin),
                Size = new Size(794 - (cfgMargin * 2), 96 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_OLH_potvzeniOsoby",
                FriendlyName = "22. OHL osoby",
                MultiLine = true,
                SectionName = "p3_footer",
            });

            // Free text in the footer with no checks.
            df.Items.Add(new DataItem()
            {
                PageID = 3,
                Location = new Point(1034 + cfgMargin, 2218 + cfgMargin),
                Size = new Size(755 - (cfgMargin * 2), 96 - (cfgMargin * 2)),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_OLH_potvzeniKontakt",
                FriendlyName = "23. OHL kontakt",
                MultiLine = true,
                SectionName = "p3_footer",
            });

            // Lists come last; every ListID and every c(...) list name used above must match a
            // name registered in AddLists.
            this.AddLists(df);

            return df;
        }

        /// <summary>
        /// Registers the formulas that items call with #NAME. The four tied to p3_tabulkaPolozek
        /// read p3_identifikaceFP, so they give a value per row. FO and PO have no Table and depend
        /// only on _typOsoby.
        /// </summary>
        private void AddFormulas(DataForm df)
        {
            // Popis column of the Identifikace row matched by the row's code.
            df.Formulas.Add(new DataFormula()
            {
                Name = "POPIS",
                Table = "p3_tabulkaPolozek",
                Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )",
            });

            // Rate for the row, read by p3_sazba through #HODNOTA.
            df.Formulas.Add(new DataFormula()
            {
                Name = "HODNOTA",
                Table = "p3_tabulkaPolozek",
                Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Hodnota) )",
            });

            // Primary unit shown in p3_typTJ_primarni.
            df.Formulas.Add(new DataFormula()
            {
                Name = "JEDNOTKAPRIMARNI",
                Table = "p3_tabulkaPolozek",
                Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaPrimarni) )",
            });

            // Secondary unit. The nt test on it in p3_pozadovanyPrispevek chooses which count is
            // multiplied by the rate.
            df.Formulas.Add(new DataFormula()
            {
                Name = "JEDNOTKASEKUNDARNI",
                Table = "p3_tabulkaPolozek",
                Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaSekundarni) )",
            });

            // Holds when the selector's value equals FO. Every FO item validates under it and
            // every PO item and field 41/42 is locked by it.
            df.Formulas.Add(new DataFormula()
            {
                Name = "FO",
                Formula = "eq(s(_typOsoby), c(FO))",
            });

            // Counterpart of FO. If _typOsoby equals neither value, both formulas are false: every
            // FO and PO validation takes its true branch, and no item on page 1 is locked.
            df.Formulas.Add(new DataFormula()
            {
                Name = "PO",
                Formula = "eq(s(_typOsoby), c(PO))",
            });
        }

        /// <summary>
        /// Pages 1 and 2 are plain image pages. Page 3 also carries a three-section PDF layout.
        /// </summary>
        private void AddPages(DataForm df)
        {
            df.Pages.Add(new DataPage() { PageID = 1, ImageName = "F20190101/1-b.png" });
            df.Pages.Add(new DataPage() { PageID = 2, ImageName = "F20190101/2-b.png" });

            // PDF layout of page 3, assembled before the page itself is created so it can be
            // attached through PdfPage.
            DataPagePdf d3 = new DataPagePdf();
            // The header image covers the whole 3507 × 2480 landscape sheet from the origin.
            d3.Sections.Add(new DataPagePdfSection()
            {
                Name = "p3_header",
                SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader,
                Location = new Point(0, 0),
                Size = new Size(3507, 2480),
                ImageName = "F20190101/3-b-ph.png",
            });

            // The data section gets only a name and a type, with no location, size or image.
            d3.Sections.Add(new DataPagePdfSection()
            {
                Name = "p3_data",
                SectionType = DataPagePdfSection.DataPagePdfSectionType.Data,
            });


            // DataSummary section. Items with SectionName p3_footer belong here, and the section
            // spans Y 1843 to 2479.
            d3.Sections.Add(new DataPagePdfSection()
            {
                Name = "p3_footer",
                SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary,
                Location = new Point(0, 1843),
                Size = new Size(3507, 636),
                ImageName = "F20190101/3-b-footer.png",
            });

            // Page 3 is the only page with Landscape, a PageType, AllowNew and a PdfPage.
            df.Pages.Add(new DataPage() { PageID = 3, ImageName = "F20190101/3-b.png", Landscape = true, PageType = "p3", AllowNew = true, PdfPage = d3 });
        }

        /// <summary>
        /// Adds the selector on PageID 0, outside pages 1–3 registered by AddPages.
        /// </summary>
        private void AddStartup(DataForm df)
        {
            // Stores the TypID column of the TypOsoby list and shows Typ. The FO and PO formulas
            // compare this stored value, so TypID has to yield FO or PO for either applicant block
            // to become required.
            df.Items.Add(new DataItem()
            {
                Name = "_typOsoby",
                FriendlyName = "Žadatel",
                ControlType = "System.Windows.Forms.DropDownList",
                Size = new Size(222, 42),
                Hint = "Zvolte typ osoby, která žádá o dotaci",
                PageID = 0,
                ListID = "TypOsoby",
                ListValue = "TypID",
                ListDisplay = "Typ"
            });
        }

        /// <summary>
        /// Registers six lists: two built from strings produced by SyrerelLists, and four loaded
        /// from CSV files under F20190101/.
        /// </summary>
        private void AddLists(DataForm df)
        {
            // Source of the selector's TypID and Typ values.
            df.Lists.Add(DataList.LoadFromString("TypOsoby", SyrerelLists.TypOsoby()));
            // Source of the values accepted in the ownership-code column.
            df.Lists.Add(DataList.LoadFromString("KodVlastnictvi", SyrerelLists.KodVlastnictvi()));
            // Codes accepted in the SLT column.
            df.Lists.Add(DataList.Load("SLT", "F20190101/SLT.csv"));
            // Codes accepted in the tree-species column, with Popis shown.
            df.Lists.Add(DataList.Load("Dreviny", "F20190101/DREVINY.csv"));
            // Key list for the table. Its Kod column matches p3_identifikaceFP, and listval reads
            // its Popis, Hodnota, JednotkaPrimarni and JednotkaSekundarni columns as well as
            // columns named after table fields such as p3_katastralniUzemi and p3_LHC.
            df.Lists.Add(DataList.Load("Identifikace", "F20190101/IdentifikaceB.csv"));
            df.Lists.Add(DataList.Load("MinPocty", "F20190101/MinPoctyB.csv"));
        }
    }
}
