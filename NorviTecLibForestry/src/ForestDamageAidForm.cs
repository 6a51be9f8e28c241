/*
 * Builds the definition of a three-page fillable form: a startup type selector, applicant and
 * payment fields on pages 1 and 2, and a landscape page 3 with an editable row table and computed
 * totals. InitTest creates the DataForm, sets view and CSV export options and attaches an
 * Evaluator. It then calls AddPages, AddStartup and AddFormulas, adds every field and the dt
 * table, and calls AddLists last. Rules are stored as expression strings in Validation, ReadOnly
 * and Formula. These strings name other items, named formulas with a leading # and lists by
 * ListID, so a rename must be carried into every string that mentions it. The _typOsoby selector
 * drives the FO and PO formulas, which decide which page-1 block is locked and which rules apply.
 */
using NorviTec.Cls;
using NorviTec.Cls.Test;
using System.Drawing;
using System.Windows.Forms;

namespace NorviTec.Lib.Forestry
{
	/// <summary>
	/// Implements ITestInit through InitTest alone. Every other member is configuration that
	/// InitTest reads while it builds items: layout numbers, font and colour settings, and
	/// expression text.
	/// </summary>
	public class ForestDamageAidForm : ITestInit
	{
		/// <summary>
		/// Returns a newly built DataForm on each call, with nothing cached. Items go in this
		/// order: the startup selector from AddStartup, page 1 fields f4–f44, page 2 fields f45–f52
		/// with the f50 totals, page 3 header boxes, the dt table, and the boxes of the p1sum
		/// section.
		/// </summary>
		public DataForm InitTest()
		{
			// The form is created from this class's runtime type, and every setting and collection
			// below is filled on this one instance.
			DataForm dataForm = DataForm.DataFormFromType( GetType() );
			dataForm.DisplayName = "Formulář - (A) FP na obnovu lesů poškozených imisemi";
            dataForm.DisplayDescription = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA OPATŘENÍ K OBNOVĚ LESŮ POŠKOZENÝCH IMISEMI A LESŮ CHŘADNOUCÍCH VINOU ANTROPOGENNÍCH VLIVŮ";
			
			dataForm.StartZoom		= 40;
			dataForm.EnableCSV		= true;
			dataForm.HideModel		= true;
			dataForm.HidePDF		= true;
			// The CSV flags are combined with bitwise OR. UseCustomExtension goes together with
			// the CSVCustomExtension and CSVCustomExtensionName values set on the next two lines.
			dataForm.CSVOptions		= DataForm.CSVOption.MarkInactive | DataForm.CSVOption.NormalizeDateTime | DataForm.CSVOption.PrefixWarning | DataForm.CSVOption.RemoveNewLines | DataForm.CSVOption.SaveKeyValueOnly | DataForm.CSVOption.UseCustomExtension;
			dataForm.CSVCustomExtension		=  ".syrerel";
			dataForm.CSVCustomExtensionName	= "Podání SYREREL";
			dataForm.CSVPrefixWarning		= "";
			dataForm.FormOptions = DataForm.FormOption.QuickResizePanel;
            // The evaluator is created while the form has no pages, items, formulas or lists yet.
            // The Validation, Formula and ReadOnly strings attached below are plain text on the
            // items, and the evaluator works on them for this form.
            dataForm.Evaluator = new Evaluator(dataForm);
			

            // Page 1, 2 and 3 are defined here to match the PageID values on the items below. The
            // startup selector uses PageID 0, which is not one of these pages.
            AddPages(dataForm);
            AddStartup(dataForm);
            // Registers the named formulas FO, PO, POPIS, HODNOTA and JEDNOTKA. Item strings refer
            // to these as #FO, #PO and #JEDNOTKA, so renaming one here means editing those strings
            // as well.
            AddFormulas(dataForm);

			// Every margined box follows this pattern. With cfgMargin 5 and row 1 at top 678 with
			// height 106, f4 lands at (716, 683) with size (254, 96), which gives a 5-pixel inset
			// on every side of the printed cell. The rule passes when nt(this) holds and otherwise
			// requires positiveint.
			dataForm.Items.Add( new DataItem(){Name = "f4", FriendlyName = "4. počet příloh", Location = new Point( 711 + cfgMargin , cfgPage1Row1[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(264 - cfgMargin*2, cfgPage1Row1[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( nt(this), true, positiveint(this))", MaxLength=5, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f5", FriendlyName = "5. počet listů příloh", Location = new Point( 1039 + cfgMargin , cfgPage1Row1[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(379 - cfgMargin*2, cfgPage1Row1[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( nt(this), true, positiveint(this))", MaxLength=5, MultiLine = true, PageID = 1} );
			// ReadOnly is the fixed string "true", so f6 is filled only by picking from the
			// KodZadatele list. The value kept is the Kod column and the text shown is the Popis
			// column.
			dataForm.Items.Add( new DataItem(){Name = "f6", FriendlyName = "6. kód žadatele", Location = new Point( 279 + cfgMargin , cfgPage1Row2[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(305 - cfgMargin*2, cfgPage1Row2[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Hint="Vyberte kód žadatele", ReadOnly="true", MultiLine = true, MaxLength=3, PageID = 1, ListID = "KodZadatele", ListValue = "Kod", ListDisplay = "Popis" } );
			// The date is checked only while #FO holds. It must be one or two digits, a dot, an
			// optional space, one or two digits, a dot, an optional space and four digits,
			// anchored at both ends. For example 5. 3.1990 and 05.03.1990 pass, while 05.03.90
			// fails. Under #PO the box is locked and any value passes.
			dataForm.Items.Add( new DataItem(){Name = "f7", FriendlyName = "7. datum narození", Location = new Point( 647 + cfgMargin , cfgPage1Row2[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(350 - cfgMargin*2, cfgPage1Row2[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #FO, ismatch( this, '^\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}$'), true )", Hint = "Vyplňte datum narození. Správný formát DD.MM.RRRR", ReadOnly = "#PO", MaxLength=10, MultiLine = true, PageID = 1} );
			// Under #FO an nt value passes. Otherwise the value must be six digits, a slash and
			// three or four digits, anchored at both ends. 123456/7890 is 11 characters, exactly
			// the MaxLength.
			dataForm.Items.Add( new DataItem(){Name = "f8", FriendlyName = "8. rodné číslo", Location = new Point( 1061 + cfgMargin , cfgPage1Row2[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(584 - cfgMargin*2, cfgPage1Row2[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if(#FO, if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$')), true)", ReadOnly = "#PO", MaxLength=11, Hint = "Vyplňte rodné číslo. Správný formát NNNNNN/NNNn", MultiLine = true, PageID = 1} );
			// The whole value must be six to eight digits.
			dataForm.Items.Add( new DataItem(){Name = "f9", FriendlyName = "9. IČO (bylo-li přiděleno)", Location = new Point( 1709 + cfgMargin , cfgPage1Row2[0] + cfgMargin), Size = new Size(490 - cfgMargin*2, cfgPage1Row2[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)", Hint = "Vyplňte IČ. Správný formát NNNNNNNN", ReadOnly = "#PO", MaxLength=8, MultiLine = true, PageID = 1} );
			// The title boxes have an empty Validation string, so MaxLength 5 is their only limit.
			// They still follow the #PO lock like the rest of this block.
			dataForm.Items.Add( new DataItem(){Name = "f10", FriendlyName = "10. titul", Location = new Point( 279 + cfgMargin , cfgPage1Row3[0] + cfgMargin), Size = new Size(165 - cfgMargin*2, cfgPage1Row3[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", ReadOnly = "#PO", MaxLength=5, MultiLine = true, PageID = 1} );
			// The name, surname, municipality and house-number boxes (f11, f12, f14, f16) require
			// nnt(this) under #FO. When #FO does not hold they pass unconditionally.
			dataForm.Items.Add( new DataItem(){Name = "f11", FriendlyName = "11. osobní jméno (popř. jména)", Location = new Point( 506 + cfgMargin , cfgPage1Row3[0] + cfgMargin), Size = new Size(756 - cfgMargin*2, cfgPage1Row3[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f12", FriendlyName = "12. příjmení", Location = new Point( 1325 + cfgMargin , cfgPage1Row3[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(624 - cfgMargin*2, cfgPage1Row3[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f13", FriendlyName = "13. titul", Location = new Point( 2013 + cfgMargin , cfgPage1Row3[0] + cfgMargin), Size = new Size(186 - cfgMargin*2, cfgPage1Row3[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", ReadOnly = "#PO", MaxLength=5, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f14", FriendlyName = "14. obec", Location = new Point( 279 + cfgMargin , cfgPage1Row4[0] + cfgMargin), Size = new Size(600 - cfgMargin*2, cfgPage1Row4[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f15", FriendlyName = "15. ulice", Location = new Point( 942 + cfgMargin , cfgPage1Row4[0] + cfgMargin), Size = new Size(643 - cfgMargin*2, cfgPage1Row4[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", ReadOnly = "#PO", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f16", FriendlyName = "16. číslo popisné / orientační", Location = new Point( 1649 + cfgMargin , cfgPage1Row4[0] + cfgMargin), Size = new Size(549 - cfgMargin*2, cfgPage1Row4[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength=20, MultiLine = true, PageID = 1} );
			// The five-digit postal-code pattern is checked only while #FO holds, and MaxLength 5
			// caps what can be typed.
			dataForm.Items.Add( new DataItem(){Name = "f17", FriendlyName = "17. PSČ", Location = new Point( 279 + cfgMargin , cfgPage1Row5[0] + cfgMargin), Size = new Size(224 - cfgMargin*2, cfgPage1Row5[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #FO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#PO", MaxLength=5, MultiLine = true, PageID = 1} );
			// f18 and f19 carry the identical rule, written with f(f18) and f(f19) rather than
			// this. Under #FO, at least one of nnt(f18) and nnt(f19) must hold, so both boxes get
			// the same result: filling either one satisfies the pair.
			dataForm.Items.Add( new DataItem(){Name = "f18", FriendlyName = "18. telefon", Location = new Point( 566 + cfgMargin , cfgPage1Row5[0] + cfgMargin), Size = new Size(498 - cfgMargin*2, cfgPage1Row5[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #FO, or(nnt(f(f18)), nnt(f(f19))), true)", ReadOnly = "#PO", MaxLength=18, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f19", FriendlyName = "19. e-mail", Location = new Point( 1127 + cfgMargin , cfgPage1Row5[0] + cfgMargin), Size = new Size(1071 - cfgMargin*2, cfgPage1Row5[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #FO, or(nnt(f(f18)), nnt(f(f19))), true)", ReadOnly = "#PO", MaxLength=50, MultiLine = true, PageID = 1} );
			// This is a second picker on the same KodZadatele list. Unlike the fields around it,
			// it has no #FO lock, only the fixed read-only "true", so it is still set only through
			// the list.
			dataForm.Items.Add( new DataItem(){Name = "f20", FriendlyName = "20. kód žadatele", Location = new Point( 279 + cfgMargin , cfgPage1Row6[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(336 - cfgMargin*2, cfgPage1Row6[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Hint="Vyberte kód žadatele", ReadOnly="true", MultiLine = true, MaxLength=3, PageID = 1, ListID = "KodZadatele", ListValue = "Kod", ListDisplay = "Popis" } );
			// From here to f33 the block mirrors the f7–f19 block with the roles swapped. Rules
			// apply under #PO, and the boxes lock under #FO.
			dataForm.Items.Add( new DataItem(){Name = "f21", FriendlyName = "21. název právnické osoby", Location = new Point( 678 + cfgMargin , cfgPage1Row6[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(998 - cfgMargin*2, cfgPage1Row6[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength=50, MultiLine = true, PageID = 1} );
			// Under #PO the value must be six to eight digits, anchored at both ends, with no nt
			// exemption. An empty value therefore fails while PO is chosen.
			dataForm.Items.Add( new DataItem(){Name = "f22", FriendlyName = "22. IČO", Location = new Point( 1739 + cfgMargin , cfgPage1Row6[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(460 - cfgMargin*2, cfgPage1Row6[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize,  BackColor=this.cfgColor, Validation="if( #PO, ismatch(this, '^\\d{6,8}$'), true() )", ReadOnly = "#FO", MaxLength=8, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f23", FriendlyName = "23. titul", Location = new Point( 279 + cfgMargin , cfgPage1Row7[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(165 - cfgMargin*2, cfgPage1Row7[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", ReadOnly = "#FO", MaxLength=5, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f24", FriendlyName = "24. osobní jméno (popř. jména) zástupce", Location = new Point( 506 + cfgMargin , cfgPage1Row7[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(762 - cfgMargin*2, cfgPage1Row7[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f25", FriendlyName = "25. příjmení zástupce", Location = new Point( 1332 + cfgMargin , cfgPage1Row7[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(618 - cfgMargin*2, cfgPage1Row7[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f26", FriendlyName = "26. titul", Location = new Point( 2013 + cfgMargin , cfgPage1Row7[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(186 - cfgMargin*2, cfgPage1Row7[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", ReadOnly = "#FO", MaxLength=5, MultiLine = true, PageID = 1} );
			// f27a and f27b form check group f27 and use row 8 without the margin inset: they sit
			// at (332, 1939) and (1057, 1939), each 51 by 51. Their shared rule reads _typOsoby
			// directly instead of using #FO. It passes when the type is FO or when either box is
			// ticked, so under PO one of the two must be ticked.
			dataForm.Items.Add( new DataItem(){Name = "f27a", FriendlyName = "Zastupující osoba", CheckGroup = "f27", Location = new Point( 332 , cfgPage1Row8[0]), ControlType = "System.Windows.Forms.CheckBox", Size = new Size(51, cfgPage1Row8[1]), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="or(eq( s(_typOsoby), c(FO) ), f(f27a), f(f27b))", ReadOnly="#FO", Hint="", MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f27b", FriendlyName = "Zastupující osoba", CheckGroup = "f27", Location = new Point( 1057 , cfgPage1Row8[0]), ControlType = "System.Windows.Forms.CheckBox", Size = new Size(51, cfgPage1Row8[1]), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="or(eq( s(_typOsoby), c(FO) ), f(f27a), f(f27b))", ReadOnly="#FO", Hint="", MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f28", FriendlyName = "28. obec (nebo městská část)", Location = new Point( 279 + cfgMargin , cfgPage1Row9[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(605 - cfgMargin*2, cfgPage1Row9[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f29", FriendlyName = "29. ulice (nebo část obce)", Location = new Point( 950 + cfgMargin , cfgPage1Row9[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(643 - cfgMargin*2, cfgPage1Row9[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", ReadOnly = "#FO", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f30", FriendlyName = "30. číslo popisné / orientační", Location = new Point( 1659 + cfgMargin , cfgPage1Row9[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(540 - cfgMargin*2, cfgPage1Row9[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength=20, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f31", FriendlyName = "31. PSČ", Location = new Point( 279 + cfgMargin , cfgPage1Row10[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(224 - cfgMargin*2, cfgPage1Row10[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #PO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#FO", MaxLength=5, MultiLine = true, PageID = 1} );
			// f32 and f33 repeat the paired phone/e-mail rule of f18 and f19, gated on #PO. Under
			// #PO, nnt must hold for at least one of the two.
			dataForm.Items.Add( new DataItem(){Name = "f32", FriendlyName = "32. telefon", Location = new Point( 566 + cfgMargin , cfgPage1Row10[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(498 - cfgMargin*2, cfgPage1Row10[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #PO, or(nnt(f(f32)), nnt(f(f33))), true)", ReadOnly = "#FO", MaxLength=18, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f33", FriendlyName = "33. e-mail", Location = new Point( 1127 + cfgMargin , cfgPage1Row10[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(1072 - cfgMargin*2, cfgPage1Row10[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( #PO, or(nnt(f(f32)), nnt(f(f33))), true)", ReadOnly = "#FO", MaxLength=50, MultiLine = true, PageID = 1} );
			// f34 to f44 have no ReadOnly condition, and apart from f42 their Validation is empty.
			// This block therefore stays editable and unconstrained for both FO and PO.
			dataForm.Items.Add( new DataItem(){Name = "f34", FriendlyName = "34. název právnické osoby", Location = new Point( 279 + cfgMargin , cfgPage1Row11[0] + cfgMargin), Size = new Size(1918 - cfgMargin*2, cfgPage1Row11[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=130, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f35", FriendlyName = "35. titul", Location = new Point( 279 + cfgMargin , cfgPage1Row12[0] + cfgMargin), Size = new Size(162 - cfgMargin*2, cfgPage1Row12[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=5, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f36", FriendlyName = "36. osobní jméno (popř. jména)", Location = new Point( 506 + cfgMargin , cfgPage1Row12[0] + cfgMargin), Size = new Size(763 - cfgMargin*2, cfgPage1Row12[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f37", FriendlyName = "37. příjmení", Location = new Point( 1332 + cfgMargin , cfgPage1Row12[0] + cfgMargin), Size = new Size(617 - cfgMargin*2, cfgPage1Row12[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f38", FriendlyName = "38. titul", Location = new Point( 2013 + cfgMargin , cfgPage1Row12[0] + cfgMargin), Size = new Size(185 - cfgMargin*2, cfgPage1Row12[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=5, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f39", FriendlyName = "39. obec (nebo městská část)", Location = new Point( 279 + cfgMargin , cfgPage1Row13[0] + cfgMargin), Size = new Size(604 - cfgMargin*2, cfgPage1Row13[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f40", FriendlyName = "40. ulice (nebo část obce)", Location = new Point( 950 + cfgMargin , cfgPage1Row13[0] + cfgMargin), Size = new Size(642 - cfgMargin*2, cfgPage1Row13[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=50, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f41", FriendlyName = "41. číslo popisné / orientační", Location = new Point( 1659 + cfgMargin , cfgPage1Row13[0] + cfgMargin), Size = new Size(538 - cfgMargin*2, cfgPage1Row13[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=20, MultiLine = true, PageID = 1} );
			// An nt value passes here whatever the type. Otherwise the five-digit pattern applies.
			dataForm.Items.Add( new DataItem(){Name = "f42", FriendlyName = "42. PSČ", Location = new Point( 279 + cfgMargin , cfgPage1Row14[0] + cfgMargin), Size = new Size(224 - cfgMargin*2, cfgPage1Row14[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="if( nt(this), true() , ismatch( this, '\\d{5}'))", MaxLength=5, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f43", FriendlyName = "43. telefon", Location = new Point( 566 + cfgMargin , cfgPage1Row14[0] + cfgMargin), Size = new Size(497 - cfgMargin*2, cfgPage1Row14[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=18, MultiLine = true, PageID = 1} );
			dataForm.Items.Add( new DataItem(){Name = "f44", FriendlyName = "44. e-mail", Location = new Point( 1127 + cfgMargin , cfgPage1Row14[0] + cfgMargin), Size = new Size(1071 - cfgMargin*2, cfgPage1Row14[1] - cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="", MaxLength=50, MultiLine = true, PageID = 1} );
			// Page 2 starts here. The two share boxes take up to 300 characters, lock under #FO
			// and set no Validation.
			dataForm.Items.Add( new DataItem(){Name = "f45", FriendlyName = "45. identifikace osob s podílem v osobě žadatele", Location = new Point( 279 + cfgMargin , cfgPage2Row1[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(1918 - cfgMargin*2, cfgPage2Row1[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, ReadOnly="#FO", MaxLength=300, MultiLine = true, PageID=2} );
			dataForm.Items.Add( new DataItem(){Name = "f46", FriendlyName = "46. identifikace osob, v nichž má žadatel přímý podíl", Location = new Point( 279 + cfgMargin , cfgPage2Row2[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(1918 - cfgMargin*2, cfgPage2Row2[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, ReadOnly="#FO", MaxLength=300, MultiLine = true, PageID = 2} );
			// The bank name requires nnt(this) whatever _typOsoby holds. It is one of the
			// unconditional rules on page 2, together with the account number and the work-start
			// month on page 3.
			dataForm.Items.Add( new DataItem(){Name = "f47", FriendlyName = "47. název pěněžního ústavu", Location = new Point( 279 + cfgMargin , cfgPage2Row3[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(1918 - cfgMargin*2, cfgPage2Row3[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="nnt(this)", MaxLength=100, MultiLine = true, PageID = 2} );
			// The account must be an optional prefix of one to six digits followed by a hyphen,
			// then one to ten digits, a slash and four digits, anchored at both ends. For example
			// 12-3456789/0100 and 3456789/0100 pass, while 3456789 alone fails. Unlike its
			// neighbours this box is not MultiLine.
			dataForm.Items.Add( new DataItem(){Name = "f48", FriendlyName = "48. číslo účtu", Location = new Point( 279 + cfgMargin , cfgPage2Row4[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(1198 - cfgMargin*2, cfgPage2Row4[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Validation="ismatch(this, '^(\\d{1,6}\\-)?\\d{1,10}\\/\\d{4}$')", Hint="číslo účtu", MaxLength=50, PageID = 2} );
			// The specific symbol has neither Validation nor MultiLine, so MaxLength 10 is its
			// only limit.
			dataForm.Items.Add( new DataItem(){Name = "f49", FriendlyName = "49. specifický symbol", Location = new Point( 1540 + cfgMargin , cfgPage2Row4[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(658 - cfgMargin*2, cfgPage2Row4[1] - cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor=this.cfgColor, Hint="specifický symbol", MaxLength=10, PageID = 2} );
			// f50a to f50i are read-only sums over every dt row. A row adds its dt21 amount only
			// when left(dt14, '3') equals the category constant, here A.a; any other row adds
			// c(0). These boxes use absolute coordinates with no margin and no BackColor, and
			// Format 0.00 shows two decimals.
			dataForm.Items.Add( new DataItem(){Name = "f50a", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new Point( 1540, 1656), ControlType = "System.Windows.Forms.TextBox", Size = new Size(420, 49), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly="true", Formula="sum(dt, if( eq( left(f(dt14),'3'), c(A.a) ),  f(dt21), c(0)) )", AlignRight = true, Format="0.00", PageID = 2}  );
			dataForm.Items.Add( new DataItem(){Name = "f50b", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new Point( 1540, 1710), ControlType = "System.Windows.Forms.TextBox", Size = new Size(420, 49), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly="true", Formula="sum(dt, if( eq( left(f(dt14),'3'), c(A.b) ),  f(dt21), c(0)) )", AlignRight = true, Format="0.00", PageID = 2}  );
			dataForm.Items.Add( new DataItem(){Name = "f50c", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new Point( 1540, 1765), ControlType = "System.Windows.Forms.TextBox", Size = new Size(420, 49), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly="true", Formula="sum(dt, if( eq( left(f(dt14),'3'), c(A.c) ),  f(dt21), c(0)) )", AlignRight = true, Format="0.00", PageID = 2}  );
			dataForm.Items.Add( new DataItem(){Name = "f50d", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new Point( 1540, 1821), ControlType = "System.Windows.Forms.TextBox", Size = new Size(420, 48), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly="true", Formula="sum(dt, if( eq( left(f(dt14),'3'), c(A.d) ),  f(dt21), c(0)) )", AlignRight = true, Format="0.00", PageID = 2}  );
			dataForm.Items.Add( new DataItem(){Name = "f50e", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new Point( 1540, 1876), ControlType = "System.Windows.Forms.TextBox", Size = new Size(420, 48), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly="true", Formula="sum(dt, if( eq( left(f(dt14),'3'), c(A.e) ),  f(dt21), c(0)) )", AlignRight = true, Format="0.00", PageID = 2}  );
			dataForm.Items.Add( new DataItem(){Name = "f50f", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new Point( 1540, 1931), ControlType = "System.Windows.Forms.TextBox", Size = new Size(420, 48), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly="true", Formula="sum(dt, if( eq( left(f(dt14),'3'), c(A.f) ),  f(dt21), c(0)) )", AlignRight = true, Format="0.00", PageID = 2}  );
			// The A.i box follows the same rule. A row whose dt14 prefix matches none of the
			// constants in these seven boxes is left out of all of them, but it still counts in
			// f50sum.
			dataForm.Items.Add( new DataItem(){Name = "f50i", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new Point( 1540, 1986), ControlType = "System.Windows.Forms.TextBox", Size = new Size(420, 49), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly="true", Formula="sum(dt, if( eq( left(f(dt14),'3'), c(A.i) ),  f(dt21), c(0)) )", AlignRight = true, Format="0.00", PageID = 2}  );
			// The total adds dt21 across all rows and floors the result. For example, rows of
			// 1200.60 and 300.75 give 1501.35, which floors to 1501 and shows as 1501.00. The
			// category boxes above are not floored, so their sum can be up to just under 1 higher
			// than this total.
			dataForm.Items.Add( new DataItem(){Name = "f50sum", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new Point( 1540, 2042), ControlType = "System.Windows.Forms.TextBox", Size = new Size(420, 48), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly="true", Formula="floor(sum(dt, f(dt21) ))", AlignRight = true, Format="0.00", PageID = 2}  );
			// The place and date of the declaration share page-2 row 5. Only the date box, f52,
			// carries a format rule.
			dataForm.Items.Add( new DataItem(){Name = "f51", FriendlyName = "51. čestné prohlášení - v (místo)", Location = new Point( 279 + cfgMargin , cfgPage2Row5[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(578 - cfgMargin*2, cfgPage2Row5[1] - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, BackColor=this.cfgColor, Hint="čestné prohlášení - v (místo)", MaxLength=50, MultiLine = true, PageID = 2} );
			dataForm.Items.Add( new DataItem(){Name = "f52", FriendlyName = "52. čestné prohlášení - dne (datum)", Location = new Point( 920 + cfgMargin , cfgPage2Row5[0] + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(348 - cfgMargin*2, cfgPage2Row5[1] - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, BackColor=this.cfgColor, Validation="if( nt(this), true, ismatch( this, '\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}'))", Hint="správný formát DD.MM.RRRR", MaxLength=10, MultiLine = true, PageID = 2} );
			// Page 3 header boxes start here. p1_1 gets its text from FormulaRuntime
			// r('PageNumInSection') rather than Formula, and uses font size 30 instead of
			// cfgFontSize.
			dataForm.Items.Add( new DataItem(){Name = "p1_1", FriendlyName = "strana přílohy", Location = new Point( 2968, 302), ControlType = "System.Windows.Forms.TextBox", Size = new Size(326, 82), FontName = cfgFont, FontSize = 30, ReadOnly="true", FormulaRuntime="r('PageNumInSection')", PageID = 3} );
			// This box is read-only and computed. For FO it joins f11 and f12 with one space, so X
			// and Y give "X Y". For any other _typOsoby value, including PO or no choice, it shows
			// the f21 name.
			dataForm.Items.Add( new DataItem(){Name = "p1_2", FriendlyName = "Osobní jméno a příjmení (FO) / Název žadatele (PO)", Location = new Point( 221 + cfgMargin , 447 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(1477 - cfgMargin*2, 81 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, ReadOnly="true", Formula="if( eq( s(_typOsoby), c(FO)), concat(f(f11), ' ', f(f12)), f(f21))", MultiLine = true, PageID = 3} );
			// For FO it shows f7 when nt(f9) holds and f9 otherwise. For any other type it shows
			// f22.
			dataForm.Items.Add( new DataItem(){Name = "p1_3", FriendlyName = "IČO nebo datum narození", Location = new Point( 1789 + cfgMargin , 447 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(1028 - cfgMargin*2, 81 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, ReadOnly="true", Formula="if( eq( s(_typOsoby), c(FO)), if(nt(f(f9)), f(f7), f(f9)), f(f22) )", MultiLine = true, PageID = 3} );
			// p1_5 and p1_6 are read-only and set neither Formula nor ListID. Unlike p1_2 and p1_3
			// they carry the cfgColor background.
			dataForm.Items.Add( new DataItem(){Name = "p1_5", FriendlyName = "období platnosti LHP / LHO", Location = new Point( 773 + cfgMargin , 535 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(528 - cfgMargin*2, 81 - cfgMargin*2), FontName = cfgFont, BackColor=this.cfgColor, FontSize = cfgFontSize, ReadOnly="true", MultiLine = true, PageID = 3} );
			dataForm.Items.Add( new DataItem(){Name = "p1_6", FriendlyName = "kód LHC / ZO", Location = new Point( 1660 + cfgMargin , 535 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(379 - cfgMargin*2, 81 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, BackColor=this.cfgColor, ReadOnly="true", MultiLine = true, PageID = 3} );
			// The work-start month has no condition, so it is always checked. It must be one or
			// two digits, a slash and four digits, anchored at both ends: 4/2021 and 04/2021 pass,
			// 2021 fails.
			dataForm.Items.Add( new DataItem(){Name = "p1_7", FriendlyName = "zahájení prací (mesíc / rok)", Location = new Point( 2637 + cfgMargin , 535 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(658 - cfgMargin*2, 81 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, Validation="ismatch(this, '^\\d{1,2}/\\d{4}$')", Hint="správný tvar MM/RRRR", BackColor=this.cfgColor, PageID = 3} );
			
			// The dt table spans y 850 to 1696, next to the p1sum section that starts at 1694,
			// with MaxHeight 1200. Its 16 column widths add up to 3079 of the 3081-pixel width.
			// Expressions elsewhere reach its cells through sum(dt, ...) with f(dtNN).
			DataItem tabZ = new DataItem()
			{
				Name = "dt", Location = new Point(217, 850), ControlType = "NorviTec.DataTablePanel", Size = new Size(3081, 846), FontName = cfgFont, FontSize = 20, BackColor = "Silver", MaxHeight = 1200, PageID = 3,
				Table = new DataItemTable()
				{
					RowPadding = 1,
				},
			};
			// Most column rules are gated on the Identifikace list: listval reads the entry for
			// this row's dt14 code in a numbered column, 8 here, and the check runs only when that
			// value holds. dt8 and dt9 use ValidationSoft with a message rather than Validation.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt8", FriendlyName = "Katastrální území", ControlType = "System.Windows.Forms.TextBox", Size = new Size(286,0), ValidationSoft = "if( listval( c(Identifikace), f(dt14), c(8) ), nnt(this), true)", ValidationSoftMessage = "Není vyplněno katastrální území", MultiLine = true} );
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt9", FriendlyName = "Číslo parcely", ControlType = "System.Windows.Forms.TextBox", Size = new Size(206,0), ValidationSoft = "if( listval( c(Identifikace), f(dt14), c(9) ), nnt(this), true)", ValidationSoftMessage = "Není vyplněno číslo parcely", MultiLine = true} );
			// The ownership code takes one character and, when its gate holds, must pass inlist
			// against KodVlastnictvi. The stored value is Kod and the text shown is Popis.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt10", FriendlyName = "Kód vlastnictví", ControlType = "System.Windows.Forms.TextBox", Size = new Size(94,0), MaxLength=1, Validation="if( listval( c(Identifikace), f(dt14), c(9) ), inlist(), true)", ListID = "KodVlastnictvi", ListValue = "Kod", ListDisplay = "Popis"} );
			// dt6 has no rule. It is added between dt10 and dt11, so the number in a column name
			// does not give its position.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt6", FriendlyName = "kód LHC / ZO", ControlType = "System.Windows.Forms.TextBox", Size = new Size(180,0), MaxLength=17, MultiLine = true} );
			// When gated, the JPRL column requires nnt as a soft check with no message of its own.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt11", FriendlyName = "JPRL", ControlType = "System.Windows.Forms.TextBox", Size = new Size(184,0), MaxLength=17, ValidationSoft = "if( listval( c(Identifikace), f(dt14), c(11) ), nnt(this),  true)", MultiLine = true} );
			// When gated, SLT must pass inlist against the SLT list, which uses Kod as both the
			// value and the display text.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt12", FriendlyName = "SLT", ControlType = "System.Windows.Forms.TextBox", MaxLength=2, Size = new Size(67,0), Validation="if( listval( c(Identifikace), f(dt14), c(12) ), inlist(), true)", ListID = "SLT", ListValue = "Kod", ListDisplay = "Kod"} );
			// When gated, the tree species must pass inlist against Dreviny. A value not in the
			// list falls back to less(dt13, '101').
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt13", FriendlyName = "dřevina", ControlType = "System.Windows.Forms.TextBox", MaxLength=3, Size = new Size(88,0), Validation="if( listval( c(Identifikace), f(dt14), c(13) ), if(inlist(), true, less(f(dt13), '101')), true)", ListID = "Dreviny", ListValue = "Kod", ListDisplay = "Popis"} );
			// dt14 is the row's key and must pass inlist('true') against Identifikace. Every gate,
			// dt15, dt20, the #JEDNOTKA test in dt21 and the f50 category boxes all read the entry
			// it selects. Changing dt14 therefore changes which columns are checked and what the
			// row costs.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt14", FriendlyName = "Identifikace", ControlType = "System.Windows.Forms.TextBox", Size = new Size(186,0), Validation="inlist('true')", ListID = "Identifikace", ListValue = "Kod", ListDisplay = "Popis"} );
			// This read-only description is filled from the Popis column of the dt14 entry through
			// the _POPIS expression.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt15", FriendlyName = "Stručný popis", ControlType = "System.Windows.Forms.TextBox", Size = new Size(384,0), Formula=_POPIS, ReadOnly="true", MultiLine = true} );
			// The work-end month and year are checked on every row, whatever dt14 holds.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt16", FriendlyName = "Ukončení prací", ControlType = "System.Windows.Forms.TextBox", Size = new Size(175,0), Validation="ismatch(this, '\\d{1,2}/\\d{4}')", Hint="Zadejte měsíc a rok - správný tvar MM/RRRR"} );
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt17", FriendlyName = "Vznik holiny (rok)", ControlType = "System.Windows.Forms.TextBox", Size = new Size(151,0), Validation="if( listval( c(Identifikace), f(dt14), c(17) ), ismatch(this, '\\d{4}'), true)", Hint="Zadejte rok - správný tvar RRRR"} );
			// When gated, the hectare count must be digits with an optional comma decimal part:
			// 2,5 and 2, pass, while 2.5 fails.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt18", FriendlyName = "Počet jednotek ha", ControlType = "System.Windows.Forms.TextBox", Size = new Size(206,0), Validation="if( listval( c(Identifikace), f(dt14), c(18) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)", AlignRight = true} );
			// The soft check and its message come from the syrerel1xdt19 evaluator function with
			// arguments 1 and 2; its thresholds are in the MinPocty and MinPoctyMessage lists
			// loaded in AddLists.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt19", FriendlyName = "Počet jednotek ks/km", ControlType = "System.Windows.Forms.TextBox", Size = new Size(207,0), Validation="if( listval( c(Identifikace), f(dt14), c(19) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)", ValidationSoft = "syrerel1xdt19(1)", ValidationSoftMessage = "Počet ks:", ValidationSoftMessageFormula="syrerel1xdt19(2)", AlignRight = true} );
			// The rate is read-only and comes from the Hodnota column of the dt14 entry through
			// _HODNOTA.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt20", FriendlyName = "Sazba", ControlType = "System.Windows.Forms.TextBox", Size = new Size(178,0), Formula=_HODNOTA, AlignRight = true, ReadOnly="true"} );
			// When #JEDNOTKA equals ha, the amount is dt18 times dt20; otherwise it is dt19 times
			// dt20. For example, dt19 of 300 at a rate of 12 gives 3600. The f50 boxes and
			// p1_20sum sum this column.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt21", FriendlyName = "požadovaný finanční příspěvek", ControlType = "System.Windows.Forms.TextBox", Size = new Size(265,0), Formula="if( eq( #JEDNOTKA, c(ha) ), mult( f(dt18), f(dt20) ), mult( f(dt19), f(dt20)) )", AlignRight = true, ReadOnly="true"} );
			// The approved-amount column is read-only and sets no Formula.
			tabZ.Table.Columns.Add( new DataItem(){ Name = "dt22", FriendlyName = "schválený finanční příspěvek", ControlType = "System.Windows.Forms.TextBox", Size = new Size(222,0), ReadOnly="true"} );
			// The table item is added to the form only after all 16 columns are on it.
			dataForm.Items.Add( tabZ );
			// This box uses the same floored total as f50sum. Its SectionName of p1sum places it
			// in the page-3 summary section, at a y value inside that section's 1694–2478 band.
			dataForm.Items.Add( new DataItem(){Name = "p1_20sum", FriendlyName = "požadovaný finanční příspěvek - celkem", Location = new Point( 2812 + cfgMargin , 1710 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(205 - cfgMargin*2, 66 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, Formula="floor(sum(dt, f(dt21) ))", ReadOnly="true", PageID = 3, SectionName = "p1sum"} );

			// p1_23 to p1_28 are free-text boxes in p1sum with MaxLength 50 and no Validation.
			dataForm.Items.Add( new DataItem(){Name = "p1_23", FriendlyName = "číslo licence dodavatele RM LD", Location = new Point( 221 + cfgMargin , 1886 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(633 - cfgMargin*2, 83 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, BackColor=this.cfgColor, MultiLine = true, MaxLength=50, PageID = 3, SectionName = "p1sum" } );
			dataForm.Items.Add( new DataItem(){Name = "p1_24", FriendlyName = "v (e)", Location = new Point( 917 + cfgMargin , 1886 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(585 - cfgMargin*2, 83 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, BackColor=this.cfgColor, MultiLine = true, MaxLength=50, PageID = 3, SectionName = "p1sum" } );
			dataForm.Items.Add( new DataItem(){Name = "p1_25", FriendlyName = "dne", Location = new Point( 1570 + cfgMargin , 1886 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(348 - cfgMargin*2, 83 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, BackColor=this.cfgColor, MultiLine = true, MaxLength=50, PageID = 3, SectionName = "p1sum" } );
			dataForm.Items.Add( new DataItem(){Name = "p1_27", FriendlyName = "osobní jméno (jména) a příjmení OLH", Location = new Point( 221 + cfgMargin , 2030 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(960 - cfgMargin*2, 85 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, BackColor=this.cfgColor, MultiLine = true, MaxLength=50, PageID = 3, SectionName = "p1sum" } );
			dataForm.Items.Add( new DataItem(){Name = "p1_28", FriendlyName = "kontakt na OLH", Location = new Point( 1243 + cfgMargin , 2030 + cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new Size(676 - cfgMargin*2, 85 - cfgMargin*2), FontName = cfgFont, FontSize = cfgFontSize, BackColor=this.cfgColor, MultiLine = true, MaxLength=50, PageID = 3, SectionName = "p1sum" } );

            // Lists are attached after every item, and items name them only through ListID
            // strings. AddLists must keep providing TypOsoby, KodZadatele, KodVlastnictvi, SLT,
            // Dreviny and Identifikace under exactly these names.
            AddLists( dataForm );

			return dataForm;
		}


        #region Configuration

        /// <summary>
        /// Registers the five named formulas. Items reference them by name, so their names are part
        /// of the form's contract.
        /// </summary>
        private void AddFormulas( DataForm df )
        {
            // POPIS, HODNOTA and JEDNOTKA carry Table dt, so each reads the Identifikace entry
            // picked by f(dt14) of a dt row.
            df.Formulas.Add( new DataFormula() { Name = "POPIS", Table = "dt", Formula = "listval( c(Identifikace), f(dt14), c(Popis) )" } );
            df.Formulas.Add( new DataFormula() { Name = "HODNOTA", Table = "dt", Formula = "listval( c(Identifikace), f(dt14), c(Hodnota) )" } );
           	df.Formulas.Add( new DataFormula() { Name = "JEDNOTKA", Table = "dt", Formula = "listval( c(Identifikace), f(dt14), c(Jednotka) )" } );
			// FO and PO have no Table and compare _typOsoby with the constants FO and PO. With
			// nothing selected neither holds: no page-1 block is locked by them, and every rule
			// gated on them passes.
			df.Formulas.Add( new DataFormula() { Name = "FO", Formula = "eq(s(_typOsoby), c(FO))"} );
			df.Formulas.Add( new DataFormula() { Name = "PO", Formula = "eq(s(_typOsoby), c(PO))"} );

        }


        /// <summary>
        /// Defines the three background pages, one image per PageID. Page 3 alone is landscape, and
        /// its PdfPage is split into sections.
        /// </summary>
        private void AddPages( DataForm df )
        {
            df.Pages.Add( new DataPage() { PageID = 1, ImageName = "syrerel-zpfp-A-ool-1-p1.png" } );
            df.Pages.Add( new DataPage() { PageID = 2, ImageName = "syrerel-zpfp-A-ool-1-p2.png" } );
            // Page 3 has PageType p3 and AllowNew set. Its header section covers the whole 3507 by
            // 2480 area from (0,0). The summary section starts at y 1694 and is 784 high, so it
            // ends at 2478. Items with SectionName p1sum are tied to that summary section.
            df.Pages.Add( new DataPage()
            {
                PageID = 3,
                ImageName = "syrerel-zpfp-A-ool-1-p3.png",
                Landscape = true, PageType = "p3", AllowNew = true,
				PdfPage = new DataPagePdf() { Sections =
				{
				    new DataPagePdfSection() { Name = "p1header", SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader, Location = new Point(0,0), Size = new Size(3507,2480), ImageName = "syrerel-zpfp-A-ool-1-ph-p3.png"},
				    new DataPagePdfSection() { Name = "p1data", SectionType = DataPagePdfSection.DataPagePdfSectionType.Data },
				    new DataPagePdfSection() { Name = "p1sum", SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary,  Location = new Point(0,1694), Size = new Size(3507,784), ImageName = "syrerel-zpfp-A-ool-1-pf-p3.png"},
				}}
            } );
        }


        /// <summary>
        /// Adds the single startup item on PageID 0. Its value is read as s(_typOsoby) by FO, PO,
        /// p1_2, p1_3 and the f27 rule.
        /// </summary>
        private void AddStartup( DataForm df )
        {
            // The stored value is the TypID column of TypOsoby, and the text shown is Typ. FO and
            // PO compare against that stored value.
            df.Items.Add( new DataItem(){Name = "_typOsoby", FriendlyName = "Žadatel", ControlType="System.Windows.Forms.DropDownList", Size = new Size(222, 42), Hint="Zvolte typ osoby, která žádá o dotaci", PageID = 0, ListID = "TypOsoby", ListValue = "TypID", ListDisplay = "Typ" } );
        }


        /// <summary>
        /// Each list is parsed from the string that its provider method returns. The name given
        /// here is the ListID that items and listval calls use.
        /// </summary>
        private void AddLists( DataForm df )
        {
            df.Lists.Add( DataList.LoadFromString( "TypOsoby", SyrerelLists.TypOsoby() ) );
            df.Lists.Add( DataList.LoadFromString( "KodZadatele", SyrerelLists.KodZadatele() ) );
            df.Lists.Add( DataList.LoadFromString( "KodVlastnictvi", SyrerelLists.KodVlastnictvi() ) );
            df.Lists.Add( DataList.LoadFromString( "SLT", SyrerelLists.SltCodeTable() ) );
			df.Lists.Add( DataList.LoadFromString( "Dreviny", SyrerelLists.Dreviny() ) );
			df.Lists.Add( DataList.LoadFromString( "MinPoctyMessage", SyrerelLists.ValidacniZpravy() ) );
			df.Lists.Add( DataList.LoadFromString( "Identifikace", SyrerelLists.IdentifikaceA() ) );
			df.Lists.Add( DataList.LoadFromString( "MinPocty", SyrerelLists.MinPoctyA() ) );
        }


        #endregion Configuration
        
        #region Private

        // constants for configuration
        private int				cfgFontSize				= 20;
        /// <summary>
        /// Applied on every side: a margined box moves right and down by 5 and shrinks by 10 in
        /// width and height.
        /// </summary>
        private int				cfgMargin				= 5;
        /// <summary>
        /// The background colour is passed by name as a string, in the same way as Silver on the dt
        /// table.
        /// </summary>
        private string			cfgColor				= "White";
        private string			cfgFont					= "Arial";
        
	    // row definitions:
	    // left = Top row
	    // right = height
	    private int[] cfgPage1Row1 = { 678, 106 }; // FriendlyName = 4. počet příloh, FriendlyName = 5. počet listů příloh
	    /// <summary>
	    /// Each row array holds the top at index 0 and the height at index 1. Rows 2 to 5 are 164
	    /// pixels apart (899, 1063, 1227, 1391). Changing a row moves every item that reads it.
	    /// </summary>
	    private int[] cfgPage1Row2 = { 899, 105 }; // FriendlyName = 6. kód žadatele, FriendlyName = 7. datum narození, FriendlyName = 8. rodné číslo, FriendlyName = 9. IČO (bylo-li přiděleno)
	    private int[] cfgPage1Row3 = { 1063, 105 }; // FriendlyName = 10. titul, FriendlyName = 11. osobní jméno (popř. jména), FriendlyName = 12. příjmení, FriendlyName = 13. titul
	    private int[] cfgPage1Row4 = { 1227, 105 }; // FriendlyName = 14. obec, FriendlyName = 15. ulice, FriendlyName = 16. číslo popisné / orientační
	    private int[] cfgPage1Row5 = { 1391, 105 }; // FriendlyName = 17. PSČ, FriendlyName = 18. telefon, FriendlyName = 19. e-mail
	    private int[] cfgPage1Row6 = { 1612, 104 }; // FriendlyName = 20. kód žadatele, FriendlyName = 21. název právnické osoby, FriendlyName = 22. IČO
	    private int[] cfgPage1Row7 = { 1775, 104 }; // FriendlyName = 23. titul, FriendlyName = 24. osobní jméno (popř. jména) zástupce, FriendlyName = 25. příjmení zástupce, FriendlyName = 26. titul
	    /// <summary>
	    /// Row 8 is used only by the f27a and f27b checkboxes, which take this top and height
	    /// directly without the margin inset.
	    /// </summary>
	    private int[] cfgPage1Row8 = { 1939, 51 };
	    private int[] cfgPage1Row9 = { 2049, 104 }; // FriendlyName = 28. obec (nebo městská část), FriendlyName = 29. ulice (nebo část obce), FriendlyName = 30. číslo popisné / orientační
	    private int[] cfgPage1Row10 = { 2213, 105 }; // FriendlyName = 31. PSČ, FriendlyName = 32. telefon, FriendlyName = 33. e-mail
	    private int[] cfgPage1Row11 = { 2433, 105 }; // FriendlyName = 34. název právnické osoby
	    private int[] cfgPage1Row12 = { 2597, 104 }; // FriendlyName = 35. titul, FriendlyName = 36. osobní jméno (popř. jména), FriendlyName = 37. příjmení, FriendlyName = 38. titul
	    private int[] cfgPage1Row13 = { 2761, 104 }; // FriendlyName = 39. obec (nebo městská část), FriendlyName = 40. ulice (nebo část obce), FriendlyName = 41. číslo popisné / orientační
	    private int[] cfgPage1Row14 = { 2924, 106 }; // FriendlyName = 42. PSČ, FriendlyName = 43. telefon, FriendlyName = 44. e-mail
	    /// <summary>
	    /// The page-2 rows work the same way as the page-1 rows. The f50 total boxes do not use
	    /// them and sit at fixed coordinates instead.
	    /// </summary>
	    private int[] cfgPage2Row1 = { 718, 115 }; // FriendlyName = 45. identifikace osob s podílem v osobě žadatele
	    private int[] cfgPage2Row2 = { 893, 115 }; // FriendlyName = 46. identifikace osob, v nichž má žadatel přímý podíl
	    private int[] cfgPage2Row3 = { 1214, 105 }; // FriendlyName = 47. název pěněžního ústavu
	    private int[] cfgPage2Row4 = { 1378, 104 }; // FriendlyName = 48. číslo účtu, FriendlyName = 49. specifický symbol
	    private int[] cfgPage2Row5 = { 2630, 104 }; // FriendlyName = 51. čestné prohlášení - v (místo), FriendlyName = 52. čestné prohlášení - dne (datum)

        /// <summary>
        /// These hold the same expression text as the POPIS and HODNOTA formulas. dt15 and dt20
        /// receive _POPIS and _HODNOTA directly as their Formula.
        /// </summary>
        string _POPIS = "listval( c(Identifikace), f(dt14), c(Popis) )";
        string _HODNOTA = "listval( c(Identifikace), f(dt14), c(Hodnota) )";
		/// <summary>
		/// Same expression text as the named JEDNOTKA formula in AddFormulas.
		/// </summary>
		string _JEDNOTKA = "listval( c(Identifikace), f(dt14), c(Jednotka) )";
		
		#endregion Private

	}
}
