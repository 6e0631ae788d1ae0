/*
 * Renders one layout of a client into a PDF file. Print resets the shared graphics proxy and
 * builds a new report with the layout's paper orientation. It then parses the page template
 * resource, whose event handlers supply included part files, fill header and footer nodes, and set
 * attributes. Any part handler can draw through the proxy. After parsing, the proxy's pen, brush
 * and font definitions are appended to the XML, which the report loads and publishes as PDF. Part
 * configuration forms are shown at most once per printer instance, and their settings collect in
 * Config.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using Infragistics.Documents.Report;
using Infragistics.Documents.Report.Section;
using Infragistics.Documents.Graphics;

using TorraVex;
using TorraVex.Xml;
using static TorraVex.Date.AstroDate;
using CologicPdf;
using SYMEVIOCore;

namespace SYMEVIO.Printing
{
    public class symevioPrinter
    {
        Report _report;
        XmlParser _parser;
        XmlDocumentGraphicsProxy _graphicsProxy;
        PrintableLayoutIdentifier _layoutIdentifier;
        symevioClientItem _client;
        Components.symevioLayout _layout;
        /// <summary>
        /// This gathers settings returned by part configuration forms. Print never clears it, so
        /// settings carry over to later prints on the same instance.
        /// </summary>
        HashRow _config;
        /// <summary>
        /// This is used as a set of part ids already configured; the values are always null.
        /// Because it is never cleared, a second Print on the same instance does not ask again.
        /// </summary>
        HashRow _configuredList;

        public XmlParser Parser { get { return _parser; } }
        public XmlDocumentGraphicsProxy GraphicsProxy { get { return _graphicsProxy; } }
        public PrintableLayoutIdentifier LayoutIdentifier { get { return _layoutIdentifier; } }
        public symevioClientItem Client { get { return _client; } }
        public Components.symevioLayout Layout { get { return _layout; } }
        public HashRow Config { get { return _config; } }

        public symevioPrinter()
        {
            // The report built here is not kept. Only its A4 canvas goes to the graphics proxy,
            // and Print creates its own _report.
            Report re = new Report();
            ISection se = re.AddSection();
            se.PageSize = Infragistics.Documents.Report.PageSizes.A4;
            ICanvas ce = se.AddCanvas();

            _graphicsProxy = new XmlDocumentGraphicsProxy(ce);
            _config = new HashRow(false);
            _configuredList = new HashRow(false);
        }

        public void Print(PrintableLayoutIdentifier PrintableLayout, Components.symevioLayout Layout, string Filename, bool OpenFile)
        {
            // The proxy lives as long as the printer, so it is emptied at the start of every
            // Print.
            _graphicsProxy.ClearAll();
            _layoutIdentifier = PrintableLayout;
            _client = Layout.Client;
            _layout = Layout;

            _report = new Report();
            _report.Preferences.Printing.PaperSize = Infragistics.Documents.Report.Preferences.Printing.PaperSize.A4;
            _report.Preferences.Printing.FitToMargins = true;
            if (PrintableLayout.Landscape)
                _report.Preferences.Printing.PaperOrientation = Infragistics.Documents.Report.Preferences.Printing.PaperOrientation.Landscape;
            else
                _report.Preferences.Printing.PaperOrientation = Infragistics.Documents.Report.Preferences.Printing.PaperOrientation.Portrait;

            _parser = new XmlParser(Properties.Resources.Print_Page);
            // The handlers must be attached before Parse, because they fire while it runs.
            _parser.FoundAttribute += new XmlParserFoundAttributeEventHandler(_parser_FoundAttribute);
            _parser.FoundNode += new XmlParserFoundNodeEventHandler(_parser_FoundNode);
            _parser.NeedFile += new XmlParserNeedFileContentEventHandler(_parser_NeedFile);
            _parser.Parse();
            // These definitions are appended after Parse, so they include whatever was registered
            // on the proxy during parsing.
            _parser.AddContentToRootElement("Pens", _graphicsProxy.GetPenDefinitions());
            _parser.AddContentToRootElement("Brushes", _graphicsProxy.GetBrushDefinitions());
            _parser.AddContentToRootElement("Fonts", _graphicsProxy.GetFontDefinitions());

            StringReader str = _parser.SaveToReader();
            _report.Load(str);
            _report.Publish(Filename, FileFormat.PDF);

            // The PDF opens in the desktop's viewer, after the file has been written.
            if (OpenFile)
                Code.symevioTools.OpenTarget(Filename);
        }

        void _parser_NeedFile(object sender, XmlParserNeedFileContentEventArgs e)
        {
            // A node without an include name is resolved through its PartType attribute. A node
            // with a name has its content loaded from the resources under that name.
            if (string.IsNullOrEmpty(e.IncludeFilename))
            {
                string partType = e.Node.Element.GetAttribute("PartType");
                if (!string.IsNullOrEmpty(partType))
                {
                    PrintablePartIdentifier pp = PrintablePart.FindIdentifierById(partType, true);
                    if (pp != null)
                    {
                        // The form is shown only when the part has a form type, the part was not
                        // configured yet, and the node's Config attribute reads true.
                        if (pp.ConfigForm != null && !_configuredList.ContainsKey(pp.Id) && XmlParser.FindAttributeValueBool(e.Node.Element, "Config", true, false))
                        {
                            // This requires the form type to have a public parameterless
                            // constructor.
                            ConstructorInfo constr = pp.ConfigForm.GetConstructor(new Type[] { });
                            PrintablePartConfigForm form = (PrintablePartConfigForm)constr.Invoke(null);
                            HashRow config = form.Start(this);
                            // A null result adds no settings, but the id is still recorded below,
                            // so the form is not shown again.
                            if (config != null)
                                _config.AddRange(config);
                            _configuredList.Add(pp.Id, null);
                        }
                        // The content is the resource string named by the part's filename, and
                        // IncludeFilename is set to that same name.
                        e.Content = Properties.Resources.ResourceManager.GetString(pp.Filename);
                        e.IncludeFilename = pp.Filename;
                    }
                }
            }
            else
            {
                e.Content = Properties.Resources.ResourceManager.GetString(e.IncludeFilename);
            }
        }

        void _parser_FoundNode(object sender, XmlParserFoundNodeEventArgs e)
        {
            // Header and footer nodes come first; a part's own handler is only called for nodes
            // they did not replace.
            if (PrintHeaderAndFooter(_client, e))
                return;

            PrintablePartIdentifier pp = PrintablePart.FindIdentifierByFilename(e.Node.Filename, true);
            if (pp != null)
            {
                if (pp.FoundNode != null)
                    pp.FoundNode(this, e);
            }
        }

        void _parser_FoundAttribute(object sender, XmlParserFoundAttributeEventArgs e)
        {
            // Three Root cases use break, so they still fall through to the part lookup below.
            // IncludeLayoutFileName and DALVINORLogo return and skip it.
            if (e.Node.Filename == "Root")
            {
                switch (e.AttrId)
                {
                    case "langPagingTemplate":
                        e.SetAttribute("Template", Lang.PrintPagingTemplate);
                        break;
                    case "IncludeHeaderFileName":
                        e.SetAttribute("File", "Print_Part_Header_Normal");
                        break;
                    case "IncludeFooterFileName":
                        e.SetAttribute("File", "Print_Part_Footer_Normal");
                        break;
                    case "IncludeLayoutFileName":
                        e.SetAttribute("File", _layoutIdentifier.Filename);
                        return;
                }
            }
            else if (e.Node.Filename == "Print_Part_Header_Normal")
            {
                switch (e.AttrId)
                {
                    case "DALVINORLogo":
                        // The logo file is expected next to the program start directory.
                        e.SetAttribute("Source", Path.Combine(Program.StartDirectory, "logo-dalvinor.wmf"));
                        return;
                }
            }

            PrintablePartIdentifier pp = PrintablePart.FindIdentifierByFilename(e.Node.Filename, true);
            if (pp != null)
            {
                if (pp.FoundAttribute != null)
                    pp.FoundAttribute(this, e);
            }
        }

        public static bool PrintHeaderAndFooter(symevioClientItem Client, XmlParserFoundNodeEventArgs e)
        {
            // Returns true only when a node was replaced. Any other file or node id returns false,
            // so the caller tries the part handlers.
            if (e.Node.Filename == "Print_Part_Header_Normal")
            {
                switch (e.Node.NodeId)
                {
                    case "HeadAppVersion":
                        e.ReplaceElementByText(Lang.DALVINORShortName + " " + Assembly.GetExecutingAssembly().GetName().Version);
                        return true;
                    case "HeadLizenz":
                        string name, email;
                        // Only the licensee name is printed; the email is read but not used.
                        Licence.Item.GetUserInfo(out name, out email);
                        e.ReplaceElementByText(Lang.PrintLicencedFor + ": " + name);
                        return true;
                    case "HeadErstellt":
                        // The day and month names in this format follow the current culture.
                        e.ReplaceElementByText(Lang.PrintCreated + ": " + DateTime.Now.ToString("ddd, dd. MMM yyyy HH:mm"));
                        return true;
                }
            }
            else if (e.Node.Filename == "Print_Part_Footer_Normal")
            {
                switch (e.Node.NodeId)
                {
                    case "TextFooter":
                        // The footer reads Person, the client text, then Birthdate with the
                        // client's local birth time.
                        e.ReplaceElementByText(string.Format("{0}: {1}, {2}: {3}", Lang.Person, Client.ToString(), Lang.Birthdate, 
                            Client.OriginalBirthData.DefaultTimeLocal.ToDateTimeString(AstroDateFormatLevel.NameDateTime)));
                        return true;
                }
            }
            return false;
        }


    }
}
