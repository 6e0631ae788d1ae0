/*
 * Runs report definitions through the same path the print code uses and reads the result back from
 * PDF. An XmlParser fills CO_Node placeholders, either with plain text or with drawing XML from an
 * XmlDocumentGraphicsProxy. The pen, brush and font definitions that the proxy gathered are then
 * merged into the root sections. Publish renders the XML with Report and extracts each page's
 * words with PdfPig.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CologicPdf;
using Infragistics.Documents.Report;
using TorraVex.Xml;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using Xunit;

namespace SYMEVIO.Tests.Printing
{
    public class ReportTests
    {
        /// <summary>
        /// Empty pen and brush sections, which the proxy's definitions are added to later, plus the
        /// two font styles the test definition refers to.
        /// </summary>
        private const string Defs = "<Pens /><Brushes /><Fonts><Font Id=\"stNormal\" Size=\"8\" /><Font Id=\"stBold\" Size=\"8\" Bold=\"true\" /></Fonts>";

        /// <summary>
        /// Loads and publishes a definition as the print classes do and returns the words of each page.
        /// </summary>
        private static Word[][] Publish(string Definition)
        {
            // A unique temp name keeps runs apart. The finally block deletes the file even when
            // loading or publishing fails.
            string file = Path.Combine(Path.GetTempPath(), "symevio_report_" + Guid.NewGuid() + ".pdf");
            try
            {
                Report report = new Report();
                report.Load(new StringReader(Definition));
                report.Publish(file, FileFormat.PDF);
                // The using closes the PDF before the finally block deletes the file it reads.
                using (PdfDocument pdf = PdfDocument.Open(file))
                    return pdf.GetPages().Select(p => p.GetWords().ToArray()).ToArray();
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static string Text(Word[] Page)
        {
            return string.Join(" ", Page.Select(w => w.Text));
        }

        [Fact]
        public void PublishesHeaderTextTableAndChartCanvas()
        {
            // The proxy's own canvas is never published; only the XML it builds is spliced into
            // the parsed definition.
            XmlDocumentGraphicsProxy proxy = new XmlDocumentGraphicsProxy(new Report().AddSection().AddCanvas());
            XmlParser parser = new XmlParser("<Report>" + Defs + "<Section Style=\"stNormal\"><Header><Text Style=\"stBold\">Kopfzeile</Text></Header>"
                + "<Text><CO_Node Id=\"Name\" Typ=\"Placeholder\" /></Text><Table Widths=\"60,*\"><Row><Cell>Graha</Cell><Cell>Surya</Cell></Row></Table>"
                + "<Canvas Width=\"100\" Height=\"100\"><CO_Node Id=\"Chart\" Typ=\"Placeholder\" /></Canvas></Section></Report>");
            parser.FoundNode += (s, e) =>
            {
                if (e.Node.NodeId == "Name")
                {
                    e.ReplaceElementByText("Maria Muster");
                    return;
                }
                // Clearing first keeps out content from any earlier placeholder. The 0.5 scale
                // maps the 200×200 drawing into the 100×100 canvas.
                proxy.ClearContent();
                proxy.Scale(0.5f, 0.5f);
                using (Pen pen = new Pen(Color.DarkRed, 2))
                using (Font font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    proxy.DrawRectangle(new RectangleF(0, 0, 200, 200), pen, Brushes.White);
                    proxy.DrawLine(0, 0, 200, 200, pen);
                    proxy.PrintAlignedText("Lagna", new RectangleF(0, 0, 200, 100), font, Brushes.Black, ContentAlignment.MiddleCenter);
                }
                e.ReplaceElementByXml(proxy.GetContent());
            };
            parser.Parse();
            // These are added after Parse, once every placeholder has been drawn, so the
            // definitions cover every pen, brush and font the drawing used.
            parser.AddContentToRootElement("Pens", proxy.GetPenDefinitions());
            parser.AddContentToRootElement("Brushes", proxy.GetBrushDefinitions());
            parser.AddContentToRootElement("Fonts", proxy.GetFontDefinitions());

            Word[][] pages = Publish(parser.SaveToString());

            Assert.Single(pages);
            // Words come back in reading order: the header, the replaced name, the two table
            // cells, then the canvas text.
            Assert.Equal("Kopfzeile Maria Muster Graha Surya Lagna", Text(pages[0]));
        }

        [Fact]
        public void ProxyScalesAndKeepsDefinitionsOfEveryCanvasUntilClearAll()
        {
            XmlDocumentGraphicsProxy proxy = new XmlDocumentGraphicsProxy(null);
            proxy.DrawLine(0, 0, 10, 10, Color.Red, 1);
            proxy.ClearContent();
            proxy.Scale(0.5f, 0.5f);
            proxy.DrawRectangle(new RectangleF(0, 0, 200, 100), Color.Blue, Color.Empty);

            // The 0.5 scale halves 200×100 to W=100 H=50. ClearContent dropped the red line's
            // content but kept its pen, so the blue pen is named p1 and two Pen definitions
            // remain. The empty colour adds no brush attribute.
            Assert.Equal("<Rect X=\"0\" Y=\"0\" W=\"100\" H=\"50\" Pen=\"p1\" />", proxy.GetContent());
            Assert.Equal(2, Regex.Matches(proxy.GetPenDefinitions(), "<Pen ").Count);
            proxy.ClearAll();
            Assert.Equal("", proxy.GetPenDefinitions() + proxy.GetContent());
        }
    }
}
