/*
 * Builds a PDF that lists the eclipses of an EclipseCollection, then opens it. Print parses an XML
 * page template held in the resources, and the parser calls back into this class while it runs.
 * NeedFile supplies included templates from the resource manager. FoundAttribute picks the header,
 * footer and layout include files. FoundNode replaces placeholder elements with localised labels
 * or eclipse values. The filled XML is loaded into an Infragistics Report and published as PDF.
 * The handlers read the collection from a field, so Print stores it before parsing starts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using TorraVex.Date;
using TorraVex.Xml;
using Infragistics.Documents.Report;
using SYMEVIOCore;

namespace SYMEVIO.Printing
{
	public class PrintEclipse
	{
		private Report _report;
		private XmlParser _parser;
		/// <summary>
		/// All three fields are set by Print. The handlers depend on _eclipses, so they only work
		/// during a Print call.
		/// </summary>
		private EclipseCollection _eclipses;

		public PrintEclipse()
		{
			_report = null;
			_eclipses = null;
			_parser = null;
		}

		public void Print(EclipseCollection Eclipses, string Filename)
		{
			_eclipses = Eclipses;
			_parser = new XmlParser(SYMEVIO.Properties.Resources.Print_Page);
			// The handlers must be attached before Parse, because the parser raises these events
			// while it parses.
			_parser.FoundAttribute += new XmlParserFoundAttributeEventHandler(_xmlParser_FoundAttribute);
			_parser.FoundNode += new XmlParserFoundNodeEventHandler(_xmlParser_FoundNode);
			_parser.NeedFile += new XmlParserNeedFileContentEventHandler(_xmlParser_NeedFile);
			_parser.Parse();
			// The filled template is read back as text and loaded into a new Report on each call.
			StringReader sr = _parser.SaveToReader();
			_report = new Report();
			_report.Load(sr);
			_report.Publish(Filename, FileFormat.PDF);
			// Opens the PDF with the desktop's viewer.
			Code.symevioTools.OpenTarget(Filename);
		}

		void _xmlParser_NeedFile(object sender, XmlParserNeedFileContentEventArgs e)
		{
			// The include file name is used directly as the resource key. A name that matches no
			// resource leaves Content null.
			e.Content = Properties.Resources.ResourceManager.GetString(e.IncludeFilename);
		}

		void _xmlParser_FoundNode(object sender, XmlParserFoundNodeEventArgs e)
		{
			// Shared header and footer nodes go to symevioPrinter first. When it returns true,
			// this handler does nothing more for the node.
			if (symevioPrinter.PrintHeaderAndFooter(null, e))
				return;

			switch (e.Node.Filename)
			{
				case "Print_Part_Header_Normal":
					switch (e.Node.NodeId)
					{
						case "HeadAppVersion":
							e.ReplaceElementByText(Lang.DALVINORName + " " + Assembly.GetExecutingAssembly().GetName().Version);
							break;
						case "HeadLizenz":
							string fn, em;
							// Only the name output is printed. The second output is ignored.
							Licence.Item.GetUserInfo(out fn, out em);
							e.ReplaceElementByText(Lang.PrintLicencedFor + ": " + fn);
							break;
						case "HeadErstellt":
							// Prints the abbreviated day name, two-digit day, abbreviated month
							// name, four-digit year and 24-hour time in the current culture.
							e.ReplaceElementByText(Lang.PrintCreated + ": " + DateTime.Now.ToString("ddd, dd. MMM yyyy HH:mm"));
							break;
						default:
							break;
					}
					break;
				case "Print_Eclipse_Page":
					switch (e.Node.NodeId)
					{
						case "langHeader1":
							e.ReplaceElementByText(Lang.PrintEclipseHeader1);
							break;
						case "langHeader2":
							e.ReplaceElementByText(Lang.PrintEclipseHeader2);
							break;
						case "langSucheVon":
							e.ReplaceElementByText(Lang.EclipseSearchFrom);
							break;
						case "langSucheBis":
							e.ReplaceElementByText(Lang.EclipseSearchTo);
							break;
						case "langAktuellerOrt":
							e.ReplaceElementByText(Lang.EclipseCurrentPlace);
							break;
						case "langFindeMondfinsternisse":
							e.ReplaceElementByText(Lang.EclipseFindMoonEclipses);
							break;
						case "langFindeSonnenfinsternisse":
							e.ReplaceElementByText(Lang.EclipseFindSunEclipses);
							break;

						case "SucheVon":
							e.ReplaceElementByText(_eclipses.Range.Begin.ToDateTimeString(AstroDate.AstroDateFormatLevel.Short));
							break;
						case "SucheBis":
							e.ReplaceElementByText(_eclipses.Range.End.ToDateTimeString(AstroDate.AstroDateFormatLevel.Short));
							break;
						case "AktuellerOrt":
							e.ReplaceElementByText(_eclipses.PlaceName);
							break;
						case "FindeMondfinsternisse":
							e.ReplaceElementByText(_eclipses.SearchMoon ? Lang.Yes : Lang.No);
							break;
						case "FindeSonnenfinsternisse":
							e.ReplaceElementByText(_eclipses.SearchSun ? Lang.Yes : Lang.No);
							break;

						case "langObjekt":
							e.ReplaceElementByText(Lang.EclipseObject);
							break;
						case "langStaerke":
							e.ReplaceElementByText(Lang.EclipseStrength);
							break;
						case "langLokaleStaerke":
							e.ReplaceElementByText(Lang.EclipseLocalStrength);
							break;
						case "langBeginn":
							e.ReplaceElementByText(Lang.EclipseBegin);
							break;
						case "langEnde":
							e.ReplaceElementByText(Lang.EclipseEnd);
							break;
						case "langMaximum":
							e.ReplaceElementByText(Lang.EclipseMax);
							break;
						default:
							break;
					}
					// This runs for every node of the page template, whatever its id. It sets the
					// include repeat count to the number of eclipses, so an empty collection gives
					// a count of zero.
					e.IncludeCount = _eclipses.Count;
					break;
				case "Print_Eclipse_Row":
					// The eclipse for a row comes from the repeat index of the last parent node.
					// For example, RepeatIndex 2 selects _eclipses[2], the third eclipse.
					BaseEclipse ecl = _eclipses[e.ParentNodes.GetLastNode().RepeatIndex];
					// Sun eclipses print their global begin, end and maximum times. Any eclipse
					// that is neither sun nor moon leaves the row's placeholders as they are.
					if (ecl is SunEclipse)
					{
						SunEclipse sEcl = (SunEclipse)ecl;
						switch (e.Node.NodeId)
						{
							case "Objekt":
								e.ReplaceElementByText(vedStrings.EclipseTypToString(ecl.Typ));
								break;
							case "Staerke":
								e.ReplaceElementByText(vedStrings.EclipseStyleToString(ecl.StyleGlobal));
								break;
							case "LokaleStaerke":
								e.ReplaceElementByText(vedStrings.EclipseStyleToString(ecl.StyleLocalArea));
								break;
							case "Beginn":
								e.ReplaceElementByText(sEcl.TimesGlobal.TimeOfEclipseBegin.ToDateTimeString(AstroDate.AstroDateFormatLevel.Short));
								break;
							case "Ende":
								e.ReplaceElementByText(sEcl.TimesGlobal.TimeOfEclipseEnd.ToDateTimeString(AstroDate.AstroDateFormatLevel.Short));
								break;
							case "Maximum":
								e.ReplaceElementByText(sEcl.TimesGlobal.TimeOfMaximumEclipse.ToDateTimeString(AstroDate.AstroDateFormatLevel.Short));
								break;
							default:
								break;
						}
					}
					else if (ecl is MoonEclipse)
					{
						MoonEclipse mEcl = (MoonEclipse)ecl;
						switch (e.Node.NodeId)
						{
							case "Objekt":
								e.ReplaceElementByText(vedStrings.EclipseTypToString(ecl.Typ));
								break;
							case "Staerke":
								e.ReplaceElementByText(vedStrings.EclipseStyleToString(ecl.StyleGlobal));
								break;
							case "LokaleStaerke":
								e.ReplaceElementByText(vedStrings.EclipseStyleToString(ecl.StyleLocalArea));
								break;
							case "Beginn":
								// For moon eclipses, begin and end are the penumbral phase times,
								// not the umbral ones.
								e.ReplaceElementByText(mEcl.Times.TimeOfPenumbralPhaseBegin.ToDateTimeString(AstroDate.AstroDateFormatLevel.Short));
								break;
							case "Ende":
								e.ReplaceElementByText(mEcl.Times.TimeOfPenumbralPhaseEnd.ToDateTimeString(AstroDate.AstroDateFormatLevel.Short));
								break;
							case "Maximum":
								e.ReplaceElementByText(mEcl.Times.TimeOfMaximumEclipse.ToDateTimeString(AstroDate.AstroDateFormatLevel.Short));
								break;
							default:
								break;
						}
					}
					break;
				default:
					break;
			}
		}

		void _xmlParser_FoundAttribute(object sender, XmlParserFoundAttributeEventArgs e)
		{
			switch (e.Node.Filename)
			{
				// Root attributes choose which template files are included: the normal part
				// header, an empty footer file name, and the eclipse page as layout.
				case "Root":
					switch (e.AttrId)
					{
						case "langPagingTemplate":
							e.SetAttribute("Template", Lang.PrintPagingTemplate);
							break;
						case "IncludeHeaderFileName":
							e.SetAttribute("File", "Print_Part_Header_Normal");
							break;
						case "IncludeFooterFileName":
							e.SetAttribute("File", "");
							break;
						case "IncludeLayoutFileName":
							e.SetAttribute("File", "Print_Eclipse_Page");
							break;
						default:
							break;
					}
					break;
				case "Print_Part_Header_Normal":
					switch (e.AttrId)
					{
						case "DALVINORLogo":
							// The logo is loaded from the application's start directory, not from
							// the resources.
							e.SetAttribute("Source", Path.Combine(Program.StartDirectory, "logo-dalvinor.wmf"));
							break;
						default:
							break;
					}
					break;
				default:
					break;
			}
		}
	}
}
