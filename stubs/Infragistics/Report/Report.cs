// Replacement for Infragistics.Documents.Report (stubs/Infragistics): Report, its sections, canvases and print
// preferences as far as the program uses them. A report is a definition XML taken by Load (dialect: ReportRenderer.cs)
// and written by Publish as a PDF through PDFsharp.
using System.IO;
using System.Xml;
using Infragistics.Documents.Report.Preferences;

namespace Infragistics.Documents.Report
{
    public enum FileFormat { PDF }

    public class PageSize
    {
        public PageSize(float Width, float Height)
        {
            this.Width = Width;
            this.Height = Height;
        }

        public float Width { get; }
        public float Height { get; }
    }

    public static class PageSizes
    {
        public static readonly PageSize A4 = new PageSize(595, 842);
    }

    public class Report
    {
        private XmlDocument _definition;

        public ReportPreferences Preferences { get; } = new ReportPreferences();

        public Section.ISection AddSection()
        {
            return new Section.ReportSection();
        }

        public void Load(TextReader Reader)
        {
            _definition = new XmlDocument();
            _definition.Load(Reader);
        }

        /// <summary>
        /// Writes the loaded definition; a section without Orientation takes the preferences' paper orientation.
        /// </summary>
        public void Publish(string FileName, FileFormat Format)
        {
            new ReportRenderer().Publish(_definition, FileName, Preferences.Printing.PaperOrientation == Infragistics.Documents.Report.Preferences.Printing.PaperOrientation.Landscape);
        }
    }
}

namespace Infragistics.Documents.Report.Section
{
    public interface ISection
    {
        PageSize PageSize { get; set; }
        Graphics.ICanvas AddCanvas();
    }

    internal class ReportSection : ISection
    {
        public PageSize PageSize { get; set; } = PageSizes.A4;

        public Graphics.ICanvas AddCanvas()
        {
            return new Graphics.Canvas();
        }
    }
}

namespace Infragistics.Documents.Graphics
{
    /// <summary>
    /// A drawing area of a section; what is drawn on it reaches the report as Canvas XML of the definition.
    /// </summary>
    public interface ICanvas
    {
    }

    internal class Canvas : ICanvas
    {
    }
}

namespace Infragistics.Documents.Report.Preferences
{
    public class ReportPreferences
    {
        public Printing.PrintingPreferences Printing { get; } = new Printing.PrintingPreferences();
    }
}

namespace Infragistics.Documents.Report.Preferences.Printing
{
    public enum PaperSize { A4 }

    public enum PaperOrientation { Portrait, Landscape }

    public class PrintingPreferences
    {
        public PaperSize PaperSize { get; set; }
        public bool FitToMargins { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
    }
}
