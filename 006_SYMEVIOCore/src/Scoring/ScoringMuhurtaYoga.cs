using System;
using System.Collections.Generic;
using System.Linq;

namespace SYMEVIOCore.Scoring
{

    public partial class MuhurtaYoga : IComparable
    {
        internal MuhurtaYogas.Typ YogaTypeValue;
        internal bool PositiveFlag;
        internal string NameText;
        internal string ShortNameText;

        public MuhurtaYogas.Typ Id { get { return this.YogaTypeValue; } }

        public bool IsPositive { get { return this.PositiveFlag; } }

        public string Name { get { return this.NameText; } }

        public string ShortName { get { return this.ShortNameText; } }

        public int CompareTo(object obj)
        {
            return this.YogaTypeValue.CompareTo(((MuhurtaYoga)obj).YogaTypeValue);
        }
    }

    public class MuhurtaYogas : List<MuhurtaYoga>
    {

        /// <summary>
        /// Sequential ids from 1 to 0x13, not bit flags, so they must not be OR-combined.
        /// </summary>
        public enum Typ
        {
            None = 0,
            Siddha = 0x1,
            Mrityu = 0x2,
            Kakracha = 0x3,
            Samvartaka = 0x4,
            Dagdha = 0x5,
            Visha = 0x6,
            Hutashana = 0x7,
            AmritaSiddhi = 0x8,
            Madhusarpisha = 0x9,
            SarvarthaSiddhi = 0xA,
            Nasa = 0xB,
            Yamghanta = 0xC,
            TithiShuunya = 0xD,
            LagnaShuunya = 0xE,
            SubhaMadhyama = 0xF,
            AmritaYoga = 0x10,
            Vinasa = 0x11,
            Subha = 0x12,
            Sri = 0x13,
        }

        internal Score TotalScoreValue;
        /// <summary>
        /// A single shared list. It stays null until something assigns it.
        /// </summary>
        public static MuhurtaYogas Instance;

        public Score Score { get { return this.TotalScoreValue; } }

        public MuhurtaYoga this[Typ ID]
        {
            // Returns the first match, or null when no yoga with that id is in the list.
            get { return this.FirstOrDefault(c => c.Id == ID); }
        }

        /// <summary>
        /// True when both lists hold the same yogas, whatever their order.
        /// </summary>
        public bool IsSameContent(MuhurtaYogas Other)
        {
            return Other != null && this.Select(y => y.Id).OrderBy(i => i).SequenceEqual(Other.Select(y => y.Id).OrderBy(i => i));
        }

        public override string ToString()
        {
            return string.Join(", ", this.Select(y => y.Name));
        }

        public string ToShortString()
        {
            return string.Join(" ", this.Select(y => y.ShortName));
        }
    }
}
