using SYMEVIOCore.Dalvinor;
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TorraVex.Date;

namespace SYMEVIOCore.GDB
{
	public class GrahaEventsDBCreator
	{
		public enum EventCombinationMode
		{
			NoCombination,
			CombineAll,
			CombinePair
		}

		public enum EventTyp
		{
			Raashi,
			Nakshatra,
			Kopa,
			Yuddha,
			Sandhi,
			Dignity,
			Character
		}

		public const string TabGrahaDates = "tblgrahadates";

		// A change is found by halving the step in which it lies, to minutes.
		const int Halvings = 6;

		// Sandhi: within Threshold (a part of the raashi) of the raashi's begin or end.
		static readonly EventGenerator[] Generators = new EventGenerator[] { new GrahaEvents(EventTyp.Raashi, 0, g => g.Rashi),
			new GrahaEvents(EventTyp.Nakshatra, 2, g => g.Nakshatra), new GrahaEvents(EventTyp.Kopa, 4, g => g.Avastha9Kopa),
			new GrahaEvents(EventTyp.Yuddha, 5, g => g.Yudhdh),
			new GrahaEvents(EventTyp.Sandhi, 6, g => Math.Abs(g.Longitude.FloatDeg % 30 / 30 - 0.5) > 0.5 - EventGenerator.Threshold),
			new GrahaEvents(EventTyp.Dignity, 1, g => g.Dignity), new GrahaEvents(EventTyp.Character, 3, g => g.Nature) }.OrderBy(g => g.Rank).ToArray();

		/// <summary>
		/// The kinds of events in the order of their rank.
		/// </summary>
		public static readonly EventTyp[] Kinds = Generators.Select(g => g.GetEventType()).ToArray();

		/// <summary>
		/// Writes the states of Graha at From and each change of them up to To (Julian days, UT) into tblgrahadates. The states
		/// are taken at steps shorter than the shortest of them: the Moon's sandhi lasts about four hours, a war of Mercury a
		/// day, the Sun's sandhi two days.
		/// </summary>
		public void Create(Planets Graha, double From, double To)
		{
			double step = Graha == Planets.Moon ? 0.15 : Graha >= Planets.Mars && Graha <= Planets.Saturn ? 0.5 : 1;
			int[] last = States(Graha, From);
			TblGrahaDates.Data.ExecQueryNoResult("BEGIN TRANSACTION");
			Write(Graha, From, null, last);
			for (double jd = From; jd < To; jd += step)
			{
				double next = Math.Min(jd + step, To);
				int[] now = States(Graha, next);
				for (double t = jd; !now.SequenceEqual(last); )
				{
					int[] old = last;
					t = dalvinorKundali.Bisect(x => States(Graha, x).SequenceEqual(old), t, next, Halvings) + step / (1 << Halvings);
					last = States(Graha, t);
					Write(Graha, t, old, last);
				}
			}
			TblGrahaDates.Data.ExecQueryNoResult("COMMIT");
		}

		static int[] States(Planets Graha, double Jd)
		{
			dalvinorKundali k = new dalvinorKundali(new DatePosition(new AstroDate(Jd), 0, 0));
			return Generators.Select(g => Convert.ToInt32(g.GetEvents(k, Graha)[0])).ToArray();
		}

		// Writes the states that differ from Old (all without it).
		static void Write(Planets Graha, double Jd, int[] Old, int[] States)
		{
			for (int i = 0; i < States.Length; i++)
				if (Old == null || Old[i] != States[i])
					TblGrahaDates.Data.ExecQueryBound("INSERT INTO " + TabGrahaDates + " (graha, eventtyp, jd, value) VALUES (@p0, @p1, @p2, @p3)",
						(int)Graha, (int)Generators[i].GetEventType(), Jd, States[i]);
		}

		/// <summary>
		/// Each subclass reports one EventTyp and returns the events of planet p in chart k as
		/// plain objects.
		/// </summary>
		internal abstract class EventGenerator
		{
			internal const double Threshold = 0.04;

			internal int Rank;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public abstract GrahaEventsDBCreator.EventTyp GetEventType();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public abstract object[] GetEvents(dalvinorKundali k, Planets p);
		}

		/// <summary>
		/// The generator of a kind whose events are one value of the graha.
		/// </summary>
		class GrahaEvents : EventGenerator
		{
			readonly EventTyp typ;
			readonly Func<dalvinorGraha, object> state;

			internal GrahaEvents(EventTyp Typ, int Rank, Func<dalvinorGraha, object> State)
			{
				typ = Typ;
				this.Rank = Rank;
				state = State;
			}

			public override EventTyp GetEventType() { return typ; }

			public override object[] GetEvents(dalvinorKundali k, Planets p) { return new object[] { state(k.Grahas[(int)p]) }; }
		}
	}

	public static partial class TblGrahaDates
	{
		// The rows are made in blocks of this many days from JD 0, each from the graha's states at its begin.
		const double Block = 30;

		/// <summary>
		/// The rows (jd, eventtyp, value) of Graha from the begin of the block that holds From (so that they give the states
		/// at From) up to To, in the order of their dates; the blocks that have no rows yet are made first.
		/// </summary>
		public static DataTable Read(Planets Graha, double From, double To)
		{
			double begin = Math.Floor(From / Block) * Block;
			for (double b = begin; b < To; b += Block)
				if (Data.ExecQueryBound("SELECT id FROM " + GrahaEventsDBCreator.TabGrahaDates + " WHERE graha = @p0 AND jd = @p1", (int)Graha, b).Rows.Count == 0)
					new GrahaEventsDBCreator().Create(Graha, b, b + Block);
			return Data.ExecQueryBound("SELECT jd, eventtyp, value FROM " + GrahaEventsDBCreator.TabGrahaDates + " WHERE graha = @p0 AND jd >= @p1 AND jd < @p2 ORDER BY jd, id",
				(int)Graha, begin, To);
		}
	}
}
