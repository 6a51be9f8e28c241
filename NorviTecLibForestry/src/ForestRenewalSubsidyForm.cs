/*
 * Builds the full definition of a three-page subsidy application form as one DataForm: page
 * images, positioned input fields with expression strings for validation, read-only state and
 * computed values, named formulas, lookup lists and CSV export settings. InitTest is the entry
 * point; it calls AddPages, AddStartup and AddFormulas, adds the field items, attaches the lists
 * with AddLists and returns the form. Fields on pages 1 and 2 switch their rules on the _typOsoby
 * selection through the #FO and #PO formulas. Page 3 holds a row table whose description, rate and
 * units come from the Identifikace list, and totals on page 2 and in the page 3 footer sum its
 * rows. The cfg fields are layout settings shared by most items.
 */
using NorviTec;
using NorviTec.Cls.Test;

namespace NorviTec.Lib.Forestry {
    public class ForestRenewalSubsidyForm : ITestInit {

        /// <summary>
        /// Font size used by most field items; the page 3 page-number field sets 30 instead, and
        /// the row table sets 20.
        /// </summary>
        int cfgFontSize = 24;
        /// <summary>
        /// Inset used on both sides of each margin-adjusted field: it is added to both Location
        /// coordinates and subtracted twice from Size, so the control shrinks evenly inside its
        /// printed cell. For example, the birth-date cell at 246,931 sized 631 by 105 becomes a
        /// control at 251,936 sized 621 by 95. The row table and the page 3 total use raw
        /// coordinates without this adjustment.
        /// </summary>
        int cfgMargin = 5;
        /// <summary>
        /// Color and font are passed as names in strings to BackColor and FontName; the row table
        /// overrides the color with Silver.
        /// </summary>
        string cfgColor = "White";
        string cfgFont = "Arial"; 
        
        /// <summary>
        /// Implements ITestInit by collecting pages, the _typOsoby selector, named formulas, all
        /// field items and the lookup lists on one DataForm and returning it; the only instance
        /// state it reads is the four cfg settings.
        /// </summary>
        public DataForm InitTest() {
            // GetType returns the runtime type, so a subclass would pass its own type to
            // DataFormFromType here.
            DataForm df = DataForm.DataFormFromType(this.GetType());

            df.DisplayName = "Formulář - (B) Platnost 1. 11. 2018 – 31. 12. 2018 včetně (tj. od účinnosti nařízení č. 245/2018 Sb.)";
            df.DisplayDescription = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA OBNOVU, ZAJIŠTĚNÍ A VÝCHOVU LESNÍCH POROSTŮ DO 40 LET VĚKU";
            df.StartZoom = 40;
            df.EnableCSV = true;
            // Both flags are set explicitly; the model view is hidden while the PDF output stays
            // enabled.
            df.HideModel = true;
            df.HidePDF = false;
            // The CSV options are bit flags combined with |, so their order does not matter and
            // IczColumn_First is added alongside IczColumn rather than replacing it.
            df.CSVOptions = DataForm.CSVOption.IczColumn | DataForm.CSVOption.IczColumn_First | DataForm.CSVOption.CIDColumn | DataForm.CSVOption.CRecordPrefix | DataForm.CSVOption.HeaderLine;
            // The export uses this extension together with the display name set on the next line.
            df.CSVCustomExtension = ".syrerel";
            df.CSVCustomExtensionName = "Podání SYREREL";
            df.CSVPrefixWarning = "";

            df.FormOptions = DataForm.FormOption.filler;

            // The evaluator is handed the form before any items, formulas or lists exist;
            // everything added below goes onto this same df object.
            df.Evaluator = new F20181101Evaluator(df);

            // Pages come first; items below attach to them only through PageID values 1, 2 and 3,
            // which are the IDs AddPages creates.
            AddPages(df);
            // The _typOsoby selector is added ahead of the other items because the FO and PO
            // formulas and many ReadOnly and Validation strings below read its value.
            AddStartup(df);

            // Named formulas are registered before the items that reference them as #FO, #PO,
            // #HODNOTA, #JEDNOTKAPRIMARNI and #JEDNOTKASEKUNDARNI.
            AddFormulas(df);

            // Checked only while #FO holds; otherwise the if yields true. The anchored pattern
            // needs one or two digits, a dot, an optional space, one or two digits, a dot, an
            // optional space and four digits, so a dash-separated date fails. ReadOnly #PO locks
            // the field once PO is selected.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 931 + cfgMargin), Size = new System.Drawing.Size(631 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_datumNarozeni", FriendlyName = "4. datum narození", MultiLine = true, Validation = @"if( #FO, ismatch( this, '^\d{1,2}\.\ ?\d{1,2}\.\ ?\d{4}$'), true )", Hint = "Vyplňte datum narození. Správný formát DD.MM.RRRR", ReadOnly = "#PO", MaxLength = 10 });
            // Under FO, an nt(this) result lets the field pass; otherwise the value must be six
            // digits, a slash and three or four digits, such as 123456/7890, which is 11
            // characters and fits MaxLength 11. The pattern accepts no form without the slash.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(942 + cfgMargin, 931 + cfgMargin), Size = new System.Drawing.Size(673 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_rodneCislo", FriendlyName = "5. rodné číslo (bylo-li přiděleno)", MultiLine = true, Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$')), true)", ReadOnly = "#PO", MaxLength = 11, Hint = "Vyplňte rodné číslo. Správný formát RRMMNDD/NNNN" });
            // The IČO is optional for a natural person. When filled, it must be 6 to 8 digits.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1681 + cfgMargin, 931 + cfgMargin), Size = new System.Drawing.Size(560 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_ico", FriendlyName = "6. IČO (bylo-li přiděleno)", MultiLine = true, Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)", Hint = "Vyplňte IČ. Správný formát NNNNNNNN", ReadOnly = "#PO", MaxLength = 8 });
            // Title fields have no Validation; only MaxLength 5 and the ReadOnly lock limit them.
            // The PO titles are the same, and the KO titles have no ReadOnly either.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 1094 + cfgMargin), Size = new System.Drawing.Size(170 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_titulPred", FriendlyName = "7. titul", MultiLine = true, ReadOnly = "#PO", MaxLength = 5 });
            // First name, surname, municipality and house number of the FO block share if(#FO,
            // nnt(this), true()): the nnt check applies only under FO, so with PO or no type
            // chosen these fields never block validation. The street field has no Validation.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(480 + cfgMargin, 1094 + cfgMargin), Size = new System.Drawing.Size(788 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_jmeno", FriendlyName = "8. osobní jméno (popř. jména)", MultiLine = true, Validation = @"if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1332 + cfgMargin, 1094 + cfgMargin), Size = new System.Drawing.Size(651 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_prijmeni", FriendlyName = "9. příjmení", MultiLine = true, Validation = @"if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(2049 + cfgMargin, 1094 + cfgMargin), Size = new System.Drawing.Size(192 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_titulZa", FriendlyName = "10. titul", MultiLine = true, ReadOnly = "#PO", MaxLength = 5 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 1258 + cfgMargin), Size = new System.Drawing.Size(622 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_obec", FriendlyName = "11. obec (nebo městská část)", MultiLine = true, Validation = @"if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(932 + cfgMargin, 1258 + cfgMargin), Size = new System.Drawing.Size(671 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_ulice", FriendlyName = "12. ulice (nebo část obce)", MultiLine = true, ReadOnly = "#PO", MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1669 + cfgMargin, 1258 + cfgMargin), Size = new System.Drawing.Size(572 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_cisloPopisneOrientacni", FriendlyName = "13. číslo popisné / orientační", MultiLine = true, Validation = @"if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 20 });
            // The pattern has no ^ or $ anchors, so the match succeeds on any text that contains
            // five consecutive digits; within MaxLength 5 that means exactly five digits, for
            // example 11000.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 1421 + cfgMargin), Size = new System.Drawing.Size(231 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_psc", FriendlyName = "14. PSČ", MultiLine = true, Validation = @"if( #FO, ismatch( this, '\d{5}'), true() )", ReadOnly = "#PO", MaxLength = 5 });
            // Phone and e-mail carry the same rule: under FO, at least one of p1_FO_telefon and
            // p1_FO_email must satisfy nnt. Both fields are read by name with f() instead of this,
            // so each can test the other; with both empty both are flagged, and filling either
            // clears both.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(542 + cfgMargin, 1421 + cfgMargin), Size = new System.Drawing.Size(520 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_telefon", FriendlyName = "15. telefon", MultiLine = true, Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)", ReadOnly = "#PO", MaxLength = 18 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1126 + cfgMargin, 1421 + cfgMargin), Size = new System.Drawing.Size(1115 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_email", FriendlyName = "16. e-mail", MultiLine = true, Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)", ReadOnly = "#PO", MaxLength = 50 });
            // The PO block mirrors the FO block: ReadOnly #FO locks these fields while FO is
            // selected, and their rules use if(#PO, ..., true()), so they are checked only under
            // PO.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 1642 + cfgMargin), Size = new System.Drawing.Size(1452 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_nazevPravnickeOsoby", FriendlyName = "17. název právnické osoby", MultiLine = true, Validation = @"if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
            // Unlike the optional FO IČO, this one has no nt(this) escape, so under PO an empty
            // value fails ^\d{6,8}$. For example, 12345678 passes and 12345 fails.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1763 + cfgMargin, 1642 + cfgMargin), Size = new System.Drawing.Size(478 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_ico", FriendlyName = "18. IČO", MultiLine = true, Validation = @"if( #PO, ismatch(this, '^\d{6,8}$'), true() )", ReadOnly = "#FO", MaxLength = 8 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 1806 + cfgMargin), Size = new System.Drawing.Size(170 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_titulPred", FriendlyName = "19. titul", MultiLine = true, ReadOnly = "#FO", MaxLength = 5 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(480 + cfgMargin, 1806 + cfgMargin), Size = new System.Drawing.Size(795 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_jmeno", FriendlyName = "20. osobní jméno (popř. jména) zástupce", MultiLine = true, Validation = @"if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1340 + cfgMargin, 1806 + cfgMargin), Size = new System.Drawing.Size(643 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_prijmeni", FriendlyName = "21. příjmení zástupce", MultiLine = true, Validation = @"if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(2049 + cfgMargin, 1806 + cfgMargin), Size = new System.Drawing.Size(192 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_titulZa", FriendlyName = "22. titul", MultiLine = true, ReadOnly = "#FO", MaxLength = 5 });
            // Both checkboxes share CheckGroup p1_PO_zastupujciOsoba and the same rule: it passes
            // when _typOsoby equals FO, otherwise one of the two boxes must be set. The rule tests
            // FO directly instead of using #PO, so with no type chosen it still requires a tick,
            // unlike the other PO fields.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(293 + cfgMargin, 1969 + cfgMargin), Size = new System.Drawing.Size(60 - cfgMargin - cfgMargin, 52 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.CheckBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_zastupujciOsobaStatutar", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true, Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))", ReadOnly = "#FO" });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1096 + cfgMargin, 1969 + cfgMargin), Size = new System.Drawing.Size(58 - cfgMargin - cfgMargin, 52 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.CheckBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_zastupujciOsobaPlnaMoc", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true, Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))", ReadOnly = "#FO" });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 2080 + cfgMargin), Size = new System.Drawing.Size(627 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_obec", FriendlyName = "24. obec (nebo městská část)", MultiLine = true, Validation = @"if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(941 + cfgMargin, 2080 + cfgMargin), Size = new System.Drawing.Size(672 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_ulice", FriendlyName = "25. ulice (nebo část obce)", MultiLine = true, ReadOnly = "#FO", MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1681 + cfgMargin, 2080 + cfgMargin), Size = new System.Drawing.Size(560 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_cisloPopisneOrientacni", FriendlyName = "26. číslo popisné / orientační", MultiLine = true, Validation = @"if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 20 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 2243 + cfgMargin), Size = new System.Drawing.Size(231 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_psc", FriendlyName = "27. PSČ", MultiLine = true, Validation = @"if( #PO, ismatch( this, '\d{5}'), true() )", ReadOnly = "#FO", MaxLength = 5 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(542 + cfgMargin, 2243 + cfgMargin), Size = new System.Drawing.Size(520 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_telefon", FriendlyName = "28. telefon", MultiLine = true, Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)", ReadOnly = "#FO", MaxLength = 18 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1126 + cfgMargin, 2243 + cfgMargin), Size = new System.Drawing.Size(1115 - cfgMargin - cfgMargin, 106 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_email", FriendlyName = "29. e-mail", MultiLine = true, Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)", ReadOnly = "#FO", MaxLength = 50 });
            // Fields 30 to 40 have no ReadOnly expression and, apart from the postcode, no
            // Validation, so they stay editable and optional whichever type is chosen.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 2464 + cfgMargin), Size = new System.Drawing.Size(1995 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_nazevPravnickeOsoby", FriendlyName = "30. název právnické osoby nebo její organizační složky", MultiLine = true, MaxLength = 130 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 2628 + cfgMargin), Size = new System.Drawing.Size(167 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_titulPred", FriendlyName = "31. titul", MultiLine = true, MaxLength = 5 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(480 + cfgMargin, 2628 + cfgMargin), Size = new System.Drawing.Size(795 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_jmeno", FriendlyName = "32. osobní jméno (popř. jména)", MultiLine = true, MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1340 + cfgMargin, 2628 + cfgMargin), Size = new System.Drawing.Size(643 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_prijmeni", FriendlyName = "33. příjmení", MultiLine = true, MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(2049 + cfgMargin, 2628 + cfgMargin), Size = new System.Drawing.Size(192 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_titulZa", FriendlyName = "34. titul", MultiLine = true, MaxLength = 5 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 2791 + cfgMargin), Size = new System.Drawing.Size(627 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_obec", FriendlyName = "35. obec (nebo městská část)", MultiLine = true, MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(941 + cfgMargin, 2791 + cfgMargin), Size = new System.Drawing.Size(672 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_ulice", FriendlyName = "36. ulice (nebo část obce)", MultiLine = true, MaxLength = 50 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1681 + cfgMargin, 2791 + cfgMargin), Size = new System.Drawing.Size(560 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_cisloPopisneOrientacni", FriendlyName = "37. číslo popisné / orientační", MultiLine = true, MaxLength = 20 });
            // An optional postcode: if nt(this) holds the field passes, otherwise the same
            // unanchored five-digit pattern as the FO and PO postcodes applies. The branches are
            // written in the opposite order from those fields, but a filled value gets the same
            // check.
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(246 + cfgMargin, 2955 + cfgMargin), Size = new System.Drawing.Size(231 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_psc", FriendlyName = "38. PSČ", MultiLine = true, Validation = @"if( nt(this), true() , ismatch( this, '\d{5}'))", MaxLength = 5 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(542 + cfgMargin, 2955 + cfgMargin), Size = new System.Drawing.Size(520 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_telefon", FriendlyName = "39. telefon", MultiLine = true, MaxLength = 18 });
            df.Items.Add(new DataItem() { PageID = 1, Location = new System.Drawing.Point(1126 + cfgMargin, 2955 + cfgMargin), Size = new System.Drawing.Size(1115 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_email", FriendlyName = "40. e-mail", MultiLine = true, MaxLength = 50 });
            // Fields 41 and 42 lock under FO but carry no PO condition or Validation; they are
            // free text of up to 300 characters.
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(246 + cfgMargin, 675 + cfgMargin), Size = new System.Drawing.Size(1995 - cfgMargin - cfgMargin, 117 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_osobyPodilVZadateli", FriendlyName = "41. identifikace osob s podílem v osobě žadatele", MultiLine = true, ReadOnly = "#FO", MaxLength = 300 });
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(246 + cfgMargin, 850 + cfgMargin), Size = new System.Drawing.Size(1995 - cfgMargin - cfgMargin, 117 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_osobyPodilPrimy", FriendlyName = "42. identifikace osob, v nichž má žadatel přímý podíl", MultiLine = true, ReadOnly = "#FO", MaxLength = 300 });
            // The bank name is required for every applicant type, because its nnt rule does not
            // depend on _typOsoby.
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(246 + cfgMargin, 1171 + cfgMargin), Size = new System.Drawing.Size(1995 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_penezniUstav", FriendlyName = "43. název pěněžního ústavu", MultiLine = true, Validation = "nnt(this)", MaxLength = 100 });
            // Accepts an optional prefix of 1 to 6 digits with a hyphen, then 1 to 10 digits, a
            // slash and a 4-digit code: 123-4567890/1234 and 4567890/1234 pass, and 4567890 alone
            // fails. The rule has no empty escape, so the field is required, and unlike most text
            // fields here it is not MultiLine.
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(246 + cfgMargin, 1335 + cfgMargin), Size = new System.Drawing.Size(1246 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_penezniUstavUcet", FriendlyName = "44. číslo účtu a směrový kód peněžního ústavu", Validation = @"ismatch(this, '^(\d{1,6}\-)?\d{1,10}\/\d{4}$')", Hint = "číslo účtu", MaxLength = 50 });
            // The specific symbol has no Validation; only MaxLength 10 limits it.
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(1557 + cfgMargin, 1335 + cfgMargin), Size = new System.Drawing.Size(684 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_specifickySymbol", FriendlyName = "45. specifický symbol", MaxLength = 10 });
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(246 + cfgMargin, 2587 + cfgMargin), Size = new System.Drawing.Size(601 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_cestneProhlaseniMisto", FriendlyName = "47. čestné prohlášení - v (místo)", MultiLine = true, MaxLength = 50 });
            // An optional declaration date: nt(this) lets an empty value pass. Otherwise the
            // unanchored date pattern only has to occur somewhere in the text, and MaxLength 10
            // bounds that text.
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(911 + cfgMargin, 2587 + cfgMargin), Size = new System.Drawing.Size(363 - cfgMargin - cfgMargin, 105 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_cestneProhlaseniDatum", FriendlyName = "48. čestné prohlášení - dne (datum)", MultiLine = true, Validation = @"if( nt(this), true, ismatch( this, '\d{1,2}\.\ ?\d{1,2}\.\ ?\d{4}'))", Hint = "správný formát DD.MM.RRRR", MaxLength = 10 });


            // The page number comes from FormulaRuntime rather than Formula, and ReadOnly is the
            // constant string true, so the field is never editable. Its x of 2994 lies beyond the
            // portrait pages' width because page 3 is landscape.
            df.Items.Add(new DataItem() { PageID = 3, Location = new System.Drawing.Point(2994 + cfgMargin, 248 + cfgMargin), Size = new System.Drawing.Size(333 - cfgMargin - cfgMargin, 92 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, BackColor = cfgColor, Name = "p3_stranaPrilohyCislo", FriendlyName = "1. strana přílohy", MultiLine = true, FontSize = 30.0f, ReadOnly = "true", FormulaRuntime = "r('PageNumInSection')" });
            // Copies the applicant name from page 1. Under FO it joins first name, a space and
            // surname, so first name A and surname B give A B. In every other case, including no
            // type chosen, it takes the PO name.
            df.Items.Add(new DataItem() { PageID = 3, Location = new System.Drawing.Point(187 + cfgMargin, 408 + cfgMargin), Size = new System.Drawing.Size(1420 - cfgMargin - cfgMargin, 91 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_zadatelJmenoNazev", FriendlyName = "2. osobní jméno (jména) a příjmení žadatele (FO) / název žadatele (PO)", MultiLine = true, ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), concat(f(p1_FO_jmeno), ' ', f(p1_FO_prijmeni)), f(p1_PO_nazevPravnickeOsoby))" });
            // Picks the identifier shown on page 3. FO with an empty IČO shows the birth date, FO
            // with IČO 12345678 shows 12345678, and any other type shows p1_PO_ico.
            df.Items.Add(new DataItem() { PageID = 3, Location = new System.Drawing.Point(1669 + cfgMargin, 408 + cfgMargin), Size = new System.Drawing.Size(1014 - cfgMargin - cfgMargin, 91 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_zadatelIcoDatumNarozeni", FriendlyName = "3. IČO (nebo datum narození, pokud žadatel IČO nemá)", MultiLine = true, ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), if(nt(f(p1_FO_ico)), f(p1_FO_datumNarozeni), f(p1_FO_ico)), f(p1_PO_ico) )" });
            // The start of works is required: the anchored pattern has no empty escape and needs
            // one or two digits, a slash and four digits. The row column p3_ukonceniPraci uses the
            // same pattern.
            df.Items.Add(new DataItem() { PageID = 3, Location = new System.Drawing.Point(2746 + cfgMargin, 408 + cfgMargin), Size = new System.Drawing.Size(581 - cfgMargin - cfgMargin, 91 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_zahajeniPraci", FriendlyName = "4. zahájení prací (měsíc/rok)", Validation = @"ismatch(this, '^\d{1,2}/\d{4}$')", Hint = "správný tvar MM/RRRR" });

            // Each of the 46a to 46f totals sums over every row of p3_tabulkaPolozek, adding that
            // row's p3_pozadovanyPrispevek only when the first three characters of
            // p3_identifikaceFP equal the group code (B.a here); other rows add 0. A row with a
            // code starting with B.a and an amount of 1500 raises 46a by 1500. A row whose code
            // starts with none of B.a to B.f still counts in total 46 but in no sub-total.
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(1557 + cfgMargin, 1556 + cfgMargin), Size = new System.Drawing.Size(573 - cfgMargin - cfgMargin, 52 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ba", FriendlyName = "46a. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.a) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(1557 + cfgMargin, 1611 + cfgMargin), Size = new System.Drawing.Size(573 - cfgMargin - cfgMargin, 52 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Bb", FriendlyName = "46b. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.b) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(1557 + cfgMargin, 1666 + cfgMargin), Size = new System.Drawing.Size(573 - cfgMargin - cfgMargin, 52 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Bc", FriendlyName = "46c. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.c) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(1557 + cfgMargin, 1721 + cfgMargin), Size = new System.Drawing.Size(573 - cfgMargin - cfgMargin, 53 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Bd", FriendlyName = "46d. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.d) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(1557 + cfgMargin, 1777 + cfgMargin), Size = new System.Drawing.Size(573 - cfgMargin - cfgMargin, 52 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Be", FriendlyName = "46e. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.e) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(1557 + cfgMargin, 1832 + cfgMargin), Size = new System.Drawing.Size(573 - cfgMargin - cfgMargin, 52 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Bf", FriendlyName = "46f. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(B.f) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            // Only the grand total is floored. With row amounts of 1234.56 and 10.70 in different
            // groups, the sub-totals show 1234.56 and 10.70, while total 46 shows 1245.00 after
            // floor and Format 0.00. The page 3 footer total repeats this expression, so a change
            // must be made in both places.
            df.Items.Add(new DataItem() { PageID = 2, Location = new System.Drawing.Point(1557 + cfgMargin, 1887 + cfgMargin), Size = new System.Drawing.Size(573 - cfgMargin - cfgMargin, 52 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_celkemPrispevek_B", FriendlyName = "46. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, Format = "0.00" });

            // Defines the repeating row table on page 3: each Columns entry is one column, given
            // by its Size width and a height of 0. The widths add up to 3143 inside the 3194-wide
            // panel. Most column rules are gated by listval(c(Identifikace), f(p3_identifikaceFP),
            // c(<field name>)), so the Identifikace entry for a row's code decides whether that
            // row must fill the column. The cadastral area uses a hard Validation with a message;
            // parcel, LHC and JPRL use only ValidationSoft. For ownership, SLT and tree species, a
            // listed value passes, and an unlisted one fails when the entry requires it.
            df.Items.Add(new DataItem()
            {
                Name = "p3_tabulkaPolozek",
                Location = new System.Drawing.Point(185, 810),        ControlType = "NorviTec.DataTablePanel",
                Size = new System.Drawing.Size(3194, 1036),
                FontName = cfgFont, FontSize = 20,
                BackColor = "Silver",
                MaxHeight = 1400, PageID = 3,
                Table = new DataItemTable()
                {
                    RowPadding = 1,
                    Columns = { 
                        new DataItem() { Size = new System.Drawing.Size(289, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_katastralniUzemi", FriendlyName = "5. katastrální území (název, číslo)", Validation= @"if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_katastralniUzemi) ), nnt(this), true)", ValidationMessage = "Není vyplněno katastrální území", MultiLine = true }, 
                        new DataItem() { Size = new System.Drawing.Size(150, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_cisloParcely", FriendlyName = "6. číslo parcely", ValidationSoft= @"if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_cisloParcely) ), nnt(this), true)", ValidationSoftMessage = "Není vyplněno číslo parcely", MultiLine = true },
                        new DataItem() { Size = new System.Drawing.Size(132, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_kodVlastnictvi", FriendlyName = "7. kód vlastnictví", Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_kodVlastnictvi) ), inlist(), nt(this)) )", ListID = "KodVlastnictvi", ListValue="Kod", ListDisplay="Popis" },
                        new DataItem() { Size = new System.Drawing.Size(149, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_LHC", FriendlyName = "8. LHC", ValidationSoft= @"if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_LHC) ), nnt(this), true)", ValidationSoftMessage = "Není vyplněno LHC", MaxLength=17, MultiLine = true},
                        new DataItem() { Size = new System.Drawing.Size(270, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_JPRL", FriendlyName = "9. JPRL", ValidationSoft= @"if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_JPRL) ), nnt(this), true)", ValidationSoftMessage = "Není vyplněno JPRL", MaxLength=17, MultiLine = true },
                        new DataItem() { Size = new System.Drawing.Size(113, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_SLT", FriendlyName = "10. SLT", Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_SLT) ), inlist(), nt(this)) )", ListID = "SLT", ListValue="Kod", ListDisplay="Kod", MaxLength=3 },
                        new DataItem() { Size = new System.Drawing.Size(120, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_drevina", FriendlyName = "11. dřevina", Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_drevina) ), inlist(), nt(this)) )", ListID = "Dreviny", ListValue="Kod", ListDisplay="Popis", MaxLength=3},
                        new DataItem() { Size = new System.Drawing.Size(236, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_identifikaceFP", FriendlyName = "12. identifikace", Validation = "inlist('true')", ListID = "Identifikace", ListValue="Kod", ListDisplay="Popis", ValidationSoft = "povolenaKombinace(1)", ValidationSoftMessage = "10/11/12. ", ValidationSoftMessageFormula="povolenaKombinace(2)"},
                        new DataItem() { Size = new System.Drawing.Size(385, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_popisFP", FriendlyName = "13. stručný popis", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )", ReadOnly = "true", MultiLine = true },
                        new DataItem() { Size = new System.Drawing.Size(181, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_ukonceniPraci", FriendlyName = "14. ukončení prací", Validation= @"ismatch(this, '^\d{1,2}/\d{4}$')", Hint="Zadejte měsíc a rok - správný tvar MM/RRRR" },
                        new DataItem() { Size = new System.Drawing.Size(136, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_pocetTJ_primarni", FriendlyName = "15. počet TJ", Validation= @"if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_primarni) ), ismatch(this, '^\d+([\,]\d*)?$'), true)", MaxLength=7, AlignRight = true },
                        new DataItem() { Size = new System.Drawing.Size(60, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_typTJ_primarni", FriendlyName = "15. typ TJ", Formula = "#JEDNOTKAPRIMARNI", ReadOnly = "true" },
                        new DataItem() { Size = new System.Drawing.Size(136, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_pocetTJ_sekundarni", FriendlyName = "16. počet TJ", Validation="if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_sekundarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)", ValidationSoft="p3_pocetTJ_sekundarni(1)", ValidationSoftMessage="16.", ValidationSoftMessageFormula="p3_pocetTJ_sekundarni(2)", MaxLength=7, AlignRight = true },
                        new DataItem() { Size = new System.Drawing.Size(60, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_typTJ_sekundarni", FriendlyName = "16. typ TJ", Formula = "#JEDNOTKASEKUNDARNI", ReadOnly = "true" },
                        new DataItem() { Size = new System.Drawing.Size(176, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_sazba", FriendlyName = "17. sazba (Kč / TJ)", Formula = "#HODNOTA", AlignRight = true, ReadOnly = "true" },
                        new DataItem() { Size = new System.Drawing.Size(275, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_pozadovanyPrispevek", FriendlyName = "18. požadovaný finanční příspěvek", Formula = "if( nt(#JEDNOTKASEKUNDARNI), mult( f(p3_pocetTJ_primarni), f(p3_sazba) ), mult( f(p3_pocetTJ_sekundarni), f(p3_sazba)) )", AlignRight = true, ReadOnly = "true" },
                        new DataItem() { Size = new System.Drawing.Size(275, 0), ControlType="System.Windows.Forms.TextBox", Name = "p3_poznamka", FriendlyName = "19. poznámky", ReadOnly="true" }
                    }
                }

            });

            // This repeats the floored grand total of page 2 inside the p3_footer section. It is
            // placed at raw coordinates without the cfgMargin inset.
            df.Items.Add(new DataItem
            {
                PageID = 3, Location = new System.Drawing.Point(2780, 1878), Size = new System.Drawing.Size(202, 40), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_pozadovanyPrispevekCelkem", FriendlyName = "požadovaný finanční příspěvek - celkem", Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, ReadOnly = "true", SectionName = "p3_footer"
            });

            // SectionName p3_footer places these four fields in the footer section defined in
            // AddPages. Their y values of 2061 and 2218 lie inside the 1843 to 2479 band that
            // section covers. None of them has Validation.
            df.Items.Add(new DataItem() { PageID = 3, Location = new System.Drawing.Point(187 + cfgMargin, 2061 + cfgMargin), Size = new System.Drawing.Size(794 - cfgMargin - cfgMargin, 95 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniMisto", FriendlyName = "20. v(e)", MultiLine = true, SectionName = "p3_footer" });
            df.Items.Add(new DataItem() { PageID = 3, Location = new System.Drawing.Point(1034 + cfgMargin, 2061 + cfgMargin), Size = new System.Drawing.Size(755 - cfgMargin - cfgMargin, 95 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniDatum", FriendlyName = "21. dne", MultiLine = true, SectionName = "p3_footer" });
            df.Items.Add(new DataItem() { PageID = 3, Location = new System.Drawing.Point(187 + cfgMargin, 2218 + cfgMargin), Size = new System.Drawing.Size(794 - cfgMargin - cfgMargin, 96 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniOsoby", FriendlyName = "22. OHL osoby", MultiLine = true, SectionName = "p3_footer" });
            df.Items.Add(new DataItem() { PageID = 3, Location = new System.Drawing.Point(1034 + cfgMargin, 2218 + cfgMargin), Size = new System.Drawing.Size(755 - cfgMargin - cfgMargin, 96 - cfgMargin - cfgMargin), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniKontakt", FriendlyName = "23. OHL kontakt", MultiLine = true, SectionName = "p3_footer" });


            // Lists are attached after all items; the ListID and c(...) names used above only have
            // to match the IDs given in AddLists.
            AddLists(df);


            return df;
        }

        private void AddFormulas(DataForm df) {
            // POPIS is defined here, but column 13 of the table writes the same listval expression
            // inline instead of #POPIS, so changing the description source means editing both.
            df.Formulas.Add(new DataFormula() { Name = "POPIS", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )"});
            // HODNOTA fills the read-only rate column 17. Table is set to p3_tabulkaPolozek, so
            // #HODNOTA inside a row reads that row's p3_identifikaceFP.
            df.Formulas.Add(new DataFormula() { Name = "HODNOTA", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Hodnota) )" });
            // JEDNOTKAPRIMARNI fills column 15's unit. The count next to it must match
            // ^\d+([\,]\d*)?$ when the row's Identifikace entry flags it, so 12 and 12,5 pass
            // while 12.5 fails.
            df.Formulas.Add(new DataFormula() { Name = "JEDNOTKAPRIMARNI", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaPrimarni) )" });
            // JEDNOTKASEKUNDARNI fills column 16's unit and also switches p3_pozadovanyPrispevek.
            // When nt(#JEDNOTKASEKUNDARNI) holds, the amount is the primary count times the rate;
            // otherwise it is the secondary count times the rate. For example, a count of 3 and a
            // rate of 1000 give 3000, and the other count does not enter the amount.
            df.Formulas.Add(new DataFormula() { Name = "JEDNOTKASEKUNDARNI", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaSekundarni) )" });
            // FO and PO have no Table, so they are form-wide and compare the single _typOsoby
            // value with the constants FO and PO. At most one of them is true. Both are false
            // until a type is chosen, which makes every if(#FO, ..., true) and if(#PO, ..., true)
            // rule pass and leaves both field groups unlocked.
            df.Formulas.Add(new DataFormula() { Name = "FO", Formula = "eq(s(_typOsoby), c(FO))" });
            df.Formulas.Add(new DataFormula() { Name = "PO", Formula = "eq(s(_typOsoby), c(PO))" });
        }
        
        /// <summary>
        /// Registers three pages: pages 1 and 2 are single background images, and page 3 is a
        /// landscape page with a PdfPage of three sections. Items attach to these pages through
        /// PageID, and page 3 footer items also through SectionName p3_footer.
        /// </summary>
        private void AddPages(DataForm df) {

            df.Pages.Add(new DataPage() { PageID = 1, ImageName = "F20181101/1-b.png" });
            df.Pages.Add(new DataPage() { PageID = 2, ImageName = "F20181101/2-b.png" });

            DataPagePdf pdf_3 = new DataPagePdf();
            // The header starts at the origin and spans 3507 by 2480, the whole landscape area, so
            // its image serves as the full background. The data section between header and footer
            // has no Location or Size.
            pdf_3.Sections.Add(new DataPagePdfSection() { Name = "p3_header", SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader, Location = new System.Drawing.Point(0, 0), Size = new System.Drawing.Size(3507, 2480), ImageName = "F20181101/3-b-ph.png" });
            pdf_3.Sections.Add(new DataPagePdfSection() { Name = "p3_data", SectionType = DataPagePdfSection.DataPagePdfSectionType.Data });
            // The footer starts at y 1843 and is 636 high, ending at 2479. Its name p3_footer is
            // the SectionName that the page 3 total and confirmation fields use.
            pdf_3.Sections.Add(new DataPagePdfSection() { Name = "p3_footer", SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary, Location = new System.Drawing.Point(0, 1843), Size = new System.Drawing.Size(3507, 636), ImageName = "F20181101/3-b-footer.png" });
            
            // Page 3 is the only page with Landscape, PageType, AllowNew and PdfPage set. Its
            // items reach x 3379 (table at 185 plus width 3194), well past the 2241 right edge
            // used on pages 1 and 2.
            df.Pages.Add(new DataPage() { PageID = 3, ImageName = "F20181101/3-b.png", Landscape = true, PageType = "p3", AllowNew = true, PdfPage = pdf_3 });
        }

        /// <summary>
        /// Adds the applicant-type selector with PageID 0, which is not one of the pages AddPages
        /// creates. Its stored value is the TypID column of the TypOsoby list. The FO and PO
        /// formulas compare that value with FO and PO, so those TypID entries decide whether either
        /// group of page 1 fields is checked or locked.
        /// </summary>
        private void AddStartup(DataForm df) {
            df.Items.Add(new DataItem()
            {
                Name = "_typOsoby", FriendlyName = "Žadatel", ControlType = "System.Windows.Forms.DropDownList",
                Size = new System.Drawing.Size(222, 42), Hint = "Zvolte typ osoby, která žádá o dotaci", PageID = 0,
                ListID = "TypOsoby", ListValue = "TypID", ListDisplay = "Typ"
            });
        }

        /// <summary>
        /// Two lists are built from strings returned by SyrerelLists, and four are read from CSV
        /// files under F20181101. The first argument is the ID that items name in ListID and that
        /// formulas name in c(...), so a changed ID must be changed in both places.
        /// </summary>
        private void AddLists(DataForm df)
        {
            df.Lists.Add(NorviTec.DataList.LoadFromString("TypOsoby", SyrerelLists.TypOsoby()));
            df.Lists.Add(NorviTec.DataList.LoadFromString("KodVlastnictvi", SyrerelLists.KodVlastnictvi()));
            df.Lists.Add(NorviTec.DataList.Load("SLT", "F20181101/SLT.csv"));
            df.Lists.Add(NorviTec.DataList.Load("Dreviny", "F20181101/DREVINY.csv"));
            // Identifikace is the central list for page 3. Besides being the ListID of column 12,
            // it feeds the description, the rate, both units and the per-column listval
            // requirements, all keyed by the row's p3_identifikaceFP.
            df.Lists.Add(NorviTec.DataList.Load("Identifikace", "F20181101/IdentifikaceB.csv"));
            df.Lists.Add(NorviTec.DataList.Load("MinPocty", "F20181101/MinPoctyB.csv"));
        }
    }
}
