/*
 * Builds the data-entry definition of a three-page application form and returns it from InitTest
 * as a DataForm that holds page images, positioned input boxes, validation and formula
 * expressions, and lookup lists. The _typOsoby selector added by AddStartup drives most of it: the
 * FO and PO formulas from AddFormulas compare its value, and page-1 and page-2 fields use #FO and
 * #PO to lock one applicant block and to switch their checks on or off. Page 3 is a table of work
 * items, each keyed by an identification looked up in the Identifikace list; that lookup supplies
 * the rate and unit and decides which columns are checked. Each row's requested amount is summed
 * back into page-2 fields and a page-3 footer. InitTest adds pages, the startup item and formulas
 * first, then the items, and the lists last. Items, formulas and lists are linked only by name
 * strings, so a rename has to be repeated in every expression that mentions the name.
 */
using NorviTec.Cls.Test;
using System.Drawing;
using System.Windows.Forms;

namespace NorviTec.Lib.Forestry
{
    /// <summary>
    /// Implements ITestInit. InitTest is its only public member, and each call builds and returns a
    /// new DataForm from the four settings fields.
    /// </summary>
    public class F20190101D:ITestInit 
    {
        /// <summary>
        /// These layout defaults are shared by nearly every item. Each box takes a rectangle from
        /// the page image and shrinks it by cfgMargin on every side. For example, a rectangle at x
        /// 246, y 931, 631 wide and 105 high becomes a control at 251, 936 sized 621 by 95.
        /// Changing cfgMargin moves and resizes all of these controls together. The page-3 table
        /// and the footer total are placed at raw coordinates without it.
        /// </summary>
        int cfgFontSize = 24;
        int cfgMargin = 5;
        /// <summary>
        /// The background is given as a colour name string. The page-3 table passes "Silver"
        /// directly instead of this value.
        /// </summary>
        string cfgColor = "White";
        string cfgFont = "Arial";
        public DataForm InitTest()
        {
            // The form is derived from this class's runtime type. Every setting and item below is
            // applied to that one object, which is then returned.
            DataForm df = DataForm.DataFormFromType(this.GetType());
            df.DisplayName = "Formulář - (D) Platnost od 1. 1. 2019 včetně (tj. od účinnosti vyhlášky č. 298/2018 Sb.)";
            df.DisplayDescription  = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA EKOLOGICKÉ A KPŘÍRODĚ ŠETRNÉ TECHNOLOGIE PŘI HOSPODAŘENÍ V LESE";
            // Coordinates on this form are large: page-1 and page-2 boxes reach x 2241, and page-3
            // boxes reach 3327 (2994+333 and 2746+581).
            df.StartZoom = 40;
            df.EnableCSV  = true;
            df.HideModel  = true;
            df.HidePDF = false;
            // The two CSV options are combined with a bitwise OR, so CSVOption is used as a set of
            // flags and both apply to the export at the same time.
            df.CSVOptions = DataForm.CSVOption.IS_FILLED | DataForm.CSVOption.ONLY_SYREREL;
            // The custom extension and its display name are set to match the ONLY_SYREREL option
            // above. Changing one without the other leaves the export settings out of step.
            df.CSVCustomExtension  = ".syrerel";
            df.CSVCustomExtensionName  = "Podání SYREREL";
            df.CSVPrefixWarning = "";
            df.FormOptions = DataForm.FormOption.IS_PRINT;
            // Pages, the _typOsoby selector and the named formulas are registered before any field
            // is added. As a result, the selector is the first entry in df.Items, and every #FO,
            // #PO, #HODNOTA and #JEDNOTKAPRIMARNI reference below has a matching formula in
            // df.Formulas.
            AddPages(df);
            AddStartup(df);
            // Page 1 holds three blocks. The FO fields (4 to 16) are locked when #PO holds, and
            // the PO fields (17 to 29) are locked when #FO holds. The contact fields (30 to 40)
            // stay editable in both cases. The first FO field, birth date, accepts a one- or
            // two-digit day and month, an optional space after each dot and a four-digit year.
            // With MaxLength 10, "01.01.2019" uses all ten characters, so the optional spaces fit
            // only with a one-digit day and month, as in "1. 1. 2019".
            AddFormulas(df);

            // PAGE 1 
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,931 + cfgMargin),
                Size = new Size(631 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_datumNarozeni",
                FriendlyName = "4. datum narození",
                MultiLine = true,
                Validation = "if( #FO, ismatch( this, '^\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}$'), true )",
                Hint  = "Vyplňte datum narození. Správný formát DD.MM.RRRR",
                ReadOnly = "#PO",
                MaxLength = 10
            });

            // When FO applies, the value passes if nt(this) holds; otherwise it must be six
            // digits, a slash and three or four digits. The longest match, 6+1+4 characters,
            // equals MaxLength 11. For PO the check returns true outright, and ReadOnly #PO locks
            // the box.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(942+cfgMargin ,931 + cfgMargin),
                Size = new Size(673 - cfgMargin*2 ,105- cfgMargin*2 ),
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
                Hint = "Vyplňte rodné číslo. Správný formát RRMMNDD/NNNN"
            });
            // The pattern is anchored at both ends, so it accepts 6 to 8 digits only.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1681+cfgMargin ,931 + cfgMargin),
                Size = new Size(560 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_ico",
                FriendlyName = "6. IČO (bylo-li přiděleno)",
                MultiLine = true,
                Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)",
                ReadOnly = "#PO",
                MaxLength = 8,
                Hint = "Vyplňte IČ. Správný formát NNNNNNNN"
            });

            // The titles before and after the name have no Validation, only a five-character
            // limit. They follow the same #PO lock as the rest of the FO block.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,1094 + cfgMargin),
                Size = new Size(170 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_titulPred",
                FriendlyName = "7. titul",
                MultiLine = true,
                ReadOnly = "#PO",
                MaxLength = 5
            });

            // First name, surname, municipality and house number in this block are required
            // through nnt(this) only while #FO holds. With PO selected, the if returns true() and
            // the locked box is not checked.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(480+cfgMargin ,1094 + cfgMargin),
                Size = new Size(788 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_jmeno",
                FriendlyName = "8. osobní jméno (popř. jména)",
                MultiLine = true,
                Validation = "if( #FO, nnt(this), true() )",
                ReadOnly = "#PO",
                MaxLength = 50
            });

            // The surname box follows the same rule as the first name. Only its position and width
            // differ.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1332+cfgMargin ,1094 + cfgMargin),
                Size = new Size(651 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_prijmeni",
                FriendlyName = "9. příjmení",
                MultiLine = true,
                Validation = "if( #FO, nnt(this), true() )",
                ReadOnly = "#PO",
                MaxLength = 50
            });

            // All four boxes in the y 1094 row fit side by side: 246+170=416, 480+788=1268,
            // 1332+651=1983 and 2049+192=2241. The right edge of 2241 is the same as that of the
            // full-width boxes, 246+1995. Any width change has to keep that edge.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(2049 + cfgMargin,1094 + cfgMargin),
                Size = new Size(192 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_titulZa",
                FriendlyName = "10. titul",
                MultiLine = true,
                ReadOnly = "#PO",
                MaxLength = 5
            });

            // Municipality is required for FO through nnt(this), like the name fields.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,1258 + cfgMargin),
                Size = new Size(622 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_obec",
                FriendlyName = "11. obec (nebo městská část)",
                MultiLine = true,
                Validation = "if( #FO, nnt(this), true() )",
                ReadOnly = "#PO",
                MaxLength = 50
            });

            // Street has no Validation, unlike municipality and house number. For FO it is
            // optional and limited to 50 characters.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(932+cfgMargin ,1258 + cfgMargin),
                Size = new Size(671 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_ulice",
                FriendlyName = "12. ulice (nebo část obce)",
                MultiLine = true,
                ReadOnly = "#PO",
                MaxLength = 50
            });

            // House number is required for FO and allows 20 characters, so both the descriptive
            // and the orientation number fit in one box.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1669 + cfgMargin,1258 + cfgMargin),
                Size = new Size(572 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_cisloPopisneOrientacni",
                FriendlyName = "13. číslo popisné / orientační",
                MultiLine = true,
                Validation = "if( #FO, nnt(this), true() )",
                ReadOnly = "#PO",
                MaxLength = 20
            });

            // The pattern has no anchors, but MaxLength 5 means a five-digit match must cover the
            // whole value. With FO chosen, the box therefore accepts exactly five digits, such as
            // "11000", and rejects "1100" or an empty value.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,1421 + cfgMargin),
                Size = new Size(231 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_psc",
                FriendlyName = "14. PSČ",
                MultiLine = true,
                Validation = "if( #FO, ismatch( this, '\\d{5}'), true() )",
                ReadOnly = "#PO",
                MaxLength = 5
            });

            // Phone and e-mail carry the same expression, which reads both fields by name rather
            // than through this, so the two boxes pass or fail together. With FO chosen, at least
            // one of nnt(f(p1_FO_telefon)) and nnt(f(p1_FO_email)) must hold. Editing one box
            // changes the result for the other, and renaming either field means editing both
            // expressions.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(542+cfgMargin ,1421 + cfgMargin),
                Size = new Size(520 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_telefon",
                FriendlyName = "15. telefon",
                MultiLine = true,
                Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)",
                ReadOnly = "#PO",
                MaxLength = 18
            });

            // The e-mail itself has no format check, only the phone-or-e-mail rule above and the
            // 50-character limit.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1126+cfgMargin ,1421 + cfgMargin),
                Size = new Size(1115 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_FO_email",
                FriendlyName = "16. e-mail",
                MultiLine = true,
                Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)",
                ReadOnly = "#PO",
                MaxLength = 50
            });

            // The PO fields mirror the FO ones with the roles swapped: ReadOnly #FO locks them,
            // and each check is wrapped in if(#PO, ..., true()). When _typOsoby holds neither
            // value, both #FO and #PO are false. In that case both page-1 blocks stay editable and
            // none of these conditional checks apply.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,1642 + cfgMargin),
                Size = new Size(1452 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_nazevPravnickeOsoby",
                FriendlyName = "17. název právnické osoby",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 50
            });

            // Unlike the FO IČO, this one has no nt(this) branch. With PO chosen the value must be
            // six to eight digits, so an empty box fails.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1763 + cfgMargin,1642 + cfgMargin),
                Size = new Size(478 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_ico",
                FriendlyName = "18. IČO",
                MultiLine = true,
                Validation = "if( #PO, ismatch(this, '^\\d{6,8}$'), true() )",
                ReadOnly = "#FO",
                MaxLength = 8
            });

            // The representative's titles have no Validation. Like the rest of the PO block, they
            // are locked when #FO holds.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,1806 + cfgMargin),
                Size = new Size(170 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_titulPred",
                FriendlyName = "19. titul",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 5
            });

            // The representative's first name and surname are required through nnt(this) only
            // while #PO holds.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(480+cfgMargin ,1806 + cfgMargin),
                Size = new Size(795 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_jmeno",
                FriendlyName = "20. osobní jméno (popř. jména) zástupce",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 50
            });

            // The surname box has the same requirement and #FO lock as the first name beside it.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1340+cfgMargin ,1806 + cfgMargin),
                Size = new Size(643 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_prijmeni",
                FriendlyName = "21. příjmení zástupce",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 50
            });

            // The title after the name closes the y 1806 row at the shared right edge,
            // 2049+192=2241.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(2049 + cfgMargin,1806 + cfgMargin),
                Size = new Size(192 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_titulZa",
                FriendlyName = "22. titul",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 5
            });

            // Both boxes of field 23 share CheckGroup p1_PO_zastupujciOsoba and identical
            // Validation. The first term compares _typOsoby with FO inline, the same expression as
            // the FO formula, so an FO applicant passes. Otherwise at least one of the two f(...)
            // terms must hold. Because the first term tests FO rather than PO, an applicant type
            // that is not set also requires one of the boxes.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(293+cfgMargin ,1969 + cfgMargin),
                Size = new Size(60 - cfgMargin*2 ,52- cfgMargin*2 ),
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
            // This box differs from the previous one only in position, width and Name. Keep both
            // Validation strings identical, since each one names both boxes.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1096 + cfgMargin,1969 + cfgMargin),
                Size = new Size(58 - cfgMargin*2 ,52- cfgMargin*2 ),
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

            // The PO address repeats the FO layout one block lower. Municipality and house number
            // are required under #PO, and street is not.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,2080 + cfgMargin),
                Size = new Size(627 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_obec",
                FriendlyName = "24. obec (nebo městská část)",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 50
            });

            // Street in the PO block has no check, like its FO counterpart.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(941+cfgMargin ,2080 + cfgMargin),
                Size = new Size(672 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_ulice",
                FriendlyName = "25. ulice (nebo část obce)",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 50
            });

            // House number is required under #PO, with the same 20-character limit as in the FO
            // block.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1681 + cfgMargin,2080 + cfgMargin),
                Size = new Size(560 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_cisloPopisneOrientacni",
                FriendlyName = "26. číslo popisné / orientační",
                MultiLine = true,
                Validation = "if( #PO, nnt(this), true() )",
                ReadOnly = "#FO",
                MaxLength = 20
            });

            // The same five-digit reasoning as the FO PSČ applies here: MaxLength 5 plus a
            // five-digit match means exactly five digits while #PO holds.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,2243 + cfgMargin),
                Size = new Size(231 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_psc",
                FriendlyName = "27. PSČ",
                MultiLine = true,
                Validation = "if( #PO, ismatch( this, '\\d{5}'), true() )",
                ReadOnly = "#FO",
                MaxLength = 5
            });

            // These phone and e-mail boxes pair with each other, not with the FO ones. With PO
            // chosen, at least one of the two PO contact fields must satisfy nnt.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(542+cfgMargin ,2243 + cfgMargin),
                Size = new Size(520 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_telefon",
                FriendlyName = "28. telefon",
                MultiLine = true,
                Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)",
                ReadOnly = "#FO",
                MaxLength = 18
            });

            // The e-mail box repeats the shared PO contact rule so that both boxes report the same
            // result.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1126+cfgMargin ,2243 + cfgMargin),
                Size = new Size(1115 - cfgMargin*2 ,106- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_PO_email",
                FriendlyName = "29. e-mail",
                MultiLine = true,
                Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)",
                ReadOnly = "#FO",
                MaxLength = 50
            });

            // Contact fields 30 to 40 have no ReadOnly and, apart from PSČ, no Validation. They
            // are therefore optional and editable for every applicant type. The organisation name
            // here allows 130 characters, more than any other name box on the page.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,2464 + cfgMargin),
                Size = new Size(1995 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_nazevPravnickeOsoby",
                FriendlyName = "30. název právnické osoby nebo její organizační složky",
                MultiLine = true,
                MaxLength = 130
            });

            // The contact person's title is free text up to five characters.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,2628 + cfgMargin),
                Size = new Size(167 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_titulPred",
                FriendlyName = "31. titul",
                MultiLine = true,
                MaxLength = 5
            });

            // The contact person's name boxes reuse the x positions and widths of the PO
            // representative row (480/795 and 1340/643).
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(480+cfgMargin ,2628 + cfgMargin),
                Size = new Size(795 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_jmeno",
                FriendlyName = "32. osobní jméno (popř. jména)",
                MultiLine = true,
                MaxLength = 50
            });

            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1340+cfgMargin ,2628 + cfgMargin),
                Size = new Size(643 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_prijmeni",
                FriendlyName = "33. příjmení",
                MultiLine = true,
                MaxLength = 50
            });

            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(2049 + cfgMargin,2628 + cfgMargin),
                Size = new Size(192 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_titulZa",
                FriendlyName = "34. titul",
                MultiLine = true,
                MaxLength = 5
            });

            // The contact address repeats the PO address geometry one block lower, at y 2791
            // instead of 2080.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,2791 + cfgMargin),
                Size = new Size(627 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_obec",
                FriendlyName = "35. obec (nebo městská část)",
                MultiLine = true,
                MaxLength = 50
            });

            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(941+cfgMargin ,2791 + cfgMargin),
                Size = new Size(672 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_ulice",
                FriendlyName = "36. ulice (nebo část obce)",
                MultiLine = true,
                MaxLength = 50
            });

            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1681 + cfgMargin,2791 + cfgMargin),
                Size = new Size(560 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_cisloPopisneOrientacni",
                FriendlyName = "37. číslo popisné / orientační",
                MultiLine = true,
                MaxLength = 20
            });

            // This PSČ is optional: the check passes if nt(this) holds. Otherwise five digits are
            // required, by the same MaxLength argument as the other PSČ boxes.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(246+cfgMargin ,2955 + cfgMargin),
                Size = new Size(231 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_psc",
                FriendlyName = "38. PSČ",
                MultiLine = true,
                Validation = "if( nt(this), true() , ismatch( this, '\\d{5}'))",
                MaxLength = 5
            });

            // The contact phone and e-mail have no pairing rule, unlike the FO and PO ones.
            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(542+cfgMargin ,2955 + cfgMargin),
                Size = new Size(520 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_telefon",
                FriendlyName = "39. telefon",
                MultiLine = true,
                MaxLength = 18
            });

            df.Items.Add(new DataItem
            {
                PageID = 1,
                Location = new Point(1126+cfgMargin ,2955 + cfgMargin),
                Size = new Size(1115 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p1_KO_email",
                FriendlyName = "40. e-mail",
                MultiLine = true,
                MaxLength = 50
            });

            // PAGE 2 
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(246+cfgMargin ,675 + cfgMargin),
                Size = new Size(1995 - cfgMargin*2 ,117- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_osobyPodilVZadateli",
                FriendlyName = "41. identifikace osob s podílem v osobě žadatele",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 300
            });

            // Fields 41 and 42 carry only ReadOnly #FO, with no Validation. They are locked for FO
            // and editable for PO and for an unset type. They are full-width boxes (1995) allowing
            // 300 characters each.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(246+cfgMargin ,850 + cfgMargin),
                Size = new Size(1995 - cfgMargin*2 ,117- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_osobyPodilPrimy",
                FriendlyName = "42. identifikace osob, v nichž má žadatel přímý podíl",
                MultiLine = true,
                ReadOnly = "#FO",
                MaxLength = 300
            });

            // Bank name is the only page-2 entry whose check does not depend on applicant type:
            // nnt(this) applies for FO and PO alike.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(246+cfgMargin ,1171 + cfgMargin),
                Size = new Size(1995 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_penezniUstav",
                FriendlyName = "43. název pěněžního ústavu",
                MultiLine = true,
                Validation = "nnt(this)",
                MaxLength = 100
            });

            // The account must be an optional prefix of one to six digits with a hyphen, then one
            // to ten digits, a slash and a four-digit code. "123-4567890/1234" and "4567890/1234"
            // pass, while "4567890" and an empty value fail. The longest match is 6+1+10+1+4 = 22
            // characters, inside MaxLength 50. This box is not MultiLine.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(246+cfgMargin ,1335 + cfgMargin),
                Size = new Size(1246 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_penezniUstavUcet",
                FriendlyName = "44. číslo účtu a směrový kód peněžního ústavu",
                Validation = "ismatch(this, '^(\\d{1,6}\\-)?\\d{1,10}\\/\\d{4}$')",
                Hint = "číslo účtu",
                MaxLength = 50
            });

            // The specific symbol has no Validation and allows up to 10 characters.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(1557+cfgMargin ,1335 + cfgMargin),
                Size = new Size(684 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_specifickySymbol",
                FriendlyName = "45. specifický symbol",
                MaxLength = 10
            });

            // Field 46 and its parts a to e are defined further down, after the page-3 header
            // fields, and are computed from the page-3 table.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(246+cfgMargin ,2587 + cfgMargin),
                Size = new Size(601 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_cestneProhlaseniMisto",
                FriendlyName = "47. čestné prohlášení - v (místo)",
                MultiLine = true,
                MaxLength = 50
            });

            // The declaration date is optional: a value for which nt(this) holds passes. Otherwise
            // it must have the same day.month.year shape as the birth date, for example
            // "5.3.2019".
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(911 + cfgMargin,2587 + cfgMargin),
                Size = new Size(363 - cfgMargin*2 ,105- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_cestneProhlaseniDatum",
                FriendlyName = "48. čestné prohlášení - dne (datum)",
                MultiLine = true,
                Validation = "if( nt(this), true, ismatch( this, '\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}'))",
                Hint = "správný formát DD.MM.RRRR",
                MaxLength = 10
            });

            // PAGE 3
            df.Items.Add(new DataItem
            {
                PageID = 3,
                Location = new Point(2994 + cfgMargin,248 + cfgMargin),
                Size = new Size(333 - cfgMargin*2 ,92- cfgMargin*2 ),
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

            // This box is read-only and filled by its Formula. With FO chosen, it joins the first
            // name, a space and the surname, so names A and B give "A B". For any other value,
            // including an unset type, it shows the PO name.
            df.Items.Add(new DataItem
            {
                PageID = 3 ,
                Location = new Point(187 + cfgMargin,408 + cfgMargin),
                Size = new Size(1420 - cfgMargin*2 ,91- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_zadatelJmenoNazev",
                FriendlyName = "2. osobní jméno (jména) a příjmení žadatele (FO) / název žadatele (PO)",
                MultiLine = true,
                ReadOnly = "true",
                Formula = "if( eq( s(_typOsoby), c(FO)), concat(f(p1_FO_jmeno), ' ', f(p1_FO_prijmeni)), f(p1_PO_nazevPravnickeOsoby))"
            });

            // Chooses the identifier shown on the attachment. For FO it shows the birth date when
            // nt(f(p1_FO_ico)) holds and the FO IČO otherwise. For any non-FO type it shows the PO
            // IČO. An FO applicant with IČO 12345678 therefore shows that number, and without one
            // shows the birth date as typed on page 1.
            df.Items.Add(new DataItem
            {
                PageID = 3 ,
                Location = new Point(1669 + cfgMargin,408 + cfgMargin),
                Size = new Size(1014 - cfgMargin*2 ,91- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_zadatelIcoDatumNarozeni",
                FriendlyName = "3. IČO (nebo datum narození, pokud žadatel IČO nemá)",
                MultiLine = true,
                ReadOnly = "true",
                Formula = "if( eq( s(_typOsoby), c(FO)), if(nt(f(p1_FO_ico)), f(p1_FO_datumNarozeni), f(p1_FO_ico)), f(p1_PO_ico) )"
            });

            // Start of works must be one or two digits, a slash and four digits. "3/2019" and
            // "03/2019" pass, while "2019/03" and "3.2019" fail. An empty value fails too, so the
            // field has to be filled.
            df.Items.Add(new DataItem
            {
                PageID = 3 ,
                Location = new Point(2746 + cfgMargin,408 + cfgMargin),
                Size = new Size(581 - cfgMargin*2 ,91- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_zahajeniPraci",
                FriendlyName = "4. zahájení prací (měsíc/rok)",
                Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')",
                Hint = "správný tvar MM/RRRR",
            });

            // Parts 46a to 46e are assigned to page 2 by PageID although they are added here. Each
            // one walks every row of p3_tabulkaPolozek and adds that row's p3_pozadovanyPrispevek
            // only when left(identification, '3') equals the group code, here D.a; other rows add
            // c(0). A row with 1500 whose identification begins "D.a" adds 1500 to 46a and nothing
            // to 46b through 46e.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(1557+cfgMargin ,1556 + cfgMargin),
                Size = new Size(573 - cfgMargin*2 ,52- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Da",
                FriendlyName = "46a. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(D.a) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00"
            });

            
            // This is the same sum for group D.b. Only the compared code, the Name and the y
            // position change; the box sits 55 pixels below 46a.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(1557+cfgMargin ,1611 + cfgMargin),
                Size = new Size(573 - cfgMargin*2 ,52- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Db",
                FriendlyName = "46b. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(D.b) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00"
            });

            // This is the same sum for group D.c, another 55 pixels lower.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(1557+cfgMargin ,1666 + cfgMargin),
                Size = new Size(573 - cfgMargin*2 ,52- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Dc",
                FriendlyName = "46c. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(D.c) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00"
            });

            // This is the same sum for group D.d. Its height is 53 instead of 52, and the next box
            // starts 56 pixels lower.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(1557+cfgMargin ,1721 + cfgMargin),
                Size = new Size(573 - cfgMargin*2 ,53- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_Dd",
                FriendlyName = "46d. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(D.d) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00"
            });

            // This is the same sum for group D.e. It is the last of the parts, and the total
            // follows 55 pixels below.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(1557+cfgMargin ,1777 + cfgMargin),
                Size = new Size(573 - cfgMargin*2 ,52- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_sumPrispevek_De",
                FriendlyName = "46e. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(D.e) ),  f(p3_pozadovanyPrispevek), c(0)) )",
                AlignRight = true,
                Format = "0.00"
            });
			
            // Total 46 sums every row regardless of group and then applies floor, while 46a to 46e
            // are not floored. Rows of 100.50 in D.a and 200.75 in D.b give 46a = 100.50, 46b =
            // 200.75 and 46 = floor(301.25) = 301. Rows whose code starts with anything other than
            // D.a to D.e count only here. The footer field p3_pozadovanyPrispevekCelkem repeats
            // this formula and has to be edited with it.
            df.Items.Add(new DataItem
            {
                PageID = 2,
                Location = new Point(1557+cfgMargin ,1832 + cfgMargin),
                Size = new Size(573 - cfgMargin*2 ,52- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p2_celkemPrispevek_D",
                FriendlyName = "46. Požadovaná výše fin. příspěvku",
                ReadOnly = "true",
                Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))",
                AlignRight = true,
                Format = "0.00"
            });

            //PAGE-3

            df.Items.Add(new DataItem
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
                Table = new DataItemTable
                {
                    RowPadding = 1,
                    Columns = {
                        new DataItem {
                            // The page-3 table is a single DataTablePanel item whose Columns are
                            // the per-row fields; each Size width is a column width, and every
                            // height is 0. The thirteen widths add up to 3143 against a panel
                            // width of 3194, so more than 51 extra pixels pushes them past the
                            // panel. Column 5 is checked in a row only when
                            // listval(c(Identifikace), f(p3_identifikaceFP),
                            // c(p3_katastralniUzemi)) holds. Because the column passed is the
                            // field's own name, the Identifikace list decides, per identification,
                            // which columns are checked.
                            Size = new Size(380, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_katastralniUzemi",
                            FriendlyName="5. katastrální území (název, číslo)",
                            Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_katastralniUzemi) ), nnt(this), true)",
                            ValidationMessage = "Není vyplněno katastrální území",
							MultiLine=true

                        },
                        new DataItem {
                            Size = new Size(150, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_cisloParcely",
                            FriendlyName="6. číslo parcely",
                            ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_cisloParcely) ), nnt(this), true)",
                            ValidationSoftMessage = "Není vyplněno číslo parcely",
							MultiLine=true
                        },
                        new DataItem {
                            Size = new Size(132, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_kodVlastnictvi",
                            FriendlyName="7. kód vlastnictví",
                            Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_kodVlastnictvi) ), inlist(), nt(this)) )",
                            ListID = "KodVlastnictvi", ListValue = "Kod", ListDisplay = "Popis"
                        },
                        new DataItem {
                            Size = new Size(240, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_LHC",
                            FriendlyName="8. LHC",
                            ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_LHC) ), nnt(this), true)",
                            ValidationSoftMessage = "Není vyplněno LHC",
                            MaxLength = 17,
							MultiLine=true
                        },
                        new DataItem {
                            Size = new Size(301, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_JPRL",
                            FriendlyName="9. JPRL",
                            ValidationSoft = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_JPRL) ), nnt(this), true)",
                            ValidationSoftMessage = "Není vyplněno JPRL",
                            MaxLength = 17,
							MultiLine=true
                        },
                        new DataItem {
                            Size = new Size(241, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_identifikaceFP",
                            FriendlyName="10. identifikace",
                            Validation="inlist('true')",
                            ListID = "Identifikace", ListValue = "Kod", ListDisplay = "Popis"
                        },
                        new DataItem {
                            Size = new Size(451, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_popisFP",
                            FriendlyName="11. stručný popis",
                            Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )",
                            ReadOnly = "true",
							MultiLine=true
                        },
                        new DataItem {
                            Size = new Size(246, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_ukonceniPraci",
                            FriendlyName="12. ukončení prací",
                            Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')",
                            Hint ="Zadejte měsíc a rok - správný tvar MM/RRRR",
                        },
                        new DataItem {
                            Size = new Size(216, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_pocetTJ_primarni",
                            FriendlyName="13. počet technických jednotek",
                            Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_primarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)",
                            AlignRight = true
                        },
                        new DataItem {
                            Size = new Size(60, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_typTJ_primarni",
                            FriendlyName="13. typ TJ",
                            Formula = "#JEDNOTKAPRIMARNI",
                            ReadOnly="true"
                        },
                        new DataItem {
                            Size = new Size(176, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_sazba",
                            FriendlyName="14. sazba (Kč / TJ)",
                            Formula = "#HODNOTA",
                            AlignRight = true,
                            ReadOnly="true"
                        },
                        new DataItem {
                            Size = new Size(275, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_pozadovanyPrispevek",
                            FriendlyName="15. požadovaný finanční příspěvek",
                            Formula = "mult( f(p3_pocetTJ_primarni), f(p3_sazba) )",
                            AlignRight = true,
                            ReadOnly="true"
                        },
                        new DataItem {
                            Size = new Size(275, 0),
                            ControlType = "System.Windows.Forms.TextBox",
                            Name = "p3_poznamka",
                            FriendlyName="16. poznámky",
                            ReadOnly="true"
                        }
                    }
                }
            }
            );

            // This is the footer copy of total 46, with the same formula as p2_celkemPrispevek_D.
            // It belongs to section p3_footer and uses raw coordinates without cfgMargin. Its y of
            // 1878 lies inside the footer band, which starts at 1843.
            df.Items.Add(new DataItem
            {
                PageID = 3 ,
                Location = new Point(2780 , 1878),
                Size = new Size(202, 40 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_pozadovanyPrispevekCelkem",
                FriendlyName = "požadovaný finanční příspěvek - celkem",
                Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))",
                AlignRight=true,
                ReadOnly="true",
                SectionName="p3_footer"
            });

            // Confirmation fields 20 to 23 belong to section p3_footer. The lowest of them ends at
            // 2218+96 = 2314, inside the footer band that ends at 1843+636 = 2479. None of the
            // four has Validation or MaxLength.
            df.Items.Add(new DataItem
            {
                PageID = 3 ,
                Location = new Point(187 + cfgMargin,2061 + cfgMargin),
                Size = new Size(794 - cfgMargin*2 ,95- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_OLH_potvzeniMisto",
                FriendlyName = "20. v(e)",
                MultiLine = true,
                SectionName="p3_footer"
            });

            // This date box has no format check, unlike the page-2 declaration date.
            df.Items.Add(new DataItem
            {
                PageID = 3 ,
                Location = new Point(1034 + cfgMargin,2061 + cfgMargin),
                Size = new Size(755 - cfgMargin*2 ,95- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_OLH_potvzeniDatum",
                FriendlyName = "21. dne",
                MultiLine = true,
                SectionName = "p3_footer"
            });

            // This box sits in the same column as field 20, one row lower at y 2218.
            df.Items.Add(new DataItem
            {
                PageID = 3 ,
                Location = new Point(187 + cfgMargin,2218 + cfgMargin),
                Size = new Size(794 - cfgMargin*2 ,96- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_OLH_potvzeniOsoby",
                FriendlyName = "22. OHL osoby",
                MultiLine = true,
                SectionName = "p3_footer"
            });

            // This box sits in the same column as field 21 and closes the footer's second row.
            df.Items.Add(new DataItem
            {
                PageID = 3 ,
                Location = new Point(1034 + cfgMargin,2218 + cfgMargin),
                Size = new Size(755 - cfgMargin*2 ,96- cfgMargin*2 ),
                ControlType = "System.Windows.Forms.TextBox",
                FontName = cfgFont,
                FontSize = cfgFontSize,
                BackColor = cfgColor,
                Name = "p3_OLH_potvzeniKontakt",
                FriendlyName = "23. OHL kontakt",
                MultiLine = true,
                SectionName = "p3_footer"
            });

            // Lists are added after all items. Items and formulas refer to them only through the
            // strings TypOsoby, KodVlastnictvi and Identifikace, so these names must match
            // exactly.
            AddLists(df);
            // InitTest stores nothing on this instance, so each call yields an independent form.
            return df;
        }

        /// <summary>
        /// Registers the named expressions that items reach through #NAME. The three with Table
        /// p3_tabulkaPolozek read the row field p3_identifikaceFP and are bound to the table. FO
        /// and PO have no Table and apply across the whole form.
        /// </summary>
        private void AddFormulas(DataForm df)
        {
            // Reads column Popis, which is also the ListDisplay column of the Identifikace list.
            // The p3_popisFP column writes the same expression inline.
            df.Formulas.Add(new DataFormula { Name = "POPIS", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )" });
            // This value feeds p3_sazba, and p3_pozadovanyPrispevek multiplies it by
            // p3_pocetTJ_primarni. When the list requires that count, its check accepts digits
            // with an optional comma part, such as "4" or "12,5", but not "12.5". A row with 4
            // units at a rate of 250 gives 1000, which flows into the page-2 sums and the footer
            // total.
            df.Formulas.Add(new DataFormula { Name = "HODNOTA", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Hodnota) )" });
            // Gives the unit of the row's primary count, shown read-only in column
            // p3_typTJ_primarni beside the count.
            df.Formulas.Add(new DataFormula { Name = "JEDNOTKAPRIMARNI", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaPrimarni) )" });
            // The two applicant tests compare the _typOsoby value with the literals FO and PO. At
            // most one can hold at a time, and neither holds while no type is chosen, which is why
            // an unset type leaves both page-1 blocks editable.
            df.Formulas.Add(new DataFormula { Name = "FO", Formula="eq(s(_typOsoby), c(FO))"});
            // #PO locks the FO fields and gates the PO checks; #FO does the reverse for the PO
            // fields and for fields 41 and 42.
            df.Formulas.Add(new DataFormula { Name = "PO", Formula = "eq(s(_typOsoby), c(PO))" });



        }

        /// <summary>
        /// Pages 1 and 2 are single background images. Page 3 is landscape, carries AllowNew and a
        /// PageType, and its PDF output is laid out from header, data and footer sections.
        /// </summary>
        private void AddPages(DataForm df)
        {
            df.Pages.Add(new DataPage
            {
                PageID = 1,
                ImageName = "F20190101/1-d.png"
            }
            );

            df.Pages.Add(new DataPage
            {
                PageID = 2,
                ImageName = "F20190101/2-d.png"
            }
            );


            // Builds the section layout for page 3. The footer fields added in InitTest name
            // p3_footer in their SectionName.
            DataPagePdf pagePdf = new DataPagePdf();
            // The header starts at the origin and spans 3507 by 2480, the same width as the footer
            // band below.
            pagePdf.Sections.Add(new DataPagePdfSection
            {
                Name = "p3_header",
                SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader,
                Location = new Point(0, 0),
                Size = new Size(3507, 2480),
                ImageName = "F20190101/3-d-ph.png"
            }
            );
            // The data section has no Location, Size or image; only its name and type are set.
            pagePdf.Sections.Add(new DataPagePdfSection
            {
                Name = "p3_data",
                SectionType = DataPagePdfSection.DataPagePdfSectionType.Data
            }
            );

            // The footer band starts at y 1843 and is 636 high, so it ends at 2479. The total and
            // confirmation fields, from y 1878 to 2314, fall inside it. Moving the band means
            // moving those fields too.
            pagePdf.Sections.Add(new DataPagePdfSection
            {
                Name = "p3_footer",
                SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary,
                Location = new Point(0, 1843),
                Size = new Size(3507, 636),
                ImageName = "F20190101/3-d-footer.png"
            }
            );

            // AllowNew, Landscape, PageType and PdfPage are set only on page 3, not on pages 1 and
            // 2. The page-number field uses r('PageNumInSection') in FormulaRuntime.
            df.Pages.Add(new DataPage
            {		
                PageID = 3,
                ImageName = "F20190101/3-d.png",
		Landscape = true,
		PageType = "p3", 
		AllowNew = true,
		PdfPage = pagePdf

            }
            );

        }

        /// <summary>
        /// Adds the applicant-type selector on PageID 0, outside pages 1 to 3 defined in AddPages.
        /// It is the only df.Items entry without a Location. Its choices come from the TypOsoby
        /// list, keyed by TypID and shown by Typ.
        /// </summary>
        private void AddStartup(DataForm df)
        {
            // Every #FO and #PO expression, and each inline eq(s(_typOsoby), c(FO)) test, reads
            // this item by its Name. Renaming it breaks all of them.
            df.Items.Add(
                new DataItem
                {
                    Name = "_typOsoby",
                    FriendlyName = "Žadatel",
                    ControlType = "System.Windows.Forms.DropDownList",
                    Size = new Size(222, 42),
                    Hint = "Zvolte typ osoby, která žádá o dotaci",
                    PageID = 0,
                    ListID = "TypOsoby", ListValue = "TypID", ListDisplay = "Typ"

                });
        }

        /// <summary>
        /// Loads the three lookup lists: TypOsoby and KodVlastnictvi from strings returned by
        /// SyrerelLists, and Identifikace from the file F20190101/IdentifikaceD.csv.
        /// </summary>
        private void AddLists(DataForm df)
        {
            df.Lists.Add(DataList.LoadFromString("TypOsoby", SyrerelLists.TypOsoby()));
            // For the ownership-code column, a value for which inlist() holds always passes.
            // Otherwise, if the Identifikace row marks p3_kodVlastnictvi, the check returns
            // inlist() again, which is false on this path, so the value fails. If the row does not
            // mark it, the value passes only when nt(this) holds.
            df.Lists.Add(DataList.LoadFromString("KodVlastnictvi", SyrerelLists.KodVlastnictvi()));
            // listval reads this list with columns Popis, Hodnota and JednotkaPrimarni, plus one
            // column per checked table field: p3_katastralniUzemi, p3_cisloParcely,
            // p3_kodVlastnictvi, p3_LHC, p3_JPRL and p3_pocetTJ_primarni. The file must keep those
            // column names. Its Kod column is the key chosen in p3_identifikaceFP, which must pass
            // inlist('true'). Parcel, LHC and JPRL use ValidationSoft, while katastrální území
            // uses Validation.
            df.Lists.Add(DataList.Load("Identifikace", @"F20190101/IdentifikaceD.csv"));
        }


        
    }
}
