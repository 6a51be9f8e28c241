/*
 * Records one failed validation: the control involved, the validator code, the message for the
 * user, and the page and row where it occurred. Values are set only by the constructor.
 */
using System.Windows.Forms;

namespace NorviTec {
  public class ValidationError {
    public Control Control { get; private set; }
    public string ValidatorCode { get; private set; }
    public string UserMessage { get; private set; }
    public int PageID { get; private set; }
    public int RowIndex { get; private set; }

    public ValidationError(Control c, string validatorCode, string userMessage, int pageID, int rowIndex) {
      Control = c;
      ValidatorCode = validatorCode;
      UserMessage = userMessage;
      PageID = pageID;
      RowIndex = rowIndex;
    }

  }
}
