/*
 * Records chart drawing calls as XML text instead of painting them. Each primitive appends one
 * element to the content buffer; an element with neither pen nor brush is left out. The pen, brush
 * and font each element uses are looked up in per-kind dictionaries keyed by their attribute text,
 * so identical styles share one Id such as p0 or b1. Coordinates, sizes, pen widths and font sizes
 * are multiplied by the current Scale when written. ClearContent starts a new content but keeps
 * the definitions, so read the Get*Definitions before ClearAll, which restarts the Ids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using Infragistics.Documents.Graphics;

namespace CologicPdf
{
    /// <summary>
    /// Writes the drawing as the content of a report Canvas element: GetContent gives the primitives (Rect, Ellipse,
    /// Poly, Label, Img), the Get*Definitions the Pen, Brush and Font elements they name by Id. The definitions
    /// gather over all contents until ClearAll.
    /// </summary>
    public class XmlDocumentGraphicsProxy : GraphicsProxy
    {
        /// <summary>
        /// Elements of the current content, in drawing order.
        /// </summary>
        private readonly StringBuilder _content = new StringBuilder();
        /// <summary>
        /// Maps attribute text to Id; keying on the text makes equal styles share one Id.
        /// </summary>
        private readonly Dictionary<string, string> _pens = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _brushes = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _fonts = new Dictionary<string, string>();
        /// <summary>
        /// The current scale; 1 writes the chart's own units.
        /// </summary>
        private float _sx = 1, _sy = 1;

        /// <summary>
        /// The canvas only ties the proxy to a report; what is drawn reaches the report through GetContent.
        /// </summary>
        public XmlDocumentGraphicsProxy(ICanvas Canvas)
        {
        }

        public void ClearAll()
        {
            ClearContent();
            _pens.Clear();
            _brushes.Clear();
            _fonts.Clear();
        }

        public void ClearContent()
        {
            // The definitions stay, so content written later can still refer to Ids handed out
            // earlier.
            _content.Clear();
        }

        /// <summary>
        /// Sets the scale of all that is drawn from now on (it does not multiply with an earlier one).
        /// </summary>
        public void Scale(float X, float Y)
        {
            _sx = X;
            _sy = Y;
        }

        public string GetContent()
        {
            return _content.ToString();
        }

        public string GetPenDefinitions()
        {
            return Definitions("Pen", _pens);
        }

        public string GetBrushDefinitions()
        {
            return Definitions("Brush", _brushes);
        }

        public string GetFontDefinitions()
        {
            return Definitions("Font", _fonts);
        }

        /// <summary>
        /// The PDF is drawn as vectors; there is no quality to choose.
        /// </summary>
        public override void SetQuality(bool HighQuality)
        {
        }

        public override void DrawRectangle(RectangleF Rect, Color Border, Color Fill)
        {
            // An empty Border or Fill gives no pen or brush, and with both empty nothing is
            // written.
            Shape("Rect", Rect, PenId(Border, 1, DashStyle.Solid), BrushId(Fill));
        }

        public override void DrawRectangle(RectangleF Rect, Pen Border, Brush Fill)
        {
            Shape("Rect", Rect, PenId(Border), BrushId(Fill));
        }

        public override void DrawEllipse(Pen Border, Brush Fill, RectangleF Rect)
        {
            Shape("Ellipse", Rect, PenId(Border), BrushId(Fill));
        }

        public override void DrawPolygon(PointF[] Points, Pen Border, Brush Fill)
        {
            Poly(Points, PenId(Border), BrushId(Fill), true);
        }

        public override void DrawLine(float X1, float Y1, float X2, float Y2, Pen Line)
        {
            Poly(new[] { new PointF(X1, Y1), new PointF(X2, Y2) }, PenId(Line), null, false);
        }

        public override void DrawLines(PointF[] Points, Color LineColor, float Width)
        {
            Poly(Points, PenId(LineColor, Width, DashStyle.Solid), null, false);
        }

        public override void DrawImageUnscaled(Image Img, int X, int Y)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Img.Save(ms, ImageFormat.Png);
                // Embedded as base64 PNG. The box is scaled like any other, so the written size
                // follows Scale.
                _content.Append("<Img " + Box(new RectangleF(X, Y, Img.Width, Img.Height)) + " Data=\"" + Convert.ToBase64String(ms.ToArray()) + "\" />");
            }
        }

        public override void PrintAlignedText(string Text, RectangleF Rect, Font TextFont, Brush TextBrush, ContentAlignment Alignment, int Margin, bool NoWrap)
        {
            if (string.IsNullOrEmpty(Text))
                return;
            Rect.Inflate(-Margin, -Margin);
            // Align holds the enum name, such as MiddleRight, and the text is XML-escaped so that
            // < and & survive. Margin shrinks the box before it is scaled.
            _content.Append("<Label " + Box(Rect) + Ref("Font", FontId(TextFont)) + Ref("Brush", BrushId(TextBrush)) + " Align=\"" + Alignment + "\""
                + (NoWrap ? " NoWrap=\"true\"" : "") + ">" + SecurityElement.Escape(Text) + "</Label>");
        }

        private void Shape(string Tag, RectangleF Rect, string Pen, string Brush)
        {
            // A shape with neither pen nor brush would be invisible, so it is not written.
            if (Pen != null || Brush != null)
                _content.Append("<" + Tag + " " + Box(Rect) + Ref("Pen", Pen) + Ref("Brush", Brush) + " />");
        }

        private void Poly(PointF[] Points, string Pen, string Brush, bool Closed)
        {
            if (Pen == null && Brush == null)
                return;
            List<string> pts = new List<string>();
            foreach (PointF p in Points)
                pts.Add(N(p.X * _sx) + "," + N(p.Y * _sy));
            _content.Append("<Poly Points=\"" + string.Join(" ", pts) + "\"" + Ref("Pen", Pen) + Ref("Brush", Brush) + (Closed ? " Closed=\"true\"" : "") + " />");
        }

        private string Box(RectangleF R)
        {
            return "X=\"" + N(R.X * _sx) + "\" Y=\"" + N(R.Y * _sy) + "\" W=\"" + N(R.Width * _sx) + "\" H=\"" + N(R.Height * _sy) + "\"";
        }

        private string PenId(Pen P)
        {
            return P == null ? null : PenId(P.Color, P.Width, P.DashStyle);
        }

        private string PenId(Color C, float Width, DashStyle Dash)
        {
            if (C.IsEmpty)
                return null;
            // Width is scaled by the mean of both scales, so width 1 at Scale(2, 1) gives 1.5.
            // Because the scaled width is part of the key, one pen drawn at two scales gets two
            // definitions.
            return Id(_pens, "p", "Color=\"" + Hex(C) + "\" Width=\"" + N(Width * (_sx + _sy) / 2) + "\"" + (Dash == DashStyle.Solid ? "" : " Dash=\"" + Dash + "\""));
        }

        /// <summary>
        /// A gradient brush fills with the mean of its two colours.
        /// </summary>
        private string BrushId(Brush B)
        {
            LinearGradientBrush l = B as LinearGradientBrush;
            if (l != null)
            {
                Color a = l.LinearColors[0], b = l.LinearColors[1];
                // Integer division: black and opaque white average to 127, 127, 127 with alpha
                // 255.
                return BrushId(Color.FromArgb((a.A + b.A) / 2, (a.R + b.R) / 2, (a.G + b.G) / 2, (a.B + b.B) / 2));
            }
            // Null and other brush kinds give an empty colour, and so no fill.
            return BrushId(B is SolidBrush ? ((SolidBrush)B).Color : Color.Empty);
        }

        private string BrushId(Color C)
        {
            return C.IsEmpty ? null : Id(_brushes, "b", "Color=\"" + Hex(C) + "\"");
        }

        /// <summary>
        /// Font sizes are taken in drawing units: a point font counts as on a 96 dpi screen.
        /// </summary>
        private string FontId(Font F)
        {
            // A 12-point font becomes 16 units, and then only the vertical scale applies.
            float px = F.Unit == GraphicsUnit.Pixel ? F.Size : F.SizeInPoints * 96 / 72;
            return Id(_fonts, "f", "Name=\"" + SecurityElement.Escape(F.Name) + "\" Size=\"" + N(px * _sy) + "\"" + (F.Bold ? " Bold=\"true\"" : "") + (F.Italic ? " Italic=\"true\"" : ""));
        }

        private static string Id(Dictionary<string, string> Defs, string Prefix, string Key)
        {
            string id;
            // An Id is the prefix plus the count before adding. Entries are removed only all at
            // once in ClearAll, so the first pen is p0, the next new one p1, and no Id repeats.
            if (!Defs.TryGetValue(Key, out id))
                Defs.Add(Key, id = Prefix + Defs.Count);
            return id;
        }

        private static string Definitions(string Tag, Dictionary<string, string> Defs)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> d in Defs)
                sb.Append("<" + Tag + " Id=\"" + d.Value + "\" " + d.Key + " />");
            return sb.ToString();
        }

        private static string Ref(string Name, string Id)
        {
            return Id == null ? "" : " " + Name + "=\"" + Id + "\"";
        }

        private static string Hex(Color C)
        {
            // Alpha comes first: opaque red gives #FFFF0000.
            return "#" + C.ToArgb().ToString("X8");
        }

        private static string N(float V)
        {
            // Up to two decimals with a dot: 1.234 gives "1.23" and 2 gives "2".
            return V.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
