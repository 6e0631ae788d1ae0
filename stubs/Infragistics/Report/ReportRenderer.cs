// Replacement for the PDF export of Infragistics.Documents.Report (stubs/Infragistics): lays out a report definition
// and writes it with PDFsharp. The dialect, made for SYMEVIO's Print_* templates:
// <Report> holds the definitions <Pens><Pen Id Color Width Dash/></Pens>, <Brushes><Brush Id Color/></Brushes> and
// <Fonts><Font Id Name Size Bold Italic Color/></Fonts> (a Font's Id is also a text style name), and <Section Size
// Orientation Margin Style Template> elements. A section's <Header> and <Footer> repeat on every page, the Template
// line ([Page #], [TotalPages]) under the footer; the rest flows down the pages:
// <Text> paragraphs; <Table Widths="60,*" Border PageRows="first,next"> of <Row Repeat Fill> of <Cell Span>;
// <Image Source Width Height> (skipped when it can't be loaded); <Canvas Width Height> of <Rect>/<Ellipse X Y W H Pen
// Brush>, <Poly Points="x,y .." Pen Brush Closed>, <Label X Y W H Font Brush Align NoWrap>, <Img X Y W H Data=base64>;
// <Node><Caption Width>..</Caption>child nodes</Node> trees; <Rule/>, <Space Height/>, <PageBreak/>. Any other element
// flows its children; Style and Align (Left, Center, Right) pass down. Colours are #AARRGGBB or #RRGGBB, sizes points.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Infragistics.Documents.Report
{
    internal class ReportRenderer
    {
        private class Block
        {
            public double X, H;
            public Action<XGraphics, double, double> Draw;
            public bool Break;
            public TableRun Table;
            public bool Repeat;
        }

        /// <summary>
        /// A table on its way down the pages: its repeated heading rows and the data rows placed on its current page.
        /// </summary>
        private class TableRun
        {
            public int[] PageRows;
            public List<Block> Heading = new List<Block>();
            public int Rows, Page;
        }

        private class TextStyle
        {
            public XFont Font;
            public XBrush Brush;
        }

        private const double Pad = 1, Indent = 12, Gap = 6;
        private static readonly XPen GridPen = new XPen(XColors.Gray, 0.4);
        private readonly XGraphics _measure = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);
        private readonly Dictionary<string, XmlElement> _defs = new Dictionary<string, XmlElement>();
        private readonly Dictionary<string, TextStyle> _styles = new Dictionary<string, TextStyle>();

        /// <summary>
        /// Only PDF is ever written, always with PDFsharp. Infragistics' Report.Publish also takes
        /// a file format, such as XPS.
        /// </summary>
        public void Publish(XmlDocument Definition, string FileName, bool Landscape)
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVuFonts();
            foreach (XmlElement d in Definition.DocumentElement.SelectNodes("Pens/Pen|Brushes/Brush|Fonts/Font"))
                _defs[d.Name + ":" + d.GetAttribute("Id")] = d;
            PdfDocument pdf = new PdfDocument();
            foreach (XmlElement s in Definition.DocumentElement.SelectNodes("Section"))
                RenderSection(pdf, s, Landscape);
            pdf.Save(FileName);
        }

        private void RenderSection(PdfDocument Pdf, XmlElement S, bool Landscape)
        {
            XSize size = PageSizeConverter.ToSize(Enum.TryParse(S.GetAttribute("Size"), out PdfSharp.PageSize ps) ? ps : PdfSharp.PageSize.A4);
            string orientation = S.GetAttribute("Orientation");
            if (orientation == "Landscape" || (orientation == "" && Landscape))
                size = new XSize(size.Height, size.Width);
            double m = Num(S, "Margin", 28), w = size.Width - 2 * m;
            string style = S.GetAttribute("Style");
            List<Block> head = new List<Block>(), foot = new List<Block>(), body = new List<Block>();
            foreach (XmlNode n in S.ChildNodes)
                Flow(n, 0, w, style, "", n.Name == "Header" ? head : n.Name == "Footer" ? foot : body);

            TextStyle pageStyle = Style(style);
            string template = S.GetAttribute("Template");
            double lh = template == "" ? 0 : pageStyle.Font.GetHeight();
            double headH = head.Sum(b => b.H), footH = foot.Sum(b => b.H) + lh;
            double top = m + headH + (headH > 0 ? Gap : 0), bottom = size.Height - m - footH - (footH > 0 ? Gap : 0);
            List<List<Tuple<Block, double>>> pages = Paginate(body, top, bottom);
            for (int i = 0; i < pages.Count; i++)
            {
                PdfPage page = Pdf.AddPage();
                page.Width = XUnit.FromPoint(size.Width);
                page.Height = XUnit.FromPoint(size.Height);
                using (XGraphics g = XGraphics.FromPdfPage(page))
                {
                    Stack(g, head, m, m);
                    Stack(g, foot, m, size.Height - m - footH);
                    if (template != "")
                        g.DrawString(template.Replace("[Page #]", (i + 1).ToString()).Replace("[TotalPages]", pages.Count.ToString()),
                            pageStyle.Font, pageStyle.Brush, new XRect(m, size.Height - m - lh, w, lh), Format("Right"));
                    foreach (Tuple<Block, double> p in pages[i])
                        p.Item1.Draw(g, m + p.Item1.X, p.Item2);
                }
            }
        }

        /// <summary>
        /// Places the blocks on pages. A block starts a new page when it does not fit, at a PageBreak, or when its
        /// table has placed the PageRows number of data rows on the page; the table's heading rows then come first.
        /// </summary>
        private static List<List<Tuple<Block, double>>> Paginate(List<Block> Blocks, double Top, double Bottom)
        {
            var pages = new List<List<Tuple<Block, double>>> { new List<Tuple<Block, double>>() };
            double y = Top;
            foreach (Block b in Blocks)
            {
                TableRun t = b.Table;
                bool capped = t != null && !b.Repeat && t.PageRows != null && t.Rows >= t.PageRows[Math.Min(t.Page, t.PageRows.Length - 1)];
                if ((b.Break || y + b.H > Bottom || capped) && pages[pages.Count - 1].Count > 0)
                {
                    pages.Add(new List<Tuple<Block, double>>());
                    y = Top;
                    if (t != null && !b.Repeat)
                    {
                        t.Page++;
                        t.Rows = 0;
                        foreach (Block h in t.Heading)
                        {
                            pages[pages.Count - 1].Add(Tuple.Create(h, y));
                            y += h.H;
                        }
                    }
                }
                if (b.Break)
                    continue;
                pages[pages.Count - 1].Add(Tuple.Create(b, y));
                y += b.H;
                if (t != null && !b.Repeat)
                    t.Rows++;
            }
            return pages;
        }

        private static void Stack(XGraphics G, List<Block> Blocks, double X, double Y)
        {
            foreach (Block b in Blocks)
            {
                b.Draw(G, X + b.X, Y);
                Y += b.H;
            }
        }

        /// <summary>
        /// Turns a node into blocks of width W at offset X of its container.
        /// </summary>
        private void Flow(XmlNode N, double X, double W, string Style, string Align, List<Block> Out)
        {
            if (N is XmlText)
            {
                Paragraph(N.Value, X, W, Style, Align, Out);
                return;
            }
            XmlElement e = N as XmlElement;
            if (e == null)
                return;
            if (e.HasAttribute("Style"))
                Style = e.GetAttribute("Style");
            if (e.HasAttribute("Align"))
                Align = e.GetAttribute("Align");
            switch (e.Name)
            {
                case "Text":
                    Paragraph(e.InnerText, X, W, Style, Align, Out);
                    break;
                case "Table":
                    Table(e, X, W, Style, Align, Out);
                    break;
                case "Image":
                    XImage img = LoadImage(e.GetAttribute("Source"));
                    if (img != null)
                    {
                        double iw = Num(e, "Width", img.PointWidth), ih = Num(e, "Height", img.PointHeight);
                        Out.Add(new Block { X = X + Offset(Align, W, iw), H = ih, Draw = (g, x, y) => g.DrawImage(img, x, y, iw, ih) });
                    }
                    break;
                case "Canvas":
                    Out.Add(new Block { X = X + Offset(Align, W, Num(e, "Width", W)), H = Num(e, "Height", 0), Draw = (g, x, y) =>
                    {
                        foreach (XmlElement p in e.ChildNodes.OfType<XmlElement>())
                            Primitive(g, p, x, y);
                    } });
                    break;
                case "Node":
                    foreach (XmlNode c in e.ChildNodes)
                    {
                        if (c.Name == "Caption")
                            Flow(c, X, Math.Min(Num((XmlElement)c, "Width", W), W), Style, Align, Out);
                        else
                            Flow(c, X + Indent, W - Indent, Style, Align, Out);
                    }
                    break;
                case "Rule":
                    Out.Add(new Block { X = X, H = 4, Draw = (g, x, y) => g.DrawLine(GridPen, x, y + 2, x + W, y + 2) });
                    break;
                case "Space":
                    Out.Add(new Block { X = X, H = Num(e, "Height", Gap), Draw = (g, x, y) => { } });
                    break;
                case "PageBreak":
                    Out.Add(new Block { Break = true });
                    break;
                default:
                    foreach (XmlNode c in e.ChildNodes)
                        Flow(c, X, W, Style, Align, Out);
                    break;
            }
        }

        private void Paragraph(string Text, double X, double W, string Style, string Align, List<Block> Out)
        {
            TextStyle st = this.Style(Style);
            double lh = st.Font.GetHeight();
            foreach (string line in Wrap(Text.Trim(), st.Font, W))
                Out.Add(new Block { X = X, H = lh, Draw = (g, x, y) => g.DrawString(line, st.Font, st.Brush, new XRect(x, y, W, lh), Format(Align)) });
        }

        private List<string> Wrap(string Text, XFont Font, double W)
        {
            List<string> lines = new List<string>();
            if (Text == "")
                return lines;
            foreach (string para in Text.Replace("\r", "").Split('\n'))
            {
                string cur = "";
                foreach (string word in para.Split(' '))
                {
                    string next = cur == "" ? word : cur + " " + word;
                    if (cur != "" && _measure.MeasureString(next, Font).Width > W)
                    {
                        lines.Add(cur);
                        cur = word;
                    }
                    else
                        cur = next;
                }
                lines.Add(cur);
            }
            return lines;
        }

        private void Table(XmlElement E, double X, double W, string Style, string Align, List<Block> Out)
        {
            List<XmlElement> rows = E.SelectNodes("Row").Cast<XmlElement>().ToList();
            List<string> spec = E.GetAttribute("Widths").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            int cols = Math.Max(spec.Count, rows.Select(r => r.SelectNodes("Cell").Count).DefaultIfEmpty(0).Max());
            while (spec.Count < cols)
                spec.Add("*");
            double star = (W - spec.Where(s => s != "*").Sum(s => D(s))) / Math.Max(1, spec.Count(s => s == "*"));
            double[] widths = spec.Select(s => s == "*" ? star : D(s)).ToArray();
            bool border = E.GetAttribute("Border") == "true";
            TableRun run = new TableRun { PageRows = E.HasAttribute("PageRows") ? E.GetAttribute("PageRows").Split(',').Select(int.Parse).ToArray() : null };
            foreach (XmlElement r in rows)
            {
                string rs = r.HasAttribute("Style") ? r.GetAttribute("Style") : Style, ra = r.HasAttribute("Align") ? r.GetAttribute("Align") : Align;
                var cells = new List<Tuple<double, double, List<Block>>>();
                double cx = 0, h = 0;
                int col = 0;
                foreach (XmlElement c in r.SelectNodes("Cell"))
                {
                    double cw = 0;
                    for (int k = (int)Num(c, "Span", 1); k > 0 && col < cols; k--)
                        cw += widths[col++];
                    List<Block> content = new List<Block>();
                    Flow(c, Pad, cw - 2 * Pad, rs, ra, content);
                    cells.Add(Tuple.Create(cx, cw, content));
                    h = Math.Max(h, content.Sum(b => b.H));
                    cx += cw;
                }
                h += 2 * Pad;
                XBrush fill = r.HasAttribute("Fill") ? new XSolidBrush(Color(r.GetAttribute("Fill"))) : null;
                Block row = new Block { X = X, H = h, Table = run, Repeat = r.GetAttribute("Repeat") == "true", Draw = (g, x, y) =>
                {
                    foreach (var cell in cells)
                    {
                        if (fill != null)
                            g.DrawRectangle(fill, x + cell.Item1, y, cell.Item2, h);
                        if (border)
                            g.DrawRectangle(GridPen, x + cell.Item1, y, cell.Item2, h);
                        Stack(g, cell.Item3, x + cell.Item1, y + Pad);
                    }
                } };
                if (row.Repeat)
                    run.Heading.Add(row);
                Out.Add(row);
            }
        }

        private void Primitive(XGraphics G, XmlElement P, double X, double Y)
        {
            XPen pen = Pen(P.GetAttribute("Pen"));
            XBrush brush = Brush(P.GetAttribute("Brush"));
            XRect r = new XRect(X + Num(P, "X", 0), Y + Num(P, "Y", 0), Num(P, "W", 0), Num(P, "H", 0));
            switch (P.Name)
            {
                case "Rect":
                    G.DrawRectangle(pen, brush, r);
                    break;
                case "Ellipse":
                    G.DrawEllipse(pen, brush, r);
                    break;
                case "Poly":
                    XPoint[] pts = P.GetAttribute("Points").Split(' ').Select(s => s.Split(',')).Select(v => new XPoint(X + D(v[0]), Y + D(v[1]))).ToArray();
                    if (P.GetAttribute("Closed") == "true")
                        G.DrawPolygon(pen, brush, pts, XFillMode.Winding);
                    else
                        G.DrawLines(pen, pts);
                    break;
                case "Label":
                    XFont font = Style(P.GetAttribute("Font")).Font;
                    string align = P.GetAttribute("Align");
                    List<string> lines = P.GetAttribute("NoWrap") == "true" ? new List<string> { P.InnerText } : Wrap(P.InnerText, font, r.Width);
                    double lh = font.GetHeight(), y = r.Y;
                    if (align.StartsWith("Middle"))
                        y += (r.Height - lines.Count * lh) / 2;
                    else if (align.StartsWith("Bottom"))
                        y = r.Bottom - lines.Count * lh;
                    foreach (string line in lines)
                    {
                        G.DrawString(line, font, brush ?? XBrushes.Black, new XRect(r.X, y, r.Width, lh), Format(align));
                        y += lh;
                    }
                    break;
                case "Img":
                    G.DrawImage(XImage.FromStream(new MemoryStream(Convert.FromBase64String(P.GetAttribute("Data")))), r);
                    break;
            }
        }

        /// <summary>
        /// Loads a picture file (also a metafile, drawn to a bitmap); null when there is none.
        /// </summary>
        private static XImage LoadImage(string Path)
        {
            if (!File.Exists(Path))
                return null;
            MemoryStream ms = new MemoryStream();
            using (System.Drawing.Image src = System.Drawing.Image.FromFile(Path))
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(src))
                bmp.Save(ms, ImageFormat.Png);
            ms.Position = 0;
            return XImage.FromStream(ms);
        }

        private TextStyle Style(string Id)
        {
            if (!_styles.TryGetValue(Id, out TextStyle st))
            {
                _defs.TryGetValue("Font:" + Id, out XmlElement d);
                XFontStyleEx fs = (Attr(d, "Bold") == "true" ? XFontStyleEx.Bold : 0) | (Attr(d, "Italic") == "true" ? XFontStyleEx.Italic : 0);
                string name = Attr(d, "Name");
                _styles[Id] = st = new TextStyle
                {
                    Font = new XFont(name == "" ? "DejaVu Sans" : name, Num(d, "Size", 8), fs),
                    Brush = new XSolidBrush(Attr(d, "Color") == "" ? XColors.Black : Color(Attr(d, "Color")))
                };
            }
            return st;
        }

        private XPen Pen(string Id)
        {
            if (!_defs.TryGetValue("Pen:" + Id, out XmlElement d))
                return null;
            Enum.TryParse(d.GetAttribute("Dash"), out XDashStyle dash);
            return new XPen(Color(d.GetAttribute("Color")), Num(d, "Width", 1)) { DashStyle = dash };
        }

        private XBrush Brush(string Id)
        {
            return _defs.TryGetValue("Brush:" + Id, out XmlElement d) ? new XSolidBrush(Color(d.GetAttribute("Color"))) : null;
        }

        private static XStringFormat Format(string Align)
        {
            return new XStringFormat
            {
                Alignment = Align.EndsWith("Right") ? XStringAlignment.Far : Align.EndsWith("Center") ? XStringAlignment.Center : XStringAlignment.Near,
                LineAlignment = XLineAlignment.Near
            };
        }

        private static double Offset(string Align, double Available, double Width)
        {
            return Align == "Center" ? (Available - Width) / 2 : Align == "Right" ? Available - Width : 0;
        }

        private static XColor Color(string Hex)
        {
            Hex = Hex.TrimStart('#');
            return XColor.FromArgb(unchecked((int)uint.Parse(Hex.Length == 6 ? "FF" + Hex : Hex, NumberStyles.HexNumber)));
        }

        private static string Attr(XmlElement E, string Name)
        {
            return E == null ? "" : E.GetAttribute(Name);
        }

        private static double Num(XmlElement E, string Name, double Default)
        {
            return Attr(E, Name) == "" ? Default : D(E.GetAttribute(Name));
        }

        private static double D(string S)
        {
            return double.Parse(S, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Gives PDFsharp the DejaVu Sans faces of Debian's fonts-dejavu-core for every font family (the charts ask for Arial).
    /// </summary>
    internal class DejaVuFonts : IFontResolver
    {
        private const string Folder = "/usr/share/fonts/truetype/dejavu";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("DejaVuSans" + (isBold || isItalic ? "-" : "") + (isBold ? "Bold" : "") + (isItalic ? "Oblique" : ""));
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Path.Combine(Folder, faceName + ".ttf"));
        }
    }
}
