/*
 * A string-keyed dictionary of field values, like a data row, with case-insensitive keys and typed
 * helpers to fill and read it. When built with ConvertToDBNull, nulls written through its own
 * indexer and Add become DBNull.Value, and reading a stored null throws. Values can be added from
 * text tagged with a HashKeyType, and SerializeValue writes the matching text, with "**" between
 * list entries and between the two parts of a Size. Readers come in families: Read* unboxes the
 * exact stored type, ReadAs* converts with System.Convert, and Force* and ReadNull* go through
 * Conv for a fallback or a nullable result.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Text;

namespace TorraVex
{

	public class HashRowCollection : List<HashRow> {}

	/// <summary>
	/// A HashRow is in generel used in datatable.
	/// 
	/// With ConvertToDBNull set, null values are stored as DBNull and reading
	/// a null value raises an exception.
	/// </summary>
	public class HashRow : Dictionary<string, object>
	{
		/// <summary>
		/// Separates the entries of a list and the two parts of a Size. "1**2" gives "1", "2".
		/// </summary>
		private const string DelimStr = "**";

		private bool _convertToDBNull;

		#region Constructors
		/// <summary>
		/// Keys compare with OrdinalIgnoreCase, so "Name" and "NAME" are the same key, and adding
		/// both throws.
		/// </summary>
		public HashRow(bool ConvertToDBNull)
			: base(StringComparer.OrdinalIgnoreCase)
		{
			_convertToDBNull = ConvertToDBNull;
		}

		public HashRow(bool ConvertToDBNull, int Capacity)
			: base(Capacity, StringComparer.OrdinalIgnoreCase)
		{
			_convertToDBNull = ConvertToDBNull;
		}

		public static HashRow FromDataTable(DataTable Tab, string IdField, string ValueField)
		{
			// The row is always created with ConvertToDBNull, so DataRow values keep their DBNull.
			// IdField values become keys through ToString, and a repeated id throws from Add.
			HashRow R = new HashRow(true);

			foreach (DataRow Row in Tab.Rows)
				R.Add(Row[IdField].ToString(), Row[ValueField]);

			return R;
		}
		#endregion

		#region Default access methods
		public new object this[string key]
		{
			get
			{
				// A missing key already throws KeyNotFoundException from the base indexer, so this
				// check covers only a key that is present with a null value.
				object O = base[key];

				if (O == null && _convertToDBNull)
					throw new ArgumentException("Die Spalte " + key + " wurde in der HashRow nicht gefunden!");

				return O;
			}
			set
			{
				if (value == null && _convertToDBNull)
					value = DBNull.Value;

				base[key] = value;
			}
		}

		public new void Add(string key, object value)
		{
			if (value == null && _convertToDBNull)
				value = DBNull.Value;

			base.Add(key, value);
		}

		/// <summary>
		/// This parses text in the forms SerializeValue writes. The numeric cases go through the
		/// overridden Add, so a null result becomes DBNull when the flag is set, while the other
		/// cases call base.Add directly.
		/// </summary>
		public void Add(string key, string value, HashKeyType typ)
		{
			switch (typ)
			{
				case HashKeyType.Bool:
					// "1" or "true" (any case) is true; anything else is false.
					base.Add(key, value == "1" || String.Equals(value, Boolean.TrueString, StringComparison.OrdinalIgnoreCase));
					break;
				case HashKeyType.Color:
					base.Add(key, ColorTranslator.FromHtml(value));
					break;
				case HashKeyType.DateTime:
					base.Add(key, DateTime.ParseExact(value, "dd.MM.yyyy HH:mm:ss", null));
					break;
				case HashKeyType.Decimal:
					Add(key, Conv.ToNullDecimal(value));
					break;
				case HashKeyType.Double:
					Add(key, Conv.ToNullDouble(value));
					break;
				case HashKeyType.Float:
					Add(key, Conv.ToNullFloat(value));
					break;
				case HashKeyType.Int:
					Add(key, Conv.ToNullInt32(value));
					break;
				// "1**2**3" gives [1, 2, 3]; an empty string gives one empty entry, which
				// Convert.ToInt32 rejects with a FormatException.
				case HashKeyType.Intlist:
					{
						// Entries are separated by the whole delimiter string.
						string[] S = value.Split(new string[] { DelimStr }, StringSplitOptions.None);
						int[] V = new int[S.Length];

						for (int i = 0; i < S.Length; i++)
							V[i] = Convert.ToInt32(S[i]);

						base.Add(key, V);
					}
					break;
				case HashKeyType.Size:
					{
						string[] S = value.Split(new string[] { DelimStr }, StringSplitOptions.None);

						// "3**4" gives Size(3, 4); anything other than exactly two parts, such as
						// "3" or "3**4**5", adds nothing and returns.
						if (S.Length != 2)
							return;

						base.Add(key, new Size(Convert.ToInt32(S[0]), Convert.ToInt32(S[1])));
					}
					break;
				case HashKeyType.String:
					base.Add(key, value);
					break;
				case HashKeyType.Stringlist:
					{
						base.Add(key, value.Split(new string[] { DelimStr }, StringSplitOptions.None));
					}
					break;
			}
		}

		public void AddRange(string[] Values)
		{
			if (Values == null || Values.Length == 0)
				return;

			// A leading null switches to list mode, where each remaining string is both key and
			// value, so [null, "a", "b"] adds a=a and b=b. Otherwise the entries are key, value
			// pairs, e.g. ["k", "v"].
			if (Values[0] == null)
			{
				for (int i = 1; i < Values.Length; i++)
					Add(Values[i], Values[i]);
			}
			else
			{
				if (Values.Length % 2 != 0)
					throw new Exception("Die Auflistung muss eine gerade Anzahl von Werten haben!");

				for (int i = 0; i < Values.Length; i += 2)
					Add(Values[i], Values[i + 1]);
			}
		}

		public void AddRange(NameValueCollection Values)
		{
			for (int i = 0; i < Values.Count; i++)
				Add(Values.GetKey(i), Values[i]);
		}

		public void AddRange(Dictionary<string, object> Values)
		{
			foreach (var Item in Values)
				Add(Item.Key, Item.Value);
		}
		#endregion

		#region CheckField Methods
		public HashRow Copy()
		{
			HashRow R = new HashRow(this._convertToDBNull);

			// Values are added by reference, so arrays and other reference values are shared
			// between the copy and this row.
			R.AddRange(this);

			return R;
		}

		public void SetNull(string key)
		{
			if (_convertToDBNull)
				this[key] = DBNull.Value;
			else
				this[key] = null;
		}

		public bool IsDBNull(string key)
		{
			// With the flag set, only DBNull counts as empty; without it, Conv.HasValue decides.
			if (_convertToDBNull)
				return Convert.IsDBNull(this[key]);
			else
				return !Conv.HasValue(this[key]);
		}

		public bool HasValue(string key)
		{
			if (_convertToDBNull)
				return !Convert.IsDBNull(this[key]);
			else
				return Conv.HasValue(this[key]);
		}

		public bool HasValue(string key, bool CheckString)
		{
			// With the flag set, a present value whose text is empty, such as "", also counts as
			// having no value.
			if (_convertToDBNull)
				return !Convert.IsDBNull(this[key]) && this[key].ToString().Length > 0;
			else
				return Conv.HasValue(this[key], true);
		}

		/// <summary>
		/// Writes the text form read back by Add(key, value, typ).
		/// </summary>
		public string SerializeValue(string key)
		{
			object V = this[key];

			// Strings are checked first so text comes back unchanged. Bool and other unlisted
			// types fall through to ToString, and bool's "True" or "False" is read back by the
			// Bool case of Add.
			if (V is string)
				return (string)V;
			if (V is float)
				return Conv.FloatToString((float)V, 7);
			if (V is double)
				return Conv.DoubleToString((double)V, 16);
			if (V is decimal)
				return Conv.DecimalToString((decimal)V, 29);
			if (V is DateTime)
				return ((DateTime)V).ToString("dd.MM.yyyy HH:mm:ss");
			if (V is Array)
				return Conv.ArrayToSeparatedString((Array)V, DelimStr);
			// The HTML form written here is what ColorTranslator.FromHtml reads back in Add.
			if (V is Color)
				return ReadColorAsString(key);
			if (V is Size)
			{
				Size Z = (Size)V;
				return Z.Width.ToString() + DelimStr + Z.Height;
			}

			return V.ToString();
		}
		#endregion

		#region Force Methods
		public bool ForceBool(string key, bool Default)
		{
			return Conv.ToNullBool(this[key]) ?? Default;
		}

		public short ForceInt16(string key, short Default)
		{
			return Conv.ToInt16(this[key], Default);
		}

		public int ForceInt32(string key, int Default)
		{
			return Conv.ToInt32(this[key], Default);
		}

		public long ForceInt64(string key, long Default)
		{
			return Conv.ToInt64(this[key], Default);
		}

		public double ForceDouble(string key, double Default)
		{
			return Conv.ToDouble(this[key], Default);
		}

		public decimal ForceDecimal(string key, decimal Default)
		{
			return Conv.ToDecimal(this[key], Default);
		}

		public float ForceFloat(string key, float Default)
		{
			return Conv.ToFloat(this[key], Default);
		}

		public DateTime ForceDateTime(string key, DateTime Default)
		{
			return Conv.ToDateTime(this[key], Default);
		}

		public string ForceString(string key, string Default)
		{
			return Conv.ToString(this[key], Default);
		}

		public string ReadStringArrayEntry(string key, int? Entry, string Default)
		{
			// A null or negative Entry returns Default without reading the key; an Entry past the
			// end of the array still throws.
			if (Entry == null || Entry < 0)
				return Default;

			return ((string[])this[key])[(int)Entry];
		}

		public int ReadIntArrayEntry(string key, int? Entry, int Default)
		{
			if (Entry == null || Entry < 0)
				return Default;

			return ((int[])this[key])[(int)Entry];
		}
		#endregion

		#region Read Methods
		public bool ReadAsBool(string key)
		{
			return Convert.ToBoolean(this[key]);
		}

		public bool ReadAsDBBool(string key)
		{
			return Conv.ToBool(this[key]);
		}

		public byte ReadAsByte(string key)
		{
			return Convert.ToByte(this[key]);
		}

		/// <summary>
		/// The Convert.ToInt16 result is widened to Int32 on return.
		/// </summary>
		public Int32 ReadAsInt16(string key)
		{
			return Convert.ToInt16(this[key]);
		}

		public Int32 ReadAsInt32(string key)
		{
			return Convert.ToInt32(this[key]);
		}

		public Int64 ReadAsInt64(string key)
		{
			return Convert.ToInt64(this[key]);
		}

		public double ReadAsDouble(string key)
		{
			return Convert.ToDouble(this[key]);
		}

		public decimal ReadAsDecimal(string key)
		{
			return Convert.ToDecimal(this[key]);
		}

		public DateTime ReadAsDateTime(string key)
		{
			return Convert.ToDateTime(this[key]);
		}

		public float ReadAsFloat(string key)
		{
			return Convert.ToSingle(this[key]);
		}

		public string ReadAsString(string key)
		{
			return Convert.ToString(this[key]);
		}

		/// <summary>
		/// Read* methods unbox the exact stored type, so a boxed int read as long, or DBNull,
		/// throws InvalidCastException; the ReadAs* methods convert between types instead.
		/// </summary>
		public bool ReadBool(string key)
		{
			return (bool)this[key];
		}

		public short ReadInt16(string key)
		{
			return (short)this[key];
		}

		public int ReadInt32(string key)
		{
			return (int)this[key];
		}

		public long ReadInt64(string key)
		{
			return (long)this[key];
		}

		public double ReadDouble(string key)
		{
			return (double)this[key];
		}

		public decimal ReadDecimal(string key)
		{
			return (decimal)this[key];
		}

		public DateTime ReadDateTime(string key)
		{
			return (DateTime)this[key];
		}

		public float ReadFloat(string key)
		{
			return (float)this[key];
		}

		public string ReadString(string key)
		{
			return (string)this[key];
		}

		public string[] ReadStringArray(string key)
		{
			return (string[])this[key];
		}

		public string ReadStringArrayEntry(string key, int? Entry)
		{
			if (Entry == null || Entry < 0)
				return null;

			return ((string[])this[key])[(int)Entry];
		}

		public int[] ReadIntArray(string key)
		{
			return (int[])this[key];
		}

		public int ReadIntArrayEntry(string key, int? Entry)
		{
			// -1 stands for no entry when Entry is null or negative.
			if (Entry == null || Entry < 0)
				return -1;

			return ((int[])this[key])[(int)Entry];
		}

		public int ReadArrayLength(string key)
		{
			return ((Array)this[key]).Length;
		}

		public Color ReadColor(string key)
		{
			return (Color)this[key];
		}

		public string ReadColorAsString(string key)
		{
			return ColorTranslator.ToHtml((Color)this[key]);
		}

		public Size ReadSize(string key)
		{
			return (Size)this[key];
		}
		#endregion

		#region Null Checks
		public bool? ReadNullBool(string key)
		{
			return Conv.ToNullBool(this[key]);
		}

		public int? ReadNullInt16(string key)
		{
			return Conv.ToNullInt16(this[key]);
		}

		public int? ReadNullInt32(string key)
		{
			return Conv.ToNullInt32(this[key]);
		}

		public long? ReadNullInt64(string key)
		{
			return Conv.ToNullInt64(this[key]);
		}

		public double? ReadNullDouble(string key)
		{
			return Conv.ToNullDouble(this[key]);
		}

		public Decimal? ReadNullDecimal(string key)
		{
			return Conv.ToNullDecimal(this[key]);
		}

		public DateTime? ReadNullDateTime(string key)
		{
			return Conv.ToNullDateTime(this[key]);
		}

		public float? ReadNullFloat(string key)
		{
			return Conv.ToNullFloat(this[key]);
		}

		public string ReadNullString(string key)
		{
			return Conv.ToNullString(this[key]);
		}
		#endregion

		#region Formatting
		public string ToCombinedString(string Trenner)
		{
			StringBuilder B = new StringBuilder();
			bool FirstPass = true;

			// Entries follow dictionary enumeration order, e.g. "a=1;b=2" for Trenner ";".
			foreach (var R in this)
			{
				if (!FirstPass)
					B.Append(Trenner);

				B.Append(R.Key + "=" + R.Value.ToString());
				FirstPass = false;
			}

			return B.ToString();
		}

		public System.Collections.Specialized.NameValueCollection ToNameValueCollection()
		{
			NameValueCollection C = new NameValueCollection(this.Count);

			foreach (var R in this)
				C.Add(R.Key, R.Value.ToString());

			return C;
		}

		public object[] GetValues(string[] DataFields, bool IgnoreMissingFields)
		{
			object[] Os = new object[DataFields.Length];

			for (int i = 0; i < Os.Length; i++)
			{
				// With IgnoreMissingFields, a missing field's own name is used as its value so the
				// placeholder is still filled; without it, the indexer throws
				// KeyNotFoundException.
				if (IgnoreMissingFields && !this.ContainsKey(DataFields[i]))
					Os[i] = DataFields[i];
				else
					Os[i] = this[DataFields[i]];
			}

			return Os;
		}

		public string Format(string FormatString, string[] DataFields, bool IgnoreMissingFields)
		{
			// Placeholders follow DataFields order: with fields ["Name", "City"] and "{0} in {1}",
			// a row without City gives "Bob in City" when missing fields are ignored.
			return String.Format(FormatString, GetValues(DataFields, IgnoreMissingFields));
		}
		#endregion

	}
}
