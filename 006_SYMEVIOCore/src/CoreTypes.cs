using System;
using System.Collections.Generic;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    /// <summary>
    /// Carries the date of a DateChangedEventHandler notification.
    /// </summary>
    public class DateChangedEventArgs : EventArgs
    {
        public AstroDate Date { get; private set; }

        public DateChangedEventArgs(AstroDate Date)
        {
            this.Date = Date;
        }
    }

    public class BTREventCollection : List<BTREvent>
    {
    }

    /// <summary>
    /// Clients chosen together, e.g. for one window.
    /// </summary>
    public class symevioClientCollection : List<symevioClientItem>
    {
        public symevioClientItem FindByClientID(int ClientID)
        {
            return Find(c => c.ClientID == ClientID);
        }
    }

    /// <summary>
    /// One step of the client rank (Swarank) list; the combo boxes show its Text and store its Value.
    /// </summary>
    public class SwarankItem : IdentifiedItem<int>
    {
        public string Description { get; internal set; }

        internal SwarankItem(string Text, int Value, string Description) : base(Text, Value)
        {
            this.Description = Description;
        }
    }

    public class SwarankItemCollection : List<SwarankItem>
    {
    }

    /// <summary>
    /// The UI objects (grahas and marks) of the views of one chart.
    /// </summary>
    public class dalvinorUIObjectCollection : List<dalvinorUIObject>
    {
        /// <summary>
        /// The visible object whose block holds the point; null if there is none.
        /// </summary>
        public dalvinorUIObject FindByPosition(int X, int Y)
        {
            return Find(o => o.Visible && o.Block.Contains(X, Y));
        }

        public dalvinorUIObject FindGraha(Planets Graha)
        {
            return Find(o => o.Graha != null && o.Graha.Typ == Graha);
        }

        /// <summary>
        /// The objects positioned inside Range (its end belongs to the next range), leaving out those of the views of
        /// the given types.
        /// </summary>
        public dalvinorUIObjectCollection GetObjectsInRange(orbRange Range, dalvinorKundaliDataView.ViewType[] SkipViews)
        {
            dalvinorUIObjectCollection res = new dalvinorUIObjectCollection();
            foreach (dalvinorUIObject o in this)
            {
                if (o.Parent != null && SkipViews != null && Array.IndexOf(SkipViews, o.Parent.ViewTyp) >= 0)
                    continue;
                if (Range.InRange(o.Position, true) && o.Position != Range.Max)
                    res.Add(o);
            }
            return res;
        }
    }
}
