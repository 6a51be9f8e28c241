using System.Windows.Forms;

namespace NorviTec
{
    /// <summary>
    /// The grid that DataTablePanel shows its rows in.
    /// </summary>
    public class MyDataGridView : DataGridView
    {
    }
}
