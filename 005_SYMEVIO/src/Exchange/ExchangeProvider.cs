/*
 * Base for import providers: a subclass checks a file, reads it into a DataSet with options for
 * prashnas and BTR, and reports progress through ProgressChanged. The static helpers turn SYMEVIO
 * field values into program values. These cover gender and marital codes, angles and times written
 * as hours-comma-MMSS, and a date plus time turned into a Julian day. CreatePositionTable and
 * GetPositionHash give subclasses a common Positions schema and a row fingerprint.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using TorraVex;
using VelteVo;
using TorraVex.Date;
using Infragistics.Win.UltraWinProgressBar;

namespace SYMEVIO.Exchange {
	public abstract class ExchangeProvider { 
		#region Felder
		protected IWin32Window _parentForm;
		#endregion
		#region Abstrakte Eigenschaften 
		public abstract event coProgressChangedEventHandler ProgressChanged;
		#endregion
   
	    #region Abstrakte Methoden
	    public abstract bool CheckFile (string Filename);

		public abstract DataSet ReadImportData(string DataFile,bool UsePrashnas,bool UseBTR);
	    #endregion
			
		public ExchangeProvider (IWin32Window ParentForm) {
			_parentForm = ParentForm;
		}
		#region Protected

		protected static int ConvertGenderFromSYMEVIO (object Gender) {
			// The text is trimmed and lowercased, so "M " and "m" both match. Null becomes "" and
			// yields Unknown.
			string g = Convert.ToString(Gender).Trim().ToLower();
			if (g == "m") {
				return (int)SYMEVIOCore.GenderType.Male;
			} else if (g == "f") {
				return (int)SYMEVIOCore.GenderType.Female;
			} else {
				return (int)SYMEVIOCore.GenderType.Unknown;
			}
		}

		protected static int ConvertMaritalFromSYMEVIO (object Marital) {
			// When Conv.ToNullInt32 yields no value, the marital code falls back to 0.
			int? m = Conv.ToNullInt32(Marital);
			if (m.HasValue) {
				return m.Value;
			} else {
				return 0;
			}
		}

		/// <summary>
		/// The digits after the separator are read as sexagesimal MMSS, not as a decimal fraction.
		/// "12.3" gives 12h 30m, "12.345" gives 12h 34m 50s, and "12.3045" gives 12h 30m 45s.
		/// Digits beyond the fourth are ignored.
		/// </summary>
		private static void ConvertDecToHMS (object Value,out int Hour,out byte Minute,out byte Second,out bool Negative) {
			Hour = 0;
			Minute = 0;
			Second = 0;
			Negative = false;
			string d = Convert.ToString(Value);
			// A dot is mapped to a comma so both separators take the same path.
			d = d.Replace('.',',');
			if (d.IndexOf(',') < 0) {
				// With no separator the original object is converted whole, and a negative value
				// sets Negative with a positive Hour.
				Hour = Convert.ToInt32(Value);
				if (Hour < 0) {
					Negative = true;
					Hour =Math.Abs(Hour);
				}
				return;
			}
			// The sign is taken from the text because "-0,30" parses to hour 0 and would otherwise
			// lose its minus.
			bool minus = d.Trim().StartsWith("-");
			Hour = Conv.ToInt32(d.Substring(0,d.IndexOf(',')),0);
			d = d.Substring(d.IndexOf(',') +1);
			if (d.Length == 1) {
				Minute = Conv.ToByte(Conv.ToByte(d)*10);
			} else if (d.Length == 2) {
				Minute = Conv.ToByte(d);
			} else if (d.Length == 3) {
				Minute = Conv.ToByte(d.Substring(0,2));
				Second = Conv.ToByte(Conv.ToByte(d.Substring(2,1)) * 10);
			} else if (d.Length >= 4) {
				Minute = Conv.ToByte(d.Substring(0,2));
				Second = Conv.ToByte(d.Substring(2,2));
			}
			if (Hour < 0 || minus) {
				Negative = true;
				Hour =Math.Abs(Hour);
			}
		}

		private static void ConvertTimeToHMS (object Value,out TimeSpan Time) {
			int h;
			byte m,s;
			bool neg;
			ConvertDecToHMS(Value,out h,out m,out s,out neg);
			// The sign is applied to the whole span after it is built, so -1h 30m is produced
			// rather than -1h plus 30m.
			Time = new TimeSpan(h,m,s);
			if (neg) {
				Time = Time.Negate();
			}
		}

		protected static Degree ConvertDegreeFromSYMEVIO (object ADeg) {
			int  d;
			byte m,s;
			bool neg;
			ConvertDecToHMS(ADeg,out d,out m,out s,out neg);
			// The sign is applied to the whole value, so "-0,30" gives -0.5 degrees (359.5).
			if (neg) {
				return new Degree(-new Degree(d,m,s).FloatDeg);
			}
			return new Degree(d,m,s);
		}

		protected static TimeSpan ConvertTimeFromSYMEVIO (object ATime) {

			int  h;
			byte m,s;
			bool neg;
			ConvertDecToHMS(ATime,out h,out m,out s,out neg);

			TimeSpan t = new TimeSpan(h,m,s);
			if (neg) {
				t = t.Negate();
			} 
			return t;
		}

		protected static double ConvertDateTimeFromSYMEVIO (object ADate,object ATime) {
			// With no usable date, the current Julian day is returned and the time argument is
			// ignored.
			DateTime? dd = Conv.ToNullDateTime(ADate);
			
			if (dd.HasValue) {
				TimeSpan t = ConvertTimeFromSYMEVIO (ATime);
				AstroDate a = AstroDate.FromDateTime(dd.Value);
				// The parsed time is added as fractional hours. For example, "14.30" gives 14h
				// 30m, so 14.5 hours are added to the date's AstroDate.
				a = a.AddHours(t.TotalHours);
				return a.JD;
			} else  {
				return AstroDate.Now.JD;
			}
		}

		/// <summary>
		/// Defines the Positions schema that subclasses fill. GetPositionHash expects rows with
		/// these column names.
		/// </summary>
		protected static DataTable CreatePositionTable () {
			DataTable pos;
			pos = new DataTable("Positions");
			pos.Columns.Add("NewID",typeof(int));
			pos.Columns.Add("ClientID",typeof(int));
			pos.Columns.Add("City",typeof(string));
			pos.Columns.Add("Province",typeof(string));
			pos.Columns.Add("Country",typeof(string));
			pos.Columns.Add("IsBirth",typeof(byte));
			pos.Columns.Add("IsGocharDefault",typeof(byte));
			pos.Columns.Add("Longitude",typeof(int));
			pos.Columns.Add("Latitude",typeof(int));
			pos.Columns.Add("ZoneIndex",typeof(int));
			pos.Columns.Add("TimeZone",typeof(int));
			pos.Columns.Add("Hash",typeof(string));
			pos.Columns.Add("IsUserCity",typeof(byte));
			pos.Columns.Add("AtlasCityID",typeof(int));			
			return pos;
		}

		protected static string GetPositionHash (DataRow Row) {
			// Only ClientID, City, Longitude, Latitude, ZoneIndex and TimeZone enter the
			// pipe-joined MD5 input. Rows that differ only in province, country or flags get the
			// same hash.
			return StandardFct.GetMD5(Row["ClientID"] + "|" + Row["City"].ToString() + "|" + Row["Longitude"].ToString() + "|" + Row["Latitude"].ToString () + "|" + Row["ZoneIndex"].ToString() + "|" + Row["TimeZone"].ToString());
		}
		#endregion
	}
}
