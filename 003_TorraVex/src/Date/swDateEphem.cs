/*
 * Converts between calendar dates with a time of day and Julian day numbers, using either the
 * Gregorian or the Julian calendar rules. DateToJD converts a date forward with swe_julday and
 * back with JDToDate to check whether the date exists. The reverse conversion also returns the
 * time of day in hours.
 */
using System;

namespace TorraVex.Date
{
    public static class swDateEphem
    {
        /// <summary>
        /// Liefert true, wenn das Datum in der Form des angegebenen Kalenders existiert (tjd ist dann der neue Wert)
        /// <para>
        /// liefert false, wenn nicht (tjd ist dann der auf das nächste Datum angepasste Wert)
        /// </para>
        /// </summary>
        public static Boolean DateToJD(int y, int m, int d, double uttime, AstroDateCalendarType Typ, out double tjd)
        {
            int my_y, my_m, my_d; double curr_uttime;
            
            curr_uttime = uttime;
            // tjd is always the forward result. For an invalid date such as day 30 of month 2, the
            // days run over into the next month, the converted-back date differs, and the method
            // returns false.
            tjd = swe_julday(y, m, d, curr_uttime, Typ);
            JDToDate(tjd, Typ, out my_y, out my_m, out my_d, out curr_uttime);
            if (my_m == m && my_d == d && my_y == y)
                return true;
            else
                return false;
        }

        public static double swe_julday(int year, int month, int day, double hour, AstroDateCalendarType Typ)
        {
            int u, u0, u1, u2;
            double jd;
            double jd1;
            u = year;
            // January and February count as months of the year before, and the +12 below moves
            // them to 14 and 15, so the month term runs from 4 for March to 15 for February.
            if (month < 3) u--;
            u0 = u + 4712;
            u1 = month + 1;
            if (u1 < 4) u1 += 12;
           
            jd = Math.Floor((double)(u0) * 365.25) + Math.Floor(30.6 * (double)(u1) + 0.000001) + day + hour / 24 - 63.5;

            switch (Typ)
            {
                case AstroDateCalendarType.Gregorian:
                    // Integer division gives the century days to remove. For example, u = 2000
                    // gives 20 - 5 = 15, so jd1 = jd - 15 + 2 = jd - 13.
                    u2 = Math.Abs(u) / 100 - Math.Abs(u) / 400;
                    if (u < 0)
                        u2 = -u2;
                    jd1 = jd - u2 + 2;

                    // For negative century years that are not divisible by 400, one more day is
                    // removed.
                    if ((u < 0) && ((u / 100) == (u / 100.0)) && ((u / 400.0) != (u / 400)))
                        jd1 = jd1 - 1.0;
                    break;
                case AstroDateCalendarType.Julian:
                    jd1 = jd + 0;
                    break;
                default:
                    jd1 = jd;
                    break;
            }
            return jd1;
        }

        public static void JDToDate(double jd, AstroDateCalendarType Typ, out int jyear, out int jmon, out int jday, out double jut)
        {
            double x;
            double d;

            double JD2;
            double JD3;

            x = jd + 32082.5;

            switch (Typ)
            {
                // The Gregorian case corrects x twice, the second time using the corrected value,
                // before the shared Julian-calendar steps below.
                case AstroDateCalendarType.Gregorian:
                    /* let's honour how Julian dates were treated by the Gregorians */
                    JD2 = x + Math.Floor(x / 36525.0) - Math.Floor(x / 146100.0) - 38.0;
                    if (jd >= 1830691.5)
                        JD2 = JD2 + 1;

                    JD3 = JD2;
                    x = x + Math.Floor(JD3 / 36525.0) - Math.Floor(JD3 / 146100.0) - 38.0;
                    break;

                case AstroDateCalendarType.Julian:
                    break;
                default:
                    break;
            }

            double z = Math.Floor(x + 123.0);
            d = Math.Floor((z - 122.2) / 365.25);
            double e = Math.Floor(365.25 * d);
            double f = Math.Floor((z - e) / 30.6001);

            jmon = (int)(f - 1);
            // Month values above 12 stand for January and February, which is why the year formula
            // subtracts one more year for them.
            if (jmon > 12)
                jmon = jmon - 12;
            
            jday = (int)(z - Math.Floor(365.25 * d) - Math.Floor(30.6001 * f));
            
            jyear = (int)(d + Math.Floor((f - 2) / 12) - 4800);

            // Keeps the part of the day after the point where the day begins, in hours. For
            // example, jd = 100.75 gives 100.75 - 101 + 0.5 = 0.25, which is 6 hours.
            jut = (jd - Math.Floor(jd + 0.5) + 0.5) * 24;
      }

    }
}
