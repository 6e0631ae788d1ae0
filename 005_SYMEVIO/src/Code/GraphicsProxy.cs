/*
 * Defines the drawing operations the charts use, so the same chart code can paint a GDI+ surface
 * or another target. The abstract GraphicsProxy holds the operations each target must implement,
 * plus overloads that build a temporary pen or supply default text settings. GetFormat turns a
 * ContentAlignment into the StringFormat that text drawing needs. GdiGraphicsProxy forwards each
 * call to a Graphics object, filling before drawing borders so the outline stays visible.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CologicPdf
{
    /// <summary>
    /// A drawing surface for the charts: the screen (GdiGraphicsProxy) or a print canvas.
    /// </summary>
    public abstract class GraphicsProxy
    {
        public abstract void SetQuality(bool HighQuality);
        /// <summary>
        /// Color.Empty draws no border or no fill.
        /// </summary>
        public abstract void DrawRectangle(RectangleF Rect, Color Border, Color Fill);
        public abstract void DrawRectangle(RectangleF Rect, Pen Border, Brush Fill);
        public abstract void DrawEllipse(Pen Border, Brush Fill, RectangleF Rect);
        public abstract void DrawPolygon(PointF[] Points, Pen Border, Brush Fill);
        public abstract void DrawLine(float X1, float Y1, float X2, float Y2, Pen Line);
        public abstract void DrawLines(PointF[] Points, Color LineColor, float Width);
        public abstract void DrawImageUnscaled(Image Img, int X, int Y);
        /// <summary>
        /// Draws Text aligned inside Rect, Margin pixels from its border; with NoWrap on one line.
        /// </summary>
        public abstract void PrintAlignedText(string Text, RectangleF Rect, Font TextFont, Brush TextBrush, ContentAlignment Alignment, int Margin, bool NoWrap);

        public void DrawLine(float X1, float Y1, float X2, float Y2, Color LineColor, int Width)
        {
            // The pen exists only for this call, so an implementation receiving it must not keep
            // it.
            using (Pen p = new Pen(LineColor, Width))
                DrawLine(X1, Y1, X2, Y2, p);
        }

        public void PrintAlignedText(string Text, RectangleF Rect, Font TextFont, Brush TextBrush, ContentAlignment Alignment)
        {
            // No margin, and wrapping allowed.
            PrintAlignedText(Text, Rect, TextFont, TextBrush, Alignment, 0, false);
        }

        /// <summary>
        /// The string format of an alignment.
        /// </summary>
        protected static StringFormat GetFormat(ContentAlignment Alignment, bool NoWrap)
        {
            // The caller owns the returned StringFormat and must dispose it.
            StringFormat f = new StringFormat();
            int a = (int)Alignment;
            // ContentAlignment has one bit per cell: 0x1, 0x2 and 0x4 for the top row, 0x10, 0x20
            // and 0x40 for the middle, 0x100, 0x200 and 0x400 for the bottom. So 0x111 masks the
            // left column and 0x222 the centre one; MiddleRight, 0x40, matches neither and becomes
            // Far.
            f.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            // The row follows from the value's size: MiddleRight, 0x40, is at least 0x10 and below
            // 0x100, so it is centred vertically.
            f.LineAlignment = a < 0x10 ? StringAlignment.Near : a < 0x100 ? StringAlignment.Center : StringAlignment.Far;
            if (NoWrap)
                f.FormatFlags |= StringFormatFlags.NoWrap;
            return f;
        }
    }

    /// <summary>
    /// Draws through GDI+ on a Graphics, e.g. of the chart's cache bitmap.
    /// </summary>
    public class GdiGraphicsProxy : GraphicsProxy
    {
        /// <summary>
        /// Supplied and owned by the caller; this class never disposes it.
        /// </summary>
        private readonly Graphics _g;

        public GdiGraphicsProxy(Graphics G)
        {
            _g = G;
        }

        public override void SetQuality(bool HighQuality)
        {
            _g.SmoothingMode = HighQuality ? SmoothingMode.AntiAlias : SmoothingMode.Default;
            _g.TextRenderingHint = HighQuality ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SystemDefault;
        }

        public override void DrawRectangle(RectangleF Rect, Color Border, Color Fill)
        {
            // A using block accepts null, so an empty colour simply leaves out that pen or brush.
            using (Pen p = Border.IsEmpty ? null : new Pen(Border))
            using (Brush b = Fill.IsEmpty ? null : new SolidBrush(Fill))
                DrawRectangle(Rect, p, b);
        }

        public override void DrawRectangle(RectangleF Rect, Pen Border, Brush Fill)
        {
            // Fill comes first, so the border drawn after it is not covered.
            if (Fill != null)
                _g.FillRectangle(Fill, Rect);
            if (Border != null)
                _g.DrawRectangle(Border, Rect.X, Rect.Y, Rect.Width, Rect.Height);
        }

        public override void DrawEllipse(Pen Border, Brush Fill, RectangleF Rect)
        {
            if (Fill != null)
                _g.FillEllipse(Fill, Rect);
            if (Border != null)
                _g.DrawEllipse(Border, Rect);
        }

        public override void DrawPolygon(PointF[] Points, Pen Border, Brush Fill)
        {
            if (Fill != null)
                _g.FillPolygon(Fill, Points);
            if (Border != null)
                _g.DrawPolygon(Border, Points);
        }

        public override void DrawLine(float X1, float Y1, float X2, float Y2, Pen Line)
        {
            _g.DrawLine(Line, X1, Y1, X2, Y2);
        }

        public override void DrawLines(PointF[] Points, Color LineColor, float Width)
        {
            using (Pen p = new Pen(LineColor, Width))
                _g.DrawLines(p, Points);
        }

        public override void DrawImageUnscaled(Image Img, int X, int Y)
        {
            _g.DrawImageUnscaled(Img, X, Y);
        }

        public override void PrintAlignedText(string Text, RectangleF Rect, Font TextFont, Brush TextBrush, ContentAlignment Alignment, int Margin, bool NoWrap)
        {
            // Null or empty text draws nothing.
            if (string.IsNullOrEmpty(Text))
                return;
            // Rect is a copy, so shrinking it leaves the caller's rectangle alone: 100 x 40 with
            // Margin 5 becomes 90 x 30, starting 5 further in.
            Rect.Inflate(-Margin, -Margin);
            using (StringFormat f = GetFormat(Alignment, NoWrap))
                _g.DrawString(Text, TextFont, TextBrush, Rect, f);
        }
    }
}
