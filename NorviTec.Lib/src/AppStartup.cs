/*
 * Sets the current thread's culture and UI culture to Czech only when the Lang app setting is
 * exactly cs-CZ; otherwise both cultures stay unchanged.
 */
using System.Configuration;
using System.Globalization;
using System.Threading;

namespace NorviTec {
  /// <summary>
  /// Inicializace aplikace.
  /// </summary>
  public class AppStartup {
    public static void Run() {
      string appCulture = ConfigurationManager.AppSettings["Lang"];
      if (appCulture == "cs-CZ") {
        var ci = new CultureInfo("cs-CZ");
        Thread.CurrentThread.CurrentCulture = ci;
        Thread.CurrentThread.CurrentUICulture = ci;
      }
    }
  }
}
