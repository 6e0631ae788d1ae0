/*
 * Independent helper routines: lowercase hex hashes of ASCII text (MD5 and CRC32), salted MD5
 * codes and their check, simple input screening, query-string rebuilding from a request
 * collection, random strings, path separators, and a random pick of distinct indexes. The methods
 * share no data, and each can be called on its own.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace TorraVex
{
    public static class StandardFct
    {
        #region Klassenmemberfunktionen
        ///<summary> MD5-Verschlüsselung durchführen</summary>
        public static string GetMD5(string strText)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider MD5CSP = new System.Security.Cryptography.MD5CryptoServiceProvider();

            // The text is encoded as ASCII before hashing, and characters outside that set become
            // '?'.
            byte[] byteHash = MD5CSP.ComputeHash(System.Text.Encoding.ASCII.GetBytes(strText));

			return Conv.HexBytesToString(byteHash).ToLower();
        }
        public static string GetCRC32(string strText)
        {
            CRC32Provider crc32 = new CRC32Provider();

            byte[] byteHash = crc32.ComputeHash(System.Text.Encoding.ASCII.GetBytes(strText));

            return Conv.HexBytesToString(byteHash).ToLower();
        }
        ///<summary>Fügt den Salt an den Key an und hasht den daraus resultierenden Code. Das Ergebnis wird mit Code verglichen. Nur bei gleichem Ergebnis wird true zurück gegeben</summary>
        public static bool IsValidMD5Code(string Key, string Code, string Salt)
        {
            // -1 disables truncation, so the full digests are compared.
            return IsValidMD5Code(Key, Code, Salt, -1);
        }
        /// <summary>Fügt den Salt an den Key an und hasht den daraus resultierenden Code. Das Ergebnis wird mit Code verglichen. Nur bei gleichem Ergebnis wird true zurück gegeben</summary>
        /// <param name="MaxChars">Anzahl der maximal gültigen verglichenen Zeichen</param>
        public static bool IsValidMD5Code(string Key, string Code, string Salt, int MaxChars)
        {
            // The hash is taken over Code followed by Salt and compared with Key as lowercase hex.
            // With MaxChars > 0 only that many leading characters of both are compared, and
            // Substring throws when either string is shorter than MaxChars.
            string md5Code = StandardFct.GetMD5(Code + Salt);
            if (MaxChars > 0)
            {
                md5Code = md5Code.Substring(0, MaxChars);
                Key = Key.Substring(0, MaxChars);
            }
            return (md5Code == Key);
        }
        ///<summary>Erzeugt einen Validierungs-Code für das gegebene Array. Der Schlüssel wird mit einem geheimen Salt aufgefüllt</summary>
        public static string CalcMD5Code(string Salt, params object[] P)
        {
            // Example: Salt "s" with values 1 and "a" hashes "s1->a->". A null value throws on
            // ToString.
            string plainText = Salt;
            foreach (object o in P)
                plainText = plainText + o.ToString() + "->";
            return StandardFct.GetMD5(plainText);
        }
        ///<summary>prüft ob irrgendwelcher kritischer Müll im String ist, der evtl. für böse Attacken benutzt werden kann</summary>
        public static bool CheckAllCharsAllowed(string s)
        {
            // Trimmed first, so leading and trailing spaces are allowed, but an empty or all-blank
            // string fails; any listed character elsewhere rejects the string.
            s = s.Trim();
            if (s.Length == 0) return false;
            char[] dangerChars = new char[]{
						' ',
						'/',
						'[',
						'<',
						'>',
						'(',
						')',
						'\\',
						'"',
						'[',
						']',
                        '!',
                        '§',
                        '$',
                        '%',
                        '&',
                        '/',
                        '\''};
            if (s.IndexOfAny(dangerChars) > -1)
                return false;
            return true;
        }
        public static bool CheckEMail(object EMail)
        {
            // Only a shape check: at least six characters with an '@' and a '.' anywhere. Null
            // converts to an empty string and fails.
            string s = Convert.ToString(EMail);
            if (s.Length < 6 || s.IndexOf("@") < 0 || s.IndexOf(".") < 0) return false;
            return true;
        }
        /// <summary>
        /// Gibt die aktuelle Query Sting der Seite ohne Seite, RedirTopage und (optional) Start zurück
        /// </summary>
        public static string GetPageQueryString(System.Collections.Specialized.NameValueCollection Request, bool IncludeStart)
        {
            // Keys are lowercased and '_ctl0:' is removed. Keys starting with '__' are dropped, as
            // are 'seite' and 'redirtopage', and 'start' unless IncludeStart; values are joined
            // unencoded. Example: Seite=2, Name=x, Start=10 with IncludeStart false give name=x.
            string querystring = "";
            for (int i = 0; i < Request.Count; i++)
            {
                if (Request.GetKey(i) != null)
                {
                    string qskey = Request.GetKey(i).ToLower();
                    if (qskey.StartsWith("__"))
                        continue;
                    if (qskey == "seite" || qskey == "redirtopage")
                        continue;
                    if (!IncludeStart && qskey == "start")
                        continue;
                    qskey = qskey.Replace("_ctl0:", "");
                    // The positional indexer returns all values of that key joined with commas.
                    string content = Request[i];
                    if (querystring.Length > 0)
                        querystring = querystring + "&";
                    querystring += qskey + "=" + content;
                }// if != null
            }// for
            return querystring;
        }
        /// <summary>
        /// Erzeugt eine zufälliege Zeichenkette der Länge Laenge
        /// </summary>
        /// <param name="Laenge">max. Länge = 32</param>
        public static string GetRandomString(int Laenge)
        {
            UniqueID++;
            byte[] randomBytes = new byte[16];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(randomBytes);
            }
            string s = Conv.HexBytesToString(randomBytes).ToLower();
            // A Laenge larger than the hex string's length makes Substring throw.
            return s.Substring(0, Laenge);
        }
        static private int UniqueID;
        public static string GetDirectoryNameWithSeparator(string Filename)
        {
            // Null or empty input gives an empty string instead of a directory.
            if (string.IsNullOrEmpty(Filename))
            {
                return "";
            }
            string DirName = System.IO.Path.GetDirectoryName(Filename);
            // Schrägstrich am Ende anhängen
            return GetPathWithSeparator(DirName);
        }
        public static string GetPathWithSeparator(string Path)
        {
            if (string.IsNullOrEmpty(Path))
            {
                return "";
            }
            // A backslash after the first character selects '\' as separator, otherwise '/'; the
            // separator is added only when missing. Example: C:\data becomes C:\data\ and /var/x
            // becomes /var/x/.
            char Sep = '/';
            if (Path.IndexOf(@"\") > 0)
            {
                Sep = '\\';
            }
            if (Path[Path.Length - 1] != Sep)
            {
                Path = Path + Sep;
            }
            return Path;
        }
        public static IntegerCollection GetShuffledIndexes(int IndexesCount, int ValuesCount, bool Sorted)
        {
            IntegerCollection c = new IntegerCollection();
            // Seeded from the current millisecond, so calls made at the same millisecond value
            // share a seed and draw the same sequence.
            Random r = new Random(DateTime.Now.Millisecond);
            int Index = 0;
            // Asking for more indexes than there are values returns every index 0..ValuesCount-1
            // in order, ignoring Sorted.
            if (IndexesCount > ValuesCount)
            {
                // alle werden genommn
                for (int i = 0; i < ValuesCount; i++)
                {
                    c.Add(i);
                }
                return c;
            }
            // Rejection sampling: an index already taken is drawn again, so the result holds
            // IndexesCount distinct values. It gets slower as IndexesCount approaches ValuesCount.
            for (int i = 0; i < IndexesCount; i++)
            {
                // eindeutige Nummern setzen
                Index = r.Next(0,ValuesCount);
                while (c.Contains(Index))
                {
                    Index = r.Next(0,ValuesCount);
                }
                c.Add(Index);
            }
            if (Sorted)
            {
                // Ergebnis liegt sortiert vor
                c.Sort();
            }
            return c;
        }
        #endregion
    }
}
