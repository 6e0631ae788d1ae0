/*
 * Pair holds two mutable values, and PairCollection is a list of them with linear lookups, index
 * lists, projections and sorts by either element. Every comparison casts an element to IComparable
 * at runtime. An element type that does not implement IComparable therefore throws
 * InvalidCastException on the first compare. A null element on the receiving side throws
 * NullReferenceException. Comparing by First is the default: CompareTo, SortByFirst and
 * ContentEqual all use it.
 */
using System;
using System.Collections.Generic;

namespace TorraVex
{
    public class Pair<T, T2> : IComparable
    {
        private T _first;
        private T2 _second;

        public T First
        {
            get { return this._first; }
            set { this._first = value; }
        }

        public T2 Second
        {
            get { return this._second; }
            set { this._second = value; }
        }

        public Pair()
        {
        }

        public Pair(T First, T2 Second)
        {
            this._first = First;
            this._second = Second;
        }

        /// <summary>
        /// Orders by First alone. The argument must be a Pair&lt;T, T2&gt;, or the cast throws.
        /// </summary>
        public int CompareTo(object item)
        {
            return ((IComparable)this._first).CompareTo(((Pair<T, T2>)item)._first);
        }

        /// <summary>
        /// Static so it can serve as the Comparison in SortBySecond. x's Second is the receiver, so
        /// a null Second there throws.
        /// </summary>
        public static int CompareToSecond(Pair<T, T2> x, Pair<T, T2> y)
        {
            return ((IComparable)x._second).CompareTo(y._second);
        }
    }

    public class PairCollection<T, T2> : List<Pair<T, T2>>
    {
        public void Add(T First, T2 Second)
        {
            base.Add(new Pair<T, T2>(First, Second));
        }

        /// <summary>
        /// Scans in list order and returns the first match, or null. Each stored First receives the
        /// CompareTo call, so a stored null First throws.
        /// </summary>
        public Pair<T, T2> FindByFirst(T First)
        {
            foreach (Pair<T, T2> item in this)
            {
                if (((IComparable)item.First).CompareTo(First) == 0)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a new collection, which is empty when nothing matches. The matching Pair objects
        /// are added by reference, not copied.
        /// </summary>
        public PairCollection<T, T2> FindAllByFirst(T First)
        {
            PairCollection<T, T2> ret = new PairCollection<T, T2>();
            foreach (Pair<T, T2> item in this)
            {
                if (((IComparable)item.First).CompareTo(First) == 0)
                {
                    ret.Add(item);
                }
            }
            return ret;
        }

        public Pair<T, T2> FindBySecond(T2 Second)
        {
            foreach (Pair<T, T2> item in this)
            {
                if (((IComparable)item.Second).CompareTo(Second) == 0)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Despite its name this overload matches on Second: it collects every pair whose Second
        /// compares equal to the argument.
        /// </summary>
        public PairCollection<T, T2> FindAllByFirst(T2 Second)
        {
            PairCollection<T, T2> ret = new PairCollection<T, T2>();
            foreach (Pair<T, T2> item in this)
            {
                if (((IComparable)item.Second).CompareTo(Second) == 0)
                {
                    ret.Add(item);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the lowest matching position, or -1 when no First matches.
        /// </summary>
        public int IndexByFirst(T First)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (((IComparable)this[i].First).CompareTo(First) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        public int IndexBySecond(T2 Second)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (((IComparable)this[i].Second).CompareTo(Second) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Gives every matching position in ascending order. For example, Firsts [a, b, a] searched
        /// for a give [0, 2].
        /// </summary>
        public IntegerCollection IndexAllByFirst(T First)
        {
            IntegerCollection ret = new IntegerCollection();
            for (int i = 0; i < this.Count; i++)
            {
                if (((IComparable)this[i].First).CompareTo(First) == 0)
                {
                    ret.Add(i);
                }
            }
            return ret;
        }

        public IntegerCollection IndexAllBySecond(T2 Second)
        {
            IntegerCollection ret = new IntegerCollection();
            for (int i = 0; i < this.Count; i++)
            {
                if (((IComparable)this[i].Second).CompareTo(Second) == 0)
                {
                    ret.Add(i);
                }
            }
            return ret;
        }

        public List<T> GetListFromFirst()
        {
            List<T> ret = new List<T>();
            foreach (Pair<T, T2> p in this)
            {
                ret.Add(p.First);
            }
            return ret;
        }

        public List<T2> GetListFromSecond()
        {
            List<T2> ret = new List<T2>();
            foreach (Pair<T, T2> p in this)
            {
                ret.Add(p.Second);
            }
            return ret;
        }

        /// <summary>
        /// Uses List.Sort with Pair.CompareTo, so only First decides the order. That sort is not
        /// stable, so pairs with equal Firsts may swap places.
        /// </summary>
        public void SortByFirst()
        {
            this.Sort();
        }

        public void SortBySecond()
        {
            Sort(new Comparison<Pair<T, T2>>(Pair<T, T2>.CompareToSecond));
        }

        /// <summary>
        /// Compares position by position through CompareTo, so only First values count. For
        /// example, [(1, x)] and [(1, y)] are equal. A null obj throws on the Count access.
        /// </summary>
        public bool ContentEqual(PairCollection<T, T2> obj)
        {
            if (Count != obj.Count)
            {
                return false;
            }
            for (int i = 0; i < Count; i++)
            {
                if (this[i].CompareTo(obj[i]) != 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
