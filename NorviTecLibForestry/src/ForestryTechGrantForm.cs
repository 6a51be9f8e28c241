/*
 * Builds the full definition of a three-page fillable application form as a DataForm: page
 * background images, input boxes at fixed positions with validation and read-only expressions,
 * named formulas and lookup lists. InitTest is the entry point. It sets form options, calls
 * AddPages, AddStartup and AddFormulas, adds the items page by page, and calls AddLists last. Most
 * boxes take their position from the cfg row arrays, inset by cfgMargin on each side. The
 * _typOsoby selector feeds the FO and PO formulas, which decide which applicant block on page 1 is
 * locked and checked, and page 3's table rows feed the totals.
 */
using System.Windows.Forms;
using System.Drawing;


using NorviTec;
using NorviTec.Cls.Test;

namespace NorviTec.Lib.Forestry
{
	/// <summary>
	/// Implements ITestInit. InitTest is the only public method and returns the assembled form; the
	/// fields below are read while it runs and are never modified.
	/// </summary>
	public class ForestryTechGrantForm : ITestInit
	{

		/// <summary>
		/// Shared font size for the ordinary input boxes. The page 3 page-number box overrides it
		/// with 30, and the table panel sets 20 directly.
		/// </summary>
		int cfgFontSize = 20;
		/// <summary>
		/// Inset applied on every side of a printed box. Items add it to X and Y and subtract twice
		/// it from width and height, so f4's printed box of 264 by 106 at 711, 678 becomes 254 by
		/// 96 at 716, 683.
		/// </summary>
		int cfgMargin = 5;
		/// <summary>
		/// Background colour name for editable boxes. The boxes driven by Formula or FormulaRuntime
		/// leave BackColor unset, and the table panel uses Silver instead.
		/// </summary>
		string cfgColor = "White";
		/// <summary>
		/// Font name set on every item that specifies FontName. Table columns do not set it
		/// themselves; the dt panel does.
		/// </summary>
		string cfgFont = "Arial";

		/// <summary>
		/// Each row array is {top Y, height} of one printed line on the page 1 image, and items
		/// read [0] for Y and [1] for height. Rows are mostly 164 apart, with larger gaps of about
		/// 220, for example Row1 to Row2 (899 - 678 = 221) and Row5 to Row6.
		/// </summary>
		int[] cfgPage1Row1 = new int[] { 678, 106 };
		int[] cfgPage1Row2 = new int[] { 899, 105 };
		int[] cfgPage1Row3 = new int[] { 1063, 105 };
		int[] cfgPage1Row4 = new int[] { 1227, 105 };
		int[] cfgPage1Row5 = new int[] { 1391, 105 };
		int[] cfgPage1Row6 = new int[] { 1612, 104 };
		int[] cfgPage1Row7 = new int[] { 1775, 104 };
		/// <summary>
		/// Row8 is only 51 high and holds the two f27 checkboxes. They use the raw top and height
		/// with no margin, which gives 51 by 51 boxes.
		/// </summary>
		int[] cfgPage1Row8 = new int[] { 1939, 51 };
		int[] cfgPage1Row9 = new int[] { 2049, 104 };
		int[] cfgPage1Row10 = new int[] { 2213, 105 };
		int[] cfgPage1Row11 = new int[] { 2433, 105 };
		int[] cfgPage1Row12 = new int[] { 2597, 104 };
		int[] cfgPage1Row13 = new int[] { 2761, 104 };
		int[] cfgPage1Row14 = new int[] { 2924, 106 };

		/// <summary>
		/// Page 2 rows follow the same {top Y, height} layout. Row1 and Row2 are 176 high for the
		/// two 300-character multiline boxes f45 and f46.
		/// </summary>
		int[] cfgPage2Row1 = new int[] { 717, 176 };
		int[] cfgPage2Row2 = new int[] { 951, 176 };
		
		/// <summary>
		/// Row3 holds f47 alone across the page; Row4 holds f48 and f49 side by side.
		/// </summary>
		int[] cfgPage2Row3 = new int[] { 1329, 105 };
		int[] cfgPage2Row4 = new int[] { 1494, 104 };

		/// <summary>
		/// Row5, at 2618, lies below the f50 amount block. Those six boxes use literal coordinates
		/// rather than a row array. Only f51 and f52 use Row5.
		/// </summary>
		int[] cfgPage2Row5 = new int[] { 2618, 104 };
			
		/// <summary>
		/// Creates the DataForm and fills it in a fixed sequence: form options, pages, the
		/// _typOsoby selector, named formulas, then items in page order, then lists. The dt table
		/// is built with all its columns before it is added. The method keeps no state of its own
		/// between calls and returns the same df it filled.
		/// </summary>
		public DataForm InitTest()
		{
			// Starts from a form derived from this object's runtime type via GetType, not from a
			// fixed type literal.
			DataForm df = DataForm.DataFormFromType(this.GetType());

			// User-facing Czech title and description. No other code in this class reads them.
			df.DisplayName = "Formulář - (D) FP na ekologické a k přírodě šetrné technologie";
			df.DisplayDescription = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA EKOLOGICKÉ A K PŘÍRODĚ ŠETRNÉ TECHNOLOGIE PŘI HOSPODAŘENÍ V LESE";

			// Initial view scale. The page images here are laid out in units of up to about 3500
			// wide (the page 3 header section is 3507).
			df.StartZoom = 40;

			df.HideModel = true;
			df.HidePDF = true;

			// Saving and importing use the custom ".syrerel" extension, with JSON item ids, in
			// addition to CSV.
			df.CSVOptions = DataForm.CSVOption.Save | DataForm.CSVOption.Import | DataForm.CSVOption.SaveJsonId | DataForm.CSVOption.UseCustomExtension;
			// The extension is given with its leading dot, and CSVCustomExtensionName is the
			// descriptive name paired with it. EnableCSV switches on the CSVOptions set above.
			df.CSVCustomExtension = ".syrerel";
			df.CSVCustomExtensionName = "Podání SYREREL";
			df.EnableCSV = true;

			// Podklady pro PDF
			df.FormOptions = DataForm.FormOption.MultipagePdf;
			// Every item added later in this method uses PageID 1, 2 or 3, which AddPages
			// registers. AddStartup adds the _typOsoby selector that the FO and PO formulas and
			// many item expressions read.
			this.AddPages(df);
			this.AddStartup(df);

			// Formularove polozky
			this.AddFormulas(df);

			// form /////////////////////////////////////////////////////////////////////


			//4 v tabulce nahoře uveďte číslo vložené přílohy a do poslední kolonky zapište pořadové číslo posledního listu příloh uvedených v žádosti
			df.Items.Add(new DataItem()
			{
				Name = "f4"
				,FriendlyName = "4. počet příloh"
                , Location = new Point(711 + cfgMargin, cfgPage1Row1[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
                , Size = new Size(264 - cfgMargin * 2, cfgPage1Row1[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if( nt(this), true, positiveint(this))"
				,MaxLength = 5
				,MultiLine = true
				,PageID = 1
			});

			// Sits beside f4 on Row1, starting at X 1039 + 5, and uses the same expression as f4.
			// The if() returns true when nt(this) holds and otherwise requires positiveint(this).
			// MaxLength 5 caps the input length.
			df.Items.Add(new DataItem()
			{
				Name = "f5"
				,FriendlyName = "5. počet listů příloh"
                , Location = new Point(1039 + cfgMargin, cfgPage1Row1[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(379 - cfgMargin * 2, cfgPage1Row1[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if( nt(this), true, positiveint(this))"
				,MaxLength = 5
				,MultiLine = true
				,PageID = 1
			});

			// ReadOnly is the literal "true", so the value is set through the KodZadatele list
			// binding: ListValue Kod is stored and ListDisplay Popis is shown. MaxLength 3 bounds
			// the code, and f20 repeats the same binding for the second applicant block.
			df.Items.Add(new DataItem()
			{
				Name = "f6"
				,FriendlyName = "6. kód žadatele"
                , Location = new Point(279 + cfgMargin, cfgPage1Row2[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
                , Size = new Size(305 - cfgMargin * 2, cfgPage1Row2[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Hint = "Vyberte kód žadatele"
                ,ReadOnly = "true"
				,MultiLine = true
				,MaxLength = 3
				,PageID = 1
				,ListID = "KodZadatele"
				,ListValue = "Kod"
				,ListDisplay = "Popis"
			});

			// Checked only when #FO holds, and under FO there is no nt branch, so an empty value
			// fails. The pattern is one or two digits, a dot, an optional space, one or two
			// digits, a dot, an optional space and four digits, anchored at both ends. That can
			// reach 12 characters, but MaxLength 10 admits two-digit day and month only without
			// spaces.
			df.Items.Add(new DataItem()
			{
				Name = "f7"
				,FriendlyName = "7. datum narození"
                ,Location = new Point(647 + cfgMargin, cfgPage1Row2[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
                , Size = new Size(350 - cfgMargin * 2, cfgPage1Row2[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if( #FO, ismatch( this, '^\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}$'), true )"
				,Hint = "Vyplňte datum narození. Správný formát DD.MM.RRRR"
				,ReadOnly = "#PO"
				,MultiLine = true
				,MaxLength = 10
				,PageID = 1
			});

			// Under #FO an empty value passes through the nt(this) branch. Otherwise the value
			// must be six digits, a slash and three or four digits, for example 123456/789 (10
			// characters) or 123456/7890 (11, the MaxLength).
			df.Items.Add(new DataItem()
			{
				Name = "f8"
				,FriendlyName = "8. rodné číslo"
				,Location = new Point(1061 + cfgMargin, cfgPage1Row2[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
				, Size = new Size(584 - cfgMargin * 2, cfgPage1Row2[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$')), true)"
                ,ReadOnly = "#PO"
				,MaxLength = 11 //6/4+1
				,Hint = "Vyplňte rodné číslo. Správný formát NNNNNN/NNNn"
				,MultiLine = true
				,PageID = 1
			});

			// The whole value must be six to eight digits.
			df.Items.Add(new DataItem()
			{
				Name = "f9"
				,FriendlyName = "9. IČO (bylo-li přiděleno)"
				, Location = new Point(1709 + cfgMargin, cfgPage1Row2[0] + cfgMargin)
				, Size = new Size(490 - cfgMargin * 2, cfgPage1Row2[1] - cfgMargin * 2)
				,ControlType = typeof(TextBox).ToString()
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)"
				,Hint = "Vyplňte IČ. Správný formát NNNNNNNN"
                ,ReadOnly = "#PO"
				,MaxLength = 8
				,MultiLine = true
				,PageID = 1
			});

			// Optional title box: Validation is an empty string, so only ReadOnly #PO constrains
			// it. f13, f23, f26, f35 and f38 repeat this five-character title box at the same X
			// positions, 279 or 2013, on their rows.
			df.Items.Add(new DataItem()
			{
				Name = "f10"
				,FriendlyName = "10. titul"
				,Location = new Point(279 + cfgMargin, cfgPage1Row3[0] + cfgMargin)
				,Size = new Size(165 - cfgMargin * 2, cfgPage1Row3[1] - cfgMargin * 2)
				,ControlType = typeof(TextBox).ToString()
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = ""
                ,ReadOnly = "#PO"
				,MaxLength = 5
				,MultiLine = true
				,PageID = 1
			});

			// Under #FO the value must satisfy nnt(this); otherwise the expression yields true().
			// Together with f12 it feeds p1_2 on page 3 in the FO case.
			df.Items.Add(new DataItem()
			{
				Name = "f11"
				,FriendlyName = "11. osobní jméno (popř. jména)"
				,Location = new Point(506 + cfgMargin, cfgPage1Row3[0] + cfgMargin)
				,Size = new Size(756 - cfgMargin * 2, cfgPage1Row3[1] - cfgMargin * 2)
				,ControlType = typeof(TextBox).ToString()
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if( #FO, nnt(this), true() )"
                ,ReadOnly = "#PO"
				,MaxLength = 50
				,MultiLine = true
				,PageID = 1
			});

			// Same rule as f11. In p1_2 its value follows f11 after a single space.
			df.Items.Add(new DataItem()
			{
				Name = "f12"
				,FriendlyName = "12. příjmení"
				,Location = new Point(1325 + cfgMargin, cfgPage1Row3[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
				,Size = new Size(624 - cfgMargin * 2, cfgPage1Row3[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if( #FO, nnt(this), true() )"
                ,ReadOnly = "#PO"
				,MaxLength = 50
				,MultiLine = true
				,PageID = 1
			});

			// Second title box on Row3, at the right end of the row: X 2013 + 5 with width 186 -
			// 10 = 176.
			df.Items.Add(new DataItem()
			{
				Name = "f13"
				,FriendlyName = "13. titul"
				,Location = new Point(2013 + cfgMargin, cfgPage1Row3[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
				,Size = new Size(186 - cfgMargin * 2, cfgPage1Row3[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = ""
                ,ReadOnly = "#PO"
				,MaxLength = 5
				,MultiLine = true
				,PageID = 1
			});

			// First FO address row (Row4). f14 and f16 carry the #FO-gated nnt rule, while f15
			// between them has no validation.
			df.Items.Add(new DataItem()
			{
				Name = "f14"
				,FriendlyName = "14. obec"
				,Location = new Point(279 + cfgMargin, cfgPage1Row4[0] + cfgMargin)
				,Size = new Size(600 - cfgMargin * 2, cfgPage1Row4[1] - cfgMargin * 2)
				,ControlType = typeof(TextBox).ToString()
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if( #FO, nnt(this), true() )"
                ,ReadOnly = "#PO"
				,MaxLength = 50
				,MultiLine = true
				,PageID = 1
			});

			// Spans X 947 to 1580 after insets (942 + 5, and 942 + 643 - 5).
			df.Items.Add(new DataItem()
			{
				Name = "f15"
				,FriendlyName = "15. ulice"
				,Location = new Point(942 + cfgMargin, cfgPage1Row4[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
				,Size = new Size(643 - cfgMargin * 2, cfgPage1Row4[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = ""
                ,ReadOnly = "#PO"
				,MaxLength = 50
				,MultiLine = true
				,PageID = 1
			});

			// MaxLength 20 is shorter than the 50 of the text fields beside it. f30 and f41 use
			// the same 20.
			df.Items.Add(new DataItem()
			{
				Name = "f16"
				,FriendlyName = "16. číslo popisné / orientační"
				,Location = new Point(1649 + cfgMargin, cfgPage1Row4[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
				,Size = new Size(549 - cfgMargin * 2, cfgPage1Row4[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if( #FO, nnt(this), true() )"
                ,ReadOnly = "#PO"
				,MaxLength = 20
				,MultiLine = true
				,PageID = 1
			});

			// Under #FO the value must contain a run of five digits, and MaxLength 5 caps the
			// length; under #PO the check yields true().
			df.Items.Add(new DataItem()
			{
				Name = "f17"
				,FriendlyName = "17. PSČ"
				,Location = new Point(279 + cfgMargin, cfgPage1Row5[0] + cfgMargin)
				,Size = new Size(224 - cfgMargin * 2, cfgPage1Row5[1] - cfgMargin * 2)
				,ControlType = typeof(TextBox).ToString()
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
				,Validation = "if( #FO, ismatch( this, '\\d{5}'), true() )"
                ,ReadOnly = "#PO"
				,MaxLength = 5
				,MultiLine = true
				,PageID = 1
			});

			// f18 and f19 carry one identical expression that names both fields, so under #FO each
			// box reports the same result for the pair. The or() succeeds when nnt holds for
			// either of them.
			df.Items.Add(new DataItem()
			{
				Name = "f18"
				,FriendlyName = "18. telefon"
				,Location = new Point(566 + cfgMargin, cfgPage1Row5[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
				,Size = new Size(498 - cfgMargin * 2, cfgPage1Row5[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
                ,Validation = "if( #FO, or(nnt(f(f18)), nnt(f(f19))), true)"
                ,ReadOnly = "#PO"
				,MaxLength = 18
				,MultiLine = true
				,PageID = 1
			});

			// Takes the rest of Row5. Its right edge, 1127 + 1071 = 2198, lines up with other
			// right-hand boxes such as f16 (1649 + 549 = 2198).
			df.Items.Add(new DataItem()
			{
				Name = "f19"
				,FriendlyName = "19. e-mail"
				,Location = new Point(1127 + cfgMargin, cfgPage1Row5[0] + cfgMargin)
				,ControlType = typeof(TextBox).ToString()
				,Size = new Size(1071 - cfgMargin * 2, cfgPage1Row5[1] - cfgMargin * 2)
				,FontName = cfgFont
				,FontSize = cfgFontSize
				,BackColor = cfgColor
                ,Validation = "if( #FO, or(nnt(f(f18)), nnt(f(f19))), true)"
				,ReadOnly = "#PO"
                ,MaxLength = 50
				,MultiLine = true
				,PageID = 1
			});

            // Starts the second applicant block, which mirrors f6 to f19. Most fields from here to
            // f33 are ReadOnly under #FO, and their checks are gated on #PO. f20 itself is
            // read-only in every case and bound to KodZadatele like f6, in a wider box (336 versus
            // 305).
            df.Items.Add(new DataItem()
            {
                Name = "f20"
                , FriendlyName = "20. kód žadatele"
                , Location = new Point(279 + cfgMargin, cfgPage1Row6[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(336 - cfgMargin * 2, cfgPage1Row6[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Hint = "Vyberte kód žadatele"
                , ReadOnly = "true"
                , MultiLine = true
                , MaxLength = 3
                , PageID = 1
                , ListID = "KodZadatele"
                , ListValue = "Kod"
                , ListDisplay = "Popis"
            });


            // Required under #PO. p1_2 on page 3 shows this value whenever _typOsoby is not FO.
            df.Items.Add(new DataItem()
            {
                Name = "f21"
                , FriendlyName = "21. název právnické osoby"
                , Location = new Point(678 + cfgMargin, cfgPage1Row6[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(998 - cfgMargin * 2, cfgPage1Row6[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( #PO, nnt(this), true() )"
                , ReadOnly = "#FO"
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            // Unlike f9 there is no nt branch, so under #PO an empty value fails the anchored
            // six-to-eight-digit pattern. p1_3 on page 3 shows f22 in the non-FO case.
            df.Items.Add(new DataItem()
            {
                Name = "f22"
                , FriendlyName = "22. IČO"
                , Location = new Point(1739 + cfgMargin, cfgPage1Row6[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(460 - cfgMargin * 2, cfgPage1Row6[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( #PO, ismatch(this, '^\\d{6,8}$'), true() )"
                , ReadOnly = "#FO"
                , MaxLength = 8
                , MultiLine = true
                , PageID = 1
            });

            // The titles around the representative's name on Row7 mirror f10 and f13 on Row3, at
            // the same X positions, 279 and 2013.
            df.Items.Add(new DataItem()
            {
                Name = "f23"
                , FriendlyName = "23. titul"
                , Location = new Point(279 + cfgMargin, cfgPage1Row7[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(165 - cfgMargin * 2, cfgPage1Row7[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , ReadOnly = "#FO"
                , MaxLength = 5
                , MultiLine = true
                , PageID = 1
            });

            // Required under #PO, like f25. The widths 762 and 618 differ by a few units from f11
            // and f12 on Row3.
            df.Items.Add(new DataItem()
            {
                Name = "f24"
                , FriendlyName = "24. osobní jméno (popř. jména) zástupce"
                , Location = new Point(506 + cfgMargin, cfgPage1Row7[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(762 - cfgMargin * 2, cfgPage1Row7[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( #PO, nnt(this), true() )"
                , ReadOnly = "#FO"
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            // Starts at X 1332 + 5, seven units right of f12 on Row3.
            df.Items.Add(new DataItem()
            {
                Name = "f25"
                , FriendlyName = "25. příjmení zástupce"
                , Location = new Point(1332 + cfgMargin, cfgPage1Row7[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(618 - cfgMargin * 2, cfgPage1Row7[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( #PO, nnt(this), true() )"
                , ReadOnly = "#FO"
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            // Same geometry as f13 (X 2013, width 186), but on Row7 and locked under #FO.
            df.Items.Add(new DataItem()
            {
                Name = "f26"
                , FriendlyName = "26. titul"
                , Location = new Point(2013 + cfgMargin, cfgPage1Row7[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(186 - cfgMargin * 2, cfgPage1Row7[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , ReadOnly = "#FO"
                , MaxLength = 5
                , MultiLine = true
                , PageID = 1
            });

            // f27a and f27b form CheckGroup f27 on Row8, at X 332 and 1057, with no margin. Both
            // carry the same expression. It succeeds when _typOsoby equals FO, compared inline
            // rather than through #FO, or when either f(f27a) or f(f27b) is true. ReadOnly #FO
            // locks both boxes in the FO case.
            df.Items.Add(new DataItem()
            {
                Name = "f27a"
                , FriendlyName = "Zastupující osoba"
                , CheckGroup = "f27"
                , Location = new Point(332, cfgPage1Row8[0])
                , ControlType = typeof(CheckBox).ToString()
                , Size = new Size(51, cfgPage1Row8[1])
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "or(eq( s(_typOsoby), c(FO) ), f(f27a), f(f27b))"
                , ReadOnly = "#FO"
                , Hint = ""
                , MultiLine = true
                , PageID = 1
            });

            // Differs from f27a only in Name and X position. Its Validation text is identical, so
            // both boxes evaluate the same condition for the group.
            df.Items.Add(new DataItem()
            {
                Name = "f27b"
                , FriendlyName = "Zastupující osoba"
                , CheckGroup = "f27"
                , Location = new Point(1057, cfgPage1Row8[0])
                , ControlType = typeof(CheckBox).ToString()
                , Size = new Size(51, cfgPage1Row8[1])
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "or(eq( s(_typOsoby), c(FO) ), f(f27a), f(f27b))"
                , ReadOnly = "#FO"
                , Hint = ""
                , MultiLine = true
                , PageID = 1
            });

            // The PO address on Row9 and Row10 mirrors f14 to f19 field for field, with #FO and
            // #PO swapped. f28 and f30 are required, f29 is unchecked, f31 has the five-digit
            // check and f32/f33 form a pair.
            df.Items.Add(new DataItem()
            {
                Name = "f28"
                , FriendlyName = "28. obec (nebo městská část)"
                , Location = new Point(279 + cfgMargin, cfgPage1Row9[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(605 - cfgMargin * 2, cfgPage1Row9[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( #PO, nnt(this), true() )"
                , ReadOnly = "#FO"
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            // The left edge, 950 + 5, is eight units right of f15 on Row4; the width of 643
            // matches f15.
            df.Items.Add(new DataItem()
            {
                Name = "f29"
                , FriendlyName = "29. ulice (nebo část obce)"
                , Location = new Point(950 + cfgMargin, cfgPage1Row9[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(643 - cfgMargin * 2, cfgPage1Row9[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , ReadOnly = "#FO"
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            // MaxLength 20 and the #PO-gated nnt rule match f16 in the FO block.
            df.Items.Add(new DataItem()
            {
                Name = "f30"
                , FriendlyName = "30. číslo popisné / orientační"
                , Location = new Point(1659 + cfgMargin, cfgPage1Row9[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(540 - cfgMargin * 2, cfgPage1Row9[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( #PO, nnt(this), true() )"
                , ReadOnly = "#FO"
                , MaxLength = 20
                , MultiLine = true
                , PageID = 1
            });

            // Same five-digit check as f17, but gated on #PO and placed on Row10.
            df.Items.Add(new DataItem()
            {
                Name = "f31"
                , FriendlyName = "31. PSČ"
                , Location = new Point(279 + cfgMargin, cfgPage1Row10[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(224 - cfgMargin * 2, cfgPage1Row10[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( #PO, ismatch( this, '\\d{5}'), true() )"
                , ReadOnly = "#FO"
                , MaxLength = 5
                , MultiLine = true
                , PageID = 1
            });

            // Pairs with f33 the way f18 pairs with f19. Both carry the same or() over f32 and
            // f33, evaluated only under #PO.
            df.Items.Add(new DataItem()
            {
                Name = "f32"
                , FriendlyName = "32. telefon"
                , Location = new Point(566 + cfgMargin, cfgPage1Row10[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(498 - cfgMargin * 2, cfgPage1Row10[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( #PO, or(nnt(f(f32)), nnt(f(f33))), true)"
                , ReadOnly = "#FO"
                , MaxLength = 18
                , MultiLine = true
                , PageID = 1
            });

            // Width 1072 is one unit wider than f19, so the right edge is 1127 + 1072 = 2199.
            df.Items.Add(new DataItem()
            {
                Name = "f33"
                , FriendlyName = "33. e-mail"
                , Location = new Point(1127 + cfgMargin, cfgPage1Row10[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(1072 - cfgMargin * 2, cfgPage1Row10[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( #PO, or(nnt(f(f32)), nnt(f(f33))), true)"
                , ReadOnly = "#FO"
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            // From here through f44 no item sets ReadOnly, so these stay editable for both
            // applicant types. f34 spans nearly the whole row (1918 wide) and allows 130
            // characters.
            df.Items.Add(new DataItem()
            {
                Name = "f34"
                , FriendlyName = "34. název právnické osoby"
                , Location = new Point(279 + cfgMargin, cfgPage1Row11[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(1918 - cfgMargin * 2, cfgPage1Row11[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 130
                , MultiLine = true
                , PageID = 1
            });

            // Row12 repeats the title, first name, surname and title layout of Row3 and Row7, with
            // empty Validation on all four.
            df.Items.Add(new DataItem()
            {
                Name = "f35"
                , FriendlyName = "35. titul"
                , Location = new Point(279 + cfgMargin, cfgPage1Row12[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(162 - cfgMargin * 2, cfgPage1Row12[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 5
                , MultiLine = true
                , PageID = 1
            });

            // Width 763 - 10 = 753, starting at X 511.
            df.Items.Add(new DataItem()
            {
                Name = "f36"
                , FriendlyName = "36. osobní jméno (popř. jména)"
                , Location = new Point(506 + cfgMargin, cfgPage1Row12[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(763 - cfgMargin * 2, cfgPage1Row12[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            df.Items.Add(new DataItem()
            {
                Name = "f37"
                , FriendlyName = "37. příjmení"
                , Location = new Point(1332 + cfgMargin, cfgPage1Row12[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(617 - cfgMargin * 2, cfgPage1Row12[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            df.Items.Add(new DataItem()
            {
                Name = "f38"
                , FriendlyName = "38. titul"
                , Location = new Point(2013 + cfgMargin, cfgPage1Row12[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(185 - cfgMargin * 2, cfgPage1Row12[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 5
                , MultiLine = true
                , PageID = 1
            });

            // Row13 repeats the address layout of Row9 at the same X positions (279, 950 and
            // 1659), and all three boxes have empty Validation.
            df.Items.Add(new DataItem()
            {
                Name = "f39"
                , FriendlyName = "39. obec (nebo městská část)"
                , Location = new Point(279 + cfgMargin, cfgPage1Row13[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(604 - cfgMargin * 2, cfgPage1Row13[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            df.Items.Add(new DataItem()
            {
                Name = "f40"
                , FriendlyName = "40. ulice (nebo část obce)"
                , Location = new Point(950 + cfgMargin, cfgPage1Row13[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(642 - cfgMargin * 2, cfgPage1Row13[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            df.Items.Add(new DataItem()
            {
                Name = "f41"
                , FriendlyName = "41. číslo popisné / orientační"
                , Location = new Point(1659 + cfgMargin, cfgPage1Row13[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(538 - cfgMargin * 2, cfgPage1Row13[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 20
                , MultiLine = true
                , PageID = 1
            });

            // The only checked field in the f34 to f44 block. An empty value passes via the
            // nt(this) branch; otherwise the five-digit pattern applies. The branches are ordered
            // opposite to f17, with true() as the then-branch.
            df.Items.Add(new DataItem()
            {
                Name = "f42"
                , FriendlyName = "42. PSČ"
                , Location = new Point(279 + cfgMargin, cfgPage1Row14[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(224 - cfgMargin * 2, cfgPage1Row14[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( nt(this), true() , ismatch( this, '\\d{5}'))"
                , MaxLength = 5
                , MultiLine = true
                , PageID = 1
            });

            // Unlike f18 and f32, this phone field has no pairing rule with the e-mail beside it.
            df.Items.Add(new DataItem()
            {
                Name = "f43"
                , FriendlyName = "43. telefon"
                , Location = new Point(566 + cfgMargin, cfgPage1Row14[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(497 - cfgMargin * 2, cfgPage1Row14[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 18
                , MultiLine = true
                , PageID = 1
            });

            df.Items.Add(new DataItem()
            {
                Name = "f44"
                , FriendlyName = "44. e-mail"
                , Location = new Point(1127 + cfgMargin, cfgPage1Row14[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(1071 - cfgMargin * 2, cfgPage1Row14[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = ""
                , MaxLength = 50
                , MultiLine = true
                , PageID = 1
            });

            // First page 2 item. ReadOnly #FO makes it editable only outside the FO case. No
            // Validation is set, so nothing requires a value.
            df.Items.Add(new DataItem()
            {
                Name = "f45"
                , FriendlyName = "45. identifikace osob s podílem v osobě žadatele"
                , Location = new Point(279 + cfgMargin, cfgPage2Row1[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(1918 - cfgMargin * 2, cfgPage2Row1[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , ReadOnly = "#FO"
                , MaxLength = 300
                , MultiLine = true
                , PageID = 2
            });

            // Same rules and size as f45, on the next 176-high row.
            df.Items.Add(new DataItem()
            {
                Name = "f46"
                , FriendlyName = "46. identifikace osob, v nichž má žadatel přímý podíl"
                , Location = new Point(279 + cfgMargin, cfgPage2Row2[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(1918 - cfgMargin * 2, cfgPage2Row2[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , ReadOnly = "#FO"
                , MaxLength = 300
                , MultiLine = true
                , PageID = 2
            });

            // nnt(this) with no applicant-type gate, so the rule applies under FO and PO alike.
            df.Items.Add(new DataItem()
            {
                Name = "f47"
                , FriendlyName = "47. název pěněžního ústavu"
                , Location = new Point(279 + cfgMargin, cfgPage2Row3[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(1918 - cfgMargin * 2, cfgPage2Row3[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "nnt(this)"
                , MaxLength = 100
                , MultiLine = true
                , PageID = 2
            });

            // The pattern is an optional prefix of one to six digits with a hyphen, then one to
            // ten digits, a slash and four digits, anchored at both ends. For example, 12-345/6789
            // and 345/6789 pass, while 345/678 fails. Unlike most fields, MultiLine is not set.
            df.Items.Add(new DataItem()
            {
                Name = "f48"
                , FriendlyName = "48. číslo účtu"
                , Location = new Point(279 + cfgMargin, cfgPage2Row4[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(1198 - cfgMargin * 2, cfgPage2Row4[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "ismatch(this, '^(\\d{1,6}\\-)?\\d{1,10}\\/\\d{4}$')"
                , Hint = "číslo účtu"
                , MaxLength = 50
                , PageID = 2
            });

            // No Validation is set; only MaxLength 10 bounds the value.
            df.Items.Add(new DataItem()
            {
                Name = "f49"
                , FriendlyName = "49. specifický symbol"
                , Location = new Point(1540 + cfgMargin, cfgPage2Row4[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(658 - cfgMargin * 2, cfgPage2Row4[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Hint = "specifický symbol"
                , MaxLength = 10
                , PageID = 2
            });


            // f50a to f50e split the page 3 table total by code. Each sums f(dt18) over the rows
            // of dt, comparing the first three characters of dt13 with c(D.a), c(D.b), c(D.c),
            // c(D.d) or c(D.e); non-matching rows add c(0). A row matching c(D.c) therefore counts
            // toward f50c only. The boxes use literal coordinates, right alignment and Format
            // 0.00.
            df.Items.Add(new DataItem()
            {
                Name = "f50a"
                , FriendlyName = "50. Požadovaná výše fin. příspěvku"
                , Location = new Point(1540, 1715)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(420, 49)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , ReadOnly = "true"
                , Formula = "sum(dt, if( eq( left(f(dt13),'3'), c(D.a) ),  f(dt18), c(0)) )"
                , AlignRight = true
                , Format = "0.00"
                , PageID = 2
            });
            // The literal Y values step 1715, 1771, 1826, 1881, 1936 and 1992 down the printed
            // column, with heights of 48 or 49.
            df.Items.Add(new DataItem()
            {
                Name = "f50b"
                , FriendlyName = "50. Požadovaná výše fin. příspěvku"
                , Location = new Point(1540, 1771)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(420, 48)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , ReadOnly = "true"
                , Formula = "sum(dt, if( eq( left(f(dt13),'3'), c(D.b) ),  f(dt18), c(0)) )"
                , AlignRight = true
                , Format = "0.00"
                , PageID = 2
            });
            df.Items.Add(new DataItem()
            {
                Name = "f50c"
                , FriendlyName = "50. Požadovaná výše fin. příspěvku"
                , Location = new Point(1540, 1826)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(420, 48)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , ReadOnly = "true"
                , Formula = "sum(dt, if( eq( left(f(dt13),'3'), c(D.c) ),  f(dt18), c(0)) )"
                , AlignRight = true
                , Format = "0.00"
                , PageID = 2
            });
            df.Items.Add(new DataItem()
            {
                Name = "f50d"
                , FriendlyName = "50. Požadovaná výše fin. příspěvku"
                , Location = new Point(1540, 1881)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(420, 48)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , ReadOnly = "true"
                , Formula = "sum(dt, if( eq( left(f(dt13),'3'), c(D.d) ),  f(dt18), c(0)) )"
                , AlignRight = true
                , Format = "0.00"
                , PageID = 2
            });
            df.Items.Add(new DataItem()
            {
                Name = "f50e"
                , FriendlyName = "50. Požadovaná výše fin. příspěvku"
                , Location = new Point(1540, 1936)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(420, 49)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , ReadOnly = "true"
                , Formula = "sum(dt, if( eq( left(f(dt13),'3'), c(D.e) ),  f(dt18), c(0)) )"
                , AlignRight = true
                , Format = "0.00"
                , PageID = 2
            });
            // Totals dt18 over every row regardless of dt13, and floor() drops the fraction, so a
            // table total of 151.1 shows as 151.00. Rows whose dt13 matches none of the five codes
            // count here but in none of f50a to f50e. p1_18sum on page 3 uses the identical
            // formula.
            df.Items.Add(new DataItem()
            {
                Name = "f50sum"
                , FriendlyName = "50. Požadovaná výše fin. příspěvku"
                , Location = new Point(1540, 1992)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(420, 48)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , ReadOnly = "true"
                , Formula = "floor(sum(dt, f(dt18) ))"
                , AlignRight = true
                , Format = "0.00"
                , PageID = 2
            });
            
            // Free text on page 2 Row5, with no Validation.
            df.Items.Add(new DataItem()
            {
                Name = "f51"
                , FriendlyName = "51. čestné prohlášení - v (místo)"
                , Location = new Point(279 + cfgMargin, cfgPage2Row5[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(578 - cfgMargin * 2, cfgPage2Row5[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Hint = "čestné prohlášení - v (místo)"
                , MaxLength = 50
                , MultiLine = true
                , PageID = 2
            });

            // An empty value passes through the nt(this) branch. Otherwise a day, month and year
            // pattern with dots and optional spaces applies, for both applicant types.
            df.Items.Add(new DataItem()
            {
                Name = "f52"
                , FriendlyName = "52. čestné prohlášení - dne (datum)"
                , Location = new Point(920 + cfgMargin, cfgPage2Row5[0] + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(348 - cfgMargin * 2, cfgPage2Row5[1] - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , Validation = "if( nt(this), true, ismatch( this, '\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}'))"
                , Hint = "správný formát DD.MM.RRRR"
                , MaxLength = 10
                , MultiLine = true
                , PageID = 2
            });  



            // strana3

            df.Items.Add(new DataItem()
            {
                Name = "p1_1"
                , FriendlyName = "strana přílohy"
                , Location = new Point(2968, 302)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(321, 81)
                , FontName = cfgFont
                , FontSize = 30
                , ReadOnly = "true"
                , FormulaRuntime = "r('PageNumInSection')"
                , PageID = 3
            });

            // Read-only mirror of the applicant's identity on page 3. In the FO case it joins f11
            // and f12 with one space; for any other _typOsoby value it shows f21.
            df.Items.Add(new DataItem()
            {
                Name = "p1_2"
                , FriendlyName = "Osobní jméno a příjmení (FO) / Název žadatele (PO)"
                , Location = new Point(224 + cfgMargin, 446 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(1476 - cfgMargin * 2, 82 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , ReadOnly = "true"
                , Formula = "if( eq( s(_typOsoby), c(FO)), concat(f(f11), ' ', f(f12)), f(f21))"
                , MultiLine = true
                , PageID = 3
            });

            // In the FO case it shows f9, or falls back to f7 when nt(f(f9)) holds; in any other
            // case it shows f22.
            df.Items.Add(new DataItem()
            {
                Name = "p1_3"
                , FriendlyName = "IČO nebo datum narození"
                , Location = new Point(1795 + cfgMargin, 446 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(1022 - cfgMargin * 2, 82 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , ReadOnly = "true"
                , Formula = "if( eq( s(_typOsoby), c(FO)), if(nt(f(f9)), f(f7), f(f9)), f(f22) )"
                , MultiLine = true
                , PageID = 3
            });

            // p1_5 and p1_6 share Y 535 + 5, height 104 - 10 and width 408 - 10 in the page 3
            // header area.
            df.Items.Add(new DataItem()
            {
                Name = "p1_5"
                , FriendlyName = "období platnosti LHP / LHO"
                , Location = new Point(508 + cfgMargin, 535 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(408 - cfgMargin * 2, 104 - cfgMargin * 2)
                , FontName = cfgFont
                , BackColor = cfgColor
                , FontSize = cfgFontSize
                , ReadOnly = "true"
                , MultiLine = true
                , PageID = 3
            });

            df.Items.Add(new DataItem()
            {
                Name = "p1_6"
                , FriendlyName = "kód LHC / ZO"
                , Location = new Point(1127 + cfgMargin, 535 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(408 - cfgMargin * 2, 104 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , ReadOnly = "true"
                , MultiLine = true
                , PageID = 3
            });

            // Editable and unchecked. At 240 wide it is the narrowest box on the 535 row.
            df.Items.Add(new DataItem()
            {
                Name = "p1_7"
                , FriendlyName = "výměra lesního majetku v rámci uvedeného LHC / ZO"
                , Location = new Point(2072 + cfgMargin, 535 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(240 - cfgMargin * 2, 104 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , PageID = 3
            });

            // Must match one or two digits, a slash and four digits, anchored, such as N/NNNN or
            // NN/NNNN. Unlike dt15, this check does not depend on dt13.
            df.Items.Add(new DataItem()
            {
                Name = "p1_8"
                , FriendlyName = "zahájení prací (mesíc / rok)"
                , Location = new Point(2810 + cfgMargin, 535 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(478 - cfgMargin * 2, 104 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')"
                , Hint = "správný tvar MM/RRRR"
                , BackColor = cfgColor
                , PageID = 3
            });

            // Repeating table on page 3. Other expressions reach it by the name dt: f50a to
            // f50sum, p1_18sum, and the POPIS, HODNOTA and JEDNOTKA formulas (Table = "dt"), so
            // the name must stay in step with them. Width 3070 is one more than the column widths
            // added below, 401 + 207 + 127 + 174 + 206 + 193 + 512 + 269 + 208 + 58 + 177 + 270 +
            // 267 = 3069.
            DataItem dt = new DataItem()
            {
                Name = "dt"
                ,Location = new Point(222, 850)
                ,ControlType = typeof(DataTablePanel).ToString()
                ,Size = new Size(3070, 848 )
                ,FontName = cfgFont
                ,FontSize = 20
                ,BackColor = "Silver"
                ,MaxHeight = 1200
                ,PageID = 3
            };
            
            // RowPadding is the only table option set. Columns are added in the order below, which
            // places dt6 between dt11 and dt12 rather than in numeric order.
            dt.Table = new DataItemTable()
            {
				RowPadding = 1
            };

            // Soft check: the listval lookup of this row's dt13 in the Identifikace list with 9
            // decides whether nnt(this) is required. The third argument of each conditional lookup
            // (9, 10, 11, 12, 15, 16) matches the column's own number, so the list entry for the
            // chosen code decides which cells are checked.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt9"
                ,FriendlyName = "Katastrální území"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(401, 0)
                ,ValidationSoft = "if( listval( c(Identifikace), f(dt13), c(9) ), nnt(this), true)"
                ,ValidationSoftMessage = "Není vyplněno katastrální území"
                ,MaxLength = 30
				,MultiLine = true
            });
            // Same conditional soft check as dt9, using 10, with its own message and MaxLength 10.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt10"
                ,FriendlyName = "Číslo parcely"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(207, 0)
				,ValidationSoft = "if( listval( c(Identifikace), f(dt13), c(10) ), nnt(this), true)"
                ,ValidationSoftMessage = "Není vyplněno číslo parcely"
                ,MaxLength = 10
				,MultiLine = true
            });
            
            // A hard Validation rather than a soft one: when the lookup with 11 holds, the value
            // must pass inlist() against KodVlastnictvi. MaxLength 1 limits it to single-character
            // codes.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt11"
                ,FriendlyName = "Kód vlastnictví"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(127, 0)
                ,MaxLength = 1
                ,Validation = "if( listval( c(Identifikace), f(dt13), c(11) ), inlist(), true)"
                ,ListID = "KodVlastnictvi"
                ,ListValue = "Kod"
                ,ListDisplay = "Popis"
            });

             // No validation and no list binding; free text up to 17 characters.
             dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt6"
                ,FriendlyName = "kód LHC / ZO"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(174, 0)
				,MaxLength = 17
				,MultiLine = true
            });
            
            // Conditional soft check with 12, like dt9, but with no ValidationSoftMessage set.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt12"
                ,FriendlyName = "JPRL"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(206, 0)
				,MaxLength = 17
                ,ValidationSoft = "if( listval( c(Identifikace), f(dt13), c(12) ), nnt(this), true)"
				,MultiLine = true
            });
             
            // The row's code column. dt14, dt16b and dt17 (and through dt17, dt18) read the
            // Identifikace list with this value, as do the conditional checks on dt9 to dt16a, and
            // f50a to f50e group rows by its first three characters. Its own inlist() check is
            // unconditional.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt13"
                ,FriendlyName = "Identifikace"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(193, 0)
                ,Validation = "inlist()"
                ,ListID = "Identifikace"
                ,ListValue = "Kod"
                ,ListDisplay = "Popis"
            });

            // Formula text comes from the _POPIS field, which is the same text as the POPIS named
            // formula in AddFormulas.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt14"
                ,FriendlyName = "Stručný popis"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(512, 0)
                ,Formula = _POPIS
                ,ReadOnly = "true"
				,MultiLine = true
            });

            // When the lookup with 15 holds, the value must contain one or two digits, a slash and
            // four digits. No MaxLength is set.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt15"
                ,FriendlyName = "Ukončení prací"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(269, 0)
                ,Validation = "if( listval( c(Identifikace), f(dt13), c(15) ), ismatch(this, '\\d{1,2}/\\d{4}'), true)"
                ,Hint = "Zadejte měsíc a rok - správný tvar MM/RRRR"
            }); 

            // When the lookup with 16 holds, the value must be digits with an optional comma and
            // further digits, anchored. So 12 and 12,5 pass, 12.5 fails, and 12, passes because
            // \d* allows zero digits.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt16a"
                ,FriendlyName = "Počet tech. jednotek"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(208, 0)
                ,Validation = "if( listval( c(Identifikace), f(dt13), c(16) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)"
                ,AlignRight = true
            });

            // Unit label read from the list via _JEDNOTKA. At 58 wide it is the narrowest column.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt16b"
                ,FriendlyName = "tech. jednotka"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(58, 0)
                ,Formula = _JEDNOTKA
                ,ReadOnly = "true"
            });

            // Rate read from the list via _HODNOTA. Because it is read-only, a row's rate changes
            // only when its dt13 changes.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt17"
                ,FriendlyName = "Sazba"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(177, 0)
                ,Formula = _HODNOTA
                ,AlignRight = true
                ,ReadOnly = "true"
            });

            // Per-row amount from mult of dt16a and dt17; for example, 2,5 units at a rate of 400
            // gives 1000. Every total (f50a to f50e, f50sum and p1_18sum) sums this column.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt18"
                ,FriendlyName = "požadovaný finanční příspěvek"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(270, 0)
                ,Formula = "mult( f(dt16a), f(dt17) )"
                ,AlignRight = true
                ,ReadOnly = "true"
            });

            
            // Last column. Its 267 width completes the 3069 total of column widths.
            dt.Table.Columns.Add(new DataItem()
            {
                Name = "dt19"
                ,FriendlyName = "schválený finanční příspěvek"
                ,ControlType = typeof(TextBox).ToString()
                ,Size = new Size(267, 0)
                ,ReadOnly = "true"
            });

            // Added only after all its columns are in place, so the panel is complete when it
            // enters df.Items.
            df.Items.Add(dt);

            // SectionName p1sum matches the DataSummary section that AddPages defines at Y 1694
            // with height 784, and this box's Y of 1710 + 5 falls inside that band. Same
            // floor(sum) formula as f50sum.
            df.Items.Add(new DataItem()
            {
                Name = "p1_18sum"
                , FriendlyName = "požadovaný finanční příspěvek - celkem"
                , Location = new Point(2755 + cfgMargin, 1710 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(215 - cfgMargin * 2, 66 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , Formula = "floor(sum(dt, f(dt18) ))"
                , ReadOnly = "true"
                , PageID = 3
                , SectionName = "p1sum"
            });

            // p1_20 to p1_24 also carry SectionName p1sum and are free text limited to 50
            // characters. Their Y values, 1891 and 2035, lie within the band from 1694 to 2478.
            df.Items.Add(new DataItem()
            {
                Name = "p1_20"
                , FriendlyName = "v (e)"
                , Location = new Point(224 + cfgMargin, 1891 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(754 - cfgMargin * 2, 86 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , MultiLine = true
                , MaxLength = 50
                , PageID = 3
                , SectionName = "p1sum"
            });

            df.Items.Add(new DataItem()
            {
                Name = "p1_21"
                , FriendlyName = "dne"
                , Location = new Point(1034 + cfgMargin, 1891 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(742 - cfgMargin * 2, 86 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , MultiLine = true
                , MaxLength = 50
                , PageID = 3
                , SectionName = "p1sum"
            });

            df.Items.Add(new DataItem()
            {
                Name = "p1_23"
                , FriendlyName = "osobní jméno (jména) a příjmení OLH"
                , Location = new Point(224 + cfgMargin, 2035 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(754 - cfgMargin * 2, 96 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , MultiLine = true
                , MaxLength = 50
                , PageID = 3
                , SectionName = "p1sum"
            });

            df.Items.Add(new DataItem()
            {
                Name = "p1_24"
                , FriendlyName = "kontakt na OLH"
                , Location = new Point(1034 + cfgMargin, 2035 + cfgMargin)
                , ControlType = typeof(TextBox).ToString()
                , Size = new Size(742 - cfgMargin * 2, 96 - cfgMargin * 2)
                , FontName = cfgFont
                , FontSize = cfgFontSize
                , BackColor = cfgColor
                , MultiLine = true
                , MaxLength = 50
                , PageID = 3
                , SectionName = "p1sum"
            });
			
			// Registers the four lists named by ListID values above: TypOsoby (_typOsoby),
			// KodZadatele (f6, f20), KodVlastnictvi (dt11) and Identifikace (dt13 and every
			// listval call).
			this.AddLists(df);

			return df;
		}

        /// <summary>
        /// _POPIS, _HODNOTA and _JEDNOTKA are instance field initializers, so they are assigned
        /// before InitTest runs even though they appear after it. Their text is identical to the
        /// POPIS, HODNOTA and JEDNOTKA named formulas.
        /// </summary>
        private string _POPIS = "listval( c(Identifikace), f(dt13), c(Popis) )";

        private string _HODNOTA = "listval( c(Identifikace), f(dt13), c(Hodnota) )";

        private string _JEDNOTKA = "listval( c(Identifikace), f(dt13), c(Jednotka) )";

        /// <summary>
        /// Registers five named formulas. Three are bound to table dt and read the Identifikace
        /// list with the row's dt13. FO and PO compare _typOsoby with FO and PO and match the #FO
        /// and #PO names used in the ReadOnly and Validation text above.
        /// </summary>
        private void AddFormulas(DataForm df)
        {
			df.Formulas.Add(new DataFormula()
			{
				Name = "POPIS"
				,Table = "dt"
				,Formula = "listval( c(Identifikace), f(dt13), c(Popis) )"
			});
			
			df.Formulas.Add(new DataFormula()
			{
				Name = "HODNOTA"
				,Table = "dt"
				,Formula = "listval( c(Identifikace), f(dt13), c(Hodnota) )"
			});
			
			df.Formulas.Add(new DataFormula()
			{
				Name = "JEDNOTKA"
				,Table = "dt"
				,Formula = "listval( c(Identifikace), f(dt13), c(Jednotka) )"
			});

            // At most one of FO and PO can hold at a time, since each compares the same _typOsoby
            // value with a different constant.
            df.Formulas.Add(new DataFormula()
            {
                Name = "FO"
                ,Formula = "eq(s(_typOsoby), c(FO))"
            });

            df.Formulas.Add(new DataFormula()
            {
                Name = "PO"
                ,Formula = "eq(s(_typOsoby), c(PO))"
            });

        }

        /// <summary>
        /// Pages 1 and 2 carry only a background image. Page 3 is landscape, allows new instances
        /// (AllowNew) and has a PdfPage split into header, data and summary sections.
        /// </summary>
        private void AddPages(DataForm df)
        {
			df.Pages.Add(new DataPage()
			{
				PageID = 1
				,ImageName = "syrerel-zpfp-D-epst-1-p1.png"
			});

			df.Pages.Add(new DataPage()
			{
				PageID = 2
				,ImageName = "syrerel-zpfp-D-epst-1-p2.png"
			});
			
			// The header section covers the full 3507 by 2480 landscape sheet with its own image.
			// The summary band starts at 1694 and is 784 high, ending at 2478. The data section
			// sets no location or size.
			DataPagePdf pagePdf = new DataPagePdf()
			{
				Sections =
				{
					new DataPagePdfSection()
					{
						// Items refer to these section names through SectionName; p1sum is used by
						// p1_18sum and p1_20 to p1_24.
						Name = "p1header"
						,SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader
						,Location = new Point(0, 0)
						,Size = new Size(3507, 2480)
						,ImageName = "syrerel-zpfp-D-epst-1-ph-p3.png"
					},
					new DataPagePdfSection()
					{
						Name = "p1data"
						,SectionType = DataPagePdfSection.DataPagePdfSectionType.Data
					},
					new DataPagePdfSection()
					{
						Name = "p1sum"
						,SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary
						,Location = new Point(0, 1694) 
						,Size = new Size(3507, 784)
						,ImageName = "syrerel-zpfp-D-epst-1-pf-p3.png"
					}
				}
			}
			;

			// PageID 3 ties this page to every item with PageID 3, including dt. Those items use X
			// coordinates up to about 3290, consistent with the landscape width.
			df.Pages.Add(new DataPage()
			{
				PageID = 3
				,ImageName = "syrerel-zpfp-D-epst-1-p3.png"
				,Landscape = true
				,PageType = "p3"
				,AllowNew = true
				,PdfPage = pagePdf
			});
			
        }

		/// <summary>
		/// Adds _typOsoby, which the FO and PO formulas and several inline expressions read through
		/// s(_typOsoby). It has no Location and uses PageID 0 rather than one of the three page
		/// IDs. Its choices come from the TypOsoby list, storing TypID and showing Typ.
		/// </summary>
		private void AddStartup(DataForm df)
		{
			df.Items.Add(new DataItem()
			{
				Name = "_typOsoby"
				,FriendlyName = "Žadatel"
				,ControlType = "System.Windows.Forms.DropDownList"
				,Size = new Size(222, 42)
				,Hint = "Zvolte typ osoby, která žádá o dotaci"
				,PageID = 0
				,ListID = "TypOsoby"
				,ListValue = "TypID"
				,ListDisplay = "Typ"
			});
		}

		private void AddLists(DataForm df)
		{
			// Each list is built from the text returned by a SyrerelLists method and registered
			// under the ID the items use. Identifikace is loaded from IdentifikaceD.
			df.Lists.Add(DataList.LoadFromString("TypOsoby", SyrerelLists.TypOsoby()));
			df.Lists.Add(DataList.LoadFromString("KodZadatele", SyrerelLists.KodZadatele()));
			df.Lists.Add(DataList.LoadFromString("KodVlastnictvi", SyrerelLists.KodVlastnictvi()));
			df.Lists.Add(DataList.LoadFromString("Identifikace", SyrerelLists.IdentifikaceD()));
		}
    }
}
