using System;
using System.Collections;

namespace TorraVex
{
    /// <summary>
    /// This class provides dynamic unique names creation.
    /// </summary>
    public class UniqueName
    {
        #region Fields

        private Hashtable names;
        private bool caseSensitive;

        #endregion

        #region constructors and destructors

        /// <summary>
        /// This constructor builds the new UniqueName object.
        /// </summary>
        /// <param name="CaseSensitive">this boolean value can be enumerated to generate
        /// a case sensitive instance.</param>
        public UniqueName(bool CaseSensitive)
        {
            caseSensitive = CaseSensitive;
            names = new Hashtable();
        }

        #endregion

        #region Methods

        /// <summary>
        /// This function can be used to clear the list of generated names.
        /// </summary>
        public void Clear()
        {
            names.Clear();
        }

        /// <summary>
        /// This function can be used to add a new name to the list of generated
        /// names.
        /// </summary>
        /// <param name="Name">the name that should be added to the list.</param>
        /// <returns>the new unique name. If the name was unique, the passed name
        /// is returned. Otherwise a number is appended to the name.</returns>
        public string AddName(string Name)
        {
            // Without case sensitivity the name is lowered before lookup, so "Foo" and "foo" share
            // one counter and the returned name is always lower case.
            if (!caseSensitive)
            {
                Name = Name.ToLower();
            }
            // The stored value counts how often the base name was requested. The first repeat of
            // "item" returns "item2" and the next returns "item3". A returned "item2" is
            // itself stored, and numbered names already in the list are skipped.
            if (names.ContainsKey(Name))
            {
                int val = (int)names[Name];
                string candidate;
                do
                {
                    val++;
                    candidate = Name + val.ToString();
                } while (names.ContainsKey(candidate));
                names[Name] = val;
                names.Add(candidate, 1);
                return candidate;
            }
            else
            {
                // The first request stores 1 and returns the name unchanged.
                names.Add(Name, 1);
                return Name;
            }
        }        

        #endregion
    }
}
