/*
 * A tithi given by its number 1 to 30 and its time range, found from the Moon's elongation from
 * the Sun.
 */
using System;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public partial class TithiItem : IComparable
    {
        internal AstroDateRange RangeValue;
        internal int RealNrValue;

        public AstroDateRange Range { get { return this.RangeValue; } }

        public int RealNr { get { return this.RealNrValue; } }

        /// <summary>
        /// Folds both halves onto 1 to 15: RealNr 17 gives 2, and 30 gives 15.
        /// </summary>
        public int Nr { get { return ((this.RealNrValue - 1) % 15) + 1; } }

        /// <summary>
        /// The tithi running at the moment of K, from the Moon's elongation, with its begin and end in the local time of K.
        /// </summary>
        internal static TithiItem Of(dalvinorKundali K)
        {
            Func<double, AstroDate> edge = elongation =>
            {
                double jd = K.JdUT;
                for (int i = 0; i < 8; i++)
                    jd -= (dalvinorKundali.Norm(dalvinorKundali.Calc(jd, (int)swEphem.se_Planets.MOON)[0] - dalvinorKundali.Calc(jd, (int)swEphem.se_Planets.SUN)[0] - elongation + 180) - 180) / 12.19;
                return K.PosData.GetLocalDate(new AstroDate(jd));
            };
            int nr = K.Astro.Tithi;
            // Tithi nr spans an elongation of (nr - 1) * 12 to nr * 12 degrees, so tithi 3 runs
            // from 24 to 36, and one search finds both its begin and its end.
            return new TithiItem { RealNrValue = nr, RangeValue = new AstroDateRange(edge((nr - 1) * 12), edge(nr * 12)) };
        }

        public int CompareTo(object obj)
        {
            return this.RangeValue.CompareTo(((TithiItem)obj).RangeValue);
        }
    }
}
