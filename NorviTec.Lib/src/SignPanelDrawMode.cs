/*
 * Three drawing modes for a sign panel: point, bigger point, free draw.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace NorviTec
{
    public enum SignPanelDrawMode { Point, BiggerPoint, Draw }
}
