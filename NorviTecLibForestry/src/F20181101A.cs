/*
 * Builds the definition of a three-page application form with a repeatable table page. InitTest
 * creates a DataForm and sets its display and CSV options. It then calls AddPages, AddStartup and
 * AddFormulas, adds the fields as DataItem objects, and calls AddLists last. Each field carries
 * its behaviour as expression strings (Validation, ReadOnly, Formula) that the form's evaluator
 * interprets, and fields link to each other, to named formulas and to lookup lists only by string
 * names such as p3_tabulkaPolozek, #FO or Identifikace. The _typOsoby selector feeds the FO and PO
 * formulas, which switch the two page 1 applicant blocks between editable and validated. Page 3
 * rows are priced from the Identifikace list and their amounts are summed back onto page 2.
 */
using System.Windows.Forms;
using System.Drawing;


using NorviTec.Cls.Test;

namespace NorviTec.Lib.Forestry
{
	/// <summary>
	/// Implements ITestInit; InitTest is its only public member and builds a new DataForm from
	/// scratch on every call.
	/// </summary>
	public class F20181101A : ITestInit
	{
        /// <summary>
        /// Font size applied to most text boxes on pages 1–3; the table panel uses 20 and the
        /// page-number box uses 30 instead.
        /// </summary>
        private int cfgFontSize = 24;
        /// <summary>
        /// Inset applied on every side of a box. Each box adds it to X and Y and subtracts twice it
        /// from width and height, so a 631×105 rectangle at (246, 931) becomes a 621×95 box at
        /// (251, 936), inside the rectangle given by the raw numbers.
        /// </summary>
        private int cfgMargin = 5;
        /// <summary>
        /// Background colour passed by name as a string; the table panel overrides it with Silver.
        /// </summary>
        private string cfgColor = "White";
        /// <summary>
        /// Font family name used by every field that sets FontName.
        /// </summary>
        private string cfgFont = "Arial";

        /// <summary>
        /// The helper calls come first, so the pages, the _typOsoby selector and the named formulas
        /// are in the form before the items that refer to them by name.
        /// </summary>
        public DataForm InitTest()
        {
            // The form is derived from this object's runtime type rather than from a fixed type.
            DataForm df = DataForm.DataFormFromType(this.GetType());
            df.DisplayName = "Formulář - (A) Platnost 1. 11. 2018 – 31. 12. 2018 včetně (tj. od účinnosti nařízení č. 245/2018 Sb.)";
            df.DisplayDescription = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA OPATŘENÍ K OBNOVĚ LESŮ POŠKOZENÝCH IMISEMI A LESŮ CHŘADNOUCÍCH VINOU ANTROPOGENNÍCH VLIVŮ";
            df.StartZoom = 40;
            df.EnableCSV = true;
            df.HideModel = true; df.HidePDF = false;
            // CSVOptions is a flag set built with bitwise OR; each flag can be added or removed
            // without touching the others.
            df.CSVOptions = DataForm.CSVOption.InvalidateModel | DataForm.CSVOption.InvalidatePDF | DataForm.CSVOption.CheckRuleValidation | DataForm.CSVOption.UseCustomExtension;
            // Exported files use this extension, paired with the UseCustomExtension flag above and
            // with the display name on the next line.
            df.CSVCustomExtension = ".syrerel";
            df.CSVCustomExtensionName = "Podání SYREREL";
            df.CSVPrefixWarning = "";
            df.FormOptions = DataForm.FormOption.DataTablePanelDisplayErrors;
            // The evaluator is constructed with the form it belongs to, before any pages, items,
            // formulas or lists are added to it.
            df.Evaluator = new F20181101Evaluator(df);

            // Registers pages 1–3, which the PageID values below refer to, and the p3_footer
            // section named by the footer items.
            AddPages(df);
            // Adds the _typOsoby selector; every #FO and #PO expression below depends on its
            // value.
            AddStartup(df);
            // Registers the named formulas; expressions such as #FO, #HODNOTA and
            // #JEDNOTKAPRIMARNI below refer to them by name.
            AddFormulas(df);

            // Page 1 first applicant block. The p1_FO_ fields are read-only when #PO holds and are
            // validated only when #FO holds; the p1_PO_ block further down uses the mirror pair.
            // The date pattern takes one or two digits, a dot, an optional space, the same again,
            // then four digits. MaxLength 10 fits the form with two-digit day and month and no
            // spaces.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 931 + cfgMargin), Size = new Size(631 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_datumNarozeni", FriendlyName = "4. datum narození", MultiLine = true,
				Validation = "if( #FO, ismatch( this, '^\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}$'), true )", Hint = "Vyplňte datum narození. Správný formát DD.MM.RRRR", ReadOnly = "#PO", MaxLength = 10
			});
            // When nt(this) holds, the rule short-circuits to true. Otherwise the value must be
            // six digits, a slash and three or four digits, whose longest form, 6 + 1 + 4 = 11,
            // equals MaxLength.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(942 + cfgMargin, 931 + cfgMargin), Size = new Size(673 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_rodneCislo", FriendlyName = "5. rodné číslo (bylo-li přiděleno)", MultiLine = true,
				Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$')), true)", ReadOnly = "#PO",  MaxLength = 11, Hint = "Vyplňte rodné číslo. Správný formát RRMMNDD/NNNN"
			});
            // The IČO pattern accepts six to eight digits only, matching MaxLength 8. Like the
            // birth number, it passes when nt(this) holds, and outside the FO case the whole rule
            // yields true.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1681 + cfgMargin, 931 + cfgMargin), Size = new Size(560 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_ico", FriendlyName = "6. IČO (bylo-li přiděleno)", MultiLine = true,
				Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)", Hint = "Vyplňte IČ. Správný formát NNNNNNNN", ReadOnly = "#PO", MaxLength = 8
			});
            // Title fields have no Validation, only a five-character cap and the #PO read-only
            // switch.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 1094 + cfgMargin), Size = new Size(170 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_titulPred", FriendlyName = "7. titul", MultiLine = true, ReadOnly = "#PO", MaxLength = 5
			});
            // Name, surname, municipality and house number in this block share the rule if(#FO,
            // nnt(this), true()), so they are checked only while the selector compares equal to
            // FO.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(480 + cfgMargin, 1094 + cfgMargin), Size = new Size(788 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_jmeno", FriendlyName = "8. osobní jméno (popř. jména)", MultiLine = true,
				Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1332 + cfgMargin, 1094 + cfgMargin), Size = new Size(651 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_prijmeni", FriendlyName = "9. příjmení", MultiLine = true,
				Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(2049 + cfgMargin, 1094 + cfgMargin), Size = new Size(192 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_titulZa", FriendlyName = "10. titul", MultiLine = true,  ReadOnly = "#PO", MaxLength = 5
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 1258 + cfgMargin), Size = new Size(622 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_obec", FriendlyName = "11. obec (nebo městská část)", MultiLine = true,
				Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(932 + cfgMargin, 1258 + cfgMargin), Size = new Size(671 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_ulice", FriendlyName = "12. ulice (nebo část obce)", MultiLine = true,  ReadOnly = "#PO", MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1669 + cfgMargin, 1258 + cfgMargin), Size = new Size(572 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_cisloPopisneOrientacni", FriendlyName = "13. číslo popisné / orientační", MultiLine = true,
				Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 20
			});
            // The PSČ check uses a five-digit pattern, and MaxLength 5 bounds the input length.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 1421 + cfgMargin), Size = new Size(231 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_psc", FriendlyName = "14. PSČ", MultiLine = true,
				Validation = "if( #FO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#PO", MaxLength = 5
			});
            // Telephone and e-mail carry the identical expression, which names both fields instead
            // of using this. When either term satisfies nnt, both fields pass; while neither does,
            // both fail together.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(542 + cfgMargin, 1421 + cfgMargin), Size = new Size(520 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_telefon", FriendlyName = "15. telefon", MultiLine = true,
				Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)", ReadOnly = "#PO", MaxLength = 18
			});
            // Same shared rule as the telephone field; the two expressions must be changed
            // together.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1126 + cfgMargin, 1421 + cfgMargin), Size = new Size(1115 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_FO_email", FriendlyName = "16. e-mail", MultiLine = true,
				Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)", ReadOnly = "#PO", MaxLength = 50
			});

            // The p1_PO_ block mirrors the p1_FO_ block: ReadOnly is #FO and each check is guarded
            // by #PO. As long as _typOsoby equals FO or PO, exactly one block is editable and
            // validated.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 1642 + cfgMargin), Size = new Size(1452 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_nazevPravnickeOsoby", FriendlyName = "17. název právnické osoby", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50
			});
            // Unlike the FO IČO, this rule has no nt(this) branch, so under #PO the value must be
            // six to eight digits.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1763 + cfgMargin, 1642 + cfgMargin), Size = new Size(478 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_ico", FriendlyName = "18. IČO", MultiLine = true,
				Validation = "if( #PO, ismatch(this, '^\\d{6,8}$'), true() )", ReadOnly = "#FO", MaxLength = 8
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 1806 + cfgMargin), Size = new Size(170 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_titulPred", FriendlyName = "19. titul", MultiLine = true, ReadOnly = "#FO", MaxLength = 5
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(480 + cfgMargin, 1806 + cfgMargin), Size = new Size(795 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_jmeno", FriendlyName = "20. osobní jméno (popř. jména) zástupce", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1340 + cfgMargin, 1806 + cfgMargin), Size = new Size(643 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_prijmeni", FriendlyName = "21. příjmení zástupce", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(2049 + cfgMargin, 1806 + cfgMargin), Size = new Size(192 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_titulZa", FriendlyName = "22. titul", MultiLine = true,  ReadOnly = "#FO", MaxLength = 5
			});
            // Both checkboxes share CheckGroup p1_PO_zastupujciOsoba and the same Validation. It
            // passes when the selector equals FO, or when either f(...) term for the two
            // checkboxes holds.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(293 + cfgMargin, 1969 + cfgMargin), Size = new Size(60 - cfgMargin * 2, 52 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.CheckBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_zastupujciOsobaStatutar", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true,
				Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))" , ReadOnly = "#FO"
			});
            // Same expression as the previous checkbox; keep the two copies identical.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1096 + cfgMargin, 1969 + cfgMargin), Size = new Size(58 - cfgMargin * 2, 52 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.CheckBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_zastupujciOsobaPlnaMoc", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true,
				Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))" , ReadOnly = "#FO"
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 2080 + cfgMargin), Size = new Size(627 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_obec", FriendlyName = "24. obec (nebo městská část)", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(941 + cfgMargin, 2080 + cfgMargin), Size = new Size(672 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_ulice", FriendlyName = "25. ulice (nebo část obce)", MultiLine = true,  ReadOnly = "#FO", MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1681 + cfgMargin, 2080 + cfgMargin), Size = new Size(560 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_cisloPopisneOrientacni", FriendlyName = "26. číslo popisné / orientační", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 20
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 2243 + cfgMargin), Size = new Size(231 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_psc", FriendlyName = "27. PSČ", MultiLine = true,
				Validation = "if( #PO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#FO", MaxLength = 5
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(542 + cfgMargin, 2243 + cfgMargin), Size = new Size(520 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_telefon", FriendlyName = "28. telefon", MultiLine = true,
				Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)", ReadOnly = "#FO", MaxLength = 18
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1126 + cfgMargin, 2243 + cfgMargin), Size = new Size(1115 - cfgMargin * 2, 106 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_PO_email", FriendlyName = "29. e-mail", MultiLine = true,
				Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)", ReadOnly = "#FO", MaxLength = 50
			});

            // The p1_KO_ block has no ReadOnly switch, so it stays editable for either applicant
            // type. Only its PSČ field has a Validation.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 2464 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_nazevPravnickeOsoby", FriendlyName = "30. název právnické osoby nebo její organizační složky", MultiLine = true, MaxLength = 130
			});

            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 2628 + cfgMargin), Size = new Size(167 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_titulPred", FriendlyName = "31. titul", MultiLine = true,  MaxLength = 5
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(480 + cfgMargin, 2628 + cfgMargin), Size = new Size(795 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_jmeno", FriendlyName = "32. osobní jméno (popř. jména)", MultiLine = true,  MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1340 + cfgMargin, 2628 + cfgMargin), Size = new Size(643 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_prijmeni", FriendlyName = "33. příjmení", MultiLine = true,  MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(2049 + cfgMargin, 2628 + cfgMargin), Size = new Size(192 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_titulZa", FriendlyName = "34. titul", MultiLine = true,  MaxLength = 5
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 2791 + cfgMargin), Size = new Size(627 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_obec", FriendlyName = "35. obec (nebo městská část)", MultiLine = true, MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(941 + cfgMargin, 2791 + cfgMargin), Size = new Size(672 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_ulice", FriendlyName = "36. ulice (nebo část obce)", MultiLine = true, MaxLength = 50
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1681 + cfgMargin, 2791 + cfgMargin), Size = new Size(560 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_cisloPopisneOrientacni", FriendlyName = "37. číslo popisné / orientační", MultiLine = true, MaxLength = 20
			});
            // Unlike the FO and PO postcode rules, this one is guarded by nt(this) rather than by
            // #FO or #PO.
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(246 + cfgMargin, 2955 + cfgMargin), Size = new Size(231 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_psc", FriendlyName = "38. PSČ", MultiLine = true,  Validation = "if( nt(this), true() , ismatch( this, '\\d{5}'))", MaxLength = 5
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(542 + cfgMargin, 2955 + cfgMargin), Size = new Size(520 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_telefon", FriendlyName = "39. telefon", MultiLine = true, MaxLength = 18
			});
            df.Items.Add(new DataItem() { 
				PageID = 1, Location = new Point(1126 + cfgMargin, 2955 + cfgMargin), Size = new Size(1115 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p1_KO_email", FriendlyName = "40. e-mail", MultiLine = true, MaxLength = 50
			});

            // The page 2 ownership fields are read-only under #FO and have no Validation, so no
            // rule requires them under PO.
            df.Items.Add(new DataItem() { 
				PageID = 2, Location = new Point(246 + cfgMargin, 675 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 117 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_osobyPodilVZadateli", FriendlyName = "41. identifikace osob s podílem v osobě žadatele", MultiLine = true, ReadOnly = "#FO", MaxLength = 300
			});
            df.Items.Add(new DataItem() { 
				PageID = 2, Location = new Point(246 + cfgMargin, 850 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 117 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_osobyPodilPrimy", FriendlyName = "42. identifikace osob, v nichž má žadatel přímý podíl", MultiLine = true, ReadOnly = "#FO", MaxLength = 300
			});

            // The bank name has an unconditional nnt(this) rule, applied for both applicant types.
            df.Items.Add(new DataItem() { 
				PageID = 2, Location = new Point(246 + cfgMargin, 1171 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_penezniUstav", FriendlyName = "43. název pěněžního ústavu", MultiLine = true, Validation = "nnt(this)", MaxLength = 100
			});
            // Account pattern: an optional prefix of one to six digits plus a hyphen, then one to
            // ten digits, a slash and exactly four digits. So 12-345/6789 and 345/6789 pass, but
            // 345/678 fails. Unlike most text boxes here, MultiLine is not set.
            df.Items.Add(new DataItem() { 
				PageID = 2, Location = new Point(246 + cfgMargin, 1335 + cfgMargin), Size = new Size(1246 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_penezniUstavUcet", FriendlyName = "44. číslo účtu a směrový kód peněžního ústavu"
				, Validation = "ismatch(this, '^(\\d{1,6}\\-)?\\d{1,10}\\/\\d{4}$')", Hint = "číslo účtu", MaxLength = 50
			});
            // The specific symbol has only a ten-character cap and no Validation.
            df.Items.Add(new DataItem() { 
				PageID = 2, Location = new Point(1557 + cfgMargin, 1335 + cfgMargin), Size = new Size(684 - cfgMargin * 2, 105 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_specifickySymbol", FriendlyName = "45. specifický symbol", MaxLength = 10
			});

            df.Items.Add(new DataItem() { 
				PageID = 2, Location = new Point(246 + cfgMargin, 2587 + cfgMargin), Size = new Size(601 - cfgMargin * 2, 105 - cfgMargin * 2),  
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_cestneProhlaseniMisto", FriendlyName = "47. čestné prohlášení - v (místo)", MultiLine = true, MaxLength = 50
			});
            // The declaration date is optional: when nt(this) holds the result is true, otherwise
            // the day.month.year shape is checked.
            df.Items.Add(new DataItem() { 
				PageID = 2, Location = new Point(911 + cfgMargin, 2587 + cfgMargin), Size = new Size(363 - cfgMargin * 2, 105 - cfgMargin * 2),  
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_cestneProhlaseniDatum", FriendlyName = "48. čestné prohlášení - dne (datum)", MultiLine = true,
				Validation = "if( nt(this), true, ismatch( this, '\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}'))", Hint = "správný formát DD.MM.RRRR", MaxLength = 10
			});

			// The page-number box uses FormulaRuntime instead of Formula and sets its own font
			// size of 30. The constant expression true makes it read-only.
			df.Items.Add(new DataItem() {
				PageID = 3, Location = new Point(2994 + cfgMargin, 248 + cfgMargin), Size = new Size(333 - cfgMargin * 2, 92 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, BackColor = cfgColor,
				Name = "p3_stranaPrilohyCislo", FriendlyName = "1. strana přílohy", MultiLine = true, FontSize = 30f, ReadOnly = "true",
				FormulaRuntime = "r('PageNumInSection')"
			});
			// The applicant name is copied from page 1. The condition repeats the FO formula's
			// comparison inline and picks the FO first name, a space and the surname, or otherwise
			// the PO name. If the FO formula changes, this copy must change with it.
			df.Items.Add(new DataItem() {
				PageID = 3, Location = new Point(187 + cfgMargin, 408 + cfgMargin), Size = new Size(1420 - cfgMargin * 2, 91 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p3_zadatelJmenoNazev", FriendlyName = "2. osobní jméno (jména) a příjmení žadatele (FO) / název žadatele (PO)",
				MultiLine = true, ReadOnly = "true",
				Formula = "if( eq( s(_typOsoby), c(FO)), concat(f(p1_FO_jmeno), ' ', f(p1_FO_prijmeni)), f(p1_PO_nazevPravnickeOsoby))"
			});
			// For FO, the FO IČO is shown unless nt(f(p1_FO_ico)) holds, in which case the birth
			// date is shown instead. For any other selector value, the PO IČO is shown.
			df.Items.Add(new DataItem() {
				PageID = 3, Location = new Point(1669 + cfgMargin, 408 + cfgMargin), Size = new Size(1014 - cfgMargin * 2, 91 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p3_zadatelIcoDatumNarozeni", FriendlyName = "3. IČO (nebo datum narození, pokud žadatel IČO nemá)",
				MultiLine = true, ReadOnly = "true",
				Formula = "if( eq( s(_typOsoby), c(FO)), if(nt(f(p1_FO_ico)), f(p1_FO_datumNarozeni), f(p1_FO_ico)), f(p1_PO_ico) )"
			});
			// Work start must be one or two digits, a slash and four digits, so a two-digit year
			// fails. It is the only one of these four page 3 items without ReadOnly.
			df.Items.Add(new DataItem() {
				PageID = 3, Location = new Point(2746 + cfgMargin, 408 + cfgMargin), Size = new Size(581 - cfgMargin * 2, 91 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p3_zahajeniPraci", FriendlyName = "4. zahájení prací (měsíc/rok)", Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')",
				Hint = "správný tvar MM/RRRR"
			});

			// Page 2 subtotals. Each row of p3_tabulkaPolozek adds its p3_pozadovanyPrispevek when
			// the first three characters of its p3_identifikaceFP equal the given code, and c(0)
			// otherwise. Rows of 1234.50 under an A.a code and 100.75 under A.b give 1234.50 here
			// and 100.75 in 46b. These sums are not floored.
			df.Items.Add(new DataItem() {
				PageID = 2, Location = new Point(1557 + cfgMargin, 1556 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_sumPrispevek_Aa", FriendlyName = "46a. Požadovaná výše fin. příspěvku", ReadOnly = "true",
				Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.a) ),  f(p3_pozadovanyPrispevek), c(0)) )",
				AlignRight = true, Format = "0.00"
			});
			df.Items.Add(new DataItem() {
				PageID = 2, Location = new Point(1557 + cfgMargin, 1611 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_sumPrispevek_Ab", FriendlyName = "46b. Požadovaná výše fin. příspěvku", ReadOnly = "true",
				Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.b) ),  f(p3_pozadovanyPrispevek), c(0)) )",
				AlignRight = true, Format = "0.00"
			});
			df.Items.Add(new DataItem() {
				PageID = 2, Location = new Point(1557 + cfgMargin, 1666 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_sumPrispevek_Ac", FriendlyName = "46c. Požadovaná výše fin. příspěvku", ReadOnly = "true",
				Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.c) ),  f(p3_pozadovanyPrispevek), c(0)) )",
				AlignRight = true, Format = "0.00"
			});
			df.Items.Add(new DataItem() {
				PageID = 2, Location = new Point(1557 + cfgMargin, 1721 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 53 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_sumPrispevek_Ad", FriendlyName = "46d. Požadovaná výše fin. příspěvku", ReadOnly = "true",
				Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.d) ),  f(p3_pozadovanyPrispevek), c(0)) )",
				AlignRight = true, Format = "0.00"
			});
			df.Items.Add(new DataItem() {
				PageID = 2, Location = new Point(1557 + cfgMargin, 1777 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_sumPrispevek_Ae", FriendlyName = "46e. Požadovaná výše fin. příspěvku", ReadOnly = "true",
				Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.e) ),  f(p3_pozadovanyPrispevek), c(0)) )",
				AlignRight = true, Format = "0.00"
			});
			df.Items.Add(new DataItem() {
				PageID = 2, Location = new Point(1557 + cfgMargin, 1832 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_sumPrispevek_Af", FriendlyName = "46f. Požadovaná výše fin. příspěvku", ReadOnly = "true",
				Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.f) ),  f(p3_pozadovanyPrispevek), c(0)) )",
				AlignRight = true, Format = "0.00"
			});
			// The codes run A.a to A.f and then A.i. A row whose prefix matches none of these
			// seven appears in no subtotal but still counts in the total below.
			df.Items.Add(new DataItem() {
				PageID = 2, Location = new Point(1557 + cfgMargin, 1887 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_sumPrispevek_Ai", FriendlyName = "46i. Požadovaná výše fin. příspěvku", ReadOnly = "true",
				Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.i) ),  f(p3_pozadovanyPrispevek), c(0)) )",
				AlignRight = true, Format = "0.00"
			});
			// The total sums every row regardless of code and floors the result. With the rows
			// above, 1335.25 becomes 1335, shown as 1335.00 through Format 0.00. The same formula
			// appears in p3_pozadovanyPrispevekCelkem on page 3, so both must be edited together.
			df.Items.Add(new DataItem() {
				PageID = 2, Location = new Point(1557 + cfgMargin, 1942 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p2_celkemPrispevek_A", FriendlyName = "46. Požadovaná výše fin. příspěvku", ReadOnly = "true",
				Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, Format = "0.00"
			});

			// The page 3 items table is a NorviTec.DataTablePanel whose Location is not inset by
			// cfgMargin. Its columns are DataItem objects with zero height and a fixed width, and
			// the widths below sum to 3143 against the panel's 3194. The sum() formulas and the
			// table-scoped named formulas reach it through this Name.
			DataItem tab = new DataItem() {
				Name = "p3_tabulkaPolozek", Location = new Point(185, 810), ControlType = "NorviTec.DataTablePanel",
				Size = new Size(3194, 1036), FontName = cfgFont, FontSize = 20f, BackColor = "Silver", MaxHeight = 1400, PageID = 3
			};
			tab.Table = new DataItemTable();
			tab.Table.RowPadding = 1;
			// The lookup uses the Identifikace entry selected in p3_identifikaceFP and the column
			// named like this field. Only when that lookup holds does nnt(this) apply; otherwise
			// the cell passes.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(289, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_katastralniUzemi",
				FriendlyName = "5. katastrální území (název, číslo)",
				Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_katastralniUzemi) ), nnt(this), true)",
				ValidationMessage = "Není vyplněno katastrální území", MultiLine = true
			});
			// Parcel number, LHC and JPRL use the same lookup but as ValidationSoft with a
			// ValidationSoftMessage, kept apart from the Validation rules of the other columns.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(150, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_cisloParcely",
				FriendlyName = "6. číslo parcely",
				ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_cisloParcely) ), nnt(this), true)",
				ValidationSoftMessage = "Není vyplněno číslo parcely", MultiLine = true
			});
			// If inlist() holds, the cell passes. If not, and the identification's
			// p3_kodVlastnictvi lookup holds, the result is inlist() again, which is false, so
			// only a listed value passes. Otherwise the result is nt(this). SLT and dřevina use
			// the same shape with their own lists.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(132, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_kodVlastnictvi",
				FriendlyName = "7. kód vlastnictví",
				Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_kodVlastnictvi) ), inlist(), nt(this)) )",
				ListID = "KodVlastnictvi", ListValue = "Kod", ListDisplay = "Popis"
			});
			// LHC and JPRL are both capped at 17 characters.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(149, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_LHC",
				FriendlyName = "8. LHC",
				ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_LHC) ), nnt(this), true)",
				ValidationSoftMessage = "Není vyplněno LHC", MaxLength = 17, MultiLine = true
			});
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(270, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_JPRL",
				FriendlyName = "9. JPRL",
				ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_JPRL) ), nnt(this), true)",
				ValidationSoftMessage = "Není vyplněno JPRL", MaxLength = 17, MultiLine = true
			});

			// SLT stores and displays the Kod column, since ListValue and ListDisplay are both
			// Kod, and it is capped at three characters.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(113, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_SLT",
				FriendlyName = "10. SLT",
				Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_SLT) ), inlist(), nt(this)) )",
				ListID = "SLT", ListValue = "Kod", ListDisplay = "Kod", MaxLength = 3
			});
			// Dřevina stores Kod but displays Popis, and it is also capped at three characters.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(120, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_drevina",
				FriendlyName = "11. dřevina",
				Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_drevina) ), inlist(), nt(this)) )",
				ListID = "Dreviny", ListValue = "Kod", ListDisplay = "Popis", MaxLength = 3
			});

			// This column's value keys every Identifikace lookup in the row and the table-scoped
			// named formulas, and its first three characters choose the page 2 subtotal. The soft
			// check calls povolenaKombinace with 1 for the result and 2 for the message formula.
			// The fixed prefix names columns 10, 11 and 12: SLT, dřevina and this one.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(236, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_identifikaceFP",
				FriendlyName = "12. identifikace",
				Validation = "inlist('true')",
				ListID = "Identifikace", ListValue = "Kod", ListDisplay = "Popis", ValidationSoft = "povolenaKombinace(1)",
				ValidationSoftMessage = "10/11/12. ", ValidationSoftMessageFormula = "povolenaKombinace(2)"
			});

			// Read-only description computed by the same lookup as the POPIS named formula,
			// written inline.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(385, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_popisFP",
				FriendlyName = "13. stručný popis",
				Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )", ReadOnly = "true", MultiLine = true
			});

			// End of works uses the same one-or-two-digit, slash, four-digit pattern as the page 3
			// start field, with no nt(this) branch.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(181, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_ukonceniPraci",
				FriendlyName = "14. ukončení prací",
				Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')", Hint = "Zadejte měsíc a rok - správný tvar MM/RRRR"
			});
			// The count is checked only when the identification's p3_pocetTJ_primarni lookup
			// holds. The pattern takes digits with an optional comma and further digits, so 12,
			// 12,5 and 12, pass while 12.5 fails. MaxLength 7 caps the text.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(136, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_pocetTJ_primarni",
				FriendlyName = "15. počet TJ",
				Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_primarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)",
				MaxLength= 7, AlignRight = true
			});
			// The unit label comes from #JEDNOTKAPRIMARNI, evaluated per row.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(60, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_typTJ_primarni", FriendlyName = "15. typ TJ",
				Formula = "#JEDNOTKAPRIMARNI", ReadOnly = "true"
			});
			// Same rule as the primary count, plus a soft check through p3_pocetTJ_sekundarni(1),
			// with (2) supplying the message formula after the 16. prefix.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(136, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_pocetTJ_sekundarni",
				FriendlyName = "16. počet TJ",
				Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_sekundarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)",
				ValidationSoft = "p3_pocetTJ_sekundarni(1)", ValidationSoftMessage = "16.", ValidationSoftMessageFormula = "p3_pocetTJ_sekundarni(2)",
				MaxLength= 7, AlignRight = true
			});
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(60, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_typTJ_sekundarni", FriendlyName = "16. typ TJ",
				Formula = "#JEDNOTKASEKUNDARNI", ReadOnly = "true"
			});
			// The rate comes from #HODNOTA, the Hodnota column of the row's Identifikace entry.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(176, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_sazba", FriendlyName = "17. sazba (Kč / TJ)",
				Formula = "#HODNOTA", AlignRight = true,
				ReadOnly = "true"
			});
			// The branch on nt(#JEDNOTKASEKUNDARNI) multiplies the primary count by the rate in
			// one case and the secondary count by the rate in the other. A primary count of 4 and
			// a rate of 2000 give 8000 in the first branch. Every sum() over p3_tabulkaPolozek
			// reads this column.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(275, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_pozadovanyPrispevek",
				FriendlyName = "18. požadovaný finanční příspěvek",
				Formula = "if( nt(#JEDNOTKASEKUNDARNI), mult( f(p3_pocetTJ_primarni), f(p3_sazba) ), mult( f(p3_pocetTJ_sekundarni), f(p3_sazba)) )",
				AlignRight = true,
				ReadOnly = "true"
			});
			// The notes column is read-only and has no Formula.
			tab.Table.Columns.Add(new DataItem() {
				Size = new Size(275, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_poznamka",
				FriendlyName = "19. poznámky",
				ReadOnly = "true"
			});
			// The panel is added after all of its columns have been set on tab.Table.
			df.Items.Add(tab);

			// The page 3 total sits in the p3_footer section at raw coordinates, without
			// cfgMargin. It uses the same floored sum as p2_celkemPrispevek_A, and its y of 1878
			// lies below the footer section's top edge at 1843.
			df.Items.Add(new DataItem() {
				PageID = 3, Location = new Point(2780, 1878), Size = new Size(202, 40),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p3_pozadovanyPrispevekCelkem", FriendlyName = "požadovaný finanční příspěvek - celkem",
				Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, ReadOnly = "true",
				SectionName = "p3_footer"
			});

			// The place, date, persons and contact fields have no Validation and no ReadOnly. All
			// four use SectionName p3_footer, matching the section Name declared in AddPages.
			df.Items.Add(new DataItem() {
				PageID = 3, Location = new Point(187 + cfgMargin, 2061 + cfgMargin), Size = new Size(794 - cfgMargin * 2, 95 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p3_OLH_potvzeniMisto", FriendlyName = "20. v(e)", MultiLine = true, SectionName = "p3_footer"
			});
			df.Items.Add(new DataItem() {
				PageID = 3, Location = new Point(1034 + cfgMargin, 2061 + cfgMargin), Size = new Size(755 - cfgMargin * 2, 95 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p3_OLH_potvzeniDatum", FriendlyName = "21. dne", MultiLine = true, SectionName = "p3_footer"
			});
			df.Items.Add(new DataItem() {
				PageID = 3, Location = new Point(187 + cfgMargin, 2218 + cfgMargin), Size = new Size(794 - cfgMargin * 2, 96 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p3_OLH_potvzeniOsoby", FriendlyName = "22. OHL osoby", MultiLine = true, SectionName = "p3_footer"
			});
			df.Items.Add(new DataItem() {
				PageID = 3, Location = new Point(1034 + cfgMargin, 2218 + cfgMargin), Size = new Size(755 - cfgMargin * 2, 96 - cfgMargin * 2),
				ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,
				Name = "p3_OLH_potvzeniKontakt", FriendlyName = "23. OHL kontakt", MultiLine = true, SectionName = "p3_footer"
			});

			// Lists are attached after all items; items name them only through ListID strings and
			// list names inside expressions.
			AddLists(df);

            return df;
        }

		/// <summary>
		/// The four formulas with Table set to p3_tabulkaPolozek read a column of the Identifikace
		/// entry selected in the row's p3_identifikaceFP. FO and PO have no Table and compare the
		/// _typOsoby value with FO and PO. Items reach all of them as #NAME.
		/// </summary>
		private void AddFormulas(DataForm df)
		{
			df.Formulas.Add(new DataFormula() { Name = "POPIS", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )" });
			df.Formulas.Add(new DataFormula() { Name = "HODNOTA", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Hodnota) )" });
			df.Formulas.Add(new DataFormula() { Name = "JEDNOTKAPRIMARNI", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaPrimarni) )" });
			df.Formulas.Add(new DataFormula() { Name = "JEDNOTKASEKUNDARNI", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaSekundarni) )" });
			// For a selector value equal to neither FO nor PO, both formulas fail. Both page 1
			// blocks would then be editable, and their guarded checks would yield true.
			df.Formulas.Add(new DataFormula() { Name = "FO", Formula = "eq(s(_typOsoby), c(FO))" });
			df.Formulas.Add(new DataFormula() { Name = "PO", Formula = "eq(s(_typOsoby), c(PO))" });

			// FORMID is a fixed text constant, not derived from the entered data.
			df.Formulas.Add(new DataFormula() { Name = "FORMID", Formula = "c(žádost ID 78f20fd1-e686-447e-bec6-ca36f0566278 vygenerována dne 01.01.2018 v 16:45:23 )" });

		}

        /// <summary>
        /// Pages 1 and 2 are plain background images; page 3 combines a background image with a
        /// three-section DataPagePdf.
        /// </summary>
        private void AddPages(DataForm df)
        {
            df.Pages.Add(new DataPage() { PageID = 1, ImageName = "F20181101/1-a.png" });
            df.Pages.Add(new DataPage() { PageID = 2, ImageName = "F20181101/2-a.png" });

			// The sections are added in this order: a full-page header image, a data section, then
			// a summary footer.
			DataPagePdf pdf = new DataPagePdf();
			pdf.Sections.Add(new DataPagePdfSection() {
				Name = "p3_header", 
				SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader,
				Location = new Point(0, 0), Size = new Size(3507, 2480),  // A4 @ 300 dpi, landscape
				ImageName = "F20181101/3-a-ph.png"
			});
			// The data section sets only its name and type, with no Location, Size or image.
			pdf.Sections.Add(new DataPagePdfSection() {
				Name = "p3_data",
				SectionType = DataPagePdfSection.DataPagePdfSectionType.Data
			});
			// The footer band starts at 2480 − 637 = 1843 and is 636 high, so it ends at 2479,
			// inside the 2480 page height.
			pdf.Sections.Add(new DataPagePdfSection() {
				Name = "p3_footer", 
				SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary,
				Location = new Point(0, 2480 - 637), Size = new Size(3507, 636),  // A4 @ 300 dpi, landscape
				ImageName = "F20181101/3-a-footer.png"
			});

			// Page 3 sets Landscape, AllowNew and PageType p3, and carries the PDF layout built
			// above.
			df.Pages.Add(new DataPage() { PageID = 3, ImageName = "F20181101/3-a.png", Landscape = true, PageType = "p3", AllowNew = true, PdfPage = pdf });
		}

		/// <summary>
		/// Adds the applicant-type selector with PageID 0, a value none of the pages registered in
		/// AddPages uses.
		/// </summary>
		private void AddStartup(DataForm df)
		{
			// The stored value is the TypID column of the TypOsoby list, and the FO and PO
			// formulas compare against it.
			df.Items.Add(new DataItem() {
				Name = "_typOsoby", FriendlyName = "Žadatel", ControlType = "System.Windows.Forms.DropDownList",
				Size = new Size(222, 42), Hint = "Zvolte typ osoby, která žádá o dotaci", PageID = 0,
				ListID = "TypOsoby", ListValue = "TypID", ListDisplay = "Typ"
			});
		}

		/// <summary>
		/// Two lists are built from strings supplied by SyrerelLists and four are loaded from CSV
		/// files under F20181101/. All are registered under the names that ListID and listval use.
		/// </summary>
		private void AddLists(DataForm df)
		{
			df.Lists.Add(DataList.LoadFromString("TypOsoby", SyrerelLists.TypOsoby()));
			df.Lists.Add(DataList.LoadFromString("KodVlastnictvi", SyrerelLists.KodVlastnictvi()));
			df.Lists.Add(DataList.Load("SLT", "F20181101/SLT.csv"));
			df.Lists.Add(DataList.Load("Dreviny", "F20181101/DREVINY.csv"));
			// The table expressions read columns named Kod, Popis, Hodnota, JednotkaPrimarni,
			// JednotkaSekundarni and several table field names from this list.
			df.Lists.Add(DataList.Load("Identifikace", "F20181101/IdentifikaceA.csv"));
			df.Lists.Add(DataList.Load("MinPocty", "F20181101/MinPoctyA.csv"));
		}


	}
}
