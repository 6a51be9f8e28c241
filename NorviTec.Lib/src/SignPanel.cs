/*
 * Records a handwritten signature as lists of points, with each point stored as a fraction of the
 * panel's client size at the moment it was captured. The mouse handlers build `strokes`, and
 * `current` points at the stroke still being drawn. OnPaint and SignImage both draw through
 * DrawStrokes, so the screen and the PDF use the same pen and scaling. GetValueString and
 * SetValueString convert that same list to text and back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PdfSharp.Drawing;

namespace NorviTec
{
    /// <summary>
    /// Signature field: the user draws with the left mouse button, the right button clears it.
    /// Strokes are kept in coordinates relative to the panel (0..1000 on both axes), so the
    /// signature follows the zoom; GetValueString/SetValueString store them in the document as
    /// "x,y x,y ...;x,y ..." and SignImage renders them for the PDF.
    /// </summary>
    public class SignPanel : UserControl
    {
        /// <summary>
        /// This must match the 1000 used in ToRelative; otherwise stored points would be drawn at a
        /// different scale from the one they were captured at.
        /// </summary>
        private const float Scale = 1000f;
        private readonly List<List<Point>> strokes = new List<List<Point>>();
        /// <summary>
        /// This is the same list object as the last entry in strokes, so adding to it extends that
        /// stroke. It is null whenever no left-button stroke is in progress.
        /// </summary>
        private List<Point> current;

        public bool ReadOnly { get; set; }
        public SignPanelDrawMode DrawMode { get; set; }

        public SignPanel()
        {
            DrawMode = SignPanelDrawMode.Draw;
            DoubleBuffered = true;
            BorderStyle = BorderStyle.FixedSingle;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ReadOnly) return;
            // The right button discards every stroke. It does not start a stroke, so a
            // right-button drag adds nothing.
            if (e.Button == MouseButtons.Right)
            {
                strokes.Clear();
                Invalidate();
            }
            else if (e.Button == MouseButtons.Left)
            {
                // A press without movement leaves a one-point stroke, which DrawStrokes paints as
                // a dot.
                current = new List<Point> { ToRelative(e.Location) };
                strokes.Add(current);
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Movement without a left press, or after the button is released, is ignored. In the
            // point modes, each move adds a separate one-point stroke instead of extending the
            // current one.
            if (current == null || ReadOnly) return;
            // Point modes keep single dots: every move starts a new one.
            if (DrawMode == SignPanelDrawMode.Draw) current.Add(ToRelative(e.Location));
            else strokes.Add(new List<Point> { ToRelative(e.Location) });
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Clearing current ends the stroke, so later moves add nothing until the next left
            // press.
            current = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            DrawStrokes(e.Graphics, ClientSize);
        }

        private void DrawStrokes(Graphics g, Size size)
        {
            // The pen scales with height: a 120 px panel gives 120 / 60 = 2, so Draw uses 1.5 × 2
            // = 3 px and BiggerPoint uses 6 px. At heights below 60 px the factor stays at 1.
            float width = DrawMode == SignPanelDrawMode.BiggerPoint ? 3f : 1.5f;
            using (var pen = new Pen(Color.Black, width * Math.Max(1f, size.Height / 60f)))
            {
                pen.StartCap = pen.EndCap = LineCap.Round;
                foreach (var stroke in strokes)
                {
                    // Example: a stored point (500, 250) on a 400×100 surface is drawn at (200,
                    // 25).
                    PointF[] pts = stroke.Select(p => new PointF(p.X * size.Width / Scale, p.Y * size.Height / Scale)).ToArray();
                    // DrawLines needs at least two points, so a single point is painted as a
                    // filled circle as wide as the pen and centred on it.
                    if (pts.Length == 1)
                        g.FillEllipse(Brushes.Black, pts[0].X - pen.Width / 2, pts[0].Y - pen.Width / 2, pen.Width, pen.Width);
                    else
                        g.DrawLines(pen, pts);
                }
            }
        }

        private Point ToRelative(Point p)
        {
            // The minimum of 1 prevents division by zero while the panel has no width or height.
            int w = Math.Max(1, ClientSize.Width), h = Math.Max(1, ClientSize.Height);
            // Example: on a panel 200 wide, x = 50 gives 50 × 1000 / 200 = 250. Integer division
            // truncates, and points dragged outside the panel are clamped to 0 or 1000.
            return new Point(Math.Max(0, Math.Min(1000, p.X * 1000 / w)), Math.Max(0, Math.Min(1000, p.Y * 1000 / h)));
        }

        public string GetValueString()
        {
            // Example: two strokes produce "10,20 30,40;500,500", and no strokes produce an empty
            // string. The invariant culture keeps the digits free of locale formatting.
            return string.Join(";", strokes.Select(s => string.Join(" ", s.Select(p => p.X.ToString(CultureInfo.InvariantCulture) + "," + p.Y.ToString(CultureInfo.InvariantCulture)))));
        }

        public void SetValueString(string value)
        {
            strokes.Clear();
            // Null or empty input leaves the signature empty.
            foreach (string stroke in (value ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var pts = new List<Point>();
                foreach (string pt in stroke.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] xy = pt.Split(',');
                    int x, y;
                    // Pairs that are not two integers are skipped, and a stroke left with no
                    // points is dropped below.
                    if (xy.Length == 2 && int.TryParse(xy[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out x)
                        && int.TryParse(xy[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out y))
                        pts.Add(new Point(x, y));
                }
                if (pts.Count > 0) strokes.Add(pts);
            }
            Invalidate();
        }

        /// <summary>
        /// The signature as a transparent PNG image for the PDF; null when nothing is drawn.
        /// </summary>
        public XImage SignImage
        {
            get
            {
                // Returns null when nothing has been drawn.
                if (strokes.Count == 0) return null;
                // Draws at four times the panel's current size, so a 200×50 panel gives an 800×200
                // bitmap. The pen width is also scaled by height, so lines keep their proportions.
                var size = new Size(Math.Max(1, Width) * 4, Math.Max(1, Height) * 4);
                using (var bmp = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        DrawStrokes(g, size);
                    }
                    var ms = new MemoryStream();
                    bmp.Save(ms, ImageFormat.Png);
                    // Rewinds the stream so XImage reads the PNG from its start.
                    ms.Position = 0;
                    return XImage.FromStream(ms);
                }
            }
        }
    }
}
