/*
 * Wraps a settings tree in a root Settings element when saving. Reading returns the first Setting
 * element beneath that root that parses, together with its children; blank input, or a document
 * without one, gives null. Clearing XmlResolver stops external resources from being resolved while
 * loading.
 */
using System;
using System.Text;
using System.Xml;

namespace TorraVex.Xml
{
	public static class XmlSettings
	{
		public static SettingsItem ReadSettings(string Settings)
		{
			if (Settings.Trim().Length == 0) return null;
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(Settings);
			SettingsItem Item = null;

			foreach (XmlNode CurNode in doc.ChildNodes)
			{
				if (CurNode.Name == "Settings")
				{
					foreach (XmlNode CurSetting in CurNode.ChildNodes)
					{
						Item = SettingsItem.ReadItemFromXml(CurSetting, true);
						if (Item != null) break;
					}
				}
			}

			return Item;
		}

		public static string SaveSettings(SettingsItem Item)
		{
			XmlWriterSettings Settings = new XmlWriterSettings();
			Settings.Indent = false;

			StringBuilder sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb, Settings))
			{
				writer.WriteStartElement("Settings");
				Item.WriteItemToXml(writer, true);
				writer.WriteEndElement();
				writer.Flush();
				writer.Close();
			}

			return sb.ToString();
		}
	}
}
