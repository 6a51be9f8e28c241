/*
 * Describes one landscape-and-portrait subsidy application form as data: it creates a DataForm and
 * fills it with page images, positioned input fields, named formulas, validation expressions and
 * lookup lists that a form engine later renders and evaluates. InitTest drives everything, calling
 * AddPages, AddStartup and AddFormulas first, then adding the page 1 to 3 fields inline, and
 * finally AddLists. The page 0 drop-down _typOsoby is the shared switch: the #FO and #PO formulas
 * compare it to the constants FO and PO, and most page 1 and 2 fields use those formulas to decide
 * whether they are required or read-only. Page 3 is a repeatable table whose rows look up rate and
 * unit data by their identification code, and page 2 sums the row amounts.
 */
using NorviTec;
using System.Drawing;

namespace NorviTec.Lib.Forestry
{
    public class ForestSubsidyApplication : Cls.Test.ITestInit
    {
        /// <summary>
        /// Builds and returns the complete form definition; each call creates a new DataForm, so
        /// nothing is shared between calls except the cfg fields. Items are placed in page-image
        /// coordinates, and most text boxes take the printed frame and shrink it by cfgMargin on
        /// every side.
        /// </summary>
        public DataForm InitTest()
        {
            // The form is created from the runtime type of this instance, so its identity follows
            // this class rather than any string set below.
            DataForm form = DataForm.DataFormFromType(this.GetType());
            form.DisplayName = "Formulář - (I) Platnost 1. 11. 2018 – 31. 12. 2018 včetně (tj. od účinnosti nařízení č. 245/2018 Sb.)";
            form.DisplayDescription = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA EKOLOGICKÉ A KPŘÍRODĚ ŠETRNÉ TECHNOLOGIE PŘI HOSPODAŘENÍ V LESE";
            // Starting zoom, in the percent unit the DataForm expects; the page images are large,
            // which is why the shown coordinates run into the thousands.
            form.StartZoom = 40;
            form.EnableCSV = true;
            form.HideModel = true;
            form.HidePDF = false;
            // The CSV export options are bit flags combined with OR, so the export carries a
            // timestamp, a SHA-384 hash and the data model together.
            form.CSVOptions = DataForm.CSVOption.IncludeTimestamp | DataForm.CSVOption.IncludeSHA384
                | DataForm.CSVOption.IncludeDatamodel;
            // Exported CSV files get this custom extension and the display name on the next line
            // instead of a plain .csv.
            form.CSVCustomExtension = ".syrerel";
            form.CSVCustomExtensionName = "Podání SYREREL";
            form.CSVPrefixWarning = "";
            // Validation expressions below are evaluated before the form may close, so each
            // Validation string acts as a rule on saving or leaving the form.
            form.FormOptions = DataForm.FormOption.ValidateBeforeClose;

            // AddStartup runs before any page item is added, so the _typOsoby drop-down sits ahead
            // of every page field in form.Items.
            AddPages(form);
            AddStartup(form);
            AddFormulas(form);
            //S1
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 931 + cfgMargin), Size = new Size(631 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_datumNarozeni", FriendlyName = "4. datum narození", MultiLine = true, Validation = "if( #FO, ismatch( this, '^\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}$'), true )", Hint = "Vyplňte datum narození. Správný formát DD.MM.RRRR", ReadOnly = "#PO", MaxLength = 10 });
            // For a natural person the field may stay empty; if filled it must be six digits, a
            // slash and three or four digits, e.g. 123456/7890, which is 11 characters and matches
            // MaxLength.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(942 + cfgMargin, 931 + cfgMargin), Size = new Size(673 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_rodneCislo", FriendlyName = "5. rodné číslo (bylo-li přiděleno)", MultiLine = true, Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$')), true)", ReadOnly = "#PO", MaxLength = 11, Hint = "Vyplňte rodné číslo. Správný formát RRMMNDD/NNNN" });
            // The pattern is anchored at both ends, so only six to eight digits pass.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1681 + cfgMargin, 931 + cfgMargin),  Size = new Size(560 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_ico", FriendlyName = "6. IČO (bylo-li přiděleno)",                    MultiLine = true, Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)", Hint = "Vyplňte IČ. Správný formát NNNNNNNN", ReadOnly = "#PO", MaxLength = 8 });
            // Titles carry no Validation, so they are optional for either person type; they only
            // become read-only when #PO holds.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1094 + cfgMargin), Size = new Size(170 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_titulPred", FriendlyName = "7. titul", MultiLine = true, ReadOnly = "#PO", MaxLength = 5 });
            // The pattern if( #FO, nnt(this), true() ) makes a field mandatory only for a natural
            // person; for any other value of _typOsoby it always passes.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(480 + cfgMargin, 1094 + cfgMargin), Size = new Size(788 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_jmeno", FriendlyName = "8. osobní jméno (popř. jména)", MultiLine = true, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1332 + cfgMargin, 1094 + cfgMargin), Size = new Size(651 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_prijmeni", FriendlyName = "9. příjmení", MultiLine = true, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(2049 + cfgMargin, 1094 + cfgMargin), Size = new Size(192 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_titulZa", FriendlyName = "10. titul", MultiLine = true, ReadOnly = "#PO", MaxLength = 5 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1258 + cfgMargin), Size = new Size(622 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_obec", FriendlyName = "11. obec (nebo městská část)", MultiLine = true, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(932 + cfgMargin, 1258 + cfgMargin), Size = new Size(671 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_ulice", FriendlyName = "12. ulice (nebo část obce)", MultiLine = true, ReadOnly = "#PO", MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1669 + cfgMargin, 1258 + cfgMargin), Size = new Size(572 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_cisloPopisneOrientacni", FriendlyName = "13. číslo popisné / orientační", MultiLine = true, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 20 });
            // Unlike the birth-number and IČO checks, an empty value is not allowed here for a
            // natural person. The pattern has no anchors, but with MaxLength 5 a string can
            // contain five digits only when it is exactly five digits.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1421 + cfgMargin), Size = new Size(231 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_psc", FriendlyName = "14. PSČ", MultiLine = true, Validation = "if( #FO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#PO", MaxLength = 5 });
            // Phone and e-mail share one rule that reads both fields through f(...), so filling
            // either one makes both valid; when both are empty both fields fail together.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(542 + cfgMargin, 1421 + cfgMargin), Size = new Size(520 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_telefon", FriendlyName = "15. telefon", MultiLine = true, Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)", ReadOnly = "#PO", MaxLength = 18 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1126 + cfgMargin, 1421 + cfgMargin), Size = new Size(1115 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_email", FriendlyName = "16. e-mail", MultiLine = true, Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)", ReadOnly = "#PO", MaxLength = 50 });
            // The legal-person block mirrors the natural-person block with #PO and #FO swapped:
            // required when #PO holds and read-only when #FO holds.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1642 + cfgMargin), Size = new Size(1452 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_nazevPravnickeOsoby", FriendlyName = "17. název právnické osoby", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
            // Unlike the natural-person IČO, this one has no empty-value escape, so a legal person
            // must enter six to eight digits.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1763 + cfgMargin, 1642 + cfgMargin), Size = new Size(478 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_ico", FriendlyName = "18. IČO", MultiLine = true, Validation = "if( #PO, ismatch(this, '^\\d{6,8}$'), true() )", ReadOnly = "#FO", MaxLength = 8 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1806 + cfgMargin), Size = new Size(170 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_titulPred", FriendlyName = "19. titul", MultiLine = true, ReadOnly = "#FO", MaxLength = 5 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(480 + cfgMargin, 1806 + cfgMargin), Size = new Size(795 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_jmeno", FriendlyName = "20. osobní jméno (popř. jména) zástupce", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1340 + cfgMargin, 1806 + cfgMargin), Size = new Size(643 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_prijmeni", FriendlyName = "21. příjmení zástupce", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(2049 + cfgMargin, 1806 + cfgMargin), Size = new Size(192 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_titulZa", FriendlyName = "22. titul", MultiLine = true, ReadOnly = "#FO", MaxLength = 5 });
            // The two check boxes share one CheckGroup and the same rule: it passes when the type
            // is FO or when either box is checked. If _typOsoby is neither FO nor PO, both #FO and
            // #PO are false, so the PO fields are neither required nor read-only, yet this rule
            // still demands a check.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(293 + cfgMargin, 1969 + cfgMargin), Size = new Size(60 - (cfgMargin * 2), 52 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.CheckBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_zastupujciOsobaStatutar", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true, Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))", ReadOnly = "#FO" });
            // Second member of the group; its validation is identical, so an error appears on both
            // boxes at once.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1096 + cfgMargin, 1969 + cfgMargin), Size = new Size(58 - (cfgMargin * 2), 52 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.CheckBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_zastupujciOsobaPlnaMoc", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true, Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))", ReadOnly = "#FO" });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2080 + cfgMargin), Size = new Size(627 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_obec", FriendlyName = "24. obec (nebo městská část)", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(941 + cfgMargin, 2080 + cfgMargin), Size = new Size(672 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_ulice", FriendlyName = "25. ulice (nebo část obce)", MultiLine = true, ReadOnly = "#FO", MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1681 + cfgMargin, 2080 + cfgMargin), Size = new Size(560 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_cisloPopisneOrientacni", FriendlyName = "26. číslo popisné / orientační", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 20 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2243 + cfgMargin), Size = new Size(231 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_psc", FriendlyName = "27. PSČ", MultiLine = true, Validation = "if( #PO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#FO", MaxLength = 5 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(542 + cfgMargin, 2243 + cfgMargin), Size = new Size(520 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_telefon", FriendlyName = "28. telefon", MultiLine = true, Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)", ReadOnly = "#FO", MaxLength = 18 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1126 + cfgMargin, 2243 + cfgMargin), Size = new Size(1115 - (cfgMargin * 2), 106 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_email", FriendlyName = "29. e-mail", MultiLine = true, Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)", ReadOnly = "#FO", MaxLength = 50 });
            // The contact-person block has no ReadOnly and no requirement, so it is editable and
            // optional for every person type.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2464 + cfgMargin), Size = new Size(1995 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_nazevPravnickeOsoby", FriendlyName = "30. název právnické osoby nebo její organizační složky", MultiLine = true, MaxLength = 130 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2628 + cfgMargin), Size = new Size(167 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_titulPred", FriendlyName = "31. titul", MultiLine = true, MaxLength = 5 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(480 + cfgMargin, 2628 + cfgMargin), Size = new Size(795 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_jmeno", FriendlyName = "32. osobní jméno (popř. jména)", MultiLine = true, MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1340 + cfgMargin, 2628 + cfgMargin), Size = new Size(643 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_prijmeni", FriendlyName = "33. příjmení", MultiLine = true, MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(2049 + cfgMargin, 2628 + cfgMargin), Size = new Size(192 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_titulZa", FriendlyName = "34. titul", MultiLine = true, MaxLength = 5 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2791 + cfgMargin), Size = new Size(627 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_obec", FriendlyName = "35. obec (nebo městská část)", MultiLine = true, MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(941 + cfgMargin, 2791 + cfgMargin), Size = new Size(672 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_ulice", FriendlyName = "36. ulice (nebo část obce)", MultiLine = true, MaxLength = 50 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1681 + cfgMargin, 2791 + cfgMargin), Size = new Size(560 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_cisloPopisneOrientacni", FriendlyName = "37. číslo popisné / orientační", MultiLine = true, MaxLength = 20 });
            // Only the postcode is checked in this block, and only once something is typed: an
            // empty value returns true before the pattern is tried.
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2955 + cfgMargin), Size = new Size(231 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_psc", FriendlyName = "38. PSČ", MultiLine = true, Validation = "if( nt(this), true() , ismatch( this, '\\d{5}'))", MaxLength = 5 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(542 + cfgMargin, 2955 + cfgMargin), Size = new Size(520 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_telefon", FriendlyName = "39. telefon", MultiLine = true, MaxLength = 18 });
            form.Items.Add(new DataItem() { PageID = 1, Location = new Point(1126 + cfgMargin, 2955 + cfgMargin), Size = new Size(1115 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_email", FriendlyName = "40. e-mail", MultiLine = true, MaxLength = 50 });

            //S2
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 675 + cfgMargin), Size = new Size(1995 - (cfgMargin * 2), 117 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_osobyPodilVZadateli", FriendlyName = "41. identifikace osob s podílem v osobě žadatele", MultiLine = true, ReadOnly = "#FO", MaxLength = 300 });
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 850 + cfgMargin), Size = new Size(1995 - (cfgMargin * 2), 117 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_osobyPodilPrimy", FriendlyName = "42. identifikace osob, v nichž má žadatel přímý podíl", MultiLine = true, ReadOnly = "#FO", MaxLength = 300 });
            // The bank name is required regardless of person type because the rule has no #FO or
            // #PO branch.
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 1171 + cfgMargin), Size = new Size(1995 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_penezniUstav", FriendlyName = "43. název pěněžního ústavu", MultiLine = true, Validation = "nnt(this)", MaxLength = 100 });
            // Account format: an optional prefix of one to six digits and a dash, then one to ten
            // digits, a slash and exactly four digits; "12-3456789/1234" and "3456789/1234" pass,
            // "3456789" without the slash part fails. This field is not MultiLine, unlike its
            // neighbours.
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 1335 + cfgMargin), Size = new Size(1246 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_penezniUstavUcet", FriendlyName = "44. číslo účtu a směrový kód peněžního ústavu", Validation = "ismatch(this, '^(\\d{1,6}\\-)?\\d{1,10}\\/\\d{4}$')", Hint = "číslo účtu", MaxLength = 50 });
            // The specific symbol has no rule, so anything up to 10 characters, or nothing, is
            // accepted.
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1335 + cfgMargin), Size = new Size(684 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_specifickySymbol", FriendlyName = "45. specifický symbol", MaxLength = 10 });
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 2587 + cfgMargin), Size = new Size(601 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_cestneProhlaseniMisto", FriendlyName = "47. čestné prohlášení - v (místo)", MultiLine = true, MaxLength = 50 });
            // The declaration date may be empty; once filled, the unanchored pattern only needs a
            // dotted day.month.year somewhere in the text, and MaxLength 10 bounds it.
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(911 + cfgMargin, 2587 + cfgMargin), Size = new Size(363 - (cfgMargin * 2), 105 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_cestneProhlaseniDatum", FriendlyName = "48. čestné prohlášení - dne (datum)", MultiLine = true, Validation = "if( nt(this), true, ismatch( this, '\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}'))", Hint = "správný formát DD.MM.RRRR", MaxLength = 10 });

            //S3
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(2994 + cfgMargin, 248 + cfgMargin), Size = new Size(333 - (cfgMargin * 2), 92 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, BackColor = cfgColor, Name = "p3_stranaPrilohyCislo", FriendlyName = "1. strana přílohy", MultiLine = true, FontSize = 30, ReadOnly = "true", FormulaRuntime = "r('PageNumInSection')"});
            // Applicant name copied from page 1: for FO it joins first name, a space and surname;
            // in every other case, including an unset type, it shows the legal-person name.
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(187 + cfgMargin, 408 + cfgMargin), Size = new Size(1420 - (cfgMargin * 2), 91 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_zadatelJmenoNazev", FriendlyName = "2. osobní jméno (jména) a příjmení žadatele (FO) / název žadatele (PO)", MultiLine = true, ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), concat(f(p1_FO_jmeno), ' ', f(p1_FO_prijmeni)), f(p1_PO_nazevPravnickeOsoby))" });
            // Falls back in steps: a natural person without an IČO shows the birth date, a natural
            // person with one shows the IČO, and any other type shows the legal-person IČO.
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(1669 + cfgMargin, 408 + cfgMargin), Size = new Size(1014 - (cfgMargin * 2), 91 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_zadatelIcoDatumNarozeni", FriendlyName = "3. IČO (nebo datum narození, pokud žadatel IČO nemá)", MultiLine = true, ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), if(nt(f(p1_FO_ico)), f(p1_FO_datumNarozeni), f(p1_FO_ico)), f(p1_PO_ico) )" });
            // Work start is required in month/year form with a slash, e.g. 3/2019 or 03/2019; one
            // or two month digits are accepted and an empty value fails.
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(2746 + cfgMargin, 408 + cfgMargin), Size = new Size(581 - (cfgMargin * 2), 91 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_zahajeniPraci", FriendlyName = "4. zahájení prací (měsíc/rok)", Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')", Hint = "správný tvar MM/RRRR" });
            //S2
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1556 + cfgMargin), Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ia", FriendlyName = "46a. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(I.a) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            // Same row scan as 46a, matching rows whose code starts with I.b.
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1611 + cfgMargin), Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ib", FriendlyName = "46b. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(I.b) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            // Same row scan, matching the prefix I.c.
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1666 + cfgMargin), Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ic", FriendlyName = "46c. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(I.c) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            // Same row scan, matching the prefix I.d; this box is one unit taller than its
            // neighbours.
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1721 + cfgMargin), Size = new Size(573 - (cfgMargin * 2), 53 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Id", FriendlyName = "46d. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(I.d) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
            // Grand total over every row regardless of its code prefix, so rows with a prefix
            // other than I.a to I.d count here but in none of 46a to 46d. floor rounds the sum
            // down before Format 0.00 shows it, e.g. 1234.56 appears as 1234.00.
            form.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1777 + cfgMargin), Size = new Size(573 - (cfgMargin * 2), 52 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_celkemPrispevek_I", FriendlyName = "46e. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, Format = "0.00" });
            // The row table on page 3; its Location and Size are used as given, without the
            // cfgMargin adjustment, and it spans y 810 to 1846, up to the top of the p3_footer
            // section at 1843. MaxHeight caps how tall it may grow.
            DataItem p3_tabulkaPolozek = new DataItem() { Name = "p3_tabulkaPolozek", Location = new Point(185, 810), ControlType = "NorviTec.DataTablePanel", Size = new Size(3194, 1036), FontName = cfgFont, FontSize = 20 , BackColor = "Silver", MaxHeight = 1400, PageID = 3 };
            // The table layout object must exist before columns are added to it; RowPadding is the
            // gap applied between rows.
            p3_tabulkaPolozek.Table = new DataItemTable() { RowPadding = 1 };
            // Column heights are 0 because only the width is given per column. Ownership code
            // rule: a value from the KodVlastnictvi list always passes; otherwise, if the
            // Identifikace entry for this row's code has its p3_kodVlastnictvi column set,
            // inlist() is returned, which is false here, so the value fails; if that column is not
            // set, the field is valid only when empty.
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(132, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_kodVlastnictvi", FriendlyName = "5. kód vlastnictví", Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_kodVlastnictvi) ), inlist(), nt(this)) )", ListID = "KodVlastnictvi", ListValue = "Kod", ListDisplay = "Popis" });
            // The Identifikace list has columns named after table columns, used as per-code
            // switches: when the row's code sets this one, the stand location becomes required,
            // otherwise anything passes. ValidationMessage replaces the default error text.
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(361, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_katastralniUzemiLHCPorost", FriendlyName = "6. porost - katastrální území nebo LHC", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_katastralniUzemiLHCPorost) ), nnt(this), true)", ValidationMessage = "porost - Není vyplněno katastrální území nebo LHC", MultiLine = true });
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(359, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_cisloParcelyJPRLPorost", FriendlyName = "7. porost - číslo parcely nebo JPRL", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_cisloParcelyJPRLPorost) ), nnt(this), true)", ValidationMessage = "porost - Není vyplněno číslo parcely nebo JPRL", MultiLine = true });
            // Same switch pattern as the stand columns, but reading the
            // p3_katastralniUzemiLHCAsanace column of the Identifikace entry.
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(360, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_katastralniUzemiLHCAsanace", FriendlyName = "8. porost - katastrální území nebo LHC", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_katastralniUzemiLHCAsanace) ), nnt(this), true)", ValidationMessage = "asanace - Není vyplněno katastrální území nebo LHC", MultiLine = true });
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(360, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_cisloParcelyJPRLAsanace", FriendlyName = "9. asanace - číslo parcely nebo JPRL", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_cisloParcelyJPRLAsanace) ), nnt(this), true)", ValidationMessage = "asanace - Není vyplněno číslo parcely nebo JPRL", MultiLine = true });
            // Every row must carry a code from the Identifikace list, and every lookup formula in
            // the other columns keys on this value, so an empty or unlisted code leaves rate, unit
            // and the column switches without a matching entry.
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(237, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_identifikaceFP", FriendlyName = "10. identifikace", Validation = "inlist('true')", ListID = "Identifikace", ListValue = "Kod", ListDisplay = "Popis" });
            // The finish date uses slashes, DD/MM/RRRR, unlike the dotted dates on pages 1 and 2
            // and the MM/RRRR start (p3_zahajeniPraci).
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(300, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_ukonceniPraci", FriendlyName = "11. ukončení prací", Validation = "ismatch(this, '^\\d{1,2}/\\d{1,2}/\\d{4}$')", Hint = "Zadejte den, měsíc a rok - správný tvar DD/MM/RRRR" });
            // When the code's switch column is set, the count must be digits with an optional
            // decimal comma part: "12", "12,5" and "12," pass, "12.5" fails. MaxLength 7 bounds
            // the text, so e.g. "1234,56" is the longest six-digit form.
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(249, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_pocetTJ_primarni", FriendlyName = "12. počet technických jednotek", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_primarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)", MaxLength = 7, AlignRight = true });
            // Read-only unit taken from the JEDNOTKAPRIMARNI named formula, i.e. the
            // JednotkaPrimarni column of the row's Identifikace entry.
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(60, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_typTJ_primarni", FriendlyName = "12. typ TJ", Formula = "#JEDNOTKAPRIMARNI", ReadOnly = "true" });      
            // Read-only rate from the HODNOTA named formula, i.e. the Hodnota column of the same
            // Identifikace entry.
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(175, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_sazba", FriendlyName = "13. sazba (Kč / TJ)", Formula = "#HODNOTA", AlignRight = true, ReadOnly = "true" });
            // Requested amount is the count times the rate, e.g. a count of 3 at a rate of 400
            // gives 1200; this column is what the subtotals and totals on pages 2 and 3 add up.
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(275, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_pozadovanyPrispevek", FriendlyName = "14. požadovaný finanční příspěvek", Formula = "mult( f(p3_pocetTJ_primarni), f(p3_sazba) )", AlignRight = true, ReadOnly = "true" });
            // The notes column is read-only and has no Formula, so nothing in this class writes to
            // it.
            p3_tabulkaPolozek.Table.Columns.Add(new DataItem() { Size = new Size(275, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_poznamka", FriendlyName = "15. poznámky", ReadOnly = "true" });
            // The table is added only after all columns are configured, and after the page 2 sums
            // that reference it by name.
            form.Items.Add(p3_tabulkaPolozek);
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(2780, 1878), Size = new Size(202, 40), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_pozadovanyPrispevekCelkem", FriendlyName = "požadovaný finanční příspěvek - celkem", Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, ReadOnly = "true", SectionName = "p3_footer" });

            // The confirmation fields also belong to p3_footer, all within its y range from 1843
            // to 2479, and they carry no validation.
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(187 + cfgMargin, 2061 + cfgMargin), Size = new Size(794 - (cfgMargin * 2), 95 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniMisto", FriendlyName = "20. v(e)", MultiLine = true, SectionName = "p3_footer" });
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(1034 + cfgMargin, 2061 + cfgMargin), Size = new Size(755 - (cfgMargin * 2), 95 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniDatum", FriendlyName = "21. dne", MultiLine = true, SectionName = "p3_footer" });
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(187 + cfgMargin, 2218 + cfgMargin), Size = new Size(794 - (cfgMargin * 2), 96 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniOsoby", FriendlyName = "22. OHL osoby", MultiLine = true, SectionName = "p3_footer" });
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(1034 + cfgMargin, 2218 + cfgMargin), Size = new Size(755 - (cfgMargin * 2), 96 - (cfgMargin * 2)), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniKontakt", FriendlyName = "23. OHL kontakt", MultiLine = true, SectionName = "p3_footer" });

            // Read-only field whose value is the constant text given through c(...); it has no
            // SectionName and no cfgMargin adjustment, and it sits near the bottom edge of page 3
            // at y 2340.
            form.Items.Add(new DataItem() { PageID = 3, Location = new Point(180, 2340), Size = new Size(3154, 50), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "formID", ReadOnly = "true", Formula="c(ID žádosti: 78f20fd1-e686-447e-bec6-ca36f0566278)" });

            // Lists are added last; items refer to them only by ListID name, so the shown code
            // adds them after the items that use those names.
            AddLists(form);

            return form;
        }

        /// <summary>
        /// Named formulas that items reference as #NAME. The first three carry Table =
        /// "p3_tabulkaPolozek" and read f(p3_identifikaceFP), so they are looked up per row; FO and
        /// PO are form-wide and compare the drop-down value with the constants FO and PO.
        /// </summary>
        private void AddFormulas(DataForm df)
        {
            // Looks up the Popis column of the row's Identifikace entry; no item in this class
            // references #POPIS.
            df.Formulas.Add(new DataFormula() { Name = "POPIS", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )" });
            df.Formulas.Add(new DataFormula() { Name = "HODNOTA", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Hodnota) )" });
            df.Formulas.Add(new DataFormula() { Name = "JEDNOTKAPRIMARNI", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaPrimarni) )" });
            // When _typOsoby is neither FO nor PO, both this and #PO are false, so every if( #FO,
            // ..., true ) and if( #PO, ..., true ) rule passes and no ReadOnly on page 1 applies.
            df.Formulas.Add(new DataFormula() { Name = "FO", Formula = "eq(s(_typOsoby), c(FO))" });
            df.Formulas.Add(new DataFormula() { Name = "PO", Formula = "eq(s(_typOsoby), c(PO))" });
        }

        /// <summary>
        /// Pages 1 and 2 are single background images; page 3 is a landscape page that can be
        /// repeated (AllowNew) and whose PDF output is split into header, data and footer sections.
        /// </summary>
        private void AddPages(DataForm df)
        {
            df.Pages.Add(new DataPage() { PageID = 1, ImageName = "F20181101/1-i.png" });
            df.Pages.Add(new DataPage() { PageID = 2, ImageName = "F20181101/2-i.png" });

            //Rozdělení strany 3 na 3 sekce
            DataPagePdf p3 = new DataPagePdf();
            // The header section covers the whole 3507x2480 landscape area from the origin with
            // its own image.
            p3.Sections.Add(new DataPagePdfSection() { Name = "p3_header", SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader, Location = new Point(0, 0), Size = new Size(3507, 2480), ImageName = "F20181101/3-i-ph.png" });
            // The data section has no location or image, so its area is left to the row table.
            p3.Sections.Add(new DataPagePdfSection() { Name = "p3_data", SectionType = DataPagePdfSection.DataPagePdfSectionType.Data });
            // Footer from y 1843 with height 636 reaches y 2479, the last row of the 2480-high
            // page; items with SectionName p3_footer are drawn in this part.
            p3.Sections.Add(new DataPagePdfSection() { Name = "p3_footer", SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary, Location = new Point(0, 1843), Size = new Size(3507, 636), ImageName = "F20181101/3-i-footer.png" });
            // PageType and PdfPage tie page 3 to the three-section layout built above.
            df.Pages.Add(new DataPage() { PageID = 3, ImageName = "F20181101/3-i.png", Landscape = true, PageType = "p3", AllowNew = true, PdfPage = p3 });

        }

        /// <summary>
        /// Adds the person-type selector on page 0, separate from the printed pages; its stored
        /// value is the TypID column of the TypOsoby list, and that value is what the FO and PO
        /// formulas compare.
        /// </summary>
        private void AddStartup(DataForm df)
        {
            df.Items.Add(new DataItem() { Name = "_typOsoby", FriendlyName = "Žadatel", ControlType = "System.Windows.Forms.DropDownList", Size = new Size(222, 42), Hint = "Zvolte typ osoby, která žádá o dotaci", PageID = 0, ListID = "TypOsoby", ListValue = "TypID", ListDisplay = "Typ" });
        }

        /// <summary>
        /// Registers the three lookup lists by the names that ListID and listval refer to: two are
        /// parsed from strings returned by SyrerelLists, one is loaded from a CSV file path under
        /// the page-image folder.
        /// </summary>
        private void AddLists(DataForm df)
        {
            df.Lists.Add(DataList.LoadFromString("TypOsoby", SyrerelLists.TypOsoby()));
            df.Lists.Add(DataList.LoadFromString("KodVlastnictvi", SyrerelLists.KodVlastnictvi()));
            // This CSV must supply the Kod, Popis, Hodnota and JednotkaPrimarni columns and the
            // columns named after the table columns that the row rules read with listval.
            df.Lists.Add(DataList.Load("Identifikace", "F20181101/IdentifikaceI.csv"));
        }

        /// <summary>
        /// Default font size for most items; the page number box and the row table use their own
        /// sizes.
        /// </summary>
        private int cfgFontSize = 24;
        /// <summary>
        /// Inset applied on each side of a printed frame, so a control ends up 10 units narrower
        /// and 10 units shorter than its frame.
        /// </summary>
        private int cfgMargin = 5;
        /// <summary>
        /// Background colour name passed as text to most items; the row table uses "Silver"
        /// instead.
        /// </summary>
        private string cfgColor = "White";
        private string cfgFont = "Arial";
    }
}
