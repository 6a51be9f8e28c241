/*
 * Callback contract told an item's name and its new width after a change.
 */
using System.Windows.Forms;

namespace NorviTec
{
    public interface IDev
    {
        void WidthChanged(string item, int newWidth);
    }
}
