/*
 * Builds the printed birth-time report as a PDF. An XML template from the application resources
 * runs through an XmlParser whose event handlers fill in texts, include files and attributes. The
 * result is loaded into a Report, published and opened. The handlers read _btrManager and
 * _birthTimeIndex, so Print sets both before parsing. Each event becomes one repeated row that
 * pairs the event with its combination for the chosen birth time.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Diagnostics;

using Infragistics.Documents.Report;

using TorraVex;
using TorraVex.Xml;
using TorraVex.Date;

using SYMEVIOCore;

namespace SYMEVIO.Printing {
  public class PrintBTR {
    #region private members

    private Report _report;
    private XmlParser _parser;
    private BTREventManager _btrManager;
    private int _birthTimeIndex;

    #endregion

    #region constructor

    public PrintBTR () {
      _report = null;
      _parser = null;
    }

    #endregion

    /// <summary>
    /// All three handlers are attached before Parse because the parser raises them during parsing;
    /// the filled-in XML is then read back from memory rather than from a file.
    /// </summary>
    public void Print (BTREventManager BtrManager, int BirthTimeIndex, String Filename) {
      _btrManager = BtrManager;
      _birthTimeIndex = BirthTimeIndex;

      _parser = new TorraVex.Xml.XmlParser (SYMEVIO.Properties.Resources.Print_Page);
      _parser.FoundAttribute +=
         new TorraVex.Xml.XmlParserFoundAttributeEventHandler (_xmlParser_FoundAttribute);
      _parser.FoundNode +=
         new TorraVex.Xml.XmlParserFoundNodeEventHandler (_xmlParser_FoundNode);
      _parser.NeedFile +=
         new TorraVex.Xml.XmlParserNeedFileContentEventHandler (_xmlParser_NeedFile);
      _parser.Parse ();

      System.IO.StringReader sr = _parser.SaveToReader ();

      _report = new Report ();
      _report.Load (sr);

      _report.Publish (Filename, FileFormat.PDF);

      Code.symevioTools.OpenTarget (Filename);
    }

    #region  XmlParser

    /// <summary>
    /// Include files are looked up by name as string resources.
    /// </summary>
    void _xmlParser_NeedFile (object sender, XmlParserNeedFileContentEventArgs e) {
      e.Content = SYMEVIO.Properties.Resources.ResourceManager.GetString (e.IncludeFilename);
    }

    /// <summary>
    /// The shared header and footer handler sees each node first; when it returns true, the node is
    /// left alone here.
    /// </summary>
    void _xmlParser_FoundNode (object sender, XmlParserFoundNodeEventArgs e) {

      if (symevioPrinter.PrintHeaderAndFooter (null, e)) {
        return;
      }

      switch (e.Node.Filename) {
      case "Print_Part_Header_Normal":
        string allianz, au;

        switch (e.Node.NodeId) {
        case "HeadAppVersion":
          e.ReplaceElementByText (Lang.DALVINORName + " " +
             Assembly.GetExecutingAssembly ().GetName ().Version);
          break;
        case "HeadLizenz":
          Licence.Item.GetUserInfo (out allianz, out au);
          e.ReplaceElementByText (Lang.PrintLicencedFor + ": " + allianz);
          break;
        case "HeadErstellt":
          // The day and month names in this format follow the current culture.
          e.ReplaceElementByText (Lang.PrintCreated + ": " + System.DateTime.Now.ToString ("ddd, dd. MMM yyyy HH:mm"));
          break;
        }
        break;

      case "Print_BTR_Page":
        switch (e.Node.NodeId) {
        case "langHeader1":
          e.ReplaceElementByText (Lang.PrintBTRHeader1);
          break;
        case "langHeader2":
          e.ReplaceElementByText (Lang.PrintBTRHeader2);
          break;
        case "langPerson":
          e.ReplaceElementByText (Lang.Person);
          break;
        case "Person":
          e.ReplaceElementByText (_btrManager.ClientName);
          break;
        case "langVerwendeteGeburtszeit":
          e.ReplaceElementByText (Lang.PrintBTRUsedBirthtime);
          break;
        case "Geburtszeit":
          e.ReplaceElementByText (_btrManager.BirthTimes [_birthTimeIndex].
             ToDateTimeString (AstroDate.AstroDateFormatLevel.Long));
          break;
        case "langDatum":
          e.ReplaceElementByText (Lang.Date);
          break;
        case "langBeschreibung":
          e.ReplaceElementByText (Lang.EventDescription);
          break;

        case "langDashas":
          e.ReplaceElementByText (Lang.Dashas);
          break;
        }

        // Runs for every node of the page file, whatever its id, and sets the repeat count of the
        // included rows to one per event.
        e.IncludeCount = _btrManager.Ereignisse.Count;

        break;

      case "Print_BTR_Row":
        // The nearest parent's RepeatIndex is the row number. It indexes both the event list and
        // the first dimension of the time-event table, and the birth-time index picks the column.
        int arrayIndex = e.ParentNodes.GetLastNode ().RepeatIndex;
        BTREvent ereignis = _btrManager.Ereignisse [arrayIndex];
        BTRTimeEventCombination combi = _btrManager.TimeEventCombinations [arrayIndex, _birthTimeIndex];

        switch (e.Node.NodeId) {
        case "Datum":
          e.ReplaceElementByText (ereignis.Time.LocalDate.ToDateTimeString (AstroDate.AstroDateFormatLevel.Small));
          break;
        case "Beschreibung":
          e.ReplaceElementByText (ereignis.Row.description);
          break;
        case "Dashas":
          e.ReplaceElementByText (vedStrings.DashaItemsToString (combi.Lords, "", true, true));
          break;
        }

        break;
      }
    }

    /// <summary>
    /// Root attributes set the page layout: the normal header, an empty footer file name and
    /// Print_BTR_Page as the body. The logo path is built from the program's start directory.
    /// </summary>
    void _xmlParser_FoundAttribute (object sender, XmlParserFoundAttributeEventArgs e) {
      switch (e.Node.Filename) {
      case "Root":
        switch (e.AttrId) {
        case "langPagingTemplate":
          e.SetAttribute ("Template", Lang.PrintPagingTemplate);
          break;
        case "IncludeHeaderFileName":
          e.SetAttribute ("File", "Print_Part_Header_Normal");
          break;
        case "IncludeFooterFileName":
          e.SetAttribute ("File", "");
          break;
        case "IncludeLayoutFileName":
          e.SetAttribute ("File", "Print_BTR_Page");
          break;
        }
        break;

      case "Print_Part_Header_Normal":
        switch (e.AttrId) {
        case "DALVINORLogo":
          e.SetAttribute ("Source", Path.Combine (Program.StartDirectory, "logo-dalvinor.wmf"));
          break;
        }
        break;
      }
    }
    #endregion
  }
}
