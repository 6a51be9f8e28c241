using System.Windows.Forms;
using NorviTec.Lib.Resources;
using NorviTec.Resources;

namespace NorviTec {
  /// <summary>
  /// Standard message boxes with localized titles.
  /// </summary>
  public class Msg {
    public static void Ok(string message) {
      MessageBox.Show(message, Res.Title_Informace, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public static void War(string message) {
      MessageBox.Show(message, Res.Title_Upozorneni, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static void Err(string message) {
      MessageBox.Show(message, R.GetString(R.C.Title_Chyba), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public static DialogResult YesNo(string message) {
      return MessageBox.Show(message, R.GetString(R.C.Title_Potvrzeni), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }
  }
}
