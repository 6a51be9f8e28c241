/*
 * Builds the full description of a three-page subsidy application form as a DataForm. The
 * description covers printed page images, placed input controls with their validation and
 * read-only rules, computed fields, named formulas and lookup lists. InitTest is the only entry
 * point: it sets form and export options, calls AddPages, AddStartup and AddFormulas, adds the
 * page items, and calls AddLists last before returning the form. The applicant type chosen in the
 * _typOsoby drop-down drives the FO and PO formulas, which switch whole blocks of page 1 between
 * enforced and locked. Page 3 holds a table of claimed items whose rates, units and per-column
 * requirements are looked up in the Identifikace list, and its computed contributions are summed
 * back into page 2.
 */
using System.Drawing;
using NorviTec;
using System.Windows.Forms;



using NorviTec.Cls.Test;

namespace NorviTec.Lib.Forestry
{
  // Formulář - (I) Platnost od 1. 1. 2019 včetně (tj. od účinnosti vyhlášky č. 298/2018 Sb.), 
  public class MzSubsidyForm : ITestInit
  {
    /// <summary>
    /// Layout defaults shared by most page items. Each box taken from the page image is shrunk by
    /// cfgMargin on every side, so Location gets +5 and Size gets −10 on each axis. For example,
    /// Point(246, 931) with Size(631, 105) becomes a control at (251, 936) sized 621 by 95. The
    /// table, its columns and the page-3 total are placed without this margin.
    /// </summary>
    private int cfgFontSize = 24;
    private int cfgMargin = 5;
    /// <summary>
    /// BackColor is set by colour name as a string, which is why the table below passes
    /// Color.Silver.Name rather than a Color value.
    /// </summary>
    private string cfgColor = "White";
    private string cfgFont = "Arial";

    /// <summary>
    /// Builds and returns a new DataForm on each call; nothing is cached. Items, formulas and lists
    /// refer to each other only by name inside strings, such as #FO, #HODNOTA, f(p1_FO_ico) or
    /// ListID "Identifikace". Renaming any of them therefore breaks the expressions that mention it
    /// without any compile error, so search the strings before renaming.
    /// </summary>
    public DataForm InitTest()
    {
      DataForm df = DataForm.DataFormFromType(this.GetType());
      df.DisplayName = "Formulář - (I) Platnost od 1. 1. 2019 včetně (tj. od účinnosti vyhlášky č. 298/2018 Sb.)";
      df.DisplayDescription = "ŽÁDOST O POSKYTNUTÍ FINANČNÍHO PŘÍSPĚVKU NA EKOLOGICKÉ A KPŘÍRODĚ ŠETRNÉ TECHNOLOGIE PŘI HOSPODAŘENÍ V LESE";
      df.StartZoom = 40;
      df.EnableCSV = true;
      df.HideModel = true;
      df.HidePDF = false;
      // These flags set the export pipeline for the .syrerel submission file: preview, hash, validate,
      // compress and encrypt. Remove one only knowing what the receiving side expects.
      df.CSVOptions = DataForm.CSVOption.Preview |
                      DataForm.CSVOption.Hash |
                      DataForm.CSVOption.Validate |
                      DataForm.CSVOption.Compress |
                      DataForm.CSVOption.Encrypt;
      df.CSVCustomExtension = ".syrerel";
      df.CSVCustomExtensionName = "Podání SYREREL";
      df.CSVPrefixWarning = "";
      df.FormOptions = DataForm.FormOption.Split;

      // AddStartup puts _typOsoby into Items before any page item, and AddFormulas defines FO and
      // PO. The ReadOnly and Validation strings below reference those formulas as #FO and #PO.
      AddPages(df);
      AddStartup(df);
      AddFormulas(df);

      // This starts the FO block (items 4–16). Each item locks with ReadOnly "#PO" and wraps its
      // check in if(#FO, …, true), so it is enforced only for FO. With no type chosen, both
      // formulas are false, so nothing here is locked and nothing is enforced. The date pattern
      // takes one or two digits, a dot, an optional space, one or two digits, a dot, an optional
      // space and four digits. d.m.yyyy is 8 characters and fits MaxLength 10, while dd. mm. yyyy
      // is 12 and cannot be typed in full.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 931 + cfgMargin), Size = new Size(631 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_datumNarozeni", FriendlyName = "4. datum narození", MultiLine = true, Validation = "if( #FO, ismatch( this, '^\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}$'), true )", Hint = "Vyplňte datum narození. Správný formát DD.MM.RRRR", ReadOnly = "#PO", MaxLength = 10 });
      // The field is optional: when nt(this) holds, it passes. Otherwise it must be six digits, a
      // slash and three or four digits. The longest accepted value is 6 + 1 + 4 = 11 characters,
      // exactly MaxLength.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(942 + cfgMargin, 931 + cfgMargin), Size = new Size(673 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_rodneCislo", FriendlyName = "5. rodné číslo (bylo-li přiděleno)", MultiLine = true, Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6}/\\d{3,4}$')), true)", ReadOnly = "#PO", MaxLength = 11, Hint = "Vyplňte rodné číslo. Správný formát RRMMNDD/NNNN" });
      // This is optional in the same way as item 5. When given, it must be 6 to 8 digits, and
      // MaxLength 8 matches the upper bound of the pattern.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1681 + cfgMargin, 931 + cfgMargin), Size = new Size(560 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_ico", FriendlyName = "6. IČO (bylo-li přiděleno)", MultiLine = true, Validation = "if(#FO, if( nt(this), true, ismatch(this, '^\\d{6,8}$')), true)", Hint = "Vyplňte IČ. Správný formát NNNNNNNN", ReadOnly = "#PO", MaxLength = 8 });

      // The titles before and after the name (items 7 and 10) carry no Validation, only a
      // 5-character cap and the PO lock.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1094 + cfgMargin), Size = new Size(170 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_titulPred", FriendlyName = "7. titul", MultiLine = true, ReadOnly = "#PO", MaxLength = 5 });
      // Given name and surname are required through nnt(this), but only while #FO is true.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(480 + cfgMargin, 1094 + cfgMargin), Size = new Size(788 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_jmeno", FriendlyName = "8. osobní jméno (popř. jména)", MultiLine = true, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1332 + cfgMargin, 1094 + cfgMargin), Size = new Size(651 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_prijmeni", FriendlyName = "9. příjmení", MultiLine = true, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(2049 + cfgMargin, 1094 + cfgMargin), Size = new Size(192 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_titulZa", FriendlyName = "10. titul", MultiLine = true, ReadOnly = "#PO", MaxLength = 5 });

      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1258 + cfgMargin), Size = new Size(622 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_obec", FriendlyName = "11. obec (nebo městská část)", MultiLine = true, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 50 });
      // The street has no Validation, unlike obec and číslo on the same row, so an FO address can
      // pass with the street left blank.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(932 + cfgMargin, 1258 + cfgMargin), Size = new Size(671 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_ulice", FriendlyName = "12. ulice (nebo část obce)", MultiLine = true, ReadOnly = "#PO", MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1669 + cfgMargin, 1258 + cfgMargin), Size = new Size(572 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_cisloPopisneOrientacni", FriendlyName = "13. číslo popisné / orientační", MultiLine = true, Validation = "if( #FO, nnt(this), true() )", ReadOnly = "#PO", MaxLength = 20 });

      // The pattern has no ^ or $. MaxLength 5 caps the text, though, so a value that matches five
      // digits can contain nothing else.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1421 + cfgMargin), Size = new Size(231 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_psc", FriendlyName = "14. PSČ", MultiLine = true, Validation = "if( #FO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#PO", MaxLength = 5 });
      // Telefon and e-mail carry the identical expression, which tests both fields through f()
      // rather than this. An FO applicant must fill at least one of them. If both are blank, both
      // fields fail together, and filling either one clears both. A change to this rule has to be
      // made in both items.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(542 + cfgMargin, 1421 + cfgMargin), Size = new Size(520 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_telefon", FriendlyName = "15. telefon", MultiLine = true, Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)", ReadOnly = "#PO", MaxLength = 18 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1126 + cfgMargin, 1421 + cfgMargin), Size = new Size(1115 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_FO_email", FriendlyName = "16. e-mail", MultiLine = true, Validation = "if( #FO, or(nnt(f(p1_FO_telefon)), nnt(f(p1_FO_email))), true)", ReadOnly = "#PO", MaxLength = 50 });

      // The PO block (items 17–29) mirrors the FO block with the roles swapped. It locks with
      // ReadOnly "#FO" and is enforced only inside if(#PO, …, true), including the same shared
      // telefon/e-mail rule.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1642 + cfgMargin), Size = new Size(1452 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_nazevPravnickeOsoby", FriendlyName = "17. název právnické osoby", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
      // The PO IČO is mandatory, unlike the FO IČO, because the pattern is applied without an
      // nt(this) escape.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1763 + cfgMargin, 1642 + cfgMargin), Size = new Size(478 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_ico", FriendlyName = "18. IČO", MultiLine = true, Validation = "if( #PO, ismatch(this, '^\\d{6,8}$'), true() )", ReadOnly = "#FO", MaxLength = 8 });

      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 1806 + cfgMargin), Size = new Size(170 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_titulPred", FriendlyName = "19. titul", MultiLine = true, ReadOnly = "#FO", MaxLength = 5 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(480 + cfgMargin, 1806 + cfgMargin), Size = new Size(795 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_jmeno", FriendlyName = "20. osobní jméno (popř. jména) zástupce", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1340 + cfgMargin, 1806 + cfgMargin), Size = new Size(643 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_prijmeni", FriendlyName = "21. příjmení zástupce", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(2049 + cfgMargin, 1806 + cfgMargin), Size = new Size(192 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_titulZa", FriendlyName = "22. titul", MultiLine = true, ReadOnly = "#FO", MaxLength = 5 });

      // The two checkboxes of item 23 share the CheckGroup name and the same Validation. The check
      // passes when the type is FO or when either box is set, so a PO applicant must tick at least
      // one of them. If the type is not yet chosen, the first operand is false, and the check
      // still demands a tick.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(293 + cfgMargin, 1969 + cfgMargin), Size = new Size(60 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.CheckBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_zastupujciOsobaStatutar", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true, Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))", ReadOnly = "#FO" });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1096 + cfgMargin, 1969 + cfgMargin), Size = new Size(58 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.CheckBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_zastupujciOsobaPlnaMoc", CheckGroup = "p1_PO_zastupujciOsoba", FriendlyName = "23. zastupující osoba", MultiLine = true, Validation = "or(eq( s(_typOsoby), c(FO) ), f(p1_PO_zastupujciOsobaStatutar), f(p1_PO_zastupujciOsobaPlnaMoc))", ReadOnly = "#FO" });

      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2080 + cfgMargin), Size = new Size(627 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_obec", FriendlyName = "24. obec (nebo městská část)", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(941 + cfgMargin, 2080 + cfgMargin), Size = new Size(672 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_ulice", FriendlyName = "25. ulice (nebo část obce)", MultiLine = true, ReadOnly = "#FO", MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1681 + cfgMargin, 2080 + cfgMargin), Size = new Size(560 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_cisloPopisneOrientacni", FriendlyName = "26. číslo popisné / orientační", MultiLine = true, Validation = "if( #PO, nnt(this), true() )", ReadOnly = "#FO", MaxLength = 20 });

      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2243 + cfgMargin), Size = new Size(231 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_psc", FriendlyName = "27. PSČ", MultiLine = true, Validation = "if( #PO, ismatch( this, '\\d{5}'), true() )", ReadOnly = "#FO", MaxLength = 5 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(542 + cfgMargin, 2243 + cfgMargin), Size = new Size(520 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_telefon", FriendlyName = "28. telefon", MultiLine = true, Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)", ReadOnly = "#FO", MaxLength = 18 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1126 + cfgMargin, 2243 + cfgMargin), Size = new Size(1115 - cfgMargin * 2, 106 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_PO_email", FriendlyName = "29. e-mail", MultiLine = true, Validation = "if( #PO, or(nnt(f(p1_PO_telefon)), nnt(f(p1_PO_email))), true)", ReadOnly = "#FO", MaxLength = 50 });

      // The KO block has no ReadOnly or required rules. It is open to both applicant types, and
      // only its PSČ (p1_KO_psc) is checked.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2464 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_nazevPravnickeOsoby", FriendlyName = "30. název právnické osoby nebo její organizační složky", MultiLine = true, MaxLength = 130 });

      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2628 + cfgMargin), Size = new Size(167 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_titulPred", FriendlyName = "31. titul", MultiLine = true, MaxLength = 5 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(480 + cfgMargin, 2628 + cfgMargin), Size = new Size(795 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_jmeno", FriendlyName = "32. osobní jméno (popř. jména)", MultiLine = true, MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1340 + cfgMargin, 2628 + cfgMargin), Size = new Size(643 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_prijmeni", FriendlyName = "33. příjmení", MultiLine = true, MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(2049 + cfgMargin, 2628 + cfgMargin), Size = new Size(192 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_titulZa", FriendlyName = "34. titul", MultiLine = true, MaxLength = 5 });

      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2791 + cfgMargin), Size = new Size(627 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_obec", FriendlyName = "35. obec (nebo městská část)", MultiLine = true, MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(941 + cfgMargin, 2791 + cfgMargin), Size = new Size(672 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_ulice", FriendlyName = "36. ulice (nebo část obce)", MultiLine = true, MaxLength = 50 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1681 + cfgMargin, 2791 + cfgMargin), Size = new Size(560 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_cisloPopisneOrientacni", FriendlyName = "37. číslo popisné / orientační", MultiLine = true, MaxLength = 20 });

      // The check passes when nt(this) holds. Otherwise it must contain five digits, so an empty
      // KO postcode is accepted but a partial one is not.
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(246 + cfgMargin, 2955 + cfgMargin), Size = new Size(231 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_psc", FriendlyName = "38. PSČ", MultiLine = true, Validation = "if( nt(this), true() , ismatch( this, '\\d{5}'))", MaxLength = 5 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(542 + cfgMargin, 2955 + cfgMargin), Size = new Size(520 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_telefon", FriendlyName = "39. telefon", MultiLine = true, MaxLength = 18 });
      df.Items.Add(new DataItem() { PageID = 1, Location = new Point(1126 + cfgMargin, 2955 + cfgMargin), Size = new Size(1115 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p1_KO_email", FriendlyName = "40. e-mail", MultiLine = true, MaxLength = 50 });

      // Items 41 and 42 lock for FO and are open otherwise. They have no Validation, so they can
      // be left empty, and they accept up to 300 characters.
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 675 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 117 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_osobyPodilVZadateli", FriendlyName = "41. identifikace osob s podílem v osobě žadatele", MultiLine = true, ReadOnly = "#FO", MaxLength = 300 });


      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 850 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 117 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_osobyPodilPrimy", FriendlyName = "42. identifikace osob, v nichž má žadatel přímý podíl", MultiLine = true, ReadOnly = "#FO", MaxLength = 300 });
      // Bank name and account number are required for every applicant type, with no #FO/#PO
      // condition.
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 1171 + cfgMargin), Size = new Size(1995 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_penezniUstav", FriendlyName = "43. název pěněžního ústavu", MultiLine = true, Validation = "nnt(this)", MaxLength = 100 });
      // The account takes an optional prefix of 1–6 digits and a dash, then 1–10 digits, a slash
      // and exactly four digits. For example, 123-4567890/1234 and 4567890/1234 pass, while
      // 4567890/123 fails on the three-digit code.
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 1335 + cfgMargin), Size = new Size(1246 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_penezniUstavUcet", FriendlyName = "44. číslo účtu a směrový kód peněžního ústavu", Validation = "ismatch(this, '^(\\d{1,6}\\-)?\\d{1,10}\\/\\d{4}$')", Hint = "číslo účtu", MaxLength = 50 });
      // The specific symbol is free text up to 10 characters with no Validation.
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1335 + cfgMargin), Size = new Size(684 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_specifickySymbol", FriendlyName = "45. specifický symbol", MaxLength = 10 });

      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(246 + cfgMargin, 2587 + cfgMargin), Size = new Size(601 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_cestneProhlaseniMisto", FriendlyName = "47. čestné prohlášení - v (místo)", MultiLine = true, MaxLength = 50 });
      // The declaration date is optional through nt(this). Unlike item 4, its pattern has no ^ and
      // $ anchors.
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(911 + cfgMargin, 2587 + cfgMargin), Size = new Size(363 - cfgMargin * 2, 105 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_cestneProhlaseniDatum", FriendlyName = "48. čestné prohlášení - dne (datum)", MultiLine = true, Validation = "if( nt(this), true, ismatch( this, '\\d{1,2}\\.\\ ?\\d{1,2}\\.\\ ?\\d{4}'))", Hint = "správný formát DD.MM.RRRR", MaxLength = 10 });

      // This is read-only and filled by FormulaRuntime instead of Formula. It overrides the shared
      // font size with 30.
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(2994 + cfgMargin, 248 + cfgMargin), Size = new Size(333 - cfgMargin * 2, 92 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, BackColor = cfgColor, Name = "p3_stranaPrilohyCislo", FriendlyName = "1. strana přílohy", MultiLine = true, FontSize = 30, ReadOnly = "true", FormulaRuntime = "r('PageNumInSection')" });
      // This copies the applicant into the page-3 header. For FO it joins the given name, one
      // space and the surname, so "A" and "B" give "A B". Every other case, including no type
      // chosen, takes the PO name. It tests _typOsoby directly with the same expression as the FO
      // formula.
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(187 + cfgMargin, 408 + cfgMargin), Size = new Size(1420 - cfgMargin * 2, 91 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_zadatelJmenoNazev", FriendlyName = "2. osobní jméno (jména) a příjmení žadatele (FO) / název žadatele (PO)", MultiLine = true, ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), concat(f(p1_FO_jmeno), ' ', f(p1_FO_prijmeni)), f(p1_PO_nazevPravnickeOsoby))" });
      // For FO, it shows the FO IČO, or the FO birth date when nt() holds for the IČO. For any
      // other type, it shows the PO IČO.
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(1669 + cfgMargin, 408 + cfgMargin), Size = new Size(1014 - cfgMargin * 2, 91 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_zadatelIcoDatumNarozeni", FriendlyName = "3. IČO (nebo datum narození, pokud žadatel IČO nemá)", MultiLine = true, ReadOnly = "true", Formula = "if( eq( s(_typOsoby), c(FO)), if(nt(f(p1_FO_ico)), f(p1_FO_datumNarozeni), f(p1_FO_ico)), f(p1_PO_ico) )" });
      // The start of work must be one or two digits, a slash and four digits. No MaxLength is set
      // here.
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(2746 + cfgMargin, 408 + cfgMargin), Size = new Size(581 - cfgMargin * 2, 91 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_zahajeniPraci", FriendlyName = "4. zahájení prací (měsíc/rok)", Validation = "ismatch(this, '^\\d{1,2}/\\d{4}$')", Hint = "správný tvar MM/RRRR" });

      // Items 46a–46d sum the table's requested contribution over rows whose p3_identifikaceFP
      // starts with I.a, I.b, I.c or I.d, measured by left(…,'3'). Other rows contribute c(0). A
      // row coded I.c with 1200 adds 1200 to 46c and nothing to the other three.
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1556 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ia", FriendlyName = "46a. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(I.a) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1611 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ib", FriendlyName = "46b. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(I.b) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1666 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Ic", FriendlyName = "46c. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(I.c) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1721 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 53 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_sumPrispevek_Id", FriendlyName = "46d. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "sum(p3_tabulkaPolozek, if( eq( left(f(p3_identifikaceFP),'3'), c(I.d) ),  f(p3_pozadovanyPrispevek), c(0)) )", AlignRight = true, Format = "0.00" });

      // The total sums every row, with no prefix filter and then floor. As a result, 46a–46d need
      // not add up to 46e: rows outside the four prefixes are counted here, and the parts are not
      // floored. Rows of 100.60 and 200.70 give 301.30, floored to 301 and shown as 301.00.
      df.Items.Add(new DataItem() { PageID = 2, Location = new Point(1557 + cfgMargin, 1777 + cfgMargin), Size = new Size(573 - cfgMargin * 2, 52 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p2_celkemPrispevek_I", FriendlyName = "46e. Požadovaná výše fin. příspěvku", ReadOnly = "true", Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, Format = "0.00" });



      // The table panel is placed at an absolute position with no cfgMargin. Its height of 1036
      // (810 to 1846) reaches the top of the PDF footer section at 1843, and MaxHeight 1400 sets a
      // separate upper bound.
      DataItem tab = new DataItem() { Name = "p3_tabulkaPolozek", Location = new Point(185, 810), ControlType = "NorviTec.DataTablePanel", Size = new Size(3194, 1036), FontName = cfgFont, FontSize = 20, BackColor = Color.Silver.Name, MaxHeight = 1400, PageID = 3 };

      // Columns are DataItems that give only a width. The twelve widths add up to 3143, which
      // leaves 51 of the panel's 3194.
      tab.Table = new DataItemTable() { RowPadding = 1 };
      // The value passes when inlist() holds. Otherwise, if the Identifikace row for this line's
      // code flags the p3_kodVlastnictvi column, the inner inlist() is false again and the field
      // fails. If the column is not flagged, the field passes only when nt(this) holds.
      tab.Table.Columns.Add(new DataItem() { Size = new Size(132, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_kodVlastnictvi", FriendlyName = "5. kód vlastnictví", Validation = "if( inlist(), true,  if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_kodVlastnictvi) ), inlist(), nt(this)) )", ListID = "KodVlastnictvi", ListValue = "Kod", ListDisplay = "Popis" });

      // The listval call uses this column's own name as the list column. The Identifikace CSV
      // therefore needs a column of exactly that name, whose value for the chosen code decides
      // whether nnt(this) is required. Renaming the table column means renaming the CSV column
      // too.
      tab.Table.Columns.Add(new DataItem() { Size = new Size(361, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_katastralniUzemiLHCPorost", FriendlyName = "6. porost - katastrální území nebo LHC", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_katastralniUzemiLHCPorost) ), nnt(this), true)", ValidationMessage="porost - Není vyplněno katastrální území nebo LHC", MultiLine=true});
      tab.Table.Columns.Add(new DataItem() { Size = new Size(359, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_cisloParcelyJPRLPorost", FriendlyName = "7. porost - číslo parcely nebo JPRL", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_cisloParcelyJPRLPorost) ), nnt(this), true)", ValidationMessage="porost - Není vyplněno číslo parcely nebo JPRL", MultiLine=true });

      // The asanace pair follows the same per-code flag pattern as the porost pair, each with its
      // own ValidationMessage.
      tab.Table.Columns.Add(new DataItem() { Size = new Size(360, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_katastralniUzemiLHCAsanace", FriendlyName = "8. porost - katastrální území nebo LHC", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_katastralniUzemiLHCAsanace) ), nnt(this), true)", ValidationMessage="asanace - Není vyplněno katastrální území nebo LHC" , MultiLine=true});
      tab.Table.Columns.Add(new DataItem() { Size = new Size(360, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_cisloParcelyJPRLAsanace", FriendlyName = "9. asanace - číslo parcely nebo JPRL", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_cisloParcelyJPRLAsanace) ), nnt(this), true)", ValidationMessage="asanace - Není vyplněno číslo parcely nebo JPRL" , MultiLine=true});

      // Every other lookup in the row keys on this value. HODNOTA, JEDNOTKAPRIMARNI and the column
      // flags all call listval with f(p3_identifikaceFP), and the page-2 group sums compare its
      // first three characters.
      tab.Table.Columns.Add(new DataItem() { Size = new Size(237, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_identifikaceFP", FriendlyName = "10. identifikace", Validation = "inlist('true')", ListID = "Identifikace", ListValue = "Kod", ListDisplay = "Popis" });
      // The end date uses slashes and requires the day (d/m/yyyy), unlike the dotted dates on
      // pages 1 and 2 and the month/year start date.
      tab.Table.Columns.Add(new DataItem() { Size = new Size(300, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_ukonceniPraci", FriendlyName = "11. ukončení prací", Validation = "ismatch(this, '^\\d{1,2}/\\d{1,2}/\\d{4}$')", Hint = "Zadejte den, měsíc a rok - správný tvar DD/MM/RRRR" });

      // This column is checked only when the code's flag column says so. The quantity takes digits
      // with an optional comma and decimals: "12,5" and "12," pass, while "12.5" fails because
      // only a comma is allowed.
      tab.Table.Columns.Add(new DataItem() { Size = new Size(249, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_pocetTJ_primarni", FriendlyName = "12. počet technických jednotek", Validation = "if( listval( c(Identifikace), f(p3_identifikaceFP), c(p3_pocetTJ_primarni) ), ismatch(this, '^\\d+([\\,]\\d*)?$'), true)", MaxLength = 7, AlignRight = true });
      // Unit and rate are read-only and filled per row from the table-bound named formulas
      // JEDNOTKAPRIMARNI and HODNOTA. Both come from the Identifikace list entry of the chosen
      // code.
      tab.Table.Columns.Add(new DataItem() { Size = new Size(60, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_typTJ_primarni", FriendlyName = "12. typ TJ", Formula="#JEDNOTKAPRIMARNI", ReadOnly="true"});
      tab.Table.Columns.Add(new DataItem() { Size = new Size(175, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_sazba", FriendlyName = "13. sazba (Kč / TJ)", Formula="#HODNOTA", AlignRight = true, ReadOnly="true"});

      // The requested contribution is quantity times rate: 3 TJ at a rate of 250 gives 750. It is
      // read-only, and the page-2 sums and the page-3 total add up this column.
      tab.Table.Columns.Add(new DataItem() { Size = new Size(275, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_pozadovanyPrispevek", FriendlyName = "14. požadovaný finanční příspěvek", Formula = "mult( f(p3_pocetTJ_primarni), f(p3_sazba) )", AlignRight = true, ReadOnly = "true" });

      // Notes are read-only and have no Formula, so nothing shown here fills them.
      tab.Table.Columns.Add(new DataItem() { Size = new Size(275, 0), ControlType = "System.Windows.Forms.TextBox", Name = "p3_poznamka", FriendlyName = "15. poznámky", ReadOnly = "true" });

      // The table is added to Items only after all its columns are configured.
      df.Items.Add(tab);


      // This repeats the 46e formula, floor of the sum of all rows, so the two totals must be
      // changed together. SectionName places it in the p3_footer section defined in AddPages.
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(2780, 1878), Size = new Size(202, 40), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_pozadovanyPrispevekCelkem", FriendlyName = "požadovaný finanční příspěvek - celkem", Formula = "floor(sum(p3_tabulkaPolozek, f(p3_pozadovanyPrispevek) ))", AlignRight = true, ReadOnly = "true", SectionName = "p3_footer" });

      // Footer items 20–23 have no Validation. Their y range, 2066 to 2309, lies inside the footer
      // section, which starts at 1843 and is 636 high.
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(187 + cfgMargin, 2061 + cfgMargin), Size = new Size(794 - cfgMargin * 2, 95 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniMisto", FriendlyName = "20. v(e)", MultiLine = true, SectionName = "p3_footer" });
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(1034 + cfgMargin, 2061 + cfgMargin), Size = new Size(755 - cfgMargin * 2, 95 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniDatum", FriendlyName = "21. dne", MultiLine = true, SectionName = "p3_footer" });
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(187 + cfgMargin, 2218 + cfgMargin), Size = new Size(794 - cfgMargin * 2, 96 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniOsoby", FriendlyName = "22. OHL osoby", MultiLine = true, SectionName = "p3_footer" });
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(1034 + cfgMargin, 2218 + cfgMargin), Size = new Size(755 - cfgMargin * 2, 96 - cfgMargin * 2), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize = cfgFontSize, BackColor = cfgColor, Name = "p3_OLH_potvzeniKontakt", FriendlyName = "23. OHL kontakt", MultiLine = true, SectionName = "p3_footer" });

      // formular id
      df.Items.Add(new DataItem() { PageID = 3, Location = new Point(180, 2340), Size = new Size(3154, 50), ControlType = "System.Windows.Forms.TextBox", FontName = cfgFont, FontSize=cfgFontSize, BackColor = cfgColor, Name = "formID", ReadOnly = "true", Formula="c(ID žádosti: 78f20fd1-e686-447e-bec6-ca36f0566278)"});

      // Lists are added after the items. Items find them only through ListID strings and
      // listval/inlist names, such as TypOsoby, KodVlastnictvi and Identifikace.
      AddLists(df);

      // The returned form carries pages, items, formulas and lists. Callers get it through the
      // ITestInit interface.
      return df;
    }

    private void AddFormulas(DataForm df)
    {
      // These three formulas are bound to the table through Table, so each one reads
      // p3_identifikaceFP of the current row. Columns use them as #HODNOTA and #JEDNOTKAPRIMARNI,
      // and the column named in c(…) must exist in the Identifikace list.
      df.Formulas.Add(new DataFormula() { Name = "POPIS", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Popis) )" });
      df.Formulas.Add(new DataFormula() { Name = "HODNOTA", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(Hodnota) )" });
      df.Formulas.Add(new DataFormula() { Name = "JEDNOTKAPRIMARNI", Table = "p3_tabulkaPolozek", Formula = "listval( c(Identifikace), f(p3_identifikaceFP), c(JednotkaPrimarni) )" });
      // FO and PO are form-level and compare s(_typOsoby) with the constants FO and PO. The
      // TypOsoby list must therefore yield exactly those values. Any other value, or none, makes
      // both false.
      df.Formulas.Add(new DataFormula() { Name = "FO", Formula = "eq(s(_typOsoby), c(FO))" });
      df.Formulas.Add(new DataFormula() { Name = "PO", Formula = "eq(s(_typOsoby), c(PO))" });

    }

    /// <summary>
    /// Pages 1 and 2 are single background images. Page 3 also gets a PDF layout of header, data
    /// and footer sections, so its table can be laid out in PDF output.
    /// </summary>
    private void AddPages(DataForm df)
    {
      df.Pages.Add(new DataPage() { PageID = 1, ImageName = "F20190101/1-i.png" });
      df.Pages.Add(new DataPage() { PageID = 2, ImageName = "F20190101/2-i.png" });

      DataPagePdf pagePdf = new DataPagePdf();
      // The header section covers the whole 3507 by 2480 landscape page with its own image.
      pagePdf.Sections.Add(new DataPagePdfSection() { Name = "p3_header", SectionType = DataPagePdfSection.DataPagePdfSectionType.PageHeader, Location = new Point(0, 0), Size = new Size(3507, 2480), ImageName = "F20190101/3-i-ph.png" });
      pagePdf.Sections.Add(new DataPagePdfSection() { Name = "p3_data", SectionType = DataPagePdfSection.DataPagePdfSectionType.Data });
      // The footer section starts at y 1843 and is 636 high, ending at 2479, the last row of the
      // 2480-high page. Items with SectionName "p3_footer" belong to it.
      pagePdf.Sections.Add(new DataPagePdfSection() { Name = "p3_footer", SectionType = DataPagePdfSection.DataPagePdfSectionType.DataSummary, Location = new Point(0, 1843), Size = new Size(3507, 636), ImageName = "F20190101/3-i-footer.png" });
      // Page 3 is the only landscape page and the only one with AllowNew and a PdfPage. Its
      // PageType "p3" matches the p3_ prefix of its items.
      df.Pages.Add(new DataPage() { PageID = 3, ImageName = "F20190101/3-i.png", Landscape=true, PageType = "p3", AllowNew = true, PdfPage = pagePdf });
    }

    private void AddStartup(DataForm df)
    {
      // The applicant-type drop-down sits on PageID 0, which is not one of the three page images
      // added in AddPages. Its TypID values feed the FO and PO formulas that lock and enforce the
      // page-1 blocks.
      df.Items.Add(new DataItem() { Name = "_typOsoby", FriendlyName = "Žadatel", ControlType = "System.Windows.Forms.DropDownList", Size = new Size(222, 42), Hint = "Zvolte typ osoby, která žádá o dotaci", PageID = 0, ListID = "TypOsoby", ListValue = "TypID", ListDisplay = "Typ" });

    }

    private void AddLists(DataForm df)
    {
      // TypOsoby and KodVlastnictvi are parsed from strings returned by SyrerelLists.
      // KodVlastnictvi keeps the ListValue Kod and ListDisplay Popis that its column expects.
      df.Lists.Add(DataList.LoadFromString("TypOsoby", SyrerelLists.TypOsoby()));
      df.Lists.Add(DataList.LoadFromString("KodVlastnictvi", SyrerelLists.KodVlastnictvi()));

      // Identifikace is loaded from a CSV file in the same folder as the page images. It must
      // provide Kod and Popis for the drop-down, and Hodnota and JednotkaPrimarni for the rate and
      // unit. It also needs a column named after each flagged table column.
      df.Lists.Add(DataList.Load("Identifikace", "F20190101/IdentifikaceI.csv"));

    }

  }
}
