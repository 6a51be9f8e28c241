/*
 * Reads application settings from the app config file into typed static properties. The private
 * helpers Cfg and CfgBool fetch a key by name. They fall back to the supplied default when the key
 * is missing or its text cannot be converted. Every property reads the settings again on each
 * access, so this class caches nothing. GetAvailDocs scans all keys for the template entries.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;

namespace NorviTec.Cls
{
    public class Config
    {
        /// <summary>
        /// Accepts "true" or "false" in any letter case, and also "1" as true; any other text, such
        /// as "0" or "yes", returns defVal rather than false.
        /// </summary>
        static bool CfgBool(string name, bool defVal)
        {
            var s = Cfg(name, defVal.ToString());

            bool val;
            if (bool.TryParse(s, out val))
            {
                return val;
            }

            else if (s == "1")
            {
                return true;
            }

            return defVal;
        }

        static string Cfg(string name, string defVal = "")
        {
            // A key that exists with an empty value returns the empty string, not defVal.
            return (ConfigurationManager.AppSettings[name] == null) ? defVal : ConfigurationManager.AppSettings[name];
        }

        static int Cfg(string name, int defVal = 0)
        {
            // A missing key yields defVal's text, so only values actually present can fail; "abc"
            // or "9999999999" throws inside Convert and ends up returning defVal.
            var str = Cfg(name, defVal.ToString());

            try
            {
                return Convert.ToInt32(str);
            }
            catch (System.Exception)
            {
                return defVal;
            }
        }

        #region base

        public static string AssemblyVersion => FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
        public static Color ReadOnlyColor => Color.Silver;
        public static Color ErrorColor => Color.Red;
        public static Color WarnColor => Color.Orange;
        public static Color HighlightColor => Color.LightGreen;

        #endregion

        #region NorviTec

        public static bool ComSpravceNoDoc => CfgBool("Com.SpravceNoDoc", false);

        public static string FileOpenCustomExtension => Cfg("FileOpen.CustomExtension", null);
        public static string FileOpenCustomExtensionName => Cfg("FileOpen.CustomExtensionName", "Dokumenty");
        public static bool FileOpenCustomExtensionAlways => CfgBool("FileOpen.CustomExtensionAlways", false);

        public static Dictionary<string, string> GetAvailDocs()
        {
            Dictionary<string, string> lst = new Dictionary<string, string>();

            // Only keys beginning with "Template." count; the full key, prefix included, becomes
            // the dictionary key, and blank values are skipped.
            foreach (string item in ConfigurationManager.AppSettings.AllKeys)
            {
                if (item.StartsWith("Template."))
                {
                    var val = ConfigurationManager.AppSettings[item];
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        lst.Add(item, val.Trim());
                    }
                }
            }

            return lst;
        }

        public static string TemplateSelector => Cfg("TemplateSelector", string.Empty);

        public static string Logo => Cfg("Logo", string.Empty);

        public static bool Dev => CfgBool("Dev", false);

        public static int DevStartPage => Cfg("DevStartPage", 1);

        public static string Version
        {
            get
            {
                // Version of doc
                string nVersion = Cfg("Version", string.Empty);
                // A missing or whitespace-only Version falls back to the product version of the
                // executing assembly.
                if (string.IsNullOrWhiteSpace(nVersion))
                {
                    return AssemblyVersion;
                }
                else
                {
                    return nVersion.Trim();
                }
            }
        }

        public static string VersionUrlCheck => (Cfg("VersionUrlCheck", string.Empty) ?? string.Empty).Trim();

        public static bool VersionAllowIndividualDocCheck => CfgBool("VersionAllowIndividualDocCheck", false);

        #endregion

        /// <summary>
        /// DevAutoOpen only counts while Dev is also true.
        /// </summary>
        public static bool AutoOpen => CfgBool("AutoOpen", false) || (Dev && CfgBool("DevAutoOpen", false));
    }
}
