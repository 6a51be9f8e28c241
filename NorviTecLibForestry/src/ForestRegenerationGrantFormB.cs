/*
 * Builds the definition of a three-page data-entry form for a grant application and hands it back
 * through InitTest. InitTest creates the DataForm and sets its display and CSV export options. It
 * then adds the pages, the startup person-type dropdown and the named formulas, adds every field
 * in page order, and attaches the lookup lists last. Fields sit over page background images. Their
 * position comes from a cfg row array (top Y, height) plus a per-field X and width, inset by
 * cfgMargin. The _typOsoby choice drives the FO and PO formulas, and the rows of the page 3 table
 * drive the computed totals on pages 2 and 3.
 */
using System.Windows.Forms;

using NorviTec.Cls.Test;

namespace NorviTec.Lib.Forestry {
   /// <summary>
   /// The one public entry point is InitTest, which returns a new, fully populated DataForm. The
   /// cfg fields below are layout constants shared by every field placement.
   /// </summary>
   public class ForestRegenerationGrantFormB : ITestInit {
      /// <summary>
      /// Default font size for most fields. The page-number box p1_1 uses 30 instead, and the table
      /// panel passes a literal 20.
      /// </summary>
      private int cfgFontSize = 20;
      /// <summary>
      /// Inset applied to most boxes: X and Y gain cfgMargin, while width and height lose twice
      /// cfgMargin. For example, f4 lands at X 711+5=716 and Y 678+5=683 with size 264-10=254 by
      /// 106-10=96, leaving a 5-unit gap inside the printed box on every side.
      /// </summary>
      private int cfgMargin = 5;
      /// <summary>
      /// Background colour given as a colour name string. The computed read-only fields (f50a to
      /// f50sum, p1_1 to p1_3, p1_20sum) and the table columns do not set it.
      /// </summary>
      private string cfgColor = "White";
      private string cfgFont = "Arial";
      /// <summary>
      /// Each page 1 row array holds two values: index 0 is the top Y of a printed row on the page
      /// image and index 1 is its height. All fields on the same row share one array, so moving a
      /// printed row means changing only that array.
      /// </summary>
      private int[] cfgPage1Row1 = new int[] { 678, 106 };
      private int[] cfgPage1Row2 = new int[] { 899, 105 };
      private int[] cfgPage1Row3 = new int[] { 1063, 105 };
      private int[] cfgPage1Row4 = new int[] { 1227, 105 };
      private int[] cfgPage1Row5 = new int[] { 1391, 105 };
      private int[] cfgPage1Row6 = new int[] { 1612, 104 };
      private int[] cfgPage1Row7 = new int[] { 1775, 104 };
      /// <summary>
      /// Row 8 holds the two f27 checkboxes, which use its Y and height (51) directly without the
      /// margin inset, giving square 51 by 51 boxes.
      /// </summary>
      private int[] cfgPage1Row8 = new int[] { 1939, 51 };
      private int[] cfgPage1Row9 = new int[] { 2049, 104 };
      private int[] cfgPage1Row10 = new int[] { 2213, 105 };
      private int[] cfgPage1Row11 = new int[] { 2433, 105 };
      private int[] cfgPage1Row12 = new int[] { 2597, 104 };
      private int[] cfgPage1Row13 = new int[] { 2761, 104 };
      private int[] cfgPage1Row14 = new int[] { 2924, 106 };
      /// <summary>
      /// Row arrays for page 2, with the same {top Y, height} layout as page 1. Row 5 carries the
      /// place and date fields f51 and f52.
      /// </summary>
      private int[] cfgPage2Row1 = new int[] { 718, 139 };
      private int[] cfgPage2Row2 = new int[] { 917, 139 };
      private int[] cfgPage2Row3 = new int[] { 1259, 105 };
      private int[] cfgPage2Row4 = new int[] { 1424, 104 };
      private int[] cfgPage2Row5 = new int[] { 2618, 104 };
      /// <summary>
      /// Row arrays for the landscape page 3. Row 1 places the page-number box without margin, and
      /// row 4 gives the table panel its top (847) and height (848).
      /// </summary>
      private int[] cfgPage3Row1 = new int[]{302,81}; 
      private int[] cfgPage3Row2 = new int[]{446,82}; 
      private int[] cfgPage3Row3 = new int[]{535,81}; 
      private int[] cfgPage3Row4 = new int[]{847,848}; 
      private int[] cfgPage3Row5 = new int[]{1695,86}; 
      private int[] cfgPage3Row6 = new int[]{1885,83}; 
      private int[] cfgPage3Row7 = new int[]{2030,83}; 

      /// <summary>
      /// Populates df in a fixed order: pages, startup dropdown, named formulas, then items in page
      /// order, the table, and finally the lists. Every step mutates the same df instance, which is
      /// returned at the end.
      /// </summary>
      public DataForm InitTest() {

         // Create Form
         DataForm df = DataForm.DataFormFromType( this.GetType() );
         // Display name and description are the Czech titles shown for the form.
         df.DisplayName = "Formulář - (B) FP na obnovu, zajištění a výchovu lesních porostů";
         df.DisplayDescription = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA OBNOVU, ZAJIŠTĚNÍ A VÝCHOVU LESNÍCH POROSTŮ DO 40 LET VĚKU";
         // Initial zoom level of 40 for displaying the large page images.
         df.StartZoom = 40;
         // Enables CSV export, while HideModel and HidePDF turn off the model and PDF views.
         df.EnableCSV = true;
         df.HideModel = true;
         df.HidePDF = true;
         // The form is exported as one line. The options forbid editing other lines, adding,
         // deleting and notifying, and the file gets the .syrerel extension.
         df.CSVOptions = DataForm.CSVOption.PreventEditOtherLine | DataForm.CSVOption.PreventNew | DataForm.CSVOption.PreventDelete | DataForm.CSVOption.PreventNotify;
         // Custom extension and the display name for exported files.
         df.CSVCustomExtension = ".syrerel";
         df.CSVCustomExtensionName = "Podání SYREREL";
         df.CSVPrefixWarning = "";
         // Disables copy/merge for the form.
         df.FormOptions = DataForm.FormOption.PreventCopyMerge;
         // The evaluator is created for df before any items, formulas or lists exist. Everything
         // added below goes into this same df.
         df.Evaluator = new Evaluator(df);

         // Defines pages 1 to 3 and the p1sum PDF section. Items below refer to these through
         // their PageID and SectionName values.
         AddPages( df );
         // Adds _typOsoby on PageID 0 as the first item. s(_typOsoby) in the FO/PO formulas and in
         // several validations reads this value.
         AddStartup(df);
         // Registers POPIS, HODNOTA, JEDNOTKA, FO and PO. The #FO, #PO and #JEDNOTKA references in
         // item expressions use these names.
         AddFormulas( df );

         // IDENTIFIKACE ZADATELE
         df.Items.Add(new DataItem() { Name = "f4", FriendlyName = "4. počet příloh", Location = new System.Drawing.Point(711 + this.cfgMargin, this.cfgPage1Row1[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(264 - this.cfgMargin * 2, this.cfgPage1Row1[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( nt(this), true, positiveint(this))", MaxLength = 5, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f5", FriendlyName = "5. počet listů příloh", Location = new System.Drawing.Point(1039 + this.cfgMargin, this.cfgPage1Row1[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(379 - this.cfgMargin * 2, this.cfgPage1Row1[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( nt(this), true, positiveint(this))", MaxLength = 5, MultiLine = true });
         // ReadOnly "true" with ListID KodZadatele means the value can only come from the list.
         // The Kod column is stored and Popis is shown, capped at 3 characters.
         df.Items.Add(new DataItem() { Name = "f6", FriendlyName = "6. kód žadatele", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row2[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(305 - this.cfgMargin * 2, this.cfgPage1Row2[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, Hint = "Vyberte kód žadatele", ReadOnly = "true", MultiLine = true, PageID = 1, ListID = "KodZadatele", ListValue = "Kod", ListDisplay = "Popis", MaxLength = 3});
         // This check applies only while #FO holds, and it has no empty-allowed branch, so an
         // empty date fails for FO. The anchored pattern takes a 1–2 digit day and month, each dot
         // optionally followed by one space, and a 4-digit year; for example, "5. 3.2020" and
         // "05.03.2020" both pass. The field is read-only while #PO holds.
         df.Items.Add(new DataItem() { Name = "f7", FriendlyName = "7. datum narození", Location = new System.Drawing.Point(647 + this.cfgMargin, this.cfgPage1Row2[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(350 - this.cfgMargin * 2, this.cfgPage1Row2[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #FO, ismatch( this, '^\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}$'), true )", Hint = "Vyplňte datum narození. Správný formát DD.MM.RRRR", ReadOnly = "#PO", MaxLength = 10, MultiLine = true});
         // For FO, an empty value passes; otherwise it must be exactly six digits, a slash, and
         // three or four digits (for example "123456/7890"). MaxLength 11 is the longest form:
         // 6+1+4.
         df.Items.Add(new DataItem() { Name = "f8", FriendlyName = "8. rodné číslo", Location = new System.Drawing.Point(1061 + this.cfgMargin, this.cfgPage1Row2[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(584 - this.cfgMargin*2, this.cfgPage1Row2[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$')), true)", ReadOnly = "#PO", MaxLength = 11, Hint = "Vyplňte rodné číslo. Správný formát NNNNNN/NNNn", MultiLine=true});
         // For FO, the value may be empty or 6 to 8 digits only; any other person type skips the
         // check.
         df.Items.Add(new DataItem() { Name = "f9", FriendlyName = "9. IČO (bylo-li přiděleno)", Location = new System.Drawing.Point(1709 + this.cfgMargin, this.cfgPage1Row2[0] + this.cfgMargin), Size = new System.Drawing.Size(490 - this.cfgMargin * 2, this.cfgPage1Row2[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)", Hint = "Vyplňte IČ. Správný formát NNNNNNNN", ReadOnly = "#PO", MaxLength = 8, MultiLine = true });
         // Title fields have an empty Validation, so only MaxLength 5 and the read-only rule
         // apply.
         df.Items.Add(new DataItem() { Name = "f10", FriendlyName = "10. titul", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row3[0] + this.cfgMargin), Size = new System.Drawing.Size(165 - this.cfgMargin * 2, this.cfgPage1Row3[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", ReadOnly = "#PO", MaxLength = 5, MultiLine = true });
         // When #FO holds, nnt(this) must be true; otherwise the check passes. The same pattern
         // appears on f12, f14 and f16 for the FO block.
         df.Items.Add(new DataItem() { Name = "f11", FriendlyName = "11. osobní jméno (popř. jména)", Location = new System.Drawing.Point(506 + this.cfgMargin, this.cfgPage1Row3[0] + this.cfgMargin), Size = new System.Drawing.Size(756 - this.cfgMargin * 2, this.cfgPage1Row3[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f12", FriendlyName = "12. příjmení", Location = new System.Drawing.Point(1325 + this.cfgMargin, this.cfgPage1Row3[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(624 - this.cfgMargin * 2, this.cfgPage1Row3[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f13", FriendlyName = "13. titul", Location = new System.Drawing.Point(2013 + this.cfgMargin, this.cfgPage1Row3[0] + this.cfgMargin), Size = new System.Drawing.Size(186 - this.cfgMargin * 2, this.cfgPage1Row3[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", ReadOnly = "#PO", MaxLength = 5, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f14", FriendlyName = "14. obec", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row4[0] + this.cfgMargin), Size = new System.Drawing.Size(600 - this.cfgMargin * 2, this.cfgPage1Row4[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f15", FriendlyName = "15. ulice", Location = new System.Drawing.Point(942 + this.cfgMargin, this.cfgPage1Row4[0] + this.cfgMargin), Size = new System.Drawing.Size(643 - this.cfgMargin * 2, this.cfgPage1Row4[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", ReadOnly = "#PO", MaxLength = 50, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f16", FriendlyName = "16. číslo popisné / orientační", Location = new System.Drawing.Point(1649 + this.cfgMargin, this.cfgPage1Row4[0] + this.cfgMargin), Size = new System.Drawing.Size(549 - this.cfgMargin * 2, this.cfgPage1Row4[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 20, MultiLine = true });
         // The pattern is not anchored, but MaxLength 5 allows only five characters, so a match
         // needs the whole value to be five digits. This holds only for FO.
         df.Items.Add(new DataItem() { Name = "f17", FriendlyName = "17. PSČ", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row5[0] + this.cfgMargin), Size = new System.Drawing.Size(224 - this.cfgMargin * 2, this.cfgPage1Row5[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #FO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#PO", MaxLength = 5, MultiLine = true });
         // f18 and f19 share the same expression, which reads both fields explicitly. For FO, it
         // passes when at least one of phone or e-mail is non-empty, so the two fields pass or
         // fail together.
         df.Items.Add(new DataItem() { Name = "f18", FriendlyName = "18. telefon", Location = new System.Drawing.Point(566 + this.cfgMargin, this.cfgPage1Row5[0] + this.cfgMargin), Size = new System.Drawing.Size(498 - this.cfgMargin * 2, this.cfgPage1Row5[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #FO, or(nnt(f(f18)), nnt(f(f19))), true)", ReadOnly = "#PO", MaxLength = 18, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f19", FriendlyName = "19. e-mail", Location = new System.Drawing.Point(1127 + this.cfgMargin, this.cfgPage1Row5[0] + this.cfgMargin), Size = new System.Drawing.Size(1071 - this.cfgMargin * 2, this.cfgPage1Row5[1] - this.cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #FO, or(nnt(f(f18)), nnt(f(f19))), true)", ReadOnly = "#PO", MaxLength = 50, MultiLine = true });

         // IDENTIFIKACE ZASTUPCE
         df.Items.Add(new DataItem() { Name = "f20", FriendlyName = "20. kód žadatele", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row6[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(336 - this.cfgMargin * 2, this.cfgPage1Row6[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, Hint = "Vyberte kód žadatele", ReadOnly = "true", MultiLine = true, PageID = 1, ListID = "KodZadatele", ListValue = "Kod", ListDisplay = "Popis", MaxLength = 3 });
         // The representative block mirrors the applicant block with FO and PO swapped. These
         // fields are required only for PO and read-only while #FO holds.
         df.Items.Add(new DataItem() { Name = "f21", FriendlyName = "21. název právnické osoby", Location = new System.Drawing.Point(678 + this.cfgMargin, this.cfgPage1Row6[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(998 - this.cfgMargin * 2, this.cfgPage1Row6[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50, MultiLine = true });
         // For PO, the value must be 6 to 8 digits and may not be empty.
         df.Items.Add(new DataItem() { Name = "f22", FriendlyName = "22. IČO", Location = new System.Drawing.Point(1739 + this.cfgMargin, this.cfgPage1Row6[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(460 - this.cfgMargin * 2, this.cfgPage1Row6[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #PO, ismatch(this, '^\\d{6,8}$'), true() )", ReadOnly = "#FO", MaxLength = 8, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f23", FriendlyName = "23. titul", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row7[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(165 - this.cfgMargin * 2, this.cfgPage1Row7[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", ReadOnly = "#FO", MaxLength = 5, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f24", FriendlyName = "24. osobní jméno (popř. jména) zástupce", Location = new System.Drawing.Point(506 + this.cfgMargin, this.cfgPage1Row7[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(762 - this.cfgMargin * 2, this.cfgPage1Row7[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f25", FriendlyName = "25. příjmení zástupce", Location = new System.Drawing.Point(1332 + this.cfgMargin, this.cfgPage1Row7[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(618 - this.cfgMargin * 2, this.cfgPage1Row7[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f26", FriendlyName = "26. titul", Location = new System.Drawing.Point(2013 + this.cfgMargin, this.cfgPage1Row7[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(186 - this.cfgMargin * 2, this.cfgPage1Row7[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", ReadOnly = "#FO", MaxLength = 5, MultiLine = true });

         // ADRESA ZASTUPCE
         df.Items.Add(new DataItem() { Name = "f27a", FriendlyName = "Zastupující osoba", CheckGroup = "f27", Location = new System.Drawing.Point(332, this.cfgPage1Row8[0]), ControlType = "System.Windows.Forms.CheckBox", Size = new System.Drawing.Size(51, this.cfgPage1Row8[1]), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "or(eq( s(_typOsoby), c(FO) ), f(f27a), f(f27b))",ReadOnly = "#FO", Hint = "", MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f27b", FriendlyName = "Zastupující osoba", CheckGroup = "f27", Location = new System.Drawing.Point(1057, this.cfgPage1Row8[0]), ControlType = "System.Windows.Forms.CheckBox", Size = new System.Drawing.Size(51, this.cfgPage1Row8[1]), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "or(eq( s(_typOsoby), c(FO) ), f(f27a), f(f27b))",ReadOnly = "#FO", Hint = "", MultiLine = true });
         // The address fields follow the same PO-only required pattern as the applicant address.
         df.Items.Add(new DataItem() { Name = "f28", FriendlyName = "28. obec (nebo městská část)", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row9[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(605 - this.cfgMargin*2, this.cfgPage1Row9[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50, MultiLine=true});
         df.Items.Add(new DataItem() { Name = "f29", FriendlyName = "29. ulice (nebo část obce)", Location = new System.Drawing.Point(950 + this.cfgMargin, this.cfgPage1Row9[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(643 - this.cfgMargin*2, this.cfgPage1Row9[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", ReadOnly = "#FO", MaxLength = 50, MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f30", FriendlyName = "30. číslo popisné / orientační", Location = new System.Drawing.Point(1659 + this.cfgMargin, this.cfgPage1Row9[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(540 - this.cfgMargin*2, this.cfgPage1Row9[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 20, MultiLine=true});
         // As with f17, MaxLength 5 plus the five-digit pattern means a full five-digit value,
         // required for PO only.
         df.Items.Add(new DataItem() { Name = "f31", FriendlyName = "31. PSČ", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row10[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(224 - this.cfgMargin*2, this.cfgPage1Row10[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #PO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#FO", MaxLength = 5, MultiLine=true});
         // Same shared either-or rule as f18/f19, applied to f32/f33 under #PO.
         df.Items.Add(new DataItem() { Name = "f32", FriendlyName = "32. telefon", Location = new System.Drawing.Point(566 + this.cfgMargin, this.cfgPage1Row10[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(498 - this.cfgMargin*2, this.cfgPage1Row10[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #PO, or(nnt(f(f32)), nnt(f(f33))), true)", ReadOnly = "#FO", MaxLength = 18, MultiLine=true});
         df.Items.Add(new DataItem() { Name = "f33", FriendlyName = "33. e-mail", Location = new System.Drawing.Point(1127 + this.cfgMargin, this.cfgPage1Row10[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(1072 - this.cfgMargin*2, this.cfgPage1Row10[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( #PO, or(nnt(f(f32)), nnt(f(f33))), true)", ReadOnly = "#FO", MaxLength = 50, MultiLine=true});
         // From f34 through f44, fields have no ReadOnly rule and, except for f42's postcode
         // format, no content check. They are editable whichever person type is chosen.
         df.Items.Add(new DataItem() { Name = "f34", FriendlyName = "34. název právnické osoby", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row11[0] + this.cfgMargin), Size = new System.Drawing.Size(1918 - this.cfgMargin*2, this.cfgPage1Row11[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 130,MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f35", FriendlyName = "35. titul", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row12[0] + this.cfgMargin), Size = new System.Drawing.Size(162 - this.cfgMargin*2, this.cfgPage1Row12[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 5, MultiLine = true });
         df.Items.Add(new DataItem() { Name = "f36", FriendlyName = "36. osobní jméno (popř. jména)", Location = new System.Drawing.Point(506 + this.cfgMargin, this.cfgPage1Row12[0] + this.cfgMargin), Size = new System.Drawing.Size(763 - this.cfgMargin*2, this.cfgPage1Row12[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 50, MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f37", FriendlyName = "37. příjmení", Location = new System.Drawing.Point(1332 + this.cfgMargin, this.cfgPage1Row12[0] + this.cfgMargin), Size = new System.Drawing.Size(617 - this.cfgMargin*2, this.cfgPage1Row12[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 50, MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f38", FriendlyName = "38. titul", Location = new System.Drawing.Point(2013 + this.cfgMargin, this.cfgPage1Row12[0] + this.cfgMargin), Size = new System.Drawing.Size(185 - this.cfgMargin*2, this.cfgPage1Row12[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 5, MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f39", FriendlyName = "39. obec (nebo městská část)", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row13[0] + this.cfgMargin), Size = new System.Drawing.Size(604 - this.cfgMargin*2, this.cfgPage1Row13[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 50, MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f40", FriendlyName = "40. ulice (nebo část obce)", Location = new System.Drawing.Point(950 + this.cfgMargin, this.cfgPage1Row13[0] + this.cfgMargin), Size = new System.Drawing.Size(642 - this.cfgMargin*2, this.cfgPage1Row13[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 50, MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f41", FriendlyName = "41. číslo popisné / orientační", Location = new System.Drawing.Point(1659 + this.cfgMargin, this.cfgPage1Row13[0] + this.cfgMargin), Size = new System.Drawing.Size(538 - this.cfgMargin*2, this.cfgPage1Row13[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 20, MultiLine = true});
         // An empty postcode is allowed here; a non-empty one must be five digits within MaxLength
         // 5.
         df.Items.Add(new DataItem() { Name = "f42", FriendlyName = "42. PSČ", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage1Row14[0] + this.cfgMargin), Size = new System.Drawing.Size(224 - this.cfgMargin*2, this.cfgPage1Row14[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "if( nt(this), true() , ismatch( this, '\\d{5}'))", MaxLength = 5, MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f43", FriendlyName = "43. telefon", Location = new System.Drawing.Point(566 + this.cfgMargin, this.cfgPage1Row14[0] + this.cfgMargin), Size = new System.Drawing.Size(497 - this.cfgMargin*2, this.cfgPage1Row14[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 18, MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f44", FriendlyName = "44. e-mail", Location = new System.Drawing.Point(1127 + this.cfgMargin, this.cfgPage1Row14[0] + this.cfgMargin), Size = new System.Drawing.Size(1071 - this.cfgMargin*2, this.cfgPage1Row14[1] - this.cfgMargin*2), ControlType = "System.Windows.Forms.TextBox", FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 1, Validation = "", MaxLength = 50, MultiLine = true});

         // Vlastnici
         df.Items.Add(new DataItem() { Name = "f45", FriendlyName = "45. identifikace osob s podílem v osobě žadatele", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage2Row1[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(1918 - this.cfgMargin * 2, this.cfgPage2Row1[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, PageID = 2, ReadOnly = "#FO", MaxLength = 300, MultiLine = true});
         df.Items.Add(new DataItem() { Name = "f46", FriendlyName = "46. identifikace osob, v nichž má žadatel přímý podíl", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage2Row2[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(1918 - this.cfgMargin * 2, this.cfgPage2Row2[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, ReadOnly = "#FO", PageID = 2, MaxLength = 300, MultiLine = true });
         // Required for every person type, since nnt(this) is not wrapped in a #FO/#PO condition.
         df.Items.Add(new DataItem() { Name = "f47", FriendlyName = "47. název pěněžního ústavu", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage2Row3[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(1918 - this.cfgMargin * 2, this.cfgPage2Row3[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, Validation = "nnt(this)", PageID = 2, MaxLength = 100, MultiLine = true });
         // The anchored account pattern allows an optional prefix of 1–6 digits with a hyphen,
         // then 1–10 digits, a slash and exactly 4 digits. For example, "123-4567890/1234" and
         // "4567890/1234" pass, while "4567890" fails.
         df.Items.Add(new DataItem() { Name = "f48", FriendlyName = "48. číslo účtu", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage2Row4[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(1198 - this.cfgMargin * 2, this.cfgPage2Row4[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, Validation = "ismatch(this, '^(\\d{1,6}\\-)?\\d{1,10}\\/\\d{4}$')", Hint = "číslo účtu", PageID = 2, MaxLength = 50 });
         df.Items.Add(new DataItem() { Name = "f49", FriendlyName = "49. specifický symbol", Location = new System.Drawing.Point(1540 + this.cfgMargin, this.cfgPage2Row4[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(658 - this.cfgMargin*2, this.cfgPage2Row4[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, Hint = "specifický symbol", PageID = 2, MaxLength = 10 });
         // f50a to f50f each sum dt21 over all table rows whose dt14 code starts with a given
         // three-character constant, adding 0 for other rows. For example, rows (B.a1, 1000),
         // (B.b2, 500) and (B.a3, 200) give f50a = 1200 and f50b = 500. These boxes use fixed
         // coordinates rather than cfg rows or margin.
         df.Items.Add(new DataItem() { Name = "f50a", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new System.Drawing.Point(1540, 1700), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(420, 49), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly = "true", Formula = "sum(dt, if( eq( left(f(dt14),'3'), c(B.a) ),  f(dt21), c(0)) )", AlignRight = true, Format = "0.00", PageID = 2 });
         // Same sum filtered to the B.b prefix. The six boxes are stacked at Y steps of about 55.
         df.Items.Add(new DataItem() { Name = "f50b", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new System.Drawing.Point(1540, 1755), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(420, 49), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly = "true", Formula = "sum(dt, if( eq( left(f(dt14),'3'), c(B.b) ),  f(dt21), c(0)) )", AlignRight = true, Format = "0.00", PageID = 2 });
         df.Items.Add(new DataItem() { Name = "f50c", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new System.Drawing.Point(1540, 1811), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(420, 48), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly = "true", Formula = "sum(dt, if( eq( left(f(dt14),'3'), c(B.c) ),  f(dt21), c(0)) )", AlignRight = true, Format = "0.00", PageID = 2 });
         df.Items.Add(new DataItem() { Name = "f50d", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new System.Drawing.Point(1540, 1866), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(420, 48), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly = "true", Formula = "sum(dt, if( eq( left(f(dt14),'3'), c(B.d) ),  f(dt21), c(0)) )", AlignRight = true, Format = "0.00", PageID = 2 });
         df.Items.Add(new DataItem() { Name = "f50e", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new System.Drawing.Point(1540, 1921), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(420, 48), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly = "true", Formula = "sum(dt, if( eq( left(f(dt14),'3'), c(B.e) ),  f(dt21), c(0)) )", AlignRight = true, Format = "0.00", PageID = 2 });
         df.Items.Add(new DataItem() { Name = "f50f", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new System.Drawing.Point(1540, 1976), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(420, 49), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly = "true", Formula = "sum(dt, if( eq( left(f(dt14),'3'), c(B.f) ),  f(dt21), c(0)) )", AlignRight = true, Format = "0.00", PageID = 2 });
         // Sums dt21 over every row regardless of prefix and then floors the result; f50a to f50f
         // are not floored. In the example above plus a 0.75 fraction, 1700.75 becomes 1700, shown
         // as 1700.00 by the 0.00 format.
         df.Items.Add(new DataItem() { Name = "f50sum", FriendlyName = "50. Požadovaná výše fin. příspěvku", Location = new System.Drawing.Point(1540, 2032), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(420, 48), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly = "true", Formula = "floor(sum(dt, f(dt21) ))", AlignRight = true, Format = "0.00", PageID = 2 });
         df.Items.Add(new DataItem() { Name = "f51", FriendlyName = "51. čestné prohlášení - v (místo)", Location = new System.Drawing.Point(279 + this.cfgMargin, this.cfgPage2Row5[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(578 - this.cfgMargin*2, this.cfgPage2Row5[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, Hint = "čestné prohlášení - v (místo)", PageID = 2, MaxLength = 50, MultiLine = true});
         // The date pattern is not anchored and an empty value passes. A non-empty value must
         // contain day.month.year with 1–2 digit parts, and MaxLength 10 caps the total.
         df.Items.Add(new DataItem() { Name = "f52", FriendlyName = "52. čestné prohlášení - dne (datum)", Location = new System.Drawing.Point(920 + this.cfgMargin, this.cfgPage2Row5[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(348 - this.cfgMargin*2, this.cfgPage2Row5[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, Validation = "if( nt(this), true, ismatch( this, '\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}'))", Hint = "správný formát DD.MM.RRRR", PageID = 2, MaxLength = 10, MultiLine = true});

         // Page 3 begins. The page number is filled at runtime through FormulaRuntime
         // r('PageNumInSection') instead of a stored formula, and is drawn in a 30-point font at a
         // fixed X.
         df.Items.Add(new DataItem() { Name = "p1_1", FriendlyName = "strana přílohy", Location = new System.Drawing.Point(2968, this.cfgPage3Row1[0]), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(325, this.cfgPage3Row1[1]), FontName = this.cfgFont, FontSize = 30, ReadOnly = "true", FormulaRuntime = "r('PageNumInSection')", PageID = 3 });
         // For FO, shows f11, a space and f12, so "Jan" and "Novák" give "Jan Novák". For any
         // other person type it copies f21.
         df.Items.Add(new DataItem() { Name = "p1_2", FriendlyName = "Osobní jméno a příjmení (FO) / Název žadatele (PO)", Location = new System.Drawing.Point(220 + this.cfgMargin, this.cfgPage3Row2[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(1476 - this.cfgMargin*2, this.cfgPage3Row2[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), concat(f(f11), ' ', f(f12)), f(f21))", PageID = 3, MultiLine = true });
         // For FO, shows IČO f9 when it is filled and the birth date f7 when f9 is empty. For
         // other person types it shows f22.
         df.Items.Add(new DataItem() { Name = "p1_3", FriendlyName = "IČO nebo datum narození", Location = new System.Drawing.Point(1789 + this.cfgMargin, this.cfgPage3Row2[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(1026 - this.cfgMargin*2, this.cfgPage3Row2[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), if(nt(f(f9)), f(f7), f(f9)), f(f22) )", PageID = 3});
         df.Items.Add(new DataItem() { Name = "p1_5", FriendlyName = "období platnosti LHP / LHO", Location = new System.Drawing.Point(800 + this.cfgMargin, this.cfgPage3Row3[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(470 - this.cfgMargin*2, this.cfgPage3Row3[1] - this.cfgMargin*2), FontName = this.cfgFont, BackColor = cfgColor, FontSize = this.cfgFontSize, ReadOnly = "true", PageID = 3});
         df.Items.Add(new DataItem() { Name = "p1_6", FriendlyName = "kód LHC / ZO", Location = new System.Drawing.Point(1630 + this.cfgMargin, this.cfgPage3Row3[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(408 - this.cfgMargin*2, this.cfgPage3Row3[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, ReadOnly = "true", MultiLine = true, PageID = 3});
         // The anchored month/year pattern takes a 1–2 digit month, a slash and a 4-digit year, so
         // "3/2024" and "03/2024" pass.
         df.Items.Add(new DataItem() { Name = "p1_7", FriendlyName = "zahájení prací (mesíc / rok)", Location = new System.Drawing.Point(2635 + this.cfgMargin, this.cfgPage3Row3[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(657 - this.cfgMargin*2, this.cfgPage3Row3[1] - this.cfgMargin*2), FontName = this.cfgFont, FontSize = this.cfgFontSize, Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')", Hint="správný tvar MM/RRRR", BackColor = cfgColor, PageID = 3});
         // The table panel takes its Y (847) and height (848) from page 3 row 4 without margin and
         // spans 3081 units wide. Column definitions below give only widths, with height 0.
         DataItem dt = new DataItem() { Name = "dt", Location = new System.Drawing.Point(217, this.cfgPage3Row4[0]), ControlType = "NorviTec.DataTablePanel", Size = new System.Drawing.Size(3081, this.cfgPage3Row4[1]), FontName = this.cfgFont, FontSize = 20, BackColor = "Silver", MaxHeight = 1200, PageID = 3 };
         dt.Table = new DataItemTable() { RowPadding = 1 };
         // The columns' rules are switched on per row. listval looks up the row's dt14 code in the
         // Identifikace list and reads the column named by this column's number (8 here). When
         // that entry is true, a non-empty value is expected, as a soft check with its own
         // message.
         dt.Table.Columns.Add(new DataItem() { Name = "dt8", FriendlyName = "Katastrální území", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(286, 0), ValidationSoft = "if( listval( c(Identifikace), f(dt14), c(8) ), nnt(this), true)", ValidationSoftMessage="Není vyplněno katastrální území", MultiLine= true });
         dt.Table.Columns.Add(new DataItem() { Name = "dt9", FriendlyName = "Číslo parcely", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(206, 0), ValidationSoft = "if( listval( c(Identifikace), f(dt14), c(9) ), nnt(this), true)", ValidationSoftMessage="Není vyplněno číslo parcely", MultiLine = true });
         // The hard list check applies only when the Identifikace entry's column 10 is set.
         // Otherwise any one-character value passes.
         dt.Table.Columns.Add(new DataItem() { Name = "dt10", FriendlyName = "Kód vlastnictví", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(94, 0), MaxLength = 1, Validation = "if( listval( c(Identifikace), f(dt14), c(10) ), inlist(), true)", ListID = "KodVlastnictvi", ListValue = "Kod", ListDisplay = "Popis" });
         // Has no validation and no Identifikace switch, so it is free text up to 17 characters.
         dt.Table.Columns.Add(new DataItem() { Name = "dt6", FriendlyName = "kód LHC / ZO", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(180, 0), MaxLength = 17, MultiLine = true});
         dt.Table.Columns.Add(new DataItem() { Name = "dt11", FriendlyName = "JPRL", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(184, 0), MaxLength = 17, ValidationSoft = "if( listval( c(Identifikace), f(dt14), c(11) ), nnt(this), true)", MultiLine = true });
         dt.Table.Columns.Add(new DataItem() { Name = "dt12", FriendlyName = "SLT", ControlType = "System.Windows.Forms.TextBox", MaxLength = 2, Size = new System.Drawing.Size(67, 0), Validation = "if( listval( c(Identifikace), f(dt14), c(12) ), inlist(), true)",  ListID = "SLT", ListValue = "Kod", ListDisplay = "Kod" });
         // When column 13 is set, the value passes if it is in the Dreviny list or if
         // less(f(dt13), '101') holds.
         dt.Table.Columns.Add(new DataItem() { Name = "dt13", FriendlyName = "dřevina", ControlType = "System.Windows.Forms.TextBox", MaxLength = 3, Size = new System.Drawing.Size(88, 0), Validation = "if( listval( c(Identifikace), f(dt14), c(13) ), if(inlist(), true, less(f(dt13), '101')), true)",  ListID = "Dreviny", ListValue = "Kod", ListDisplay = "Popis" });
         // Every row must carry a code from the Identifikace list. The switches, description,
         // rate, unit and the page 2 prefix sums are all keyed on this value.
         dt.Table.Columns.Add(new DataItem() { Name = "dt14", FriendlyName = "Identifikace", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(186, 0), Validation = "inlist()",  ListID = "Identifikace", ListValue = "Kod", ListDisplay = "Popis" });

         // Read-only description taken from the Popis column of the row's Identifikace entry. The
         // expression text comes from the _POPIS field.
         dt.Table.Columns.Add(new DataItem() { Name = "dt15", FriendlyName = "Stručný popis", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(384, 0), Formula = _POPIS, ReadOnly = "true", MultiLine = true });
         // When column 16 is set, the value must contain a month/year such as "6/2024". The
         // pattern is not anchored.
         dt.Table.Columns.Add(new DataItem() { Name = "dt16", FriendlyName = "Ukončení prací", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(175, 0), Validation = "if( listval( c(Identifikace), f(dt14), c(16) ), ismatch(this, '\\d{1,2}/\\d{4}'), true)", Hint = "Zadejte měsíc a rok - správný tvar MM/RRRR" });
         dt.Table.Columns.Add(new DataItem() { Name = "dt17", FriendlyName = "Vznik holiny (rok)", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(151, 0), Validation = "if( listval( c(Identifikace), f(dt14), c(17) ), ismatch(this, '\\d{4}'), true)", Hint = "Zadejte rok - správný tvar RRRR" });
         // The anchored pattern takes digits with an optional comma and decimal digits: "12",
         // "12,5" and "12," pass, while "12.5" fails.
         dt.Table.Columns.Add(new DataItem() { Name = "dt18", FriendlyName = "Počet jednotek ha", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(206, 0), Validation = "if( listval( c(Identifikace), f(dt14), c(18) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)", AlignRight = true });
         // Besides the hard format check, a soft check and its message text come from syrerel1xdt19
         // with arguments 1 and 2.
         dt.Table.Columns.Add(new DataItem() { Name = "dt19", FriendlyName = "Počet jednotek ks", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(207, 0), Validation = "if( listval( c(Identifikace), f(dt14), c(19) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)", ValidationSoft = "syrerel1xdt19(1)", ValidationSoftMessage = "Počet ks:", ValidationSoftMessageFormula = "syrerel1xdt19(2)", AlignRight = true });
         // Rate read from the Hodnota column of the row's Identifikace entry, shown right-aligned
         // and read-only.
         dt.Table.Columns.Add(new DataItem() { Name = "dt20", FriendlyName = "Sazba", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(178, 0), Formula = _HODNOTA, AlignRight = true, ReadOnly = "true" });
         // Row amount: when the JEDNOTKA formula equals ha, it multiplies the hectare count dt18
         // by rate dt20; otherwise it multiplies the piece count dt19. For example, 2 ha at a rate
         // of 10000 gives 20000, and 1500 pieces at a rate of 12 gives 18000. This value feeds
         // f50a to f50sum and p1_20sum.
         dt.Table.Columns.Add(new DataItem() { Name = "dt21", FriendlyName = "požadovaný finanční příspěvek", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(265, 0), Formula = "if( eq( #JEDNOTKA, c(ha) ), mult( f(dt18), f(dt20) ), mult( f(dt19), f(dt20)) )", AlignRight = true, ReadOnly = "true" });
         dt.Table.Columns.Add(new DataItem() { Name = "dt22", FriendlyName = "schválený finanční příspěvek", ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(222, 0), ReadOnly = "true" });
         // The panel is added only after all its columns are defined on dt.Table.
         df.Items.Add(dt);
         // Repeats f50sum's floored total of all dt21 on page 3. It and the fields below are
         // assigned to section p1sum, and their Y values (1715, 1890, 2035) fall inside that
         // section's span of 1694 to 2478.
         df.Items.Add(new DataItem() { Name = "p1_20sum", FriendlyName = "požadovaný finanční příspěvek - celkem", Location = new System.Drawing.Point(2812 + this.cfgMargin, 1710 + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(205 - this.cfgMargin * 2, 66 - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, Formula = "floor(sum(dt, f(dt21) ))", ReadOnly = "true", PageID = 3, SectionName="p1sum"});
         df.Items.Add(new DataItem() { Name = "p1_23", FriendlyName = "číslo licence dodavatele RM LD", Location = new System.Drawing.Point(220 + this.cfgMargin, this.cfgPage3Row6[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(634 - this.cfgMargin * 2, this.cfgPage3Row6[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, MultiLine = true, MaxLength = 50, PageID = 3, SectionName = "p1sum" });
         df.Items.Add(new DataItem() { Name = "p1_24", FriendlyName = "v (e)", Location = new System.Drawing.Point(918 + this.cfgMargin, this.cfgPage3Row6[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(585 - this.cfgMargin * 2, this.cfgPage3Row6[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, MultiLine = true, MaxLength = 50, PageID = 3, SectionName = "p1sum" });
         df.Items.Add(new DataItem() { Name = "p1_25", FriendlyName = "dne", Location = new System.Drawing.Point(1570 + this.cfgMargin, this.cfgPage3Row6[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(348 - this.cfgMargin * 2, this.cfgPage3Row6[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, MultiLine = true, MaxLength = 50, PageID = 3, SectionName = "p1sum" });
         df.Items.Add(new DataItem() { Name = "p1_27", FriendlyName = "osobní jméno (jména) a příjmení OLH", Location = new System.Drawing.Point(220 + this.cfgMargin, this.cfgPage3Row7[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(958 - this.cfgMargin * 2, this.cfgPage3Row7[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, MultiLine = true, MaxLength = 50, PageID = 3, SectionName = "p1sum" });
         df.Items.Add(new DataItem() { Name = "p1_28", FriendlyName = "kontakt na OLH", Location = new System.Drawing.Point(1241 + this.cfgMargin, this.cfgPage3Row7[0] + this.cfgMargin), ControlType = "System.Windows.Forms.TextBox", Size = new System.Drawing.Size(678 - this.cfgMargin * 2, this.cfgPage3Row7[1] - this.cfgMargin * 2), FontName = this.cfgFont, FontSize = this.cfgFontSize, BackColor = cfgColor, MultiLine = true, MaxLength = 50, PageID = 3, SectionName = "p1sum" });

         // Lists are attached last. Items above refer to them only by ListID name, and expressions
         // refer to them by name through c(...).
         AddLists( df );

         // The caller receives the same df instance built above.
         return df;
      }

      /// <summary>
      /// Instance field initializers run before InitTest, so these strings are set when dt15 and
      /// dt20 read them even though they are declared later in the class. Their text matches the
      /// POPIS and HODNOTA formulas added in AddFormulas.
      /// </summary>
      private string _POPIS = "listval( c(Identifikace), f(dt14), c(Popis) )";
      private string _HODNOTA = "listval( c(Identifikace), f(dt14), c(Hodnota) )";
      private string _JEDNOTKA = "listval( c(Identifikace), f(dt14), c(Jednotka) )";

      /// <summary>
      /// POPIS, HODNOTA and JEDNOTKA are tied to table dt and look up the current row's dt14 in
      /// Identifikace. FO and PO are form-level tests on the _typOsoby dropdown value.
      /// </summary>
      private void AddFormulas( DataForm df ) {
         df.Formulas.Add( new DataFormula() { Name = "POPIS", Table = "dt", Formula = "listval( c(Identifikace), f(dt14), c(Popis) )" } );
         df.Formulas.Add( new DataFormula() { Name = "HODNOTA", Table = "dt", Formula = "listval( c(Identifikace), f(dt14), c(Hodnota) )" } );
         df.Formulas.Add( new DataFormula() { Name = "JEDNOTKA", Table = "dt", Formula = "listval( c(Identifikace), f(dt14), c(Jednotka) )" } );
         // FO is true only when _typOsoby equals FO, and PO only when it equals PO. With any other
         // value, both are false, so FO-only and PO-only checks pass through their true branches.
         df.Formulas.Add( new DataFormula() { Name = "FO", Formula = "eq(s(_typOsoby), c(FO))" } );
         df.Formulas.Add( new DataFormula() { Name = "PO", Formula = "eq(s(_typOsoby), c(PO))" } );

      }

      /// <summary>
      /// Pages 1 and 2 are plain background images. Page 3 is landscape, allows new instances
      /// (AllowNew) and carries a PDF layout made of a header, a data area and a summary section.
      /// </summary>
      private void AddPages( DataForm df ) {
         df.Pages.Add( new DataPage() { PageID = 1, ImageName = "syrerel-zpfp-B-ozvlp-1-p1.png" } );
         df.Pages.Add( new DataPage() { PageID = 2, ImageName = "syrerel-zpfp-B-ozvlp-1-p2.png" } );
         DataPagePdf dpdf = new DataPagePdf();
         // The header section covers 0,0 to 3507 by 2480 with its own image.
         dpdf.Sections.Add( new DataPagePdfSection() { Name = "p1header", SectionType=DataPagePdfSection.DataPagePdfSectionType.PageHeader, Location = new System.Drawing.Point( 0, 0 ), Size = new System.Drawing.Size( 3507, 2480 ), ImageName = "syrerel-zpfp-B-ozvlp-1-ph-p3.png" } );
         // The data section has no location or size of its own.
         dpdf.Sections.Add( new DataPagePdfSection() { Name = "p1data", SectionType = DataPagePdfSection.DataPagePdfSectionType.Data } );
         // The summary section starts at Y 1694 and is 784 high, ending at 2478 within the
         // 2480-high header. Items with SectionName p1sum belong to it.
         dpdf.Sections.Add( new DataPagePdfSection() { Name = "p1sum", SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary, Location = new System.Drawing.Point( 0, 1694 ), Size = new System.Drawing.Size( 3507, 784 ), ImageName = "syrerel-zpfp-B-ozvlp-1-pf-p3.png" } );
         // Page 3 links the PDF layout through PdfPage and uses PageType p3.
         df.Pages.Add( new DataPage() { PageID = 3, ImageName = "syrerel-zpfp-B-ozvlp-1-p3.png", Landscape = true, PageType = "p3", AllowNew = true, PdfPage = dpdf } );
      }

      /// <summary>
      /// Adds the person-type dropdown on PageID 0, outside pages 1 to 3. Its stored value is what
      /// the FO and PO formulas compare.
      /// </summary>
      private void AddStartup( DataForm df ) {
         // Stores the TypID column of the TypOsoby list and displays the Typ column.
         df.Items.Add( new DataItem() { Name = "_typOsoby", FriendlyName = "Žadatel", ControlType = "System.Windows.Forms.DropDownList", Size = new System.Drawing.Size(222,42), Hint = "Zvolte typ osoby, která žádá o dotaci", PageID = 0, ListID="TypOsoby", ListValue="TypID", ListDisplay="Typ" } );
      }

      /// <summary>
      /// Each list is parsed from a string returned by SyrerelLists and registered under a name.
      /// These names must match the ListID values and the c(...) list names used in the expressions
      /// above.
      /// </summary>
      private void AddLists( DataForm df ) {
         df.Lists.Add( DataList.LoadFromString( "TypOsoby", SyrerelLists.TypOsoby() ) );
         df.Lists.Add( DataList.LoadFromString( "KodZadatele", SyrerelLists.KodZadatele() ) );
         df.Lists.Add( DataList.LoadFromString( "KodVlastnictvi", SyrerelLists.KodVlastnictvi() ) );
         df.Lists.Add( DataList.LoadFromString( "SLT", SyrerelLists.SltCodeTable() ) );
         df.Lists.Add( DataList.LoadFromString( "Dreviny", SyrerelLists.Dreviny() ) );
         df.Lists.Add( DataList.LoadFromString( "MinPoctyMessage", SyrerelLists.ValidacniZpravy() ) );
         // The Identifikace list uses the B variant of the data, and every per-row switch,
         // description, rate and unit lookup in the table reads it.
         df.Lists.Add( DataList.LoadFromString( "Identifikace", SyrerelLists.IdentifikaceB() ) );
         df.Lists.Add( DataList.LoadFromString( "MinPocty", SyrerelLists.MinPoctyB() ) );
      }
   }
}
