namespace NorviTec.Lib.Resources {
    using System.Reflection;
    
    
    /// <summary>
    ///   Třída zdrojů se silnými typy, která se používá k vyhledávání místního jazykového textu apod.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Res {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Res() {
        }
        
        /// <summary>
        ///   Vrací ukládanou instanci ResourceManager použitou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorviTec.Lib.Resources.Res", typeof(Res).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost aktuálního vlákna CurrentUICulture pro všechna
        ///   vyhledávání prostředků pomocí této třídy prostředků se silnými typy.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Kopírovat řádek;..
        /// </summary>
        internal static string Btn_CopyRow {
            get {
                return ResourceManager.GetString("Btn_CopyRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Smazat řádek;..
        /// </summary>
        internal static string Btn_DeleteRow {
            get {
                return ResourceManager.GetString("Btn_DeleteRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Zamknout;.
        /// </summary>
        internal static string Btn_Lock {
            get {
                return ResourceManager.GetString("Btn_Lock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Odemknout;.
        /// </summary>
        internal static string Btn_Unlock {
            get {
                return ResourceManager.GetString("Btn_Unlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Dokument obsahuje chyby, nelze generovat CSV soubor (export) ! .
        /// </summary>
        internal static string Err_InvalidCSVNotAllowed {
            get {
                return ResourceManager.GetString("Err_InvalidCSVNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Nemohu vytvořit PDF, dokumnet nelze uložit, obsahuje pole neplatné hodnoty. Zkotrolujte pole a/nebo výběr.\n\nVelmi děkujeme..
        /// </summary>
        internal static string Err_InvalidPDFNotAllowed {
            get {
                return ResourceManager.GetString("Err_InvalidPDFNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Načtení šablony dokumentu ze souboru {0} selhalo. 
        ///\n\n
        ///Skuste zopakovat \&quot;otevření dokumentu\&quot; (vytvořit nový dokument).
        ///\n\n
        ///Pokud chyba trvá kontaktujte správce\n\n
        ///  {1}.
        /// </summary>
        internal static string Err_LoadError {
            get {
                return ResourceManager.GetString("Err_LoadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Není dostupná šablona dokumentu.\n\n Pokud chyba trvá kontaktujte správce.\n\n  ({0}).
        /// </summary>
        internal static string Err_NoTemplate {
            get {
                return ResourceManager.GetString("Err_NoTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Neplatný nebo chybějící typ šablony dokumentu.\n\nZkuste restartovat program nebo kontaktujte správce.
        /// </summary>
        internal static string Err_PleaseSelectTeplate {
            get {
                return ResourceManager.GetString("Err_PleaseSelectTeplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Nemohu uložit témuž názvu (png a csv) - souboru je zakázán přepis !
        ///\nSoubor: {0} .
        /// </summary>
        internal static string Err_ResaveDisabled {
            get {
                return ResourceManager.GetString("Err_ResaveDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Nemohu uložit témuž názvu - souboru je zakázán přepis !
        ///\nSoubor: {0} .
        /// </summary>
        internal static string Err_ResubmitDisabled {
            get {
                return ResourceManager.GetString("Err_ResubmitDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Soubor CSV nelze vytvořit ! {0} .
        /// </summary>
        internal static string Err_SaveCSV {
            get {
                return ResourceManager.GetString("Err_SaveCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Soubor PDF nelze vytvořit ! {0} .
        /// </summary>
        internal static string Err_SavePDF {
            get {
                return ResourceManager.GetString("Err_SavePDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Soubor šablony {0} nelze najít.\n\nOnemněte vedení.\n\n(Soubor: {0}, adresář: {1}).
        /// </summary>
        internal static string Err_TemplateNotFound {
            get {
                return ResourceManager.GetString("Err_TemplateNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Neplatný formát identifikace aktuální verze dokumentu\n\n(Chyba {0}).
        /// </summary>
        internal static string Err_VersionFormatUnknown {
            get {
                return ResourceManager.GetString("Err_VersionFormatUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Chyba při kontrole verze (Chyba {0}){1}.
        /// </summary>
        internal static string Err_VersionGeneric {
            get {
                return ResourceManager.GetString("Err_VersionGeneric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný   Dokument &apos;{0}&apos; je v evidenci (!) pod označením {1}..
        /// </summary>
        internal static string Err_VersionNotFound {
            get {
                return ResourceManager.GetString("Err_VersionNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Internetová adresa pro ověření aktuální verze dokumentu není správně nastavena.
        /// </summary>
        internal static string Err_VersionNoUrl {
            get {
                return ResourceManager.GetString("Err_VersionNoUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Chyba při kontrole verze. 
        ///\nDokument není v evidenci (!) nebo není připojen k intranetu.
        /// </summary>
        internal static string Err_VersionUnknown {
            get {
                return ResourceManager.GetString("Err_VersionUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Neplatná hodnota.
        /// </summary>
        internal static string Fld_Invalid {
            get {
                return ResourceManager.GetString("Fld_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Pole typu číselník. \n\nKliknutím v horní části okna zobrazte nabídkové seznamy hodnot. (Vložení vybrané položky do pole lze i stiskem kláves &lt;F3&gt;)..
        /// </summary>
        internal static string Fld_ListHint {
            get {
                return ResourceManager.GetString("Fld_ListHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný K poli je možný jen pouze pasivní přístup (zobrazení nebo čtení dat)..
        /// </summary>
        internal static string Fld_ReadOnlyHint {
            get {
                return ResourceManager.GetString("Fld_ReadOnlyHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Strana:.
        /// </summary>
        internal static string Lbl_PageNum {
            get {
                return ResourceManager.GetString("Lbl_PageNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Řádek:.
        /// </summary>
        internal static string Lbl_RowNum {
            get {
                return ResourceManager.GetString("Lbl_RowNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Uzamčeno;.
        /// </summary>
        internal static string Lbl_StatusLocked {
            get {
                return ResourceManager.GetString("Lbl_StatusLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Neuzamčeno;.
        /// </summary>
        internal static string Lbl_StatusUnlocked {
            get {
                return ResourceManager.GetString("Lbl_StatusUnlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Verze:.
        /// </summary>
        internal static string Lbl_Version {
            get {
                return ResourceManager.GetString("Lbl_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Opravdu vynulovat záznam o platných polích?
        ///\n.
        /// </summary>
        internal static string Msg_ClearLog {
            get {
                return ResourceManager.GetString("Msg_ClearLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Pro zobrazení tohoto formuláře je nutné ukončit aktuální činnost.
        ///\n\nPokud akci nelze ukončit, zrušte zobrazení nového formuláře a vraťte se k probíhající práci.
        ///\n\nVyhledat obsah nově vybraného formuláře?.
        /// </summary>
        internal static string Msg_CloseContinue {
            get {
                return ResourceManager.GetString("Msg_CloseContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Ve formuláři je {0} chyb(a). 
        ///\n\nPro pokračování v uložení opravdu ukončit aktuální činnost ?.
        /// </summary>
        internal static string Msg_ContinueErrors {
            get {
                return ResourceManager.GetString("Msg_ContinueErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Ve formuláři je {0} varování..
        /// </summary>
        internal static string Msg_ContinueWarnings {
            get {
                return ResourceManager.GetString("Msg_ContinueWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Tímto simulováno smazání aktivního záznamu.\n\nPokud jde o poslední záznam, automaticky se vytvoří prázdný záznam pro zadání nové položky..
        /// </summary>
        internal static string Msg_DeleteRow {
            get {
                return ResourceManager.GetString("Msg_DeleteRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Ve formuláři nejsou žádné chyby..
        /// </summary>
        internal static string Msg_NoErrors {
            get {
                return ResourceManager.GetString("Msg_NoErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Žádné záznamy chyb v logu.
        /// </summary>
        internal static string Msg_NoErrorsInLog {
            get {
                return ResourceManager.GetString("Msg_NoErrorsInLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Pro aktuální element není k dispozici nápověda..
        /// </summary>
        internal static string Msg_NoHelp {
            get {
                return ResourceManager.GetString("Msg_NoHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Ve formuláři je {0} chyb(a) a {1} varování..
        /// </summary>
        internal static string Msg_SaveInvalid {
            get {
                return ResourceManager.GetString("Msg_SaveInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Formulář je připraven k uložení.
        ///\n(Jakákoli chyba způsobí zamítnutí dat).
        /// </summary>
        internal static string Msg_SaveOk {
            get {
                return ResourceManager.GetString("Msg_SaveOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Ve formuláři je  {0} varování.
        /// </summary>
        internal static string Msg_SaveWarnings {
            get {
                return ResourceManager.GetString("Msg_SaveWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Kontrola verze není dostupná. Zkontrolujte nastavení nebo kontaktujte správce..
        /// </summary>
        internal static string Msg_VersionCheckNotAvailable {
            get {
                return ResourceManager.GetString("Msg_VersionCheckNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný   Dokument &apos;{0}&apos; není aktuální (!) obecně není platný. 
        ///\n\n  (Pokud bylo pole &quot;Kontrola verze&quot; aktivováno ze štace, které není napojeno na intranet, jde o upozornění na možnou chybu).
        ///\n.
        /// </summary>
        internal static string Msg_VersionInvalid {
            get {
                return ResourceManager.GetString("Msg_VersionInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný   Dokument &apos;{0}&apos; je aktuální (!) obecně platný. 
        ///\n\n(Pokud bylo pole &quot;Kontrola verze&quot; aktivováno z místa, které není napojeno na intranet, jde o upozornění na této skutečnoosti).
        ///\n.
        /// </summary>
        internal static string Msg_VersionOk {
            get {
                return ResourceManager.GetString("Msg_VersionOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Uzamčeno;.
        /// </summary>
        internal static string Str_Locked {
            get {
                return ResourceManager.GetString("Str_Locked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Nový dokument.
        /// </summary>
        internal static string Str_NovyDokument {
            get {
                return ResourceManager.GetString("Str_NovyDokument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný NorviTec - tisk a prezentace formulářů.
        /// </summary>
        internal static string Title_AppName {
            get {
                return ResourceManager.GetString("Title_AppName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Chyba.
        /// </summary>
        internal static string Title_Chyba {
            get {
                return ResourceManager.GetString("Title_Chyba", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Informace.
        /// </summary>
        internal static string Title_Informace {
            get {
                return ResourceManager.GetString("Title_Informace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Potvrzení.
        /// </summary>
        internal static string Title_Potvrzeni {
            get {
                return ResourceManager.GetString("Title_Potvrzeni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá řetězec podobný Upozornění.
        /// </summary>
        internal static string Title_Upozorneni {
            get {
                return ResourceManager.GetString("Title_Upozorneni", resourceCulture);
            }
        }
    }
}
