/*
 * Holds values of a comparable type, each paired with a display text, and finds items either by
 * value or by text. Both searches scan in list order and return the first match or null.
 */
using System;
using System.Collections.Generic;

namespace TorraVex
{
    public class IdentifiedCollection<T> : List<IdentifiedItem<T>> where T : IComparable
    {
        public IdentifiedItem<T> FindByValue(T Value)
        {
            foreach (IdentifiedItem<T> Item in this)
            {
                // Items match when CompareTo returns 0, which can differ from Equals.
                if (Item.Value.CompareTo(Value) == 0) return Item;
            }
            return null;
        }
        public IdentifiedItem<T> FindByText(string Text, Boolean CaseInsensitive)
        {
            // Both sides are lowercased, so for example "Abc" finds an item whose Text is "aBC".
            if (CaseInsensitive) Text = Text.ToLower();
            foreach (IdentifiedItem<T> Item in this)
            {
                if (CaseInsensitive)
                {
                    if (Item.Text.ToLower() == Text) return Item;
                }
                else
                {
                    if (Item.Text == Text) return Item;
                }
            }
            return null;
        }
    }
    public class IdentifiedItem<T> where T : IComparable
    {
        private T _value;
        private string _text;

        public T Value { get { return _value; } set { _value = value; } }
        public string Text { get { return _text; } set { _text = value; } }

        public override string ToString()
        {
            return _text;
        }
        /// <summary>
        /// Compares by Text only, not by Value.
        /// </summary>
        public int CompareTo(object o)
        {
            return _text.CompareTo(((IdentifiedItem<T>)o)._text);
        }

        public IdentifiedItem(String Text, T Value)
        {
            _value = Value;
            _text = Text;
        }
    }        

    
}
