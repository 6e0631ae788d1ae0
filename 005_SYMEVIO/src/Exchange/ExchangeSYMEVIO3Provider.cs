using System;
using System.Text;
using System.Data;
using System.Collections;
using System.IO;
using TorraVex;
using TorraVex.Date;
using VelteVo;
using SYMEVIOCore;
using System.Windows.Forms;
using System.Globalization;

namespace SYMEVIO.Exchange
{
	/// <summary>
	/// ExchangeSYMEVIOProvider
	/// Import von SYMEVIO 3.0
	/// </summary>
	public class ExchangeSYMEVIO3Provider : ExchangeProvider
	{
		/// <summary>
		/// Ereignis zur Meldung des Fortschritts
		/// </summary>
		public override event coProgressChangedEventHandler ProgressChanged;


		#region Konstruktor
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="ParentForm">Elternfenster; NULL = nicht anzeigen</param>
		public ExchangeSYMEVIO3Provider(IWin32Window ParentForm)
			: base(ParentForm)
		{
		}
		#endregion


		/// <summary>
		/// Prüft die übergebene Datei auf Unterstützung und gibt "true" zurück, wenn diese unterstützt wird
		/// </summary>
		/// <returns>true, wenn Unterstützung</returns>
		public override bool CheckFile(string Filename)
		{
			return !String.IsNullOrEmpty(this.GetSYMEVIODataFile(Filename));
		}


		/// <summary>
		/// Ermittelt die SYMEVIO-Datenbankdatei
		/// </summary>
		/// <param name="Filename"></param>
		/// <returns></returns>
		private string GetSYMEVIODataFile(string Filename)
		{
			// The argument is a folder, not a file; a plain file path is not supported.
			if (!Directory.Exists(Filename))
			{
				return null;
			}

			// prüfen auf SYMEVIO 3, dann auf SYMEVIO 5
			string sTestFile = Path.Combine(Filename.Trim(), "data\\symevio.mdb");
			// SYMEVIO 3 keeps the database in a "data" subfolder, SYMEVIO 5 directly in the chosen
			// folder; the first one found wins.
			if (!File.Exists(sTestFile))
			{
				sTestFile = Path.Combine(Filename.Trim(), "symevio.mdb");
				if (!File.Exists(sTestFile))
					// Datenbankdatei nicht gefunden. Ende!
					return null;
			}

			return sTestFile;
		}


		/// <summary>
		/// Import von Daten aus einer anderen Datenbankdatei
		/// </summary>
		/// <param name="DataFile">Datenbankdatei (V2, V3 oder V3 XML)</param>
		/// <param name="UsePrashnas">Import von Prashnas?</param>
		/// <param name="UseBTR">BTR importieren</param>
		/// <returns></returns>
		public override DataSet ReadImportData(string DataFile, bool UsePrashnas, bool UseBTR)
		{
			// ***** Import in ein DataSet

			DataSet ds = new DataSet();

			// Hashtable mit den vorhandenen Geburtsorten
			Hashtable hashPositions = new Hashtable();

			// die SYMEVIO-Datendatei ermitteln
			DataFile = this.GetSYMEVIODataFile(DataFile);
			string sPath = Path.GetDirectoryName(DataFile);
			// GetSYMEVIODataFile returns null for unsupported folders, so this check also covers that
			// case.
			if (!File.Exists(DataFile))
			{
				MessageBox.Show(Lang.ImportSymevioDbNotFound, Lang.FileNotFoundShort, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			// The Jet driver exists only on Windows; elsewhere OleDb throws and its finalizer ends the program.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				MessageBox.Show(Lang.ImportJetMissing, Lang.ImportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			OleDataManager dbData = new OleDataManager("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DataFile);
			dbData.Open();


			try
			{
				// Progress vorbereiten
				coProgressChangedEventArgs e = new coProgressChangedEventArgs(3);
				e.NextGlobalStep(Lang.Initializing, 2);
				if (this.ProgressChanged != null)
					this.ProgressChanged(this, e);

				// ***** Tabelle für Klienten vorbereiten
				// Dirty-Hack:  die Struktur wird aus der eigenen DB abgeholt!!!
				DataTable tblClients = DataCmd.Item.DataPersonen.ExecQuery("SELECT * FROM tblclients WHERE id=-1");
				// The query returns no rows, only the target schema; clearing keeps the table
				// empty before filling.
				tblClients.Rows.Clear();
				tblClients.TableName = "tblclients";
				// The legacy id is kept for the BTR import, which names event files after it.
				tblClients.Columns.Add("origid", typeof(Int32)); // Original-ID für BTR-Import
				// ***** Tabelle für Datumsbasis vorbereiten
				DataTable tblDates = DataCmd.Item.DataPersonen.ExecQuery("SELECT * FROM tbldates WHERE dateid=-1");
				tblDates.Rows.Clear();
				tblDates.TableName = "tbldates";

				// ***** Tabelle für Kundenprashnas vorbereiten
				// Dirty-Hack:  die Struktur wird aus der eigenen DB abgeholt!!!
				DataTable tblPrashnas = DataCmd.Item.DataPersonen.ExecQuery("SELECT * FROM tblprashnas WHERE prashnaid=-1");
				tblPrashnas.Rows.Clear();
				tblPrashnas.TableName = "tblprashnas";

				// ***** Tabelle für BTR-Daten vorbereiten
				// Dirty-Hack:  die Struktur wird aus der eigenen DB abgeholt!!!
				DataTable tblBTR = DataCmd.Item.DataPersonen.ExecQuery("SELECT * FROM tblbtr WHERE id=-1");
				tblBTR.Rows.Clear();
				tblBTR.TableName = "tblbtr";

				// ***** Tabelle für Datumsbasis-Positionen vorbereiten
				DataTable tblPositions = ExchangeProvider.CreatePositionTable();

				// Mapping für KundenID vorbereiten
				IntMappingCollection mapClientID = new IntMappingCollection();
				// Legacy client number 0 maps to -1, so prashnas without a client are imported
				// with client id -1 instead of being dropped.
				mapClientID.Add(new IntMapping(0, -1)); // keine Basis für Prashna

				// ***** Personen einlesen
				DataTable tblMJClients = dbData.ExecQuery("SELECT * FROM MJCLIENT ORDER BY LASTNAME");
				e.NextGlobalStep(Lang.ImportLoadingPersons, tblMJClients.Rows.Count);
				if (this.ProgressChanged != null)
					this.ProgressChanged(this, e);

				StringBuilder sbLog = new StringBuilder();

				foreach (DataRow row in tblMJClients.Rows)
				{
					// Basisklienten importieren
					e.NextStep(Lang.ImportLoadId + ": " + row["cid"]);
					if (this.ProgressChanged != null)
						this.ProgressChanged(this, e);

					int iClientID = ImportClientFromSYMEVIO(row, tblClients);

					// später ggf. für Prashna-Daten benötigt
					IntMapping map = new IntMapping(Convert.ToInt32(row["cid"]), iClientID);
					mapClientID.Add(map);

					// LEGACY-Daten und Datumsbasis importieren
					AstroDate datum;
					// The birth date is needed before the BTR import so that earlier events can be
					// rejected.
					ImportDateFromSYMEVIO(iClientID, row, tblDates, out datum);

					// Positions-Daten importieren
					ImportClientPositionFromSYMEVIO(iClientID, row, tblPositions, true, hashPositions);

					// BTR importieren.  Der Import schlägt bei uns fehl, deshalb überprüfen wir auf den Datumswert!
					if (UseBTR)
					{
						ImportBTRFromSYMEVIO(map, datum, sPath, tblBTR, sbLog);
					}
				}
				tblMJClients.Dispose();

				// Log mit den angetroffenen BTR-Fehlern ausgeben
				if (_parentForm != null && sbLog.Length > 0)
				{
					frmImportReport frm = new frmImportReport();
					// If the user cancels the error report, the whole import is abandoned and
					// nothing is returned.
					if (!frm.Start(sPath, sbLog))
						return null;
				}


				// Prashnas importieren
				if (UsePrashnas)
				{
					DataTable tblMJPrashnas = dbData.ExecQuery("SELECT * FROM MJPRASHN ORDER BY PRASHNA_NO");
					e.NextGlobalStep(Lang.ImportLoadPrashnas, tblMJPrashnas.Rows.Count);
					if (this.ProgressChanged != null)
						this.ProgressChanged(this, e);

					foreach (DataRow row in tblMJPrashnas.Rows)
					{
						e.NextStep(Lang.ImportLoadPrashna + ": " + row["prashna_no"]);
						if (this.ProgressChanged != null)
							this.ProgressChanged(this, e);

						// Prashnas whose client number is not in the mapping are skipped silently.
						IntMapping map = mapClientID.FindByInt1(Conv.ToInt32(row["client_no"], 0));
						if (map != null)
							ImportPrashnaFromSYMEVIO(map, row, tblPrashnas, tblPositions, hashPositions);
					}
					tblMJPrashnas.Dispose();
				}


				// Struktur zusammenfügen
				ds.Tables.Add(tblClients);
				ds.Tables.Add(tblDates);
				ds.Tables.Add(tblBTR);
				ds.Tables.Add(tblPrashnas);
				ds.Tables.Add(tblPositions);
			}
			catch (Exception ex)
			{
				ds.Dispose();
				ds = null;

				MessageBox.Show(string.Format(Lang.ImportFileError, ex.Message), Lang.ImportError, MessageBoxButtons.OK, MessageBoxIcon.Error);

				return null;
			}
			finally
			{
				// The database is closed on every path, including the early return after a
				// cancelled report.
				dbData.Close();
			}

			return ds;
		}


		#region Import SYMEVIO5 Client
		/// <summary>
		/// Importiert einen Kunden aus SymeVio 5.0
		/// </summary>
		/// <param name="Source"></param>
		/// <param name="Tab"></param>
		/// <returns></returns>
		private static Int32 ImportClientFromSYMEVIO(DataRow Source, DataTable Tab)
		{
			DataRow row = Tab.NewRow();
			// The new id is the row index before adding, so ids run 0, 1, 2 and equal the index
			// returned below; the mapping for prashnas relies on this.
			row["id"] = Tab.Rows.Count;
			row["origid"] = Source["cid"];

			String s = Conv.ToNullTrimmedString(Source["lastname"]);
			if (String.IsNullOrEmpty(s))
				s = Lang.ImportNoName;
			row["lastname"] = s;
			row["firstname"] = Conv.ToNullTrimmedString(Source["firstname"]);
			row["middlename"] = Conv.ToNullTrimmedString(Source["middlename"]);
			row["gender"] = ConvertGenderFromSYMEVIO(Source["gender"]);
			row["occupation"] = Conv.ToNullTrimmedString(Source["occupation"]);
			row["swarank"] = Conv.ToInt32(Source["swarank"], 0);
			row["bt_source"] = Conv.ToInt32(Source["bt_source"], 0);
			// Reliability values are shifted by one between the formats, so a stored 0 becomes 1.
			row["bt_rely"] = Conv.ToInt32(Source["bt_rely"], 0) + 1; // SYMEVIO 5: bei BtRely um LEGACY BtRely+1 erhöhen
			row["biography"] = Conv.ToNullTrimmedString(Source["biography"]);
			row["marital"] = ConvertMaritalFromSYMEVIO(Source["marital"]);

			Tab.Rows.Add(row);

			return Tab.Rows.Count - 1;
		}


		/// <summary>
		/// Importiert die verwendete Datumsbasis
		/// </summary>
		/// <param name="ClientID"></param>
		/// <param name="Source"></param>
		/// <param name="Tab"></param>
		/// <param name="Datum"></param>
		/// <returns></returns>
		private static int ImportDateFromSYMEVIO(int ClientID, DataRow Source, DataTable Tab, out AstroDate Datum)
		{
			DataRow row = Tab.NewRow();
			row["dateid"] = Tab.Rows.Count;
			row["clientid"] = ClientID;
			Datum = new AstroDate(ConvertDateTimeFromSYMEVIO(Source["birthdate"], Source["birthtime"]));
			row["jddate"] = Datum.JD;
			row["isbirth"] = 1;
			row["description"] = vedStrings.ListCaptionToString(50);

			Tab.Rows.Add(row);
			return Tab.Rows.Count - 1;
		}


		/// <summary>
		/// Importiert die markante Datumsbasis (Geburt oder letzte verwendete) für einen Klienten
		/// Doppelte Positionen werden hier nicht berücksichtigt
		///		der später folgende vedPositionConvertFilter sorgt dafür, das doppelte Positionen vereinigt werden
		/// </summary>
		/// <param name="ClientID"></param>
		/// <param name="Source"></param>
		/// <param name="Tab"></param>
		private static int ImportClientPositionFromSYMEVIO(int ClientID, DataRow Source, DataTable Tab, bool Primary, Hashtable PositionHashes)
		{
			// Geburtsposition erstellen
			DataRow row = Tab.NewRow();
			row["NewID"] = -1;
			row["ClientID"] = ClientID;
			row["City"] = Source["birthplace"].ToString().Trim();
			row["Province"] = "";
			row["Country"] = Source["country"].ToString().Trim();
			row["IsBirth"] = Conv.BoolToDB(Primary);
			row["IsGocharDefault"] = Conv.BoolToDB(Primary);
			row["Longitude"] = Atlas.DegreeToAtlasPosition(ConvertDegreeFromSYMEVIO(Source["longitude"]));
			row["Latitude"] = Atlas.DegreeToAtlasPosition(ConvertDegreeFromSYMEVIO(Source["latitude"]));
			row["ZoneIndex"] = Atlas.DSTToZoneIndex(Conv.ToInt32(Source["dst"], 0));
			row["TimeZone"] = Atlas.TimeZoneToAtlasTZ(ConvertTimeFromSYMEVIO(Source["tz"]).TotalHours);
			string sHash = ExchangeProvider.GetPositionHash(row);
			row["Hash"] = sHash;
			// Only the first row with a given hash is registered; later duplicates are still added
			// and merged afterwards, while prashna positions reuse the registered row.
			if (!PositionHashes.ContainsKey(sHash))
				PositionHashes.Add(sHash, Tab.Rows.Count);

			Tab.Rows.Add(row);
			return Tab.Rows.Count - 1;
		}


		#endregion


		#region Import SYMEVIO5 Prashna
		/// <summary>
		/// Importiert die Position für eine Prashna
		/// Bereits vorhandene Positionen werden über den Hash wiederverwendet
		/// </summary>
		/// <param name="Source"></param>
		/// <param name="Tab"></param>
		/// <param name="PositionHashes"></param>
		private static int ImportPrashnaPositionFromSYMEVIO(DataRow Source, DataTable Tab, Hashtable PositionHashes)
		{
			// Geburtsposition erstellen
			DataRow row = Tab.NewRow();
			row["NewID"] = -1;
			row["ClientID"] = -1;
			row["City"] = Source["place"].ToString().Trim();
			row["Province"] = "";
			row["Country"] = Source["country"].ToString().Trim();
			row["IsBirth"] = 0;
			row["IsGocharDefault"] = 0;
			row["Longitude"] = Atlas.DegreeToAtlasPosition(ConvertDegreeFromSYMEVIO(Source["longitude"]));
			row["Latitude"] = Atlas.DegreeToAtlasPosition(ConvertDegreeFromSYMEVIO(Source["latitude"]));
			row["ZoneIndex"] = Atlas.DSTToZoneIndex(Conv.ToInt32(Source["dst"], 0));
			row["TimeZone"] = Atlas.TimeZoneToAtlasTZ(ConvertTimeFromSYMEVIO(Source["tz"]).TotalHours);
			string sHash = ExchangeProvider.GetPositionHash(row);
			// The stored index points at the first row with this hash, so a prashna shares the
			// position of a matching birth place or an earlier prashna.
			object o = PositionHashes[sHash];
			if (o == null)
			{
				row["Hash"] = sHash;
				PositionHashes.Add(sHash, Tab.Rows.Count);
				Tab.Rows.Add(row);
				return Tab.Rows.Count - 1;
			}
			return (int)o;
		}


		/// <summary>
		/// Importiert eine Prashna für einen Klienten
		/// </summary>
		/// <param name="ClientIDMapping"></param>
		/// <param name="Source"></param>
		/// <param name="PrashnaTab"></param>
		/// <param name="PositionsTab"></param>
		/// <param name="PositionHashes"></param>
		private static int ImportPrashnaFromSYMEVIO(IntMapping ClientIDMapping, DataRow Source, DataTable PrashnaTab, DataTable PositionsTab, Hashtable PositionHashes)
		{
			DataRow row = PrashnaTab.NewRow();
			row["clientid"] = ClientIDMapping.Int2;
			row["jddate"] = ConvertDateTimeFromSYMEVIO(Source["date"], Source["time"]);
			row["frage"] = Convert.ToString(Source["question"]).Trim();
			row["werdegang"] = Conv.ToNullTrimmedString(Source["history"]);
			row["num_kun"] = Conv.ToInt32(Source["num_kun"], 0);
			row["posid"] = ImportPrashnaPositionFromSYMEVIO(Source, PositionsTab, PositionHashes);

			PrashnaTab.Rows.Add(row);
			return PrashnaTab.Rows.Count - 1;
		}


		/// <summary>
		/// Importiert die BTR für einen/s Klienten/Prashna
		/// </summary>
		/// <param name="ClientID"></param>
		/// <param name="DataFolder"></param>
		/// <param name="Tab"></param>
		private static void ImportBTRFromSYMEVIO(IntMapping ClientIDMapping, AstroDate BirthDate, string DataFolder, DataTable Tab, StringBuilder Log)
		{
			// Event files are named after the legacy client id padded to eight digits, e.g. 42
			// gives "00000042.evt"; no file means no BTR events for this client.
			string sFile = string.Format("{0:00000000}.evt", ClientIDMapping.Int1);
			string sFilename = Path.Combine(DataFolder, sFile);

			if (!File.Exists(sFilename))
				return;

			// Each event record is 68 chars: a leading char, 42-char description at 1, BTR source
			// at 43, 17-char date at 44, 6-char time zone at 61 and one DST char at 67.
			int iRecSize = 68; // 42+1+17+1+6+1
			BinaryReader br = new BinaryReader(File.OpenRead(sFilename), Encoding.Default);
			try
			{
				char[] cBuffer = br.ReadChars(iRecSize);
				// ReadChars returns fewer chars at end of file, so a trailing partial record ends
				// the loop and is dropped without a log entry.
				while (cBuffer.Length == iRecSize)
				{
					// Leeres Feld mit '\0' ersetzen
					ExtensionArray.ExchangeValues(cBuffer, c1 => c1 == '\0', ' ');

					// Ereignisbeschreibung einlesen
					string sDescription = (new string(cBuffer, 1, 42)).Trim();
					// BTR-Source (0-9, A, B)
					string sBTR = new string(cBuffer, 43, 1).Replace(' ', '0');
					// The parsed BTR source is never written to the row; only description, date,
					// time zone and DST are stored.
					byte bBTR = Conv.ToByte(sBTR, 1);

					// Datum (präformatieren, ist manchmal nicht korrekt von MJ02 als String abgelegt worden)
					//		deshalb DateTime.Parse verwenden
					char[] cDate = (new string(cBuffer, 44, 17)).Replace(' ', '0').ToCharArray();
					// Positions 10 to 16 hold the time part; any non-digit there becomes '0' so a
					// damaged time still parses, while the date part is left as is and may still
					// fail.
					for (int i = 10; i <= 16; i++)
						if (!Char.IsDigit(cDate[i]))
							cDate[i] = '0';
					// Separators are forced so that the string always matches "dd.MM.yyyyHH.mmss",
					// e.g. "24.12.19871430.15" becomes 24 Dec 1987 14:30:15.
					cDate[2] = '.';
					cDate[5] = '.';
					cDate[12] = '.';
					string sDate = new string(cDate);

					// Datum parsen... bei falschem Datum Meldung ausgeben und auslassen
					DateTime datetime;
					// A record whose date cannot be parsed is logged with its file and stream
					// position and skipped; the import continues with the next record.
					if (!DateTime.TryParseExact(sDate, "dd.MM.yyyyHH.mmss", null, DateTimeStyles.None, out datetime))
					{
						Log.AppendLine(string.Format(Lang.PrintReportErrorInEvent, sFile, br.BaseStream.Position));
						Log.AppendLine(string.Format(Lang.PrintReportErrorDate, sDate));
						Log.AppendLine("");

						cBuffer = br.ReadChars(iRecSize);
						continue;
					}
					AstroDate date = AstroDate.FromDateTime(datetime);
					// Events before the birth date are rejected; the birth date comes from the
					// client row read just before this call.
					if (date < BirthDate)
					{
						Log.AppendLine(string.Format(Lang.PrintReportErrorInEvent, sFile, br.BaseStream.Position));
						Log.AppendLine(string.Format(Lang.PrintReportErrorDateBeforeBirth, sDate));
						Log.AppendLine("");

						cBuffer = br.ReadChars(iRecSize);
						continue;
					}

					// Zeitzone holen - unbedingt einlesen
					char[] cTZ = ExtensionArray.SubArray(cBuffer, 61, 6);
					// The time zone is repaired field by field into the form "+HH.MM", e.g. " 5
					// 30" becomes "+05.30", so ConvertTimeFromSYMEVIO always gets a well-formed
					// string.
					if ((cTZ[0] != '+') && (cTZ[0] != '-'))
						cTZ[0] = '+';
					if (!Char.IsDigit(cTZ[1]))
						cTZ[1] = '0';
					if (!Char.IsDigit(cTZ[2]))
						cTZ[2] = '0';
					if (cTZ[3] != '.')
						cTZ[3] = '.';
					if (!Char.IsDigit(cTZ[4]))
						cTZ[4] = '0';
					if (!Char.IsDigit(cTZ[5]))
						cTZ[5] = '0';
					double dTZ = ConvertTimeFromSYMEVIO(new string(cTZ)).TotalHours;

					// DST-Wert holen
					string sDST = new string(cBuffer, 67, 1).Replace(' ', '0');
					byte bDST = Conv.ToByte(sDST, (byte)0);

					DataRow row = Tab.NewRow();
					row["clientid"] = ClientIDMapping.Int2;
					row["jddate"] = date.JD;
					row["tz"] = dTZ;
					row["dst"] = bDST;
					row["description"] = sDescription;

					Tab.Rows.Add(row);

					cBuffer = br.ReadChars(iRecSize);
				}
			}
			catch (Exception e)
			{
				// Any other failure stops reading this file, keeping rows already added; the log
				// shows how many records of the file were reached, e.g. position 680 of length
				// 1360 gives 10 of 20.
				Log.AppendLine(string.Format(Lang.PrintReportErrorInFile, sFile, br.BaseStream.Position));
				Log.AppendLine("Meldung: " + e.Message);
				Log.AppendLine(string.Format(Lang.PrintReportErrorInFileSum, br.BaseStream.Position / iRecSize, br.BaseStream.Length / iRecSize));
				Log.AppendLine("");
				return;
			}
			finally
			{
				br.Close();
			}
		}
		#endregion
	}
}
