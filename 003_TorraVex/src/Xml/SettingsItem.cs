/*
 * Represents one node of a settings tree with an integer Typ, an arbitrary value and a list of
 * children. Each node is written as a "Setting" element with a Typ attribute and a "Value" child
 * element, followed by its nested Setting elements. WriteItemToXml and ReadItemFromXml recurse
 * through the children in matching layouts.
 */
using System;
using System.Xml;

namespace TorraVex.Xml
{
	public class SettingsItem
	{
		private int _typ;
		private object _value;
		private SettingsCollection _childValues;

		public int Typ
		{
			get { return _typ; }
			set { _typ = value; }
		}

		public object Value
		{
			get { return _value; }
			set { _value = value; }
		}

		public SettingsCollection ChildValues
		{
			get { return _childValues; }
			set { _childValues = value; }
		}

		public SettingsItem()
		{
			_typ = 0;
			_value = null;
			_childValues = new SettingsCollection();
		}

		public SettingsItem(int Typ, object Value)
		{
			_typ = Typ;
			_value = Value;
			_childValues = new SettingsCollection();
		}

		public void AddChild(SettingsItem Item)
		{
			_childValues.Add(Item);
		}

		public SettingsItem AddChild(int Typ, object Value)
		{
			SettingsItem Item = new SettingsItem(Typ, Value);
			_childValues.Add(Item);

			return Item;
		}

		public void WriteItemToXml(XmlWriter writer, bool WithChilds)
		{
			writer.WriteStartElement("Setting");
			writer.WriteAttributeString("Typ", _typ.ToString());
			if (_value != null)
			{
				// Values are written through ToString, so typed values come back as strings, and a
				// null value becomes an empty element that reads back as null.
				writer.WriteElementString("Value", _value.ToString());
			}
			else
			{
				writer.WriteElementString("Value", "");
			}

			if (WithChilds)
			{
				foreach (SettingsItem Item in this.ChildValues)
				{
					Item.WriteItemToXml(writer, WithChilds);
				}
			}
			writer.WriteEndElement();
		}

		public static SettingsItem ReadItemFromXml(XmlNode Node, bool WithChilds)
		{
			// Nodes with any other name give null; a missing Typ attribute throws.
			if (Node.Name != "Setting") return null;

			SettingsItem Item = new SettingsItem();
			Item._typ = Convert.ToInt32(Node.Attributes.GetNamedItem("Typ").Value);

			SettingsItem Child;

			foreach (XmlNode CurNode in Node.ChildNodes)
			{
				if (CurNode.Name == "Setting")
				{
					if (WithChilds)
					{
						Child = SettingsItem.ReadItemFromXml(CurNode, WithChilds);
						if (Child != null) Item._childValues.Add(Child);
					}
				}

				if (CurNode.Name == "Value")
				{
					if (CurNode.ChildNodes.Count > 0)
					{
						// Only the first child node's text is taken, and if there are several
						// Value elements the last one wins.
						Item._value = CurNode.FirstChild.Value;
					}
				}
			}

			return Item;
		}

		public SettingsItem FindChildSetting(int Typ)
		{
			return _childValues.FindSetting(Typ);
		}
	}
}
