using System;

namespace TorraVex
{
    /// <summary>
    /// Small text helpers for shortening, joining and formatting values.
    /// </summary>
    public static class TextFct
    {
        /// <summary>
        /// Schneidet einen Text ab und setzt drei Punkte ans Ende, wenn erforderlich
        /// </summary>
        /// <param name="Text">Der Text</param>
        /// <param name="MaxLen">Die maximale Länge die der gekürzte Text haben darf (inkl. 3 Punkte)</param>
        /// <returns>Der gekürzte Text</returns>
        public static string Shorten(string Text, int MaxLen)
        {
            // MaxLen must be at least 3 when the text is longer, otherwise Substring throws.
            // Example: "abcdefgh" with 6 gives "abc...".
            if (Text.Length > MaxLen)
            {
                Text = Text.Substring(0, MaxLen - 3) + "...";
            }

            return Text;
        }

        /// <summary>
        /// Verkürzt einen Text und setzt 3 Punkte ans Ende
        /// </summary>
        /// <param name="S"></param>
        /// <param name="MaxLength"></param>
        /// <returns></returns>
        public static string Shorten(object S, int MaxLength)
        {
            if (!Conv.HasValue(S)) return "";
            return Shorten(S.ToString(), MaxLength);
        }

        /// <summary>
        /// Fügt einen Text mit Zeilenumbruch hinzu
        /// </summary>
        /// <param name="s"></param>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static string AddLine(string s, string Text)
        {
            // Wenn noch kein Text
            if (string.IsNullOrEmpty(s))
            {
                // Der neue Eintrag nicht leeer?
                if (!string.IsNullOrEmpty(Text))
                {
                    // Neuen Eintrag übernehmen
                    return Text;
                }
                else
                {
                    // Two empty inputs give a line break, not an empty string.
                    return "\n";
                }
            }
            else
            {
                // With s set and Text empty, a trailing line break is still added.
                return s = s + "\n" + Text;
            }
        }

        /// <summary>
        /// Fügt einen Text mit Trennzeichen hinzu
        /// </summary>
        /// <param name="s"></param>
        /// <param name="Text"></param>
        /// <param name="Trenner"></param>
        /// <returns></returns>
        public static string AddText(string s, string Text, string Trenner)
        {
            // Wenn noch kein Text
            if (string.IsNullOrEmpty(s))
            {
                // Der neue Eintrag nicht leeer?
                if (!string.IsNullOrEmpty(Text))
                {
                    // Neuen Eintrag übernehmen
                    return Text;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                // Wenn neuer Eintrag
                if (!string.IsNullOrEmpty(Text))
                {
                    // Empty new text is skipped so no doubled separators appear.
                    return s = s + Trenner + Text;
                }

                return s;
            }
        }

        public static string FormatEx(string ContentFormatString, string EmptyString, params object[] Values)
        {
            // Only the first value decides whether the format is used or the EmptyString is
            // returned.
            if (Values == null || Values.Length == 0 || !Conv.HasValue(Values[0], true))
            {
                return EmptyString;
            }
            else
            {
                return string.Format(ContentFormatString, Values);
            }
        }

        public static string FormatEx(bool Check, string ContentFormatString, string EmptyString, params object[] Values)
        {
            if (!Check || Values == null || Values.Length == 0 || !Conv.HasValue(Values[0], true))
            {
                return EmptyString;
            }
            else
            {
                return string.Format(ContentFormatString, Values);
            }
        }

        /// <summary>
        /// Prüft einen String auf Gültigkeit, ansonsten gibt er einen Standardwert zurück
        /// </summary>
        /// <param name="s"></param>
        /// <param name="Default"></param>
        /// <returns></returns>
        public static string ProofText(object s, string Default)
        {
            return ProofText(s, Default, -1);
        }

        /// <summary>
        /// Prüft einen String auf Gültigkeit, ansonsten gibt er einen Standardwert zurück
        /// </summary>
        /// <param name="s"></param>
        /// <param name="Default"></param>
        /// <param name="MaxLen"></param>
        /// <returns></returns>
        public static string ProofText(object s, string Default, int MaxLen)
        {
            if (!Conv.HasValue(s, true))
            {
                return Default;
            }
            else
            {
                string rc = s.ToString();
                // -1 means no length limit.
                if (MaxLen > -1)
                {
                    rc = Shorten(rc, MaxLen);
                }

                return rc;
            }
        }
        
        /// <summary>
        /// Funktion macht die erste Stelle jedes Wortes durch "." und " " getrennt groß
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string UppercaseWords(string s)
        {
            // Throws for null; an empty string stays empty.
            if (s.Length == 0) return "";
            char[] c = s.ToCharArray();
            char Last = ' ';
            for (int I = 0; I < c.Length; I++)
            {
                // The first character and every character after a space or dot are capitalised;
                // others are left as they are.
                if (Last == ' ' || Last == '.')
                {
                    c[I] = c[I].ToString().ToUpper()[0];
                }
                Last = c[I];
            }
            return new string(c);
        }

        public static HashRow ParseJSONDataItem(string s)
        {
            HashRow ht = new HashRow(false);

            // Simple key:value parser; nested objects, and commas or colons inside values, are not
            // supported.
            s = s.Trim();

            // Wenn wir eine JSON-Datei haben, dann einfacher Text...
            // Die geschweifte Klammer runter
            if (s[0] == '{' && s[s.Length - 1] == '}')
            {
                s = s.Substring(1, s.Length - 2).Trim();
            }
            
            string[] pairs = s.Split(',');
            foreach (string pair in pairs)
            {
                string[] keyAndValue = pair.Split(':');
                // Pairs with more or fewer than one colon are skipped.
                if (keyAndValue.Length == 2)
                {
                    string key = keyAndValue[0].Trim();
                    if (key.Length > 1 && key[0] == '"' && key[key.Length - 1] == '"')
                    {
                        key = key.Substring(1, key.Length - 2);
                    }
                    string value = keyAndValue[1].Trim();
                    // An empty value throws here.
                    if (value[0] == '"' && value[value.Length - 1] == '"')
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                    // Only integer values are stored; other values are dropped.
                    if (Conv.IsInt32(value))
                    {
                        ht[key] = Convert.ToInt32(value);
                    }
                }
            }
            return ht;
        }
        
        /// <summary>
        /// Ersetzt einen Text mit einem Text gemäß der Eigenschaften von PairCollection
        /// </summary>
        /// <example>
        /// TextFct.ReplaceEx("Hallo", new PairCollection<string,string>("Ha", "Ho"))
        /// liefert:
        /// Hollo
        /// </example>
        /// <param name="s"></param>
        /// <param name="liste"></param>
        /// <returns></returns>
        public static string ReplaceEx(string s, PairCollection<string, string> liste)
        {
            if (string.IsNullOrEmpty(s)) return s;
            for (int I = 0; I < liste.Count; I++)
            {
                // First every search text becomes a unique marker so a replacement can't be hit by
                // a later search, e.g. swapping "a" and "b" works.
                s = s.Replace(liste[I].First, "{{[*" + I + "*]}}");
            }
            for (int I = 0; I < liste.Count; I++)
            {
                s = s.Replace("{{[*" + I + "*]}}", liste[I].Second);
            }
            return s;
        }
    }
}
