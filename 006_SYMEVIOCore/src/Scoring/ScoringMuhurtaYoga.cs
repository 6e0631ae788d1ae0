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
        internal double ScoreValue;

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

        internal Score TotalScoreValue = new Score();
        /// <summary>
        /// A single shared list: the 19 yogas in the order of Typ, with their names and scores.
        /// </summary>
        public static MuhurtaYogas Instance = Create();

        // per vara Sunday..Saturday: nakshatras of Amrita Siddhi, Yamaghanta, Utpata (Nasa; the next one is the Mrityu of
        // the vara and nakshatra, Vinasa), tithis of Dagdha, Visha, Hutashana and Samvartaka; Sarvartha Siddhi nakshatras
        static readonly int[] AmritaSiddhi = { 13, 5, 1, 17, 8, 27, 4 }, Yamaghanta = { 10, 16, 6, 19, 3, 4, 13 }, Utpata = { 16, 20, 23, 27, 4, 8, 12 };
        static readonly int[] Dagdha = { 12, 11, 5, 3, 6, 8, 9 }, Visha = { 4, 6, 7, 2, 8, 9, 7 }, Hutashana = { 12, 6, 7, 8, 9, 10, 11 }, Samvartaka = { 7, 0, 0, 1, 0, 0, 0 };
        static readonly int[][] SarvarthaSiddhi = { new[] { 13, 19, 12, 21, 26, 8, 1 }, new[] { 22, 4, 5, 8, 17 }, new[] { 1, 26, 3, 9 }, new[] { 4, 17, 13, 3, 5 }, new[] { 27, 17, 1, 7, 8 }, new[] { 27, 17, 1, 7, 22 }, new[] { 22, 4, 15 } };
        // the tithi that is void (dagdha) while the Sun is in Mesha..Meena
        static readonly int[] ShunyaTithi = { 6, 4, 8, 6, 10, 8, 12, 10, 2, 12, 4, 2 };

        static MuhurtaYogas Create()
        {
            string[] names = "Siddha|Mrityu|Krakacha|Samvartaka|Dagdha|Visha|Hutashana|Amrita Siddhi|Madhusarpisha|Sarvartha Siddhi|Nasa|Yamaghanta|Tithi Shunya|Lagna Shunya|Shubha Madhyama|Amrita|Vinasa|Shubha|Shri".Split('|');
            string[] shortNames = "Si|Mr|Kr|Sv|Da|Vi|Hu|AS|MS|SS|Na|Ya|TS|LS|SM|Am|Vn|Sh|Sr".Split('|');
            double[] scores = { 3, -5, -5, -3, -3, -3, -3, 5, -4, 4, -3, -4, -3, -2, 1, 4, -4, 2, 3 };
            MuhurtaYogas l = new MuhurtaYogas();
            for (int i = 0; i < names.Length; i++)
                l.Add(new MuhurtaYoga { YogaTypeValue = (Typ)(i + 1), NameText = names[i], ShortNameText = shortNames[i], ScoreValue = scores[i], PositiveFlag = scores[i] > 0 });
            return l;
        }

        /// <summary>
        /// The yogas of the moment of K after the standard muhurta rules: vara with tithi (Siddha, Mrityu by the tithi
        /// groups Nanda..Purna; Krakacha when tithi and vara (Sunday 1) add to 13; Samvartaka, Dagdha, Visha, Hutashana),
        /// vara with nakshatra (Amrita Siddhi, turned into Madhusarpisha on the tithi vara + 4; Sarvartha Siddhi, Yamaghanta,
        /// Utpata as Nasa, Mrityu as Vinasa; Pushya on Sunday or Thursday as Amrita), Tithi Shunya (the tithi void in the
        /// Sun's raashi), Lagna Shunya (the Lagna 8th from the natal Moon), Ravi yoga as Shubha Madhyama (the Moon's
        /// nakshatra 4, 6, 9, 10, 13 or 20 from the Sun's), and on Sunday, Tuesday or Saturday with a Bhadra tithi the
        /// Pushkara yogas: Dvipushkara (Shubha) and Tripushkara (Shri).
        /// </summary>
        internal static MuhurtaYogas Of(dalvinorKundali K, int NatalMoonRashi)
        {
            int v = (int)K.Astro.Vara, t = (K.Astro.Tithi - 1) % 15 + 1, group = (t - 1) % 5, n = (int)K.Moon.Nakshatra;
            int ravi = (n - (int)K.Sun.Nakshatra + 27) % 27 + 1;
            bool amrita = n == AmritaSiddhi[v], pushkara = (v == 0 || v == 2 || v == 6) && group == 1;
            bool[] on = {
                "--21403"[v] - '0' == group, "0102314"[v] - '0' == group, t + v + 1 == 13, t == Samvartaka[v], t == Dagdha[v], t == Visha[v], t == Hutashana[v],
                amrita && t != v + 5, amrita && t == v + 5, Array.IndexOf(SarvarthaSiddhi[v], n) >= 0, n == Utpata[v], n == Yamaghanta[v],
                t == ShunyaTithi[K.Sun.Rashi - 1], dalvinorKundali.House(NatalMoonRashi, K.Lagna.Rashi) == 8, Array.IndexOf(new[] { 4, 6, 9, 10, 13, 20 }, ravi) >= 0,
                n == 8 && (v == 0 || v == 4), n == Utpata[v] % 27 + 1, pushkara && n % 9 == 5, pushkara && Array.IndexOf(new[] { 3, 7, 12, 16, 21, 25 }, n) >= 0 };
            MuhurtaYogas l = new MuhurtaYogas();
            for (int i = 0; i < on.Length; i++)
                if (on[i])
                {
                    l.Add(Instance[i]);
                    l.TotalScoreValue.Add(new Score(Instance[i].ScoreValue));
                }
            return l;
        }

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
