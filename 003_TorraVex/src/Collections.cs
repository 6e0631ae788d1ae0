/*
 * Provides List subclasses for ints, strings, objects and Hashtables, plus small pair and range
 * types with linear lookups. IntMappingCollection stores each item's position in its Index field
 * when the item is added. IntRangeCollection finds ranges by their bounds, by a contained value or
 * by id. Every search scans from the start and returns the first match or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TorraVex
{
    public class IntegerCollection : List<int>
    {
    }
    public class Int64Collection : List<Int64>
    {
    }
    public class StringCollection : List<string>
    {
        /// <summary>
        /// Puts Divider only between items, never after the last one. For example, {"a", "b", "c"}
        /// with ", " gives "a, b, c"; an empty collection gives "".
        /// </summary>
        public string Combine(string Divider)
        {
            string Ret = "";
            for (int i = 0; i < this.Count; i++)
            {
                if (i < this.Count - 1)
                    Ret = Ret + this[i] + Divider;
                else
                    Ret = Ret + this[i];
            }
            return Ret;
        }
        /// <summary>
        /// Follows string.Split, so an empty s gives one empty item and adjacent dividers give
        /// empty items.
        /// </summary>
        public static StringCollection FromString(string s, char Divider)
        {
            StringCollection SC = new StringCollection();
            SC.AddRange(s.Split(Divider));
            return SC;
        }
    }
    public class ObjectCollection : List<Object>
    {
    }
    public class HashCollection : List<Hashtable>
    {
    }

    public class IntMapping : IComparable
    {

        public int Int1, Int2, Index;

        public IntMapping(int Int1, int Int2)
        {
            this.Int1 = Int1;
            this.Int2 = Int2;
        }
        /// <summary>
        /// Orders by Int1 only; Int2 and Index do not affect sorting.
        /// </summary>
        public int CompareTo(object o)
        {
            return Int1.CompareTo(((IntMapping)o).Int1);
        }
    }
    public class IntMappingCollection : List<IntMapping>
    {
        /// <summary>
        /// Sets Index to the position the item is about to take. Because this hides the List method
        /// rather than overriding it, Index is set only when the call is made through an
        /// IntMappingCollection reference.
        /// </summary>
        public new void Add(IntMapping Item)
        {
            Item.Index = Count;
            base.Add(Item);
        }
        /// <summary>
        /// Only the inserted item gets a new Index; the items after it keep the values they already
        /// had.
        /// </summary>
        public new void Insert(int Index, IntMapping Item)
        {
            Item.Index = Index;
            base.Insert(Index, Item);
        }
        public void Add(int Int1, int Int2)
        {
            this.Add(new IntMapping(Int1, Int2));
        }
        public IntMapping FindByInt1(int Int1)
        {
            foreach (IntMapping x in this)
            {
                if (x.Int1 == Int1)
                    return x;
            }
            return null;
        }
        public IntMapping FindByInt2(int Int2)
        {
            foreach (IntMapping x in this)
            {
                if (x.Int2 == Int2)
                    return x;
            }
            return null;
        }
    }

    public class IntRangeCollection : List<IntRange>
    {
        /// <summary>
        /// Uses a strict comparison, so among ranges with the same smallest From the first one
        /// wins.
        /// </summary>
        public IntRange GetMinRange()
        {
            if (Count == 0)
                return null;

            IntRange ret = this[0];

            foreach (IntRange ir in this)
            {
                if (ir.From < ret.From)
                    ret = ir;
            }
            return ret;
        }

        /// <summary>
        /// Starts with the last item and replaces it only with a strictly larger To. For example,
        /// To values 5, 5, 3 pick the first item.
        /// </summary>
        public IntRange GetMaxRange()
        {
            if (Count == 0)
                return null;

            IntRange ret = this[Count - 1];

            foreach (IntRange ir in this)
            {
                if (ir.To > ret.To)
                    ret = ir;
            }
            return ret;
        }

        public IntRange FindRangeByValue(int Value)
        {
            // Both bounds are inclusive, and the first range containing Value is returned.
            foreach (IntRange R in this)
            {
                if (R.From <= Value && R.To >= Value)
                    return R;
            }
            return null;
        }
        public IntRange FindRangeById(int Id)
        {
            foreach (IntRange R in this)
            {
                if (R.Id == Id)
                    return R;
            }
            return null;
        }

    }
    public class IntRange
    {
        public int Id;
        public int From;
        public int To;

        /// <summary>
        /// From may equal To. The two-argument constructor leaves Id at 0.
        /// </summary>
        public IntRange(int From, int To)
        {
            if (From > To)
                throw new Exception("From darf nicht größer als To sein!");
            this.From = From;
            this.To = To;
        }
        public IntRange(int Id, int From, int To)
            : this(From, To)
        {
            this.Id = Id;
        }
    }
}
