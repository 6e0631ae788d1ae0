using System;
using System.Resources;

namespace SYMEVIOCore
{
    public static class vedStrings
    {
        public static Sprachen Sprache;
        public static bool UseSanskrit;

        public class LanguageSetter
        {
            internal bool ChangedFlag = false;

            internal string[] StringTable;

            public object Value
            {
                set
                {
                    // Null also fails the is-check, so a null value throws.
                    if (!(value is string[]))
                        throw new InvalidOperationException("The value for Language setter must be string[]!");

                    this.StringTable = (string[])value;
                    // Marks the table as replaced so readers can reload it.
                    this.ChangedFlag = true;
                }
            }

        }
    }
}
