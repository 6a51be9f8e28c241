/*
 * Contract for receiving a DataItem whose hint should be shown.
 */
using System.Windows.Forms;

namespace NorviTec
{
    public interface IHint
    {
        void SetHint(DataItem hintItem);
    }
}
