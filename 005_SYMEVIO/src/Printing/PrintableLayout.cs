/*
 * Defines read-only printable layout records and a fixed table of ten. Each entry pairs an id with
 * a file name, an icon resource name, WYSIWYG and landscape flags, and a CheckCanPrint delegate.
 * FindIdentifierById looks up an entry by its id. The entry's delegate then decides, from a
 * symevioLayout, whether that print layout applies.
 */
using System;

namespace SYMEVIO.Printing
{
    /// <summary>
    /// Immutable record: all values are set in the constructor and exposed through getters only.
    /// </summary>
    public class PrintableLayoutIdentifier
    {
        private int _index;
        private string _id;
        private string _filename;
        private bool _isWysiwyg;
        private string _imageResourceName;
        private bool _landscape;
        private ProcFoundAttribute _foundAttribute;
        private ProcFoundNode _foundNode;
        private ProcCheckCanPrint _checkCanPrint;
        
        public int Index { get { return _index; } }
        public string Id { get { return _id; } }
        public string Filename { get { return _filename; } }
        public bool IsWysiwyg { get { return _isWysiwyg; } }
        public string ImageResourceName { get { return _imageResourceName; } }
        public bool Landscape { get { return _landscape; } }
        public ProcFoundAttribute FoundAttribute { get { return _foundAttribute; } }
        public ProcFoundNode FoundNode { get { return _foundNode; } }
        public ProcCheckCanPrint CheckCanPrint { get { return _checkCanPrint; } }

        public PrintableLayoutIdentifier(
            int Index, 
            string Id, 
            string Filename, 
            bool IsWysiwyg, 
            string ImageResourceName, 
            bool Landscape, 
            ProcFoundAttribute FoundAttribute, 
            ProcFoundNode FoundNode,
            ProcCheckCanPrint CheckCanPrint)
        {
            _index = Index;
            _id = Id;
            _filename = Filename;
            _isWysiwyg = IsWysiwyg;
            _imageResourceName = ImageResourceName;
            _landscape = Landscape;
            _foundAttribute = FoundAttribute;
            _foundNode = FoundNode;
            _checkCanPrint = CheckCanPrint;
        }
    }



    public static class PrintableLayout
    {
        /// <summary>
        /// Position i holds the entry constructed with Index i, for example Definitions[3] is
        /// "9Kundalis".
        /// </summary>
        public static PrintableLayoutIdentifier[] Definitions;

        static PrintableLayout()
        {
            // The array size must match the number of assignments below; an extra entry without a
            // larger size throws IndexOutOfRangeException. Every entry passes null for
            // FoundAttribute and FoundNode and false for Landscape.
            Definitions = new PrintableLayoutIdentifier[10];
            Definitions[0] = new PrintableLayoutIdentifier(0, "Standard", "Print_Layout_Standard",true, "ico_print_layout_standard48", false, null, null, StandardCheck);
            Definitions[1] = new PrintableLayoutIdentifier(1, "4Kundalis1", "Print_Layout_4Kundalis_1", false, "ico_print_layout_4kundali48", false, null, null, KundalisCheck);
            Definitions[2] = new PrintableLayoutIdentifier(2, "4Kundalis2", "Print_Layout_4Kundalis_2", false, "ico_print_layout_4kundali48", false, null, null, KundalisCheck);
            Definitions[3] = new PrintableLayoutIdentifier(3, "9Kundalis", "Print_Layout_9Kundalis", false, "ico_print_layout_kundalis48", false, null, null, KundalisCheck);
            Definitions[4] = new PrintableLayoutIdentifier(4, "15Kundalis", "Print_Layout_15Kundalis", false, "ico_print_layout_kundalis48", false, null, null, KundalisCheck);
            Definitions[5] = new PrintableLayoutIdentifier(5, "21Kundalis", "Print_Layout_21Kundalis", false, "ico_print_layout_kundalis48", false, null, null, KundalisCheck);
            Definitions[6] = new PrintableLayoutIdentifier(6, "DashasTable", "Print_Layout_DashasTable", true, "ico_print_layout_dashastable48", false, null, null, DashasTableCheck);
            Definitions[7] = new PrintableLayoutIdentifier(7, "DashasTree", "Print_Layout_Dashas", true, "ico_print_layout_dashas48", false, null, null, DashasCheck);
            Definitions[8] = new PrintableLayoutIdentifier(8, "Prashna", "Print_Layout_Prashna", true, "ico_print_layout_standard48", false, null, null, PrashnaCheck);
            Definitions[9] = new PrintableLayoutIdentifier(9, "Varshphal", "Print_Layout_Varshphal", true, "ico_print_layout_standard48", false, null, null, VarshphalCheck);
        }

        /// <summary>
        /// Linear scan with case-sensitive string equality that returns the first match or null.
        /// "DashasTree" returns Definitions[7], whose file is Print_Layout_Dashas, while
        /// "dashastree" returns null.
        /// </summary>
        public static PrintableLayoutIdentifier FindIdentifierById(string SearchId)
        {
            for (int i = 0; i < Definitions.Length; i++)
                if (Definitions[i].Id == SearchId)
                    return Definitions[i];
            return null;
        }

        /// <summary>
        /// The Standard, DashasTable and Kundalis checks accept every layout.
        /// </summary>
        private static bool StandardCheck(SYMEVIO.Components.symevioLayout Layout)
        {
            return true;
        }

        private static bool DashasTableCheck(SYMEVIO.Components.symevioLayout Layout)
        {
            return true;
        }

        private static bool DashasCheck(SYMEVIO.Components.symevioLayout Layout)
        {
            // Searches nested controls for one named dashasUC1; the layout qualifies when at least
            // one is found.
            return Layout.Controls.Find("dashasUC1", true).Length > 0;
        }

        private static bool KundalisCheck(SYMEVIO.Components.symevioLayout Layout)
        {
            return true;
        }

        private static bool PrashnaCheck(SYMEVIO.Components.symevioLayout Layout)
        {
            // Type test on Layout.Client, which also yields false when Client is null.
            return Layout.Client is SYMEVIOCore.symevioPrashnaClientItem;
        }

        private static bool VarshphalCheck(SYMEVIO.Components.symevioLayout Layout)
        {
            // Dereferences Layout.Client, so it needs a non-null client.
            return Layout.Client.Mode == SYMEVIOCore.symevioClientItem.ViewMode.Varshphal;
        }           


    }
}
