/*
 * Builds the full definition of a three-page subsidy application form. InitTest seeds a DataForm
 * from this class's type, sets its display, export and form options and attaches an evaluator. It
 * then calls AddPages, AddStartup and AddFormulas, adds every field, and calls AddLists last. Each
 * field has a page ID, a pixel box on a page image, and expression strings for validation,
 * read-only state or computed values; these refer to other fields by name, to named formulas with
 * a # prefix and to lists by ID. The _typOsoby choice drives the FO and PO formulas, which make
 * the two page-1 applicant blocks read-only in turn, and the page-3 item table feeds the totals on
 * page 2 and in the page-3 footer.
 */
using System;
using System.Drawing;

using NorviTec.Cls.Test;

namespace NorviTec.Lib.Forestry
{
	/// <summary>
	/// Its only state is the four layout settings below; InitTest reads them while building items,
	/// so changing one restyles every field that uses it.
	/// </summary>
	public class F20190101A : ITestInit
	{
		/// <summary>
		/// The shared font size. The page-3 page number uses 30 instead, and the item table and its
		/// columns use 20.
		/// </summary>
		private int cfgFontSize = 24;
		/// <summary>
		/// This is the inset applied inside each printed box: Location adds it once and Size
		/// subtracts it twice. For example, the box at 246,931 sized 631x105 becomes a control at
		/// 251,936 sized 621x95, which leaves an even 5-unit border on every side.
		/// </summary>
		private int cfgMargin = 5;
		/// <summary>
		/// The background colour is passed as a colour-name string rather than a Color value. The
		/// item table panel uses "Silver" instead.
		/// </summary>
		private String cfgColor = "White";
		private String cfgFont = "Arial";
		public DataForm InitTest()
		{
			// The form is seeded from this class's runtime type, and every later setting and item
			// is applied to the returned instance.
			DataForm df = DataForm.DataFormFromType(this.GetType());

			// DisplayName and DisplayDescription are the Czech title and description shown to the
			// user. They are stored exactly as written.
			df.DisplayName = "Formulář - (A) Platnost od 1. 1. 2019 včetně (tj. od účinnosti vyhlášky č. 298/2018 Sb.)";
			df.DisplayDescription = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA OPATŘENÍ K OBNOVĚ LESŮ POŠKOZENÝCH IMISEMI A LESŮ CHŘADNOUCÍCH VINOU ANTROPOGENNÍCH VLIVŮ";
			// These are view and export switches: the initial zoom is 40, CSV export is on, the
			// model view is hidden and the PDF view stays visible.
			df.StartZoom = 40;
			df.EnableCSV = true;
			df.HideModel = true;
			df.HidePDF = false;
			// The CSV options are combined with bitwise OR, so each flag is an independent bit;
			// removing one drops only that behaviour from the export.
			df.CSVOptions = DataForm.CSVOption.UseDataFormItemNames | DataForm.CSVOption.ColumnHeaderDisplay |
				DataForm.CSVOption.NoTitle | DataForm.CSVOption.SwapXY | DataForm.CSVOption.GridColumnName | DataForm.CSVOption.FormID;
			// The custom export extension includes its leading dot, and the next line gives the
			// display name shown for that file type.
			df.CSVCustomExtension = ".syrerel";
			df.CSVCustomExtensionName = "Podání SYREREL";
			df.CSVPrefixWarning = "";
			df.FormOptions = DataForm.FormOption.Free;
			// The evaluator is constructed with this same df and assigned before any page, formula
			// or item has been added.
			df.Evaluator = new F20190101Evaluator(df);

			// Pages, the startup dropdown and the named formulas are registered before the fields.
			// Fields refer to these only through name strings and page IDs, which this method
			// never resolves itself.
			AddPages(df);
			AddStartup(df);
			AddFormulas(df);

			// This is the first field of the natural-person (FO) block, and it is editable only
			// while the PO formula is false. When FO is true, the value must be a date such as
			// 1.1.2019 or 01.01.2019, which is ten characters and so fits MaxLength 10. When FO is
			// false, the true branch accepts anything.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 931 + cfgMargin), Size = new Size(631 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_datumNarozeni", FriendlyName = "4. datum narození", MultiLine = true,
					Validation = "if( #FO, ismatch( this, '^\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}$'), true )",
					 Hint = "Vyplňte datum narození. Správný formát DD.MM.RRRR", ReadOnly = "#PO", MaxLength = 10});

			// MaxLength 11 is exactly the longest form the pattern allows: six digits, a slash and
			// four digits (6+1+4). Under FO, the nt(this) branch is checked before the pattern, so
			// the pattern applies only when that branch does not already return true.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(942 + cfgMargin, 931 + cfgMargin), Size = new Size(673 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_rodneCislo", FriendlyName = "5. rodné číslo (bylo-li přiděleno)", MultiLine = true,
					Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$')), true)",
					 ReadOnly = "#PO", MaxLength = 11, Hint = "Vyplňte rodné číslo. Správný formát RRMMNDD/NNNN"});

			// The FO identification number takes 6 to 8 digits, and MaxLength 8 matches the upper
			// bound. It has the same nt(this) first branch as the birth number above.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1681 + cfgMargin, 931 + cfgMargin), Size = new Size(560 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_ico", FriendlyName = "6. IČO (bylo-li přiděleno)", MultiLine = true,
					Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)",
					Hint = "Vyplňte IČ. Správný formát NNNNNNNN",
					 ReadOnly = "#PO", MaxLength = 8});

			// Title fields have no validation: they are capped at 5 characters and are read-only
			// under PO, like the rest of the FO block.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1094 + cfgMargin), Size = new Size(170 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_titulPred", FriendlyName = "7. titul", MultiLine = true,  ReadOnly = "#PO", MaxLength = 5});
			// The name is required only for natural persons. When FO is false, the if returns
			// true(), so a PO applicant never fails on this field.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(480 + cfgMargin, 1094 + cfgMargin), Size = new Size(788 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_jmeno", FriendlyName = "8. osobní jméno (popř. jména)", MultiLine = true,
				Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50});
			// Same FO-only rule as the first name, capped at 50 characters.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1332 + cfgMargin, 1094 + cfgMargin), Size = new Size(651 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_prijmeni", FriendlyName = "9. příjmení", MultiLine = true,
				Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(2049 + cfgMargin, 1094 + cfgMargin), Size = new Size(192 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_titulZa", FriendlyName = "10. titul", MultiLine = true,  ReadOnly = "#PO", MaxLength = 5});

			// The FO municipality is required under FO, but the street on the next line has no
			// Validation and may stay empty.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1258 + cfgMargin), Size = new Size(622 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_obec", FriendlyName = "11. obec (nebo městská část)", MultiLine = true,
				Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(932 + cfgMargin, 1258 + cfgMargin), Size = new Size(671 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_ulice", FriendlyName = "12. ulice (nebo část obce)", MultiLine = true, ReadOnly = "#PO", MaxLength = 50});
			// The FO house number follows the same FO-only rule and is capped at 20 characters.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1669 + cfgMargin, 1258 + cfgMargin), Size = new Size(572 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_cisloPopisneOrientacni", FriendlyName = "13. číslo popisné / orientační", MultiLine = true,
				Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 20});

			// The pattern requires five digits and MaxLength stops at five characters, so any
			// accepted entry consists of exactly five digits.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1421 + cfgMargin), Size = new Size(231 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_psc", FriendlyName = "14. PSČ", MultiLine = true,
				Validation = "if( #FO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#PO", MaxLength = 5});
			// The phone and e-mail fields share one validation text that reads both fields, so
			// under FO the pair passes as soon as either one satisfies nnt. The same outcome is
			// shown on both fields.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(542 + cfgMargin, 1421 + cfgMargin), Size = new Size(520 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_telefon", FriendlyName = "15. telefon", MultiLine = true,
				Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)",
				ReadOnly = "#PO", MaxLength = 18});
			// This has the same cross-field expression as the phone field above. Changing the rule
			// means editing both copies, or the two fields will disagree.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1126 + cfgMargin, 1421 + cfgMargin), Size = new Size(1115 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_FO_email", FriendlyName = "16. e-mail", MultiLine = true,
				Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)",
     			ReadOnly = "#PO", MaxLength = 50});

			// The legal-person (PO) block mirrors the FO block: it is read-only while FO is true,
			// and its checks apply only while PO is true.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1642 + cfgMargin), Size = new Size(1452 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_nazevPravnickeOsoby", FriendlyName = "17. název právnické osoby", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50});
			// Unlike the FO number, this PO identification number has no blank branch, so under PO
			// it must match 6 to 8 digits.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1763 + cfgMargin, 1642 + cfgMargin), Size = new Size(478 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_ico", FriendlyName = "18. IČO", MultiLine = true,
				Validation = "if( #PO, ismatch(this, '^\\d{6,8}$'), true() )", ReadOnly = "#FO", MaxLength = 8});

			// The representative's titles are unvalidated and capped at 5 characters, like the FO
			// titles.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1806 + cfgMargin), Size = new Size(170 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_titulPred", FriendlyName = "19. titul", MultiLine = true,  ReadOnly = "#FO", MaxLength = 5});
			// The representative's first name and surname are required only under PO, through the
			// same if(#PO, …, true()) shape.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(480 + cfgMargin, 1806 + cfgMargin), Size = new Size(795 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_jmeno", FriendlyName = "20. osobní jméno (popř. jména) zástupce", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1340 + cfgMargin, 1806 + cfgMargin), Size = new Size(643 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_prijmeni", FriendlyName = "21. příjmení zástupce", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(2049 + cfgMargin, 1806 + cfgMargin), Size = new Size(192 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_titulZa", FriendlyName = "22. titul", MultiLine = true,  ReadOnly = "#FO", MaxLength = 5});

			// Both checkboxes share CheckGroup p1_PO_zastupujciOsoba and the label "23.". The
			// validation passes when the _typOsoby comparison with FO holds or when either
			// checkbox f(...) value holds, so an FO applicant never fails here.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(293 + cfgMargin, 1969 + cfgMargin), Size = new Size(60 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.CheckBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_zastupujciOsobaStatutar", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true,
				Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))",
				ReadOnly = "#FO"});
			// This validation text is identical to the one on the other box in the group, so both
			// boxes report the same result for the same state.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1096 + cfgMargin, 1969 + cfgMargin), Size = new Size(58 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.CheckBox",  FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_zastupujciOsobaPlnaMoc", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true,
				Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))",
				ReadOnly = "#FO"});

			// The PO address mirrors the FO address: municipality and house number are required
			// under PO, while the street stays optional.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2080 + cfgMargin), Size = new Size(627 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_obec", FriendlyName = "24. obec (nebo městská část)", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(941 + cfgMargin, 2080 + cfgMargin), Size = new Size(672 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_ulice", FriendlyName = "25. ulice (nebo část obce)", MultiLine = true, ReadOnly = "#FO", MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1681 + cfgMargin, 2080 + cfgMargin), Size = new Size(560 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_cisloPopisneOrientacni", FriendlyName = "26. číslo popisné / orientační", MultiLine = true,
				Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 20});

			// This PSČ uses the same five-digit rule as the FO one, gated by #PO instead.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2243 + cfgMargin), Size = new Size(231 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_psc", FriendlyName = "27. PSČ", MultiLine = true,
				Validation = "if( #PO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#FO", MaxLength = 5});
			// The PO phone and e-mail pair uses the same cross-field rule as the FO pair, reading
			// the two PO fields.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(542 + cfgMargin, 2243 + cfgMargin), Size = new Size(520 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_telefon", FriendlyName = "28. telefon", MultiLine = true,
				Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)",
				ReadOnly = "#FO", MaxLength = 18});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1126 + cfgMargin, 2243 + cfgMargin), Size = new Size(1115 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_PO_email", FriendlyName = "29. e-mail", MultiLine = true,
				Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)",
				ReadOnly = "#FO", MaxLength = 50});

			// The fields from here to 40 have no ReadOnly, so they stay editable whichever
			// applicant type is chosen. Only their PSČ carries a Validation. The name field allows
			// up to 130 characters, the longest on page 1.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2464 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_nazevPravnickeOsoby", FriendlyName = "30. název právnické osoby nebo její organizační složky", MultiLine = true, MaxLength = 130});

			// Titles are capped at 5 characters and names at 50, with no checks.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2628 + cfgMargin), Size = new Size(167 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_titulPred", FriendlyName = "31. titul", MultiLine = true,  MaxLength = 5});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(480 + cfgMargin, 2628 + cfgMargin), Size = new Size(795 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_jmeno", FriendlyName = "32. osobní jméno (popř. jména)", MultiLine = true, MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1340 + cfgMargin, 2628 + cfgMargin), Size = new Size(643 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_prijmeni", FriendlyName = "33. příjmení", MultiLine = true, MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(2049 + cfgMargin, 2628 + cfgMargin), Size = new Size(192 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_titulZa", FriendlyName = "34. titul", MultiLine = true,  MaxLength = 5});

			// The address of this block mirrors the others, but nothing here is required.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2791 + cfgMargin), Size = new Size(627 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_obec", FriendlyName = "35. obec (nebo městská část)", MultiLine = true,  MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(941 + cfgMargin, 2791 + cfgMargin), Size = new Size(672 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_ulice", FriendlyName = "36. ulice (nebo část obce)", MultiLine = true, MaxLength = 50});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1681 + cfgMargin, 2791 + cfgMargin), Size = new Size(560 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_cisloPopisneOrientacni", FriendlyName = "37. číslo popisné / orientační", MultiLine = true, MaxLength = 20});

			// Because the nt(this) test comes first, an empty PSČ passes; anything else must
			// satisfy the five-digit pattern within MaxLength 5.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2955 + cfgMargin), Size = new Size(231 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_psc", FriendlyName = "38. PSČ", MultiLine = true,
				Validation = "if( nt(this), true() , ismatch( this, '\\d{5}'))",
				MaxLength = 5});
			// The phone and e-mail here have no cross-field rule, unlike the FO and PO pairs.
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(542 + cfgMargin, 2955 + cfgMargin), Size = new Size(520 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_telefon", FriendlyName = "39. telefon", MultiLine = true, MaxLength = 18});
			df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1126 + cfgMargin, 2955 + cfgMargin), Size = new Size(1115 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p1_KO_email", FriendlyName = "40. e-mail", MultiLine = true, MaxLength = 50});

			/* PAGE 2 */
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 246 + cfgMargin, 675 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 117 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p2_osobyPodilVZadateli", FriendlyName = "41. identifikace osob s podílem v osobě žadatele", MultiLine = true, ReadOnly = "#FO", MaxLength = 300});

			// Both share-holding fields on page 2 are read-only while FO is true and accept up to
			// 300 characters.
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 246 + cfgMargin, 850 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 117 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p2_osobyPodilPrimy", FriendlyName = "42. identifikace osob, v nichž má žadatel přímý podíl", MultiLine = true, ReadOnly = "#FO", MaxLength = 300});

			// This has no type gating, so nnt(this) applies to every applicant.
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 246 + cfgMargin, 1171 + cfgMargin), Size = new Size( 1995 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_penezniUstav", FriendlyName = "43. název pěněžního ústavu", MultiLine = true,
				Validation = "nnt(this)",
				MaxLength = 100});

			// The account pattern takes an optional prefix of 1 to 6 digits with a dash, then 1 to
			// 10 digits, a slash and a 4-digit code. For example, 19-123456/0800 and 123456/0800
			// both pass, while 123456 without a code fails. Unlike its neighbours, this field does
			// not set MultiLine.
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 246 + cfgMargin, 1335 + cfgMargin), Size = new Size( 1246 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_penezniUstavUcet", FriendlyName = "44. číslo účtu a směrový kód peněžního ústavu",
				Validation = "ismatch(this, '^(\\d{1,6}\\-)?\\d{1,10}\\/\\d{4}$')",
				Hint = "číslo účtu",
				MaxLength = 50});

			// The specific symbol has no validation and is limited to 10 characters.
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 1557 + cfgMargin, 1335 + cfgMargin), Size = new Size( 684 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_specifickySymbol", FriendlyName = "45. specifický symbol", MaxLength = 10});

			// The place and date of the declaration sit on one row: the place is free text of up
			// to 50 characters.
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 2587 + cfgMargin), Size = new Size(601 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p2_cestneProhlaseniMisto", FriendlyName = "47. čestné prohlášení - v (místo)", MultiLine = true,  MaxLength = 50});
			// The date may be left empty. If filled, it must contain a DD.MM.YYYY-style match, and
			// MaxLength 10 fits 01.01.2019.
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point(911 + cfgMargin, 2587 + cfgMargin), Size = new Size(363 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p2_cestneProhlaseniDatum", FriendlyName = "48. čestné prohlášení - dne (datum)", MultiLine = true,
				Validation = "if( nt(this), true, ismatch( this, '\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}'))",
				Hint = "správný formát DD.MM.RRRR",
				MaxLength = 10});


			/* PAGE 3 */
			df.Items.Add(new DataItem() {  PageID = 3, Location = new Point( 2994 + cfgMargin, 248 + cfgMargin), Size = new Size(333 - cfgMargin * 2, 92 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox",  Name = "p3_stranaPrilohyCislo", FontName = cfgFont, BackColor = cfgColor,  FriendlyName = "1. strana přílohy", MultiLine = true,  FontSize = 30, ReadOnly="true", FormulaRuntime = "r('PageNumInSection')"});

			// This field is read-only and computed: under FO it joins the FO first name and
			// surname with one space, so A and B give "A B"; otherwise it copies the PO name.
			df.Items.Add(new DataItem() {  PageID = 3, Location = new Point( 187 + cfgMargin, 408 + cfgMargin), Size = new Size(1420 - cfgMargin * 2, 91 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p3_zadatelJmenoNazev", FriendlyName = "2. osobní jméno (jména) a příjmení žadatele (FO) / název žadatele (PO)", MultiLine = true,  ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), concat(f(p1_FO_jmeno), ' ', f(p1_FO_prijmeni)), f(p1_PO_nazevPravnickeOsoby))"});
			// This field is computed. FO uses the FO identification number when present and falls
			// back to the birth date when that number is blank; PO always shows the PO number.
			df.Items.Add(new DataItem() {  PageID = 3, Location = new Point( 1669 + cfgMargin, 408 + cfgMargin), Size = new Size(1014 - cfgMargin * 2, 91 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p3_zadatelIcoDatumNarozeni", FriendlyName = "3. IČO (nebo datum narození, pokud žadatel IČO nemá)", MultiLine = true, ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), if(nt(f(p1_FO_ico)), f(p1_FO_datumNarozeni), f(p1_FO_ico)), f(p1_PO_ico) )"});
			// The month/year check requires 1 to 2 digits, a slash and 4 digits, so 3/2019 and
			// 03/2019 pass while 2019/03 fails. No MaxLength is set.
			df.Items.Add(new DataItem() {  PageID = 3, Location = new Point( 2746 + cfgMargin, 408 + cfgMargin), Size = new Size(581 - cfgMargin * 2, 91 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p3_zahajeniPraci", FriendlyName = "4. zahájení prací (měsíc/rok)", Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')", Hint = "správný tvar MM/RRRR"});

			/* 46.a,46. žádost o přispěvek */
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 1557 + cfgMargin, 1556 + cfgMargin), Size = new Size( 573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Aa", FriendlyName = "46a. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.a) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00"});
			// Each of fields 46a to 46f and 46i sums p3_pozadovanyPrispevek over the table rows
			// whose identifikace code starts with that three-character code. The other rows add
			// zero, so a row coded A.b with 250 counts only in 46b. Rows with any other prefix
			// reach only the overall total on the next field. These per-code sums are not rounded.
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 1557 + cfgMargin, 1611 + cfgMargin), Size = new Size( 573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ab", FriendlyName = "46b. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.b) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00"});
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 1557 + cfgMargin, 1666 + cfgMargin), Size = new Size( 573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ac", FriendlyName = "46c. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.c) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00"});
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 1557 + cfgMargin, 1721 + cfgMargin), Size = new Size( 573 - cfgMargin * 2,   53 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ad", FriendlyName = "46d. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.d) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00"});
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 1557 + cfgMargin, 1777 + cfgMargin), Size = new Size( 573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ae", FriendlyName = "46e. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.e) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00"});
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 1557 + cfgMargin, 1832 + cfgMargin), Size = new Size( 573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Af", FriendlyName = "46f. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.f) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00"});
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 1557 + cfgMargin, 1887 + cfgMargin), Size = new Size( 573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ai", FriendlyName = "46i. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(A.i) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00"});
			// The overall total floors the sum over all rows. For example, rows of 100.40 and
			// 50.30 show 100.40 and 50.30 in their code lines but 150.00 here, so the code lines
			// can add up to more than the total.
			df.Items.Add(new DataItem() { PageID = 2, Location = new Point( 1557 + cfgMargin, 1942 + cfgMargin), Size = new Size( 573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_celkemPrispevek_A", FriendlyName = "46. Požadovaná výše fin. příspěvku", ReadOnly = "true",
				Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, Format = "0.00"});


			// This panel sits at 185,810 with height 1036, ending at 1846 next to the footer
			// section that starts at 1843. Its 17 columns are 3143 wide in total inside the
			// 3194-wide panel. For most columns, listval(Identifikace, row code, column named
			// after the field) is the condition that turns a check on or off for that row's code.
			// Katastrální území fails hard while parcel, LHC and JPRL only warn. The count columns
			// accept digits with a comma decimal (12,5 passes, 12.5 fails). The amount column
			// multiplies the primary count by the rate when #JEDNOTKASEKUNDARNI passes nt and the
			// secondary count otherwise; for example, 3 and 1200 give 3600.
			df.Items.Add(new DataItem()
			{
				Name = "p3_tabulkaPolozek",
				Location = new Point(185, 810),
				ControlType = "NorviTec.DataTablePanel",
				Size = new Size(3194, 1036),
				FontName = cfgFont, FontSize = 20, BackColor = "Silver",
				MaxHeight = 1400,
				PageID = 3,
				Table = new DataItemTable()
				{
					RowPadding = 1,
					Columns =
					{
						new DataItem() {  Size = new Size(289, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_katastralniUzemi", FriendlyName = "5. katastrální území (název, číslo)",  Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_katastralniUzemi) ), nnt(this), true)", ValidationMessage = "Není vyplněno katastrální území",
							MultiLine = true},
						new DataItem() {  Size = new Size(150, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_cisloParcely", FriendlyName = "6. číslo parcely",
							ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_cisloParcely) ), nnt(this), true)", ValidationSoftMessage = "Není vyplněno číslo parcely",
							MultiLine = true},
						new DataItem() {  Size = new Size(132, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_kodVlastnictvi", FriendlyName = "7. kód vlastnictví", Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_kodVlastnictvi) ), inlist(), nt(this)) )",
							ListID = "KodVlastnictvi", ListValue = "Kod", ListDisplay = "Popis"},
						new DataItem() {  Size = new Size(149, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_LHC", FriendlyName = "8. LHC",
					        ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_LHC) ), nnt(this), true)", ValidationSoftMessage = "Není vyplněno LHC",
					        MaxLength = 17, MultiLine = true},
						new DataItem() {  Size = new Size(270, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_JPRL", FriendlyName = "9. JPRL",
					        ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_JPRL) ), nnt(this), true)", ValidationSoftMessage = "Není vyplněno JPRL",
					        MaxLength = 17, MultiLine = true},
						new DataItem() {  Size = new Size(113, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_SLT", FriendlyName = "10. SLT",  Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_SLT) ), inlist(), nt(this)) )",
					        ListID = "SLT", ListValue = "Kod", ListDisplay = "Kod", MaxLength=3},
						new DataItem() {  Size = new Size(120, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_drevina", FriendlyName = "11. dřevina", Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_drevina) ), inlist(), nt(this)) )",
							ListID = "Dreviny", ListValue = "Kod", ListDisplay = "Popis", MaxLength=3},
						new DataItem() {  Size = new Size(236, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_identifikaceFP", FriendlyName = "12. identifikace",
							Validation = "inlist('true')",
							ListID = "Identifikace", ListValue = "Kod", ListDisplay = "Popis",
							ValidationSoft = "povolenaKombinace(1)", ValidationSoftMessage = "10/11/12. ", ValidationSoftMessageFormula = "povolenaKombinace(2)"},
						new DataItem() {  Size = new Size(385, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_popisFP", FriendlyName = "13. stručný popis", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )", ReadOnly = "true", MultiLine = true},
						new DataItem() {  Size = new Size(181, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_ukonceniPraci", FriendlyName = "14. ukončení prací", Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')", Hint = "Zadejte měsíc a rok - správný tvar MM/RRRR"},
						new DataItem() {  Size = new Size(136, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_pocetTJ_primarni", FriendlyName = "15. počet TJ",  Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_primarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)", MaxLength = 7, AlignRight = true},
						new DataItem() {  Size = new Size( 60, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_typTJ_primarni", FriendlyName = "15. typ TJ",  Formula = "#JEDNOTKAPRIMARNI", ReadOnly = "true"},
						new DataItem() {  Size = new Size(136, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_pocetTJ_sekundarni", FriendlyName = "16. počet TJ",  Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_sekundarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)",
							ValidationSoft = "p3_pocetTJ_sekundarni(1)", ValidationSoftMessage = "16.", ValidationSoftMessageFormula = "p3_pocetTJ_sekundarni(2)",
					        MaxLength = 7, AlignRight = true},
						new DataItem() {  Size = new Size( 60, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_typTJ_sekundarni", FriendlyName = "16. typ TJ",  Formula = "#JEDNOTKASEKUNDARNI", ReadOnly = "true"},
						new DataItem() {  Size = new Size(176, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_sazba", FriendlyName = "17. sazba (Kč / TJ)", Formula = "#HODNOTA", AlignRight = true, ReadOnly = "true"},
						new DataItem() {  Size = new Size(275, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_pozadovanyPrispevek", FriendlyName = "18. požadovaný finanční příspěvek", Formula = "if( nt(#JEDNOTKASEKUNDARNI), mult( f(p3_pocetTJ_primarni), f(p3_sazba) ), mult( f(p3_pocetTJ_sekundarni), f(p3_sazba)) )"
							,AlignRight = true, ReadOnly = "true"},
						new DataItem() {  Size = new Size(275, 0),ControlType = "System.Windows.Forms.TextBox",  Name = "p3_poznamka", FriendlyName = "19. poznámky", ReadOnly = "true"},
					}
				}
			});

			// The footer total repeats the floored sum used by field 46 on page 2. It is placed at
			// absolute coordinates without the margin inset. At y 1878, it falls inside the
			// p3_footer band that runs from 1843 to 2479 (1843+636).
			df.Items.Add(new DataItem() {  PageID = 3, Location = new Point( 2780, 1878), Size = new Size(202, 40), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p3_pozadovanyPrispevekCelkem", FriendlyName = "požadovaný finanční příspěvek - celkem", Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, ReadOnly = "true", SectionName = "p3_footer"});

			// The footer fields are tied to p3_footer through SectionName, and each uses the
			// margin inset. Their y values of 2061 and 2218 also lie within that section's band.
			df.Items.Add(new DataItem() {  PageID = 3, Location = new Point( 187 + cfgMargin, 2061 + cfgMargin), Size = new Size(794 - cfgMargin * 2, 95 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p3_OLH_potvzeniMisto", FriendlyName = "20. v(e)", MultiLine = true, SectionName = "p3_footer"});
			df.Items.Add(new DataItem() {  PageID = 3, Location = new Point( 1034 + cfgMargin, 2061 + cfgMargin), Size = new Size(755 - cfgMargin * 2, 95 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p3_OLH_potvzeniDatum", FriendlyName = "21. dne", MultiLine = true, SectionName = "p3_footer"});
			// These two fields have no validation or length cap.
			df.Items.Add(new DataItem() {  PageID = 3, Location = new Point( 187 + cfgMargin, 2218 + cfgMargin), Size = new Size(794 - cfgMargin * 2, 96 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p3_OLH_potvzeniOsoby", FriendlyName = "22. OHL osoby", MultiLine = true, SectionName = "p3_footer"});
			df.Items.Add(new DataItem() {  PageID = 3, Location = new Point( 1034 + cfgMargin, 2218 + cfgMargin), Size = new Size(755 - cfgMargin * 2, 96 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor,  Name = "p3_OLH_potvzeniKontakt", FriendlyName = "23. OHL kontakt", MultiLine = true, SectionName = "p3_footer"});

			// Lists are added last. Nothing between here and the return reads them, and fields
			// point to lists only by ListID string.
			AddLists(df);

			// The returned form carries every page, formula, list and item added above.
			return df;
		}

		/// <summary>
		/// Registers named formulas that field expressions call with a # prefix. The four formulas
		/// marked with Table are each bound to the item table and read that row's identifikace
		/// code. The two formulas without Table read the form-level _typOsoby choice.
		/// </summary>
		private void AddFormulas(DataForm df)
		{
			// POPIS reads the Popis column of the Identifikace list for the row's code. p3_popisFP
			// writes this same expression inline rather than using #POPIS.
			df.Formulas.Add(new DataFormula() { Name = "POPIS", Table = "p3_tabulkaPolozek",
				Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )" });
			// HODNOTA supplies the per-unit rate for p3_sazba, and that rate is multiplied into
			// each row's requested amount.
			df.Formulas.Add(new DataFormula() { Name = "HODNOTA", Table = "p3_tabulkaPolozek",
				Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Hodnota) )" });
			// JEDNOTKAPRIMARNI gives the unit label shown next to the primary count.
			df.Formulas.Add(new DataFormula() { Name = "JEDNOTKAPRIMARNI", Table = "p3_tabulkaPolozek",
				Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaPrimarni) )" });
			// JEDNOTKASEKUNDARNI both labels the secondary count and decides which count the
			// amount column multiplies.
			df.Formulas.Add(new DataFormula() { Name = "JEDNOTKASEKUNDARNI", Table = "p3_tabulkaPolozek",
				Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaSekundarni) )" });
			// FO and PO compare the _typOsoby selection with FO and PO respectively. Almost every
			// gated rule and ReadOnly flag on pages 1 and 2 depends on them.
			df.Formulas.Add(new DataFormula() { Name = "FO",
				Formula = "eq(s(_typOsoby), c(FO))" });
			df.Formulas.Add(new DataFormula() { Name = "PO",
				Formula = "eq(s(_typOsoby), c(PO))" });
			// Unlike the other formulas, FORMID returns a constant text and reads no field.
			df.Formulas.Add(new DataFormula() { Name = "FORMID",
				Formula = "c(žádost ID 78f20fd1-e686-447e-bec6-ca36f0566278 vygenerována dne 01.01.2018 v 16:45:23 )" });
		}

		/// <summary>
		/// Pages 1 and 2 are single portrait images. Page 3 is landscape, has a PDF layout split
		/// into three sections, and has AllowNew set.
		/// </summary>
		private void AddPages(DataForm df)
		{
			df.Pages.Add(new DataPage() { PageID = 1, ImageName = "F20190101/1-a.png" });
			df.Pages.Add(new DataPage() { PageID = 2, ImageName = "F20190101/2-a.png" });
			// The PDF layout of page 3 gets its sections in order: header, data, then footer.
			DataPagePdf pagePdf = new DataPagePdf();
			// The header section covers the whole 3507x2480 landscape sheet starting at 0,0, with
			// its own image.
			pagePdf.Sections.Add(new DataPagePdfSection() { Name = "p3_header", SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader,
				Location = new  Point(0, 0), Size = new Size(3507, 2480), ImageName = "F20190101/3-a-ph.png" });
			// The data section sets no location, size or image.
			pagePdf.Sections.Add(new DataPagePdfSection() { Name = "p3_data", SectionType = DataPagePdfSection.DataPagePdfSectionType.Data});
			// The footer band starts at y 1843 and is 636 high, ending at 2479. Items whose
			// SectionName is p3_footer are placed inside it.
			pagePdf.Sections.Add(new DataPagePdfSection() { Name = "p3_footer", SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary,
				 Location = new  Point(0, 1843), Size = new Size(3507, 636), ImageName = "F20190101/3-a-footer.png"});
			// Page 3 uses PageType "p3" and takes the PDF layout built above.
			df.Pages.Add(new DataPage() { PageID = 3, ImageName = "F20190101/3-a.png", Landscape = true, PageType = "p3", AllowNew = true, PdfPage = pagePdf});
		}

		/// <summary>
		/// Adds the dropdown whose value every FO/PO expression reads through _typOsoby.
		/// </summary>
		private void AddStartup(DataForm df)
		{
			// PageID 0 matches none of the three pages added in AddPages. Its options come from
			// the TypOsoby list, with TypID as the value and Typ as the display.
			df.Items.Add(new DataItem()
			{
				Name = "_typOsoby", FriendlyName = "Žadatel", ControlType = "System.Windows.Forms.DropDownList", Size = new Size(222, 42), Hint="Zvolte typ osoby, která žádá o dotaci",
				PageID = 0,
				ListID = "TypOsoby", ListValue = "TypID", ListDisplay = "Typ"
			});
		}

		/// <summary>
		/// Registers every list named by a ListID or by listval in the fields. The first two are
		/// built from in-code strings, and the rest are loaded from CSV files next to the page
		/// images.
		/// </summary>
		private void AddLists(DataForm df)
		{
		  // TypOsoby feeds the applicant-type dropdown, and KodVlastnictvi feeds column 7 of the
		  // table.
		  df.Lists.Add(DataList.LoadFromString("TypOsoby",SyrerelLists.TypOsoby()));
		  df.Lists.Add(DataList.LoadFromString("KodVlastnictvi",SyrerelLists.KodVlastnictvi()));
		  // SLT and Dreviny back table columns 10 and 11. Both of those columns cap input at 3
		  // characters.
		  df.Lists.Add(DataList.Load("SLT","F20190101/SLT.csv"));
		  df.Lists.Add(DataList.Load("Dreviny","F20190101/DREVINY.csv"));
		  // Identifikace is the lookup table behind the row code, description, rate, units and
		  // per-column requirement flags.
		  df.Lists.Add(DataList.Load("Identifikace","F20190101/IdentifikaceA.csv"));
		  // MinPocty is loaded here, but no expression in this class names it.
		  df.Lists.Add(DataList.Load("MinPocty","F20190101/MinPoctyA.csv"));
		}
	}
}
