using System;
using System.Collections.Generic;
using System.Linq;
using TorraVex.Date;

namespace SYMEVIOCore
{
    /// <summary>
    /// The dasha tree: maha dashas from the root, sub-periods computed when a node is opened. Each lord's share of
    /// its parent is the same at every level, the sequence of a node's sub-periods starts with its own lord.
    /// </summary>
    public partial class dalvinorDashas
    {
        // lords in the order of the dasha, their shares of the cycle (sum 1), the index of the first maha dasha
        internal Planets[] Lords;
        internal double[] Shares;
        internal int FirstLord;

        public dalvinorDashas(DatePosition DasaPos, DatePosition Birth, DashasVarshphalMode Mode, AstroDate MinDate, AstroDate? MaxDate)
        {
            // Normal: Vimshottari from the Moon of DasaPos, 120 years of vedSettings.LengthOfYear. The Varshphal modes
            // (Tajika) fill the year of vedSettings.SiderealYearLength from DasaPos.Date, the Varshphal date:
            // VimshottariDasha the natal Vimshottari (lord and balance from the birth Moon) compressed from 120 years;
            // KalamritDasha the Mudda dasha: Vimshottari shares, no balance, from the lord of the nakshatra janma +
            // completed years; VarshaDasha the Patyayini dasha: Lagna and Sun to Saturn ordered by krishamsha (degrees
            // in the sign), each with its difference to the one before. Both of these come with their antar dashas.
            DashaMode = Mode;
            BirthDatePosition = Birth;
            CurrentPosition = DasaPos;
            StartDate = MinDate;
            MaxDashaLevel = Mode == DashasVarshphalMode.Normal ? 5 : 3;
            TotalDays = Mode == DashasVarshphalMode.Normal ? MaxDashaYears * vedSettings.LengthOfYear : vedSettings.SiderealYearLength;
            CurrentDate = DasaPos.Date.AddDays(DaysShift);
            if (Mode == DashasVarshphalMode.VarshaDasha)
            {
                dalvinorKundali k = new dalvinorKundali(DasaPos);
                dalvinorGraha[] g = k.Grahas.Skip(1).Take(7).Concat(new[] { k.Lagna }).OrderBy(x => x.Longitude.FloatDeg % 30).ToArray();
                Lords = g.Select(x => x.Typ).ToArray();
                double[] kr = g.Select(x => x.Longitude.FloatDeg % 30).ToArray();
                Shares = kr.Select((x, i) => (x - (i == 0 ? 0 : kr[i - 1])) / kr[7]).ToArray();
            }
            else
            {
                Lords = vedSettings.NAKRulers.Take(9).Select(c => (Planets)(c - '0')).ToArray();
                Shares = Enumerable.Range(0, 9).Select(i => int.Parse(vedSettings.DASADUR.Substring(i * 2, 2)) / MaxDashaYears).ToArray();
                double nak = dalvinorKundali.Calc((Mode == DashasVarshphalMode.Normal ? DasaPos : Birth).GetUTCDate().JD, (int)swEphem.se_Planets.MOON)[0] * 27 / 360;
                FirstLord = (int)nak % 9;
                if (Mode == DashasVarshphalMode.KalamritDasha)
                    FirstLord = (FirstLord + (int)Math.Round((DasaPos.Date.JD - Birth.Date.JD) / vedSettings.SiderealYearLength)) % 9;
                else
                    CurrentDate = CurrentDate.AddDays(-(nak % 1) * Shares[FirstLord] * TotalDays);
            }
            EndDate = MaxDate ?? DasaPos.Date.AddDays(TotalDays);
        }

        /// <summary>
        /// The root node; its nodes are the maha dashas.
        /// </summary>
        public DashaNode GetMahaDashas()
        {
            DashaNode root = new DashaNode { calculator = this, begin = CurrentDate, duration = EndDate.JD - CurrentDate.JD, nodes = new List<DashaNode>() };
            AddNodes(root);
            if (DashaMode == DashasVarshphalMode.VarshaDasha || DashaMode == DashasVarshphalMode.KalamritDasha)
                root.OpenLevel(2);
            return root;
        }

        /// <summary>
        /// Adds the sub-periods of Parent (of the root: the maha dashas up to EndDate) that reach into StartDate..EndDate;
        /// they show from StartDate at the earliest and up to EndDate.
        /// </summary>
        internal void AddNodes(DashaNode Parent)
        {
            int first = Parent.level == 0 ? FirstLord : Array.IndexOf(Lords, Parent.graha);
            double jd = Parent.begin.JD, unit = Parent.level == 0 ? TotalDays : Parent.duration;
            for (int i = 0; Parent.level == 0 ? jd < EndDate.JD : i < Lords.Length; i++)
            {
                int k = (first + i) % Lords.Length;
                double d = Shares[k] * unit;
                if (jd < EndDate.JD && jd + d > StartDate.JD)
                {
                    AstroDate shown = new AstroDate(Math.Max(jd, StartDate.JD));
                    Parent.nodes.Add(new DashaNode { calculator = this, parent = Parent, graha = Lords[k], begin = new AstroDate(jd), duration = d, level = Parent.level + 1,
                        displayDate = shown, displayDuration = TimeSpan.FromDays(Math.Min(jd + d, EndDate.JD) - shown.JD), nodes = new List<DashaNode>() });
                }
                jd += d;
            }
        }

        /// <summary>
        /// Opens, level by level, the nodes whose distance to Date is below the level's distance.
        /// </summary>
        public void CalcLinesNearDateRec(AstroDate Date, List<DashaNode> Nodes, long[] Distances)
        {
            foreach (DashaNode n in Nodes)
            {
                TimeSpan dist = Date < n.Begin ? n.Begin - Date : Date < n.Range.End ? TimeSpan.Zero : Date - n.Range.End;
                if (n.Level <= Distances.Length && dist.Ticks < Distances[n.Level - 1])
                {
                    n.Open();
                    CalcLinesNearDateRec(Date, n.Nodes, Distances);
                }
            }
        }

        /// <summary>
        /// The distances (ticks) of Div levels: Equal spreads the 120 years in even steps (120, 90, 60, 30 years for 4),
        /// else each level gets the Div-th part of the one above, nearing the date (120, 30, 7.5, 1.9 years for 4).
        /// </summary>
        public static long[] CreateDistance(int Div, bool Equal)
        {
            return Enumerable.Range(0, Div).Select(i => (long)(MaxDashaYears * vedSettings.TicksPerYear * (Equal ? (Div - i) / (double)Div : Math.Pow(Div, -i)))).ToArray();
        }

        /// <summary>
        /// The dasha lords of the birth at Date (local time of the birth place), maha dasha first, each with the part
        /// of its period passed (0 to 1).
        /// </summary>
        internal static DashaLords LordsAt(DatePosition Birth, AstroDate Date)
        {
            List<DashaNode> path = new List<DashaNode>();
            new dalvinorDashas(Birth).GetMahaDashas().OpenDate(Date, path);
            return new DashaLords { lords = path.Select(n => new DashaLord { graha = n.graha, balance = (Date.JD - n.begin.JD) / n.duration }).ToArray() };
        }
    }
}
