/*
 * Shows modal message boxes with localized titles: information, warning, error, and a yes/no
 * question that returns the button the user pressed.
 */
using System.Windows.Forms;
using NorviTec.Lib.Resources;
using NorviTec.Resources;
using static NorviTec.Resources.ResourceText;

namespace NorviTec {
  public class Msg {
    public static void Ok(string message) {
      MessageBox.Show(message, Res.Title_Informace, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public static void War(string message) {
      MessageBox.Show(message, Res.Title_Upozorneni, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static void Err(string message) {
      MessageBox.Show(message, ResourceText.GetString(ResourceKey.Title_Chyba), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public static DialogResult YesNo(string message) {
      return MessageBox.Show(message, ResourceText.GetString(ResourceKey.Title_Potvrzeni), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }
  }
}
