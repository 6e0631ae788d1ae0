/*
 * Keeps string-keyed flags where an absent key reads as a default. The default is false when the
 * map is built with DefaultFalse true, as the parameterless constructor does, and true otherwise.
 * Set adds or overwrites a key, so Check then returns the stored value, and Copy duplicates both
 * the entries and the default mode.
 */
using System.Collections.Generic;

namespace TorraVex
{
	public class HashBit
	{
		private Dictionary<string, bool> _data;
		public int Count { get { return _data.Count; } }

		bool _defaultFalse = true;

		public HashBit()
		{
			_data = new Dictionary<string, bool>();
		}

		public HashBit(bool DefaultFalse)
		{
			_defaultFalse = DefaultFalse;
			_data = new Dictionary<string, bool>();
		}

		public void Clear()
		{
			_data.Clear();
		}

		public HashBit Copy()
		{
			HashBit Copy = new HashBit(_defaultFalse);

			foreach (KeyValuePair<string, bool> Item in this._data) Copy._data.Add(Item.Key, Item.Value);

			return Copy;
		}

		public bool Check(string key)
		{
			if (_defaultFalse)
			{
				return _data.ContainsKey(key) && _data[key];
			}
			else
			{
				return !_data.ContainsKey(key) || _data[key];
			}
		}

		public void SetTrue(string key)
		{
			Set(key, true);
		}

		public void SetFalse(string key)
		{
			Set(key, false);
		}

		public void Set(string key, bool bit)
		{
			if (_data.ContainsKey(key))
			{
				_data[key] = bit;
			}
			else
			{
				_data.Add(key, bit);
			}
		}
	}
}
