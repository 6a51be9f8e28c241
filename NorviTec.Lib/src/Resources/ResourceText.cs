/*
 * Looks up the library's localized texts by enum key in the Res resource manager and turns escaped
 * line breaks into real ones.
 */
namespace NorviTec.Resources
{
    public class ResourceText
    {
        /// <summary>
        /// Lookup uses each member's name as text, so a member must be spelled exactly like its
        /// resource entry; renaming one makes GetString return null.
        /// </summary>
        public enum ResourceKey
        {
            Title_Informace,
            Title_Upozorneni,
            Title_Potvrzeni,
            Title_Chyba,
            Msg_CloseContinue,
            Err_TemplateNotFound,
            Err_PleaseSelectTeplate,
            Err_NoTemplate,
            Lbl_StatusLocked,
            Lbl_StatusUnlocked,
            Err_LoadError,
            Msg_SaveInvalid,
            Lbl_Version,
            Title_AppName,
            Msg_NoErrorsInLog,
            Fld_ReadOnlyHint,
            Fld_ListHint,
            Msg_ClearLog,
            Fld_Invalid,
            Lbl_PageNum,
            Lbl_RowNum,
            Msg_NoHelp,
            Err_SavePDF,
            Msg_NoErrors,
            Str_NovyDokument,
            Str_Locked,
            Btn_Unlock,
            Btn_Lock,
            Err_SaveCSV,
            Msg_VersionCheckNotAvailable,
            Err_VersionNoUrl,
            Err_VersionFormatUnknown,
            Err_VersionUnknown,
            Err_VersionGeneric,
            Err_ResaveDisabled,
            Err_ResubmitDisabled,
            Msg_VersionInvalid,
            Msg_VersionOk,
            Err_VersionNotFound,
            Msg_DeleteRow,
            Btn_DeleteRow,
            Btn_CopyRow,
            Err_InvalidCSVNotAllowed,
            Err_InvalidPDFNotAllowed,
            Msg_SaveWarnings,
            Msg_SaveOk,
            Msg_ContinueWarnings,
            Msg_ContinueErrors,
            Msg_FilesCreated,
        }

        public static string GetString(ResourceKey key)
        {
            // This overload reads with the current UI culture, not Res.Culture, and returns null
            // when no entry has that name.
            string s = Lib.Resources.Res.ResourceManager.GetString(key.ToString());
            // Resource texts store line breaks as a backslash followed by n; each such pair
            // becomes a newline character, and a null result passes through unchanged.
            if (s != null) s = s.Replace("\\n", "\n");
            return s;
        }

    }
}
