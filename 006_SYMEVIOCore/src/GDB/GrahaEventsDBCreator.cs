using SYMEVIOCore.Dalvinor;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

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
	}
}
