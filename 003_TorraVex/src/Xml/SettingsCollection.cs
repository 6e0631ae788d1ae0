/*
 * Holds sibling settings; FindSetting scans in list order and returns the first item whose Typ
 * matches, or null if none does.
 */
using System.Collections.Generic;
using System.Xml;

namespace TorraVex.Xml
{
	public class SettingsCollection : List<SettingsItem>
	{
		public SettingsCollection()
		{
		}

		public SettingsItem FindSetting(int Typ)
		{
			foreach (SettingsItem Item in this)
			{
				if (Item.Typ == Typ)
				{
					return Item;
				}
			}

			return null;
		}
	}
}
