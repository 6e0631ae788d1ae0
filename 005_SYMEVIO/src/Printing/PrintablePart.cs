/*
 * Fills printable report templates with client chart data: a static table of part definitions
 * links each template id and filename to the handler that the printer's XML parser calls for each
 * placeholder node or attribute it finds. Each handler switches on the node id, and for row
 * templates also on the filename. It replaces the element with localized label text, formatted
 * client values or generated XML. Dasha tables cache their computed node list in the parsed node's
 * Tag, so later row callbacks can index into it. Kundali printing leaves its chart base in the
 * parser cache, so later KundaliInfo nodes in the same parse can reuse it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using TorraVex;
using TorraVex.Xml;
using SYMEVIOCore;
using SYMEVIO.Horoskop;
using TorraVex.Date;
using SYMEVIO.Parts;

namespace SYMEVIO.Printing
{
	/// <summary>
	/// Identifies and contains the actual data for modules that can be printed.
	/// </summary>
	public static class PrintablePart
	{
		/// <summary>
		/// Each entry is stored at the index given by its own PredefinedPart value, so
		/// Definitions[(int)x] is always the entry built for x. The Dashas and Grahas entries also
		/// list row template names, which their handlers later see as e.Node.Filename.
		/// </summary>
		static PrintablePart()
		{
			// The array holds 8 slots, and exactly 8 entries are assigned below.
			Definitions = new PrintablePartIdentifier[8];
			Definitions[(int)PredefinedPart.ClientInfo] = new PrintablePartIdentifier((int)PredefinedPart.ClientInfo,
																				"ClientInfo",
																				"Print_ClientInfo",
																				"Person",
																				null,
																				ClientInfoNodeFound);
			Definitions[(int)PredefinedPart.ClientInfoExtra] = new PrintablePartIdentifier((int)PredefinedPart.ClientInfoExtra,
																				"ClientInfoExtra",
																				"Print_ClientInfo_Extra",
																				"Personendetails",
																				null,
																				ClientInfoExtraNodeFound);
			// This is the only entry given a configuration form type (frmConfigDashas); its
			// handler reads that form's CONF_* keys from Printer.Config.
			Definitions[(int)PredefinedPart.Dashas] = new PrintablePartIdentifier((int)PredefinedPart.Dashas,
																				"Dashas",
																				"Print_Dashas_Standard",
																				"Dashas",
																				null,
																				DashasNodeFound,
																				typeof(frmConfigDashas),
                                                                                new string[]{"Print_Dashas_Standard_Row"});
			Definitions[(int)PredefinedPart.Grahas] = new PrintablePartIdentifier((int)PredefinedPart.Grahas,
																				"Grahas",
																				"Print_Grahas",
																				"Grahadetails",
																				null,
																				GrahaNodeFound,
																				null,
																				new string[]{"Print_Grahas_Row"});
			// Kundali is the only part registered with an attribute handler as well as a node
			// handler, so it can set canvas size attributes before drawing.
			Definitions[(int)PredefinedPart.Kundali] = new PrintablePartIdentifier((int)PredefinedPart.Kundali,
																				"Kundali",
																				"Print_Kundali",
																				"Kundali",
																				KundaliAttributeFound,
																				KundaliNodeFound);
			Definitions[(int)PredefinedPart.DashaTree] = new PrintablePartIdentifier((int)PredefinedPart.DashaTree,
																				"DashaTree",
																				"Print_Dasha_Tree",
																				"Dashas",
																				null,
																				DashaTreeNodeFound);
			Definitions[(int)PredefinedPart.Prashna] = new PrintablePartIdentifier((int)PredefinedPart.Prashna,
																				"Prashna",
																				"Print_Prashna",
																				"Prashna",
																				null,
																				PrashnaNodeFound);
			Definitions[(int)PredefinedPart.Varshphal] = new PrintablePartIdentifier((int)PredefinedPart.Varshphal,
																				"Varshphal",
																				"Print_Varshphal",
																				"Varshphal",
																				null,
																				VarshphalNodeFound);
		}

		/// <summary>
		/// A public, writable static array that both lookups below walk in index order; replacing
		/// or reordering it changes which entry a lookup returns first.
		/// </summary>
		public static PrintablePartIdentifier[] Definitions;

		/// <summary>
		/// Returns the first definition whose Id equals SearchId. With IncludeSubIds, a definition
		/// also matches when one of its SubIds equals SearchId, and each definition's own Id is
		/// checked before its sub ids. The comparison is ordinal string equality, and null is
		/// returned when nothing matches.
		/// </summary>
		public static PrintablePartIdentifier FindIdentifierById(string SearchId, bool IncludeSubIds)
		{
			for(int i = 0; i < Definitions.Length; i++)
			{
				if (Definitions[i].Id == SearchId)
					return Definitions[i];

				if (IncludeSubIds)
				{
					for(int j = 0; j < Definitions[i].SubIds.Length; j++)
					{
						if (Definitions[i].SubIds[j] == SearchId)
							return Definitions[i];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Works like FindIdentifierById but matches on Filename. With IncludeSubIds, the sub ids
		/// are compared against the filename, so passing a row template name such as
		/// "Print_Grahas_Row" returns the owning Grahas definition.
		/// </summary>
		public static PrintablePartIdentifier FindIdentifierByFilename(string SearchFilename, bool IncludeSubIds)
		{
			for(int i = 0; i < Definitions.Length; i++)
			{
				if (Definitions[i].Filename == SearchFilename)
					return Definitions[i];

				if (IncludeSubIds)
				{
					for(int j = 0; j < Definitions[i].SubIds.Length; j++)
					{
						if (Definitions[i].SubIds[j] == SearchFilename)
							return Definitions[i];
					}
				}
			}

			return null;
		}


        #region --- Client Info ---
        /// <summary>
        /// Finds a control on the current layout whose name equals BindTo, searching nested child
        /// controls too. It returns the control only when exactly one control matches and its
        /// runtime type is exactly ObjectType; a derived type does not match. A null layout or
        /// empty BindTo gives null, and so does a duplicate name, which tells callers to build the
        /// data themselves.
        /// </summary>
        private static object BindToObject(Type ObjectType, SYMEVIO.Components.symevioLayout Layout, string BindTo)
        {
            if (Layout != null && !string.IsNullOrEmpty(BindTo))
            {
                var FoundControls = Layout.Controls.Find(BindTo, true);
                if (FoundControls.Length == 1 && FoundControls[0].GetType() == ObjectType)
                    return FoundControls[0];
            }
            return null;
        }

		/// <summary>
		/// Entries whose id starts with "lang" are replaced by localized captions, and the other
		/// ids by the client's birth data. Any id not listed is left in the template unchanged.
		/// </summary>
		public static void ClientInfoNodeFound(symevioPrinter Printer, XmlParserFoundNodeEventArgs e)
		{
			symevioClientDataItem CData;
			DatePosition Res;
	
			// Date, time zone, DST and coordinates all come from the birth place's local position,
			// so every field printed here describes the same moment and place.
			CData = Printer.Client.OriginalBirthData;
			Res = CData.PlaceLocal;

			switch(e.Node.NodeId)
			{
				case "langName": e.ReplaceElementByText(Lang.Name); break;
				case "langBeruf": e.ReplaceElementByText(Lang.Occupation); break;
				case "langGeschlecht": e.ReplaceElementByText(Lang.Gender); break;
				case "langGeburtsdatum": e.ReplaceElementByText(Lang.Birthdate); break;
				case "langIshtakala": e.ReplaceElementByText(Lang.Ishtakala); break;
				case "langZeitzone": e.ReplaceElementByText(Lang.TimezoneShort); break;
				case "langSommerzeit": e.ReplaceElementByText(Lang.DSTShort); break;
				case "langOrt": e.ReplaceElementByText(Lang.Place); break;
				case "langLänge": e.ReplaceElementByText(Lang.Long); break;
				case "langBreite": e.ReplaceElementByText(Lang.Lat); break;
				case "langId": e.ReplaceElementByText(Lang.Id); break;

				case "Name": e.ReplaceElementByText(Printer.Client.DisplayName); break;
				case "Beruf": e.ReplaceElementByText(Printer.Client.Occupation); break;
				case "Geschlecht": e.ReplaceElementByText(vedStrings.GenderToString(Printer.Client.Gender)); break;
				case "Id": e.ReplaceElementByText(Printer.Client.ClientID.ToString()); break;
				case "Geburtsdatum": e.ReplaceElementByText(Res.Date.ToDateTimeString()); break;
				case "Ishtkal": e.ReplaceElementByText(Printer.Client.OriginalBirthData.Kundali.Astro.IshtkalS); break;
				case "Zeitzone": e.ReplaceElementByText(TorraVex.DateTimeFct.HoursToFormattedText(Res.TimeZone,DateTimeFct.HoursToFormattedTextType.WithHours)); break;
				case "Sommerzeit": e.ReplaceElementByText(TorraVex.DateTimeFct.HoursToFormattedText(Res.DST,DateTimeFct.HoursToFormattedTextType.WithHours)); break;
				// The birth place is shown as "city, country", taken from the position row of the
				// original birth data.
				case "Geburtsort": e.ReplaceElementByText(Printer.Client.OriginalBirthData.Pos.Row.city + ", " + Printer.Client.OriginalBirthData.Pos.Row.country); break;
				case "Laenge": e.ReplaceElementByText(Res.Position.Longitude.ToWorldPositionString(true)); break;
				case "Breite": e.ReplaceElementByText(Res.Position.Latitude.ToWorldPositionString(false)); break;
			}
		}

		/// <summary>
		/// Prints the birth chart's day and timing details, using the same label/value split as
		/// ClientInfoNodeFound.
		/// </summary>
		public static void ClientInfoExtraNodeFound(symevioPrinter Printer, XmlParserFoundNodeEventArgs e)
		{
			KundaliResults Res;

			Res = Printer.Client.OriginalBirthData.Kundali.Astro;

			switch(e.Node.NodeId)
			{
				case "langHoraLord": e.ReplaceElementByText(Lang.HoraLord); break;
				case "langSonnenaufgang": e.ReplaceElementByText(Lang.AstroSunriseShort); break;
				case "langSonnenuntergang": e.ReplaceElementByText(Lang.SunsetShort); break;
				case "langTageslänge": e.ReplaceElementByText(Lang.LengthOfDay); break;
				case "langNachtlänge": e.ReplaceElementByText(Lang.LengthOfNight); break;
				case "langTotal": e.ReplaceElementByText(Lang.Total); break;
				case "langSternzeit": e.ReplaceElementByText(Lang.SiderealTime); break;

				case "Vara": e.ReplaceElementByText(vedStrings.VaraToString(Res.Vara,true)); break;
				case "HoraLord": e.ReplaceElementByText(vedStrings.GrahaToString(Res.HoraLord,vedStrings.UseSanskrit)); break;
				case "Tithi": e.ReplaceElementByText(vedStrings.TithiToString(Res.Tithi)); break;
				case "Yoga": e.ReplaceElementByText(vedStrings.YogaToString(Res.Yoga)); break;
				case "Karana": e.ReplaceElementByText(vedStrings.KaranToString(Res.Karana)); break;
				case "Sonnenaufgang": e.ReplaceElementByText(Res.Sunrise.ToTimeString()); break;
				case "Sonnenuntergang": e.ReplaceElementByText(Res.Sunset.ToTimeString()); break;
				case "Tageslaenge": e.ReplaceElementByText(TorraVex.Conv.TimeSpanToString(Res.LengthOfDay)); break;
				case "Nachtlaenge": e.ReplaceElementByText(TorraVex.Conv.TimeSpanToString(Res.LengthOfNight)); break;
				// The total is the night length plus the day length, computed here and not read
				// from the results; for example 11:30 of day plus 12:30 of night prints as 24
				// hours in TimeSpanToString's format.
				case "Total": e.ReplaceElementByText(TorraVex.Conv.TimeSpanToString(Res.LengthOfNight + Res.LengthOfDay)); break;
				case "Ayanamsh": e.ReplaceElementByText(Res.Ayanamsh.ToWorldString()); break;
				case "Sternzeit": e.ReplaceElementByText(Res.SiderealTime.ToTimeString()); break;
				// Each of these three longitudes is printed as its RemainderFrom30 value, then ",
				// ", then SegmentFrom30Part.
				case "DasamLagna": e.ReplaceElementByText(Res.DashamLagna.RemainderFrom30.ToString() + ", " + Res.DashamLagna.SegmentFrom30Part); break;
				case "Pranpada": e.ReplaceElementByText(Res.PranpadLong.RemainderFrom30.ToString() + ", " + Res.PranpadLong.SegmentFrom30Part); break;
				case "Gulika": e.ReplaceElementByText(Res.GulikaLong.RemainderFrom30.ToString() + ", " + Res.GulikaLong.SegmentFrom30Part); break;
			}
		}
		#endregion

		#region --- Graha ---
		/// <summary>
		/// Handles the Grahas header template and its repeated row template, which are told apart
		/// by the filename of the node being processed.
		/// </summary>
		public static void GrahaNodeFound(symevioPrinter Printer, XmlParserFoundNodeEventArgs e)
		{
			dalvinorGraha Graha;

			switch(e.Node.Filename)
			{
				case "Print_Grahas":
					// Set on every node of the header template, so the row template is repeated 10
					// times: row 0 shows the ascendant and rows 1 to 9 show Grahas[1] to
					// Grahas[9].
					e.IncludeCount = 10;
					switch(e.Node.NodeId)
					{
						case "langGraha": e.ReplaceElementByText(Lang.Graha.ToUpper()); break;
						case "langRaashi": e.ReplaceElementByText(Lang.Raashi.ToUpper()); break;
						case "langGrad": e.ReplaceElementByText(Lang.Degree.ToUpper()); break;
						case "langNakshatra": e.ReplaceElementByText(Lang.Nakshatra.ToUpper()); break;
						case "langAvasthas": e.ReplaceElementByText(Lang.Avasthas.ToUpper()); break;
						case "langCSB": e.ReplaceElementByText(Lang.TabComparableShadbalaShort); break;
						case "langTVB": e.ReplaceElementByText(Lang.TabTotalVimshopakaBalaShort); break;
						case "langFunktHerrscher": e.ReplaceElementByText(Lang.TabFunctionalLordshipShort.ToUpper()); break;
						case "langCharaKarak": e.ReplaceElementByText(Lang.CharaKarak.ToUpper()); break;
						case "langName": e.ReplaceElementByText(Lang.Name.ToUpper()); break;
						case "langNH": e.ReplaceElementByText(Lang.TabNakLordShort.ToUpper()); break;
						case "langRang": e.ReplaceElementByText(Lang.Rank.ToUpper()); break;
					}
					break;
				case "Print_Grahas_Row":
					// The innermost parent node is the repeated row, and its RepeatIndex picks
					// which body this cell describes. Without a row context, the element is left
					// untouched.
					var CurrentNode = e.ParentNodes.GetLastNode();
					if (CurrentNode == null)
						return;

					// The "Source" attribute is read from the node two levels up, which wraps the
					// repeated rows. Only the exact value "Varshphal" switches to the annual
					// chart; a missing value or any other value uses the birth chart.
					var Source = "";
					if (e.ParentNodes.Count > 1)
						Source = XmlParser.FindAttributeValue(e.ParentNodes[e.ParentNodes.Count - 2].Element, "Source");

					if (Source == "Varshphal")
					{
						// RepeatIndex is used directly as the Grahas index, so row 3 reads
						// Grahas[3]. Grahas[0] is never printed, because row 0 is the Lagna.
						if (CurrentNode.RepeatIndex == 0)
							Graha = Printer.Client.VarshBirthData.Kundali.Lagna;
						else
                            Graha = Printer.Client.VarshBirthData.Kundali.Grahas[CurrentNode.RepeatIndex];
					}
					else
					{
						if (CurrentNode.RepeatIndex == 0)
                            Graha = Printer.Client.OriginalBirthData.Kundali.Lagna;
						else
                            Graha = Printer.Client.OriginalBirthData.Kundali.Grahas[CurrentNode.RepeatIndex];
					}

					// These five columns apply to every row, the ascendant included, and return
					// right away once filled.
					switch(e.Node.NodeId)
					{
						case "Graha": e.ReplaceElementByText(vedStrings.GrahaToString(Graha.Typ, vedStrings.UseSanskrit)); return;
						case "Raashi": e.ReplaceElementByText(vedStrings.RaashiAbrToString(Graha.Rashi, vedStrings.UseSanskrit) + " " + Graha.Longitude.RemainderFrom30.ToString()); return;
						// Printed as the nakshatra's numeric enum value, a slash, and the paada;
						// for example value 5 and paada 2 give "5/2".
						case "NakPaada": e.ReplaceElementByText((int)Graha.Nakshatra + "/" + Graha.NakPaada); return;
						case "NakName": e.ReplaceElementByText(vedStrings.NakshatraToString(Graha.Nakshatra)); return;
						case "NakLord": e.ReplaceElementByText(vedStrings.GrahaAbrToString(Graha.NakshatraLord, vedStrings.UseSanskrit)); return;
					}

					// The ascendant has no avasthas, strength or lordship values, so every
					// remaining cell in its row is blanked. This also blanks any node id not
					// listed below.
					if (Graha.Typ == Planets.Lagna)
					{
						e.ReplaceElementByText("");
						return;
					}

					switch(e.Node.NodeId)
					{
						case "Av3": e.ReplaceElementByText(vedStrings.Avastha3AbrToString(Graha.AV3, Graha.Dignity, Graha.Typ)); break;
						case "Av5": e.ReplaceElementByText(vedStrings.Avastha5AbrToString(Graha.AV5)); break;
						case "AvRang": e.ReplaceElementByText(vedStrings.DignityAbrToString(Graha.Dignity, Graha.Typ)); break;
						case "Av9": e.ReplaceElementByText(vedStrings.Avastha9AbrToString(Graha.AV9, Graha.Typ)); break;
						case "AvVi": e.ReplaceElementByText(Graha.Avastha9Vikal ? Lang.TabVikalChar : ""); break;
						case "AvKo": e.ReplaceElementByText(Graha.Avastha9Kopa ? Lang.TabKopaChar : ""); break;
						case "Av6": e.ReplaceElementByText(vedStrings.Avastha6ToString(Graha.Av6, false)); break;
						case "Av12": e.ReplaceElementByText((Convert.ToInt32(Graha.AV12)) + vedStrings.Avastha12SubStateToString(Graha.AV12SubState, Graha.AV12Effect)); break;
						// Rahu and Ketu show "--" for strength and lordship. Other bodies show
						// Shadbal.Total with "%"; TVB uses the format "00.0", so 7.4 prints as
						// "07.4" and 12.36 as "12.4".
						case "CSB": e.ReplaceElementByText(Graha.Typ == Planets.Rahu || Graha.Typ == Planets.Ketu ? "--" : Graha.Shadbal.Total.ToString() + "%"); break;
						case "TVB": e.ReplaceElementByText(Graha.Typ == Planets.Rahu || Graha.Typ == Planets.Ketu ? "--" : Graha.TVB.ToString("00.0")); break;
						case "FuncLord": e.ReplaceElementByText(Graha.Typ == Planets.Rahu || Graha.Typ == Planets.Ketu ? "--" : Graha.fnL); break;
						case "CharaKarak": e.ReplaceElementByText(vedStrings.CharaKarakToString(Graha.CharaKarak)); break;
					}
					break;
			}


		}
		#endregion

		#region --- Dasha ---
		/// <summary>
		/// The header template fills labels and, at IncludeDashaRow, decides how many times the row
		/// template repeats. Each repeated row then asks GetDashaNode which dasha belongs in each
		/// of its two columns.
		/// </summary>
		public static void DashasNodeFound(symevioPrinter Printer, XmlParserFoundNodeEventArgs e)
		{
            SYMEVIOCore.DashaNode DNode;
            StandardDashaConfig DConfig;
            string TagName;

            switch (e.Node.Filename)
            {
                case "Print_Dashas_Standard":
                    switch (e.Node.NodeId)
                    {
                        case "langAlter": e.ReplaceElementByText(Lang.Age); break;
                        case "langDasha": e.ReplaceElementByText(Lang.Dashas); break;
                        case "langStart": e.ReplaceElementByText(Lang.Start); break;
                        case "langDauer": e.ReplaceElementByText(Lang.Term); break;

                        // The node list is computed once per template node and cached in
                        // e.Node.Tag. Later callbacks for the same node reuse it without
                        // recalculating, and the row callbacks read it from their parent node.
                        case "IncludeDashaRow":
                            DConfig = e.Node.Tag as StandardDashaConfig;

                            if (DConfig == null)
                            {
                                DConfig = new StandardDashaConfig();
                                var CurrentElement = e.ParentNodes.GetLastNode().Element;
                                var AttrValue = XmlParser.FindAttributeValue(CurrentElement, "Mode");

                                // A missing or empty Mode attribute is treated as "Normal".
                                if (string.IsNullOrEmpty(AttrValue))
                                    AttrValue = "Normal";

                                switch (AttrValue)
                                {
                                    case "Normal":
                                        DConfig.DashaNodes = CalcNormalDashas(Printer, e, out DConfig.FlowByRow);
                                        break;
                                    // All three annual modes lay out their nodes by row instead of
                                    // by pairs; see GetDashaNodeIndexes for how the two layouts
                                    // differ.
                                    case "VarshphalVarshaDasha":
                                        DConfig.DashaNodes = CalcVarshphalVarshaDashas(Printer);
                                        DConfig.FlowByRow = true;
                                        break;
                                    case "VarshphalKalamritDasha":
                                        DConfig.DashaNodes = CalcVarshphalKalamritDashas(Printer);
                                        DConfig.FlowByRow = true;
                                        break;
                                    case "VarshphalVimshottariDasha":
                                        DConfig.DashaNodes = CalcVarshphalVimshottariDashas(Printer);
                                        DConfig.FlowByRow = true;
                                        break;
                                }

                                e.Node.Tag = DConfig;
                            }

                            // Each row shows two dasha nodes, so the row count is the node count
                            // divided by two, rounded up; for example 19 nodes give 10 rows.
                            e.IncludeCount = Convert.ToInt32(Math.Ceiling((double)DConfig.DashaNodes.Count / 2));
                            break;
                    }
                    break;
                case "Print_Dashas_Standard_Row":
                    // Row node ids end in 1 or 2 to name the column (for example "Start2"). Ids
                    // that do not fit that form, or that point past the list, leave the element as
                    // it is.
                    if (GetDashaNode(e.ParentNodes, e.Node.NodeId, out TagName, out DNode) == false)
                        return;

                    // A node whose lord is Planets.Nothing prints as a single space, keeping the
                    // cell non-empty.
                    if (DNode.Graha == Planets.Nothing)
                    {
                        e.ReplaceElementByText(" ");
                        return;
                    }

                    switch (TagName)
                    {
                        case "Alter":
                            // The age is measured from the birth date to the dasha's display date.
                            e.ReplaceElementByText(Printer.Client.OriginalBirthData.PlaceLocal.Date.GetAgeEx(DNode.DisplayDate).ToString());
                            break;
                        case "Dasha":
                            // The lord names are built relative to the original birth date.
                            e.ReplaceElementByText(DNode.GetLords(Printer.Client.OriginalBirthData.PlaceLocal.Date));
                            break;
                        case "Start":
                            e.ReplaceElementByText(DNode.DisplayDate.ToDateTimeString());
                            break;
                        case "Dauer":
                            e.ReplaceElementByText(vedStrings.TimeSpanToString(DNode.DisplayDuration));
                            break;
                    }
                    break;
            }
		}

        /// <summary>
        /// Gives a row cell the bold style when its dasha node has sub-periods, and the normal
        /// style otherwise. It uses the same column suffix parsing as the node handler, but with
        /// the attribute id.
        /// </summary>
        public static void DashasAttributeFound(object sender, XmlParserFoundAttributeEventArgs e)
        {
            string TagName;
            SYMEVIOCore.DashaNode DNode;

            PrintablePart.GetDashaNode(e.ParentNodes, e.AttrId, out TagName, out DNode);

            var StyleValue = "stNormal";
            // A failed lookup leaves DNode null, and that case gets "stNormal".
            if (DNode != null && DNode.Nodes.Count > 0)
                StyleValue = "stBold";

            switch (e.Node.Filename)
            {
                case "Print_Dashas_Standard_Row":
                    switch (TagName)
                    {
                        case "DashaRowTextStyle":
                            e.SetAttribute("Style", StyleValue);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Splits a raw id such as "Dasha1" into its tag name "Dasha" and a column number. It then
        /// looks up the node for that column in the StandardDashaConfig stored in the innermost
        /// parent's Tag. It returns false, with Node null, when the column is not 1 or 2, the
        /// parent or its Tag is missing, the list is empty, or the index falls past the end.
        /// </summary>
        private static bool GetDashaNode(
            XmlParsedNodeCollection ParentNodes, 
            string RawTagName, 
            out string TagName, 
            out SYMEVIOCore.DashaNode Node)
        {
            Node = null;
            TagName = null;

            // Only the last character is parsed; Conv.ToInt32 falls back to 0 when it cannot
            // convert, and 0 is then rejected.
            var NodeIndex = Conv.ToInt32(RawTagName[RawTagName.Length - 1], 0);
            if (NodeIndex != 1 && NodeIndex != 2)
                return false;

            // TagName is set only after the column check passes, so on early failure it stays
            // null.
            TagName = RawTagName.Substring(0, RawTagName.Length - 1);

            var ParentNode = ParentNodes.GetLastNode();
            if (ParentNode == null || ParentNode.Tag == null)
                return false;

            var Config = ParentNode.Tag as StandardDashaConfig;
            if (Config.DashaNodes.Count == 0)
                return false;

            int Node1Index, Node2Index;
            GetDashaNodeIndexes(Config, ParentNode, out Node1Index, out Node2Index);

            // An index at or beyond the list end gives null instead of throwing, which is how the
            // right column of an odd-length list stays empty.
            var DNode1 = Config.DashaNodes.Count > Node1Index ? Config.DashaNodes[Node1Index] : null;
            var DNode2 = Config.DashaNodes.Count > Node2Index ? Config.DashaNodes[Node2Index] : null;

            Node = NodeIndex == 1 ? DNode1 : DNode2;

            return Node != null;
        }

        /// <summary>
        /// Maps a repeated row to the two list indexes it shows. Without FlowByRow the list is read
        /// in pairs: row r shows entries 2r and 2r+1, matching the interleaved list from
        /// CalcNormalDashas. With FlowByRow the rows are grouped into blocks: the first block has
        /// 58 rows and each later block has 63. Within a block, the left column runs down the list
        /// and the right column continues where the left one ends.
        /// </summary>
        private static void GetDashaNodeIndexes(
            StandardDashaConfig Config,
            XmlParsedNode ParentNode,
            out int Node1Index,
            out int Node2Index)
        {

            int AbsIndex = ParentNode.RepeatIndex + 1;

            // SubIndex is the 1-based block number: rows with AbsIndex 1 to 58 are in block 1, 59
            // to 121 in block 2, and 122 onward in block 3 and later.
            int SubIndex = AbsIndex > 58 ? Convert.ToInt32(Math.Ceiling((AbsIndex - 58) / 63f)) + 1 : 1;

            if (Config.FlowByRow)
            {
                var FirstPageMax = AbsIndex > 58 ? 58 : 0;
                // MaxFullRows is the number of rows in earlier blocks: 0 in block 1, 58 in block
                // 2, and 58+63 = 121 in block 3.
                var MaxFullRows = FirstPageMax + 63 * Math.Max(SubIndex - 2, 0);
                var MaxCount = ParentNode.IncludeCount - MaxFullRows;
                // Rows is this block's row count, capped by the rows still left in IncludeCount,
                // so the last block's right column starts right after its left column.
                var Rows = AbsIndex > 58 ? Math.Min(63, MaxCount) : Math.Min(58, MaxCount);

                // Example with 20 nodes (IncludeCount 10): row 0 shows 0 and 10, and row 9 shows 9
                // and 19. With IncludeCount 150, row 58 shows 116 and 179, because the first block
                // used nodes 0 to 115.
                Node1Index = ParentNode.RepeatIndex + MaxFullRows;
                Node2Index = Node1Index + Rows;
            }
            else
            {
                Node1Index = ParentNode.RepeatIndex * 2;
                Node2Index = ParentNode.RepeatIndex * 2 + 1;
            }
        }

        /// <summary>
        /// Builds the dasha list for "Normal" mode in one of three ways, depending on the dasha
        /// configuration. FlowByRow tells GetDashaNodeIndexes whether the list is interleaved pairs
        /// or a plain sequence.
        /// </summary>
        private static List<SYMEVIOCore.DashaNode> CalcNormalDashas(symevioPrinter Printer, XmlParserFoundNodeEventArgs e, out bool FlowByRow)
        {
            FlowByRow = false;

            var List = new List<SYMEVIOCore.DashaNode>();

            var Now = TorraVex.Date.AstroDate.Now;

            // With no CONF_ISWYSIWYG entry, a fixed two-column layout is built: the maha
            // dashas on the left, paired row by row with sub-periods around the current date on
            // the right.
            if (Printer.Config.ContainsKey(frmConfigDashas.CONF_ISWYSIWYG) == false)
            {
                FlowByRow = false;

                var DasaMDasha = new dalvinorDashas(Printer.Client.OriginalBirthData.PlaceLocal);
                var RootDashas = DasaMDasha.GetMahaDashas();

                // Regulär
                if (Printer.Client.OriginalBirthData.DefaultTimeLocal.AddYears(120) < Now)
                    return RootDashas.Nodes.Pivot(2);

                // Separate maha dasha trees are built so each can be opened to a different depth
                // and date window: level 2 from one year ago to 15 years ahead, and level 3 from
                // one month ago to 2 years ahead.
                var RootDashas2 = DasaMDasha.GetMahaDashas();
                var RootDashas3 = DasaMDasha.GetMahaDashas();

                RootDashas2.OpenDateRange(Now.AddYears(-1), Now.AddYears(15), 2);
                RootDashas3.OpenDateRange(Now.AddMonths(-1), Now.AddYears(2), 3);

                var DashaFlatten2 = RootDashas2.FlattenTree(2, 2, false);
                var DashaFlatten3 = RootDashas3.FlattenTree(3, 3, false);

                DashaNode CurrentDasha2;
                bool LineSwapped;

                var CurrentDashasFlatten = DashaFlatten2;
                // Sub-periods start at the entry nearest to one year ago. A negative result is
                // handled below by giving that row a null right cell.
                var DashaFlattenIndex2 = CurrentDashasFlatten.FindNearestInSortedListEx(Now.AddYears(-1));
                LineSwapped = false;

                // In VIMSOTTARI-TABELLE einfuegen (linke Seite)
                for (int DashaIndex = 0; DashaIndex < RootDashas.Nodes.Count; DashaIndex++)
                {
                    List.Add(RootDashas.Nodes[DashaIndex]);

                    // Once half the maha dashas are placed, the right column switches to the finer
                    // level-3 list. With 9 maha dashas the switch happens at index 4, so rows 0 to
                    // 3 take level-2 periods and rows 4 to 8 take level-3 periods.
                    if (LineSwapped == false && DashaIndex >= RootDashas.Nodes.Count / 2)
                    {
                        CurrentDashasFlatten = DashaFlatten3;
                        DashaFlattenIndex2 = CurrentDashasFlatten.FindNearestInSortedListEx(Now.AddMonths(-1));
                        LineSwapped = true;
                    }

                    if (DashaFlattenIndex2 >= 0 && CurrentDashasFlatten.Count > DashaFlattenIndex2)
                        CurrentDasha2 = CurrentDashasFlatten[DashaFlattenIndex2];
                    else
                        CurrentDasha2 = null;

                    // Maha dasha and sub-period are added as a pair, so even indexes are maha
                    // dashas and odd indexes are the paired sub-periods. A null entry here makes
                    // GetDashaNode return false, and that cell is left as it is.
                    List.Add(CurrentDasha2);

                    DashaFlattenIndex2++;
                }
            }
            else
            {
                // When the key is true, the printout copies the tree as currently opened in the
                // DashasUC named by BindTo. If no single matching control exists, an empty list is
                // returned and no rows are printed.
                if (Printer.Config.ReadAsBool(frmConfigDashas.CONF_ISWYSIWYG))
                {
                    FlowByRow = true;
                    var CurrentElement = e.ParentNodes.GetLastNode().Element;
                    var BindTo = XmlParser.FindAttributeValue(CurrentElement, "BindTo");
                    var DashasUC = BindToObject(typeof(SYMEVIO.Parts.DashasUC), Printer.Layout, BindTo) as DashasUC;
                    if (DashasUC != null)
                        return DashasUC.RootLine.FlattenTree(1);
                    else
                        return List;
                }
                else
                {
                    FlowByRow = true;
                    // Otherwise the configured date range and maximum depth decide which levels
                    // are opened and flattened; these keys are cast or read directly, so they must
                    // be present.
                    var StartDate = (AstroDate)Printer.Config[frmConfigDashas.CONF_STARTDATE];
                    var EndDate = (AstroDate)Printer.Config[frmConfigDashas.CONF_ENDDATE];
                    var MaxLevel = Printer.Config.ReadInt32(frmConfigDashas.CONF_MAXLEVEL);
                    var DashaNavigator = new dalvinorDashas(
                             Printer.Client.OriginalBirthData.PlaceLocal,
                             Printer.Client.OriginalBirthData.PlaceLocal,
                             DashasVarshphalMode.Normal,
                             StartDate,
                             EndDate);
                    var RootDashaLine = DashaNavigator.GetMahaDashas();
                    RootDashaLine.OpenDateRange(StartDate, EndDate, MaxLevel);
                    List = RootDashaLine.FlattenTree(1, MaxLevel);
                }
            }

            return List;
        }

        /// <summary>
        /// Annual Varsha dashas, computed from the first annual chart position and the birth place,
        /// and flattened at level 2 only.
        /// </summary>
        private static List<SYMEVIOCore.DashaNode> CalcVarshphalVarshaDashas(symevioPrinter Printer)
        {
            var DasaMDasha = new dalvinorDashas(Printer.Client.FirstVarshphalDPosLocal, Printer.Client.OriginalBirthData.PlaceLocal, DashasVarshphalMode.Varsha);
            var RootDashas = DasaMDasha.GetMahaDashas();
            return RootDashas.FlattenTree(2, 2);
        }

        private static List<SYMEVIOCore.DashaNode> CalcVarshphalKalamritDashas(symevioPrinter Printer)
        {
            var DasaMDasha = new dalvinorDashas(Printer.Client.FirstVarshphalDPosLocal, Printer.Client.OriginalBirthData.PlaceLocal, DashasVarshphalMode.Kalamrit);
            var RootDashas = DasaMDasha.GetMahaDashas();
            return RootDashas.FlattenTree(2, 2);
        }

        /// <summary>
        /// Unlike the two methods above, this opens level 2 and flattens levels 1 and 2 together,
        /// so each maha dasha is followed by its sub-periods.
        /// </summary>
        private static List<SYMEVIOCore.DashaNode> CalcVarshphalVimshottariDashas(symevioPrinter Printer)
        {
            var DasaMDasha = new dalvinorDashas(Printer.Client.FirstVarshphalDPosLocal, Printer.Client.OriginalBirthData.PlaceLocal, DashasVarshphalMode.Yearly);
            var RootDasaLine = DasaMDasha.GetMahaDashas();
            RootDasaLine.OpenLevel(2);
            return RootDasaLine.FlattenTree(1, 2);
        }

        /// <summary>
        /// Cached in a template node's Tag by DashasNodeFound and read back by GetDashaNode for
        /// each row. DashaNodes may contain null entries, and FlowByRow chooses the index layout.
        /// </summary>
        private class StandardDashaConfig
        {
            public List<SYMEVIOCore.DashaNode> DashaNodes;
            public bool FlowByRow;
        }
		#endregion

		#region --- Kundali ---
		/// <summary>
		/// PrintKundali draws a chart into the printer's graphics proxy and replaces the element
		/// with the resulting XML. KundaliInfo prints the type of the chart drawn last, read from
		/// the parser cache, so a PrintKundali node must be processed before it in the same parse.
		/// </summary>
		public static void KundaliNodeFound(symevioPrinter Printer, XmlParserFoundNodeEventArgs e)
		{
			XmlElement CurrentElement;
			string BindTo;
			int KundaliTyp, CellWidth;
			SYMEVIO.Horoskop.HoroskopBase HBase;
			SYMEVIO.Parts.KundaliUC UC;
			bool _NeedRedraw;
			SizeF KundaliSize, RenderSize;
			SYMEVIO.Horoskop.HoroskopUIProvider UIProvider;

			switch(e.Node.NodeId)
			{
				case "PrintKundali":
					CurrentElement = e.ParentNodes.GetLastNode().Element;
					BindTo = XmlParser.FindAttributeValue(CurrentElement, "BindTo");
					// KundaliTyp defaults to 1 and Width to 240 when the attributes are missing or
					// cannot be converted.
					KundaliTyp = Conv.ToInt32(XmlParser.FindAttributeValueInt(CurrentElement, "KundaliTyp"), 1);
					CellWidth = Conv.ToInt32(XmlParser.FindAttributeValueInt(CurrentElement, "Width"), 240);

					HBase = null;
					if (string.IsNullOrEmpty(BindTo) == false)
					{
						UC = BindToObject(typeof(KundaliUC),Printer.Layout,BindTo) as KundaliUC;
						if (UC != null)
							HBase = UC.Horoskop.HkBase;
					}

					// Without a single matching KundaliUC on the layout, a new chart base is built
					// from the chart type and a view is created for the current client.
					if (HBase == null)
					{
						HBase = new SYMEVIO.Horoskop.HoroskopBase(SYMEVIOCore.KundaliTypes.Find((KTyp)KundaliTyp));
						HBase.CreateView(Printer.Client,false, true);
					}

					// Stored for the KundaliInfo branch, and replaced each time a PrintKundali
					// node is handled.
					Printer.Parser.Cache["Kundali_HKBase"] = HBase;

					KundaliSize = new SizeF(CellWidth, CellWidth);
                    // The chart is rendered at twice the cell size and then scaled by 0.5; a width
                    // of 240 renders at 480x480 and comes out 240 units wide.
                    RenderSize = new SizeF(KundaliSize.Width * 2, KundaliSize.Height * 2);

                    // Clearing first makes GetContent below return only this chart, not output
                    // from an earlier element.
                    Printer.GraphicsProxy.ClearContent();
					Printer.GraphicsProxy.Scale(0.5f, 0.5f);

                    UIProvider = SYMEVIO.Horoskop.HoroskopUIProvider.CreateUIProvider(
						                        (SYMEVIO.Horoskop.KundaliDrawStyle)SYMEVIO.Properties.Settings.Default.KundaliDrawStyle,
                                                SYMEVIO.Horoskop.KundaliRenderMode.Printer);
					UIProvider.SetNewDimensions(RenderSize);
					
					SYMEVIO.Horoskop.HoroskopRenderer.RenderToSurface(
						HBase,
						UIProvider,
                        Printer.GraphicsProxy,
                        SYMEVIO.Horoskop.KundaliRenderMode.Printer,
						out _NeedRedraw);
					  
					var NodeXml = Printer.GraphicsProxy.GetContent();
					e.ReplaceElementByXml(NodeXml);
					break;

				case "KundaliInfo":
					// The cast assumes a HoroskopBase was cached by an earlier PrintKundali; only
					// a missing PrimaryView is handled, by leaving the element unchanged.
					var PrimaryView = ((SYMEVIO.Horoskop.HoroskopBase)Printer.Parser.Cache["Kundali_HKBase"]).PrimaryView;
					if (PrimaryView != null)
						e.ReplaceElementByText(PrimaryView.KundaliTyp.Name + " (" + vedStrings.KundaliMeaningToString(PrimaryView.KundaliTyp.ID) + ")");
					break;
			}
		}


		/// <summary>
		/// Sets the canvas size from the element's Width attribute (default 240), with a height 5
		/// units smaller; a width of 240 gives 240 by 235.
		/// </summary>
		public static void KundaliAttributeFound(symevioPrinter Printer, XmlParserFoundAttributeEventArgs e)
		{
			XmlElement CurrentElement;
			int CellWidth;

			switch(e.AttrId)
			{
				case "CanvasDimensions":
					CurrentElement = e.ParentNodes.GetLastNode().Element;
					CellWidth = Conv.ToInt32(XmlParser.FindAttributeValueInt(CurrentElement, "Width"), 240);

					e.SetAttribute("Width", CellWidth.ToString());
					e.SetAttribute("Height", (CellWidth - 5).ToString());
					break;
			}
		}
		#endregion

		#region --- DashaTree ---
		/// <summary>
		/// Replaces the element with nested Node/Caption XML holding the whole dasha tree. It uses
		/// the bound DashasUC's tree when one is found, otherwise freshly computed maha dashas;
		/// these are expanded only as far as GetMahaDashas builds them.
		/// </summary>
		public static void DashaTreeNodeFound(symevioPrinter Printer, XmlParserFoundNodeEventArgs e)
		{
			XmlElement CurrentElement;
			string BindTo;
			SYMEVIOCore.DashaNode DPNode;
	
			switch(e.Node.NodeId)
			{
				case "PrintDashaTree":
					CurrentElement = e.ParentNodes.GetLastNode().Element;
					BindTo = XmlParser.FindAttributeValue(CurrentElement, "BindTo");

					DPNode = null;

					var UC = BindToObject(typeof(SYMEVIO.Parts.DashasUC), Printer.Layout, BindTo) as DashasUC;
					if (UC != null)
						DPNode = UC.RootLine;
					else
					{
                        var DN = new dalvinorDashas(Printer.Client.OriginalBirthData.PlaceLocal);
						DPNode = DN.GetMahaDashas();
					}

					var Res = new System.Text.StringBuilder();
					Res.AppendLine("<Node><Caption Width=\"100\"><Text Style=\"stBold\">" + Lang.Dashas + "</Text></Caption>");

					// Called with no date limits and with ages enabled, so every node under the
					// root is printed, prefixed by the age at its display date.
					PrintDashaTreeRec(Printer, Res, DPNode, null, null,true);

					Res.AppendLine("</Node>");

					e.ReplaceElementByXml(Res.ToString());
					break;
			}
		}

		/// <summary>
		/// Appends one Node element per child, with the children's own Nodes nested inside before
		/// the closing tag. This keeps the XML nesting the same as the dasha tree. Node text is
		/// inserted without escaping.
		/// </summary>
		private static void PrintDashaTreeRec(
			symevioPrinter Printer, 
			System.Text.StringBuilder Content,
			SYMEVIOCore.DashaNode DPNode, 
			AstroDate? MinDate, 
			AstroDate? MaxDate,
			bool PrintAge)
		{
			foreach(SYMEVIOCore.DashaNode Node in DPNode.Nodes)
			{
				if (MaxDate != null)
				{
					// A node past MaxDate ends the loop for this whole level, not only for that
					// node, so any later siblings are skipped too.
					if (Node.DisplayDate > MaxDate)
						return;
				}

				if (MinDate != null)
				{
					// A node that ends, measured as Begin plus Duration days, before MinDate is
					// skipped along with its sub-tree, and the loop continues with the next
					// sibling.
					if (Node.Begin.AddDays(Node.Duration) < MinDate)
						continue;
				}

				var Text = Node.ToString();
				if (PrintAge)
					Text = Printer.Client.OriginalBirthData.PlaceLocal.Date.GetAgeEx(Node.DisplayDate) + " - " + Text;

				Content.AppendLine("<Node><Caption Width=\"" + 250 + "\"><Text Style=\"" + "stNormal" + "\">" + Text + "</Text></Caption>");
				PrintDashaTreeRec(Printer, Content, Node, MinDate, MaxDate, PrintAge);
				Content.AppendLine("</Node>");
			}
		}
		#endregion

		#region --- Prashna ---
		/// <summary>
		/// Fills question details for a question chart; the cast gives null when the printer's
		/// client is not a prashna client.
		/// </summary>
		public static void PrashnaNodeFound(symevioPrinter Printer, XmlParserFoundNodeEventArgs e)
		{
			var Client = Printer.Client as SYMEVIOCore.symevioPrashnaClientItem;
			
			switch(e.Node.NodeId)
			{
				case "Frage": e.ReplaceElementByText(Client.Prashna.Row.frage); break;
				case "Datum": e.ReplaceElementByText(Client.Prashna.Datum.ToDateTimeString()); break;
				case "Werdegang": 
					// A null history column leaves the Werdegang element as it is in the template
					// instead of printing empty text.
					if (Client.Prashna.Row.IswerdegangNull() == false)
						e.ReplaceElementByText(Client.Prashna.Row.werdegang); 
					break;
			}
		}
		#endregion

		#region --- Varshphal ---
		/// <summary>
		/// Prints the settings of the annual chart: lunar or solar mode, year, age and date.
		/// </summary>
		public static void VarshphalNodeFound(symevioPrinter Printer, XmlParserFoundNodeEventArgs e)
		{
			switch(e.Node.NodeId)
			{
				case "Modus": e.ReplaceElementByText(vedStrings.VarshphalModeToString(Printer.Client.VarshphalUseLunarMode)); break;
				// The cycle index is zero-based and printed one-based; index 0 shows as cycle 1.
				case "Jahr": e.ReplaceElementByText(Printer.Client.VarshphalYear.ToString() + ", " + Lang.Cycle + " " + (Printer.Client.VarshphalDatesIndex+1)); break;
				// The age is taken from the default local birth time to the annual chart's local
				// date, followed by the localized word for years.
				case "Alter": e.ReplaceElementByText(Printer.Client.OriginalBirthData.DefaultTimeLocal.GetAgeEx(Printer.Client.VarshphalDateLocal) + " " + Lang.Years); break;
				case "Datum": e.ReplaceElementByText(Printer.Client.VarshphalDateLocal.ToDateTimeString()); break;
			}
		}
		#endregion
	}
}
