using TorraVex;
using System;
using System.Collections.Generic;
using System.Text;

namespace TorraVex {

    public static class ExtensionList {

        /// <summary>
        ///     Pattern grammar.
        ///  Method Prefix Chainer types are:
        ///     Chain, DoOn, , Find + Index/All + WHERE
        ///     Where is: Nothing - Only and also send back self
        ///               After
        ///               Before
        ///               BeforeOrAfter
        ///               
        /// </summary>
        public static List<T> ChainAdd<T>(this List<T> a, T item) {
            a.Add(item);
            return a;
        }
        public static List<T> ChainAddRange<T>(this List<T> a, IEnumerable<T> items) {
            a.AddRange(items);
            return a;
        }
        public static List<T> ChainAdd<T>(this List<T> a, T item, int Index) {
            a.Insert(Index, item);
            return a;
        }
        public static List<T> ChainRemove<T>(this List<T> a, T item) {
            a.Remove(item);
            return a;
        }
        public static List<T> ChainRemoveRange<T>(this List<T> a, List<T> removeItems) {
            // Remove drops only the first equal item for each entry, so an item listed twice in
            // removeItems removes two occurrences.
            foreach (T r in removeItems) {
                   a.Remove(r);
            }
            return a;
        }
        public static List<T> ChainRemoveAt<T>(this List<T> a, int index) {
            a.RemoveAt(index);
            return a;
        }
        public static List<T> ChainRemoveLast<T>(this List<T> a) {
            if(a.Count>0){
                a.RemoveAt(a.Count-1);
            }
            return a;
        }
        /// <summary>
        ///  Clear all items if items amount is under a threshold (ChainClearUnderCountThresh)
        /// </summary>
        public static List<T> ChainClearUnderCountThresh<T>(this List<T> a, int thresh) {
            if (a.Count < thresh) {
                a.Clear();
            }
            return a;
        }
        /// <summary>
        /// Checks that an earlier item exists and that the index is in range. Index 0 and negative
        /// indexes give false.
        /// </summary>
        public static bool HasPrior<T>(this List<T> a, int CurrentIndex) {
            return (CurrentIndex>0 && CurrentIndex < a.Count);
        }
        public static bool HasNext<T>(this List<T> a, int CurrentIndex) {
            return (CurrentIndex >=0 && CurrentIndex < a.Count-1);
        }
        /// <summary>
        /// IndexOf finds the first equal item, so with duplicates only that position is checked. A
        /// missing item gives -1 and therefore false.
        /// </summary>
        public static bool HasPrior<T>(this List<T> a, T Item) {
            int ind = a.IndexOf(Item);
            return (ind > 0 && ind < a.Count);
        }
        public static bool HasNext<T>(this List<T> a, T Item) {
            int ind = a.IndexOf(Item);
            return (ind >= 0 && ind < a.Count-1);
        }
        public static T First<T>(this List<T> a) {
            return a[0];
        }

       
        public static T Prior<T>(this List<T> a, int CurrentIndex) {
            return a[CurrentIndex-1];
        }
        /// <summary>
        /// A missing item gives IndexOf -1, and a[-2] throws. An item at index 0 also throws.
        /// </summary>
        public static T Prior<T>(this List<T> a, T Item) {
            int ind = a.IndexOf(Item);
            return a[ind - 1];
        }
        public static T Next<T>(this List<T> a, int CurrentIndex) {
            return a[CurrentIndex+1];
        }
        public static T Next<T>(this List<T> a, T Item) {
            int ind = a.IndexOf(Item);
            return a[ind + 1];
        }
        public static T Last<T>(this List<T> a) {
            return a[a.Count - 1];
        }
        public static bool HasItems<T>(this List<T> a) {
            return (a.Count > 0);
        }
        /// <summary>
        /// Shallow copy: the new list holds the same item references.
        /// </summary>
        public static List<T> Duplicate<T>(this List<T> a) {
            List<T> NewItem = new List<T>(a.Count);
            foreach (T item in a) {
                NewItem.Add(item);
            }
            return NewItem;
        }

        /// <summary>
        ///  Returns an indexes list of items where the condition is abided by 2 items - the current the next item.
        /// </summary>
        public static IntegerCollection FindPairs<T>(this List<T> a, PredicateTwo<T> P) {
            IntegerCollection result = new IntegerCollection();
            for (int i = 1; i < a.Count; i++) {
                if (P(a[i - 1], a[i])) {
                        result.Add(i-1);
                    }
                }
            return result;
            }
        /// <summary>
        ///  Doing action to couple of items.
        /// </summary>
        public static void DoOnPairs<T>(this List<T> a, PredicateTwo<T> P, Action<T> A) {
            // Overlapping pairs make A run twice on a shared middle item.
            IntegerCollection Pairs = FindPairs<T>(a, P);
            foreach (int i in Pairs) {
                A(a[i]);
                A(a[i+1]);
            }
            
        }
        /// <summary>
        /// Doing action to found items
        /// </summary>
        public static void DoOnItems<T>(this List<T> a, Predicate<T> P, Action<T> A) {
            for (int i = 0; i < a.Count; i++) {
                if (P(a[i])) {
                    A(a[i]);
                }
                    
            }
        }
        /// <summary>
        ///  Returns new list while eliminating all items that Passed the condition
        /// </summary>
        public static List<T> Remove<T>(this List<T> a, Predicate<T> P) {
    
            List<T> result = new List<T>();
                foreach (T item in a) {
                    if (!P(item)) {
                        result.Add(item);
                    }
                }
            return result;
        }
        /// <summary>
        /// Removes recurring elements.~
        /// </summary>
        /// <param name="P">Condition for recurrence, two items are supplied</param>
        /// <param name="RecurrencesAllowed">Amount of times a Recurrence Is Allowed. </param>
        /// <returns>List<t></returns>
        public static List<T> RemoveOnRecurrence<T>(this List<T> a, PredicateTwo<T> P, int RecurrencesAllowed) {
            int HitNumber = 0;
            List<T> result = new List<T>();
            // The first item has no predecessor to compare against, so it is always kept.
            if (a.Count > 0) { result.Add(a[0]); }

            for (int i=1;i<a.Count;i++) {
                // The comparison always uses the source neighbour a[i-1], even when that item was
                // dropped from the result.
                if(P(a[i-1],a[i])) {
                    HitNumber++;
                }
                else {
                    HitNumber = 0;
                }
                if (HitNumber <= RecurrencesAllowed) {
                    result.Add(a[i]);
                }

                
            }
            return result;
        }
        /// <summary>
        /// Sublist extraction
        /// </summary>
        public static List<T> SubList<T>(this List<T> a, int startIndex) {
            // Passes a null length, so the sublist runs to the end of the list.
            return SubList<T>(a, startIndex, null);
        }
        /// <summary>
        /// Sublist supplemation
        /// </summary>
        public static List<T> SubList<T>(this List<T> a, int startIndex, int? length) {
            int actualLength;
            if (length.HasValue) {
                actualLength = Math.Min(a.Count - startIndex, length.Value);
            }
            else {
                actualLength = a.Count - startIndex;
            }

            List<T> r = new List<T>(actualLength);
            for (int i = startIndex; i < startIndex + actualLength; i++) {
                r.Add(a[i]);
            }
            return r;
        }

        

        /// <summary>
        /// Deep copy with custom method call. the Duplicator returns the new duplicate.
        /// </summary>
        public static List<T> DeepCopy<T>(this List<T> a, Duplicater<T> d) {
            // Copies the whole list through d.
            return DeepCopy<T>(a, d, 0, a.Count);
        }
        public static List<T> DeepCopy<T>(this List<T> a, Duplicater<T> d, int startIndex) {
            return DeepCopy<T>(a, d, startIndex, null);
        }
        /// <summary>
        /// Same bounds as SubList, but each item is passed through d, so the copy holds whatever d
        /// returns.
        /// </summary>
        public static List<T> DeepCopy<T>(this List<T> a, Duplicater<T> d, int startIndex, int? length) {
            int actualLength;
            if (length.HasValue) {
                actualLength = Math.Min(a.Count - startIndex, length.Value);
            }
            else {
                actualLength = a.Count - startIndex;
            }

            List<T> r = new List<T>(actualLength);
            for (int i = startIndex; i < startIndex + actualLength; i++) {
                r.Add(d(a[i]));
            }
            return r;
        }

        /// <summary>
        /// Did all neighbors items return true in the condition test
        /// </summary>
       public static bool TrueForAllNeighbors<T>(this List<T> a, PredicateTwo<T> P, bool DefaultTrue) {
           // Lists with fewer than two items have no neighbour pairs, so the caller chooses the
           // result.
           if (a.Count < 2) { return DefaultTrue; }
           for (int i = 1; i < a.Count; i++) {
                if (!P(a[i - 1], a[i])) {
                       return false;
                   }
               }
           return true;
           }

        /// <summary>
        /// Break the array into portions on neighbors condition true. 
        /// </summary>
       public static List<List<T>> SplitOnTrue<T>(this List<T> a, PredicateTwo<T> P) {
           List<List<T>> r = new List<List<T>>();
           List<T> sub = new List<T>();
           r.Add(sub);
           if (a.Count > 0) { sub.Add(a[0]); }
           for (int i = 1; i < a.Count; i++) {
               if (P(a[i - 1], a[i])) {
                   sub = new List<T>();
                   r.Add(sub);
               }
               sub.Add(a[i]);
           }
            return r;
        
           
       }
       /// <summary>
       /// Keeps the groups with at least MinItemsCount items, in their original order. The inner
       /// lists are shared with the source, not copied.
       /// </summary>
       public static List<List<T>>RemoveOnLessItems<T>(this List<List<T>> a, int MinItemsCount)   {
           List<List<T>> result = new List<List<T>>();
            foreach(List<T> l in a){
                if(l.Count>=MinItemsCount){
                    result.Add(l);
                }
            }
           return result;
       }
       

        /// <summary>
        /// Removes duplicates after sorting, based on comparer.CompareTo()
        /// </summary>
       public static List<T> RemoveDuplicatesByComparer<T>(this List<T> a) where T: IComparable {
           List<T> r = new List<T>();
           if (a.Count > 0) { r.Add(a[0]); }
           if (a.Count > 1) {
               for (int i = 1; i < a.Count; i++) {
                   if (a[i - 1].CompareTo(a[i]) != 0) {
                       r.Add(a[i]);
                   }
               }
           }
           return r;
       }

        /// <summary>
        /// Returns the number of diferences between the comparing hash values.
        /// </summary>
       public static int Differences<T>(this List<T> a, ListGetItemHash<T> p) {
           Dictionary<string, int> d = new Dictionary<string, int>();
           string str;
           foreach (T item in a) {
               str = p(item);
               if (!d.ContainsKey(str)) {
                   d.Add(str, 1);
               }
               else {
                   d[str]++;
               }
           }
           return d.Count;
       }

        /// <summary>
        /// Are all the Hash values of the items different Than others
        /// </summary>
        public static bool AllDifferent<T>(this List<T> a, ListGetItemHash<T> p) {
            // Also true for an empty list, since 0 distinct equals Count 0.
            return (a.Differences(p) == a.Count);
        }
         
        /// <summary>
        /// Are all of the Hash values of the items One and the same.
        /// </summary>
        public static bool NoneDifferent<T>(this List<T> a, ListGetItemHash<T> p) {
            // False for an empty list, which has 0 distinct values.
            return (a.Differences(p) == 1);
        }
/// ////////////////////////////////////////////////////Find By Index///////////////////////////////////////////////
        /// <summary>
        /// Goes Back to recieve list of items and their indexes by condition. 
        /// </summary>
        /// <param name="beforeItem">The item in which to look back from.</param>
        public static PairCollection<T, int> FindIndexBefore<T>(this List<T> a, Predicate<T> p, T beforeItem) {
            return FindIndexBefore(a, p, a.IndexOf(beforeItem), null,null);
        }
        
        public static PairCollection<T, int> FindIndexBefore<T>(this List<T> a, Predicate<T> p, T beforeItem, int? maxDistance) {
            return FindIndexBefore(a, p, a.IndexOf(beforeItem), maxDistance, null);
        }
        
        public static PairCollection<T, int> FindIndexBefore<T>(this List<T> a, Predicate<T> p, T beforeItem, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            return FindIndexBefore(a, p, a.IndexOf(beforeItem), maxDistance, repeatIndicator);
        }
        
        public static PairCollection<T, int> FindIndexBefore<T>(this List<T> a, Predicate<T> p, int beforeIndex) {
            // This overload passes a.Count as the distance, so every earlier item is within range.
            return FindIndexBefore(a, p, beforeIndex, a.Count,null);
        }
        
        public static PairCollection<T, int> FindIndexBefore<T>(this List<T> a, Predicate<T> p, int beforeIndex, int? maxDistance) {
            return FindIndexBefore(a, p, beforeIndex, maxDistance, null);
        }
        /// <summary>
        /// Walks from beforeIndex-1 down to 0; beforeIndex itself is never returned. A
        /// repeatIndicator seeds the last id from a[beforeIndex], so a run of items sharing that id
        /// next to the start is skipped entirely.
        /// </summary>
        public static PairCollection<T, int> FindIndexBefore<T>(this List<T> a, Predicate<T> p, int beforeIndex, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            PairCollection<T, int> r = new PairCollection<T, int>();
            if (a.Count == 0) { return r; }
            // With an item-based overload, IndexOf returns -1 when the item is absent, and a[-1]
            // would then throw here when repeatIndicator is given.
            string lastRepeatIndicatorId = repeatIndicator==null?"":repeatIndicator(a[beforeIndex]);
            // maxDistance counts steps back from beforeIndex: with beforeIndex 10 and maxDistance
            // 3, indexes 9, 8 and 7 are visited. A null maxDistance scans to the start of the
            // list.
            for (int i = beforeIndex - 1; i >= 0 && (!maxDistance.HasValue || (beforeIndex - i) <= maxDistance.Value); i--) {
                // Only the first item of each run of equal ids is considered; the id is updated
                // only when it changes, so skipped repeats do not move the tracked id.
                if (repeatIndicator == null || repeatIndicator(a[i])!= lastRepeatIndicatorId) {
                    // The id is updated before the predicate test, so an item that fails p still
                    // ends its run and suppresses the repeats that follow it.
                    lastRepeatIndicatorId = repeatIndicator == null ? "" : repeatIndicator(a[i]);
                    if (p == null || p(a[i])) {
                        r.Add(a[i], i);
                    }
                }

            }
            return r;
        }
       
        

        /// <summary>
        /// Goes Forward to recieve list of items and their indexes by condition. 
        /// </summary>
        /// <param name="afterItem">The item in which to look forward from.</param>
        public static PairCollection<T, int> FindIndexAfter<T>(this List<T> a, Predicate<T> p, T afterItem) {
            return FindIndexAfter(a, p, a.IndexOf(afterItem), null, null);
        }
        
        public static PairCollection<T, int> FindIndexAfter<T>(this List<T> a, Predicate<T> p, T afterItem, int? maxDistance) {
            return FindIndexAfter(a, p, a.IndexOf(afterItem), maxDistance, null);
        }
        
        public static PairCollection<T, int> FindIndexAfter<T>(this List<T> a, Predicate<T> p, T afterItem, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            return FindIndexAfter(a, p, a.IndexOf(afterItem), maxDistance, repeatIndicator);
        }
        public static PairCollection<T, int> FindIndexAfter<T>(this List<T> a, Predicate<T> p, int afterIndex) {
            return FindIndexAfter(a, p, afterIndex, null, null);
        }
        
        public static PairCollection<T, int> FindIndexAfter<T>(this List<T> a, Predicate<T> p, int afterIndex, int? maxDistance) {
            return FindIndexAfter(a, p, afterIndex, maxDistance, null);
        }

        /// <summary>
        /// Mirror of FindIndexBefore going forward: afterIndex is excluded and results come back in
        /// ascending index order.
        /// </summary>
        public static PairCollection<T, int> FindIndexAfter<T>(this List<T> a, Predicate<T> p, int afterIndex, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            PairCollection<T, int> r = new PairCollection<T, int>();
            if (a.Count == 0) { return r; }
            string lastRepeatIndicatorId = repeatIndicator == null ? "" : repeatIndicator(a[afterIndex]);
            // Distance is i - afterIndex, so maxDistance 2 from index 4 visits indexes 5 and 6.
            for (int i = afterIndex + 1; i < a.Count && (!maxDistance.HasValue || ((i - afterIndex) <= maxDistance)); i++) {
                if (repeatIndicator == null || repeatIndicator(a[i]) != lastRepeatIndicatorId) {
                    lastRepeatIndicatorId = repeatIndicator == null ? "" : repeatIndicator(a[i]);
                    if (p == null || p(a[i])) {
                        r.Add(a[i], i);
                    }
                }
            }
            return r;
        }

       

        /// <summary>
        /// Goes in both directions from a given item.
        /// </summary>
        public static PairCollection<T, int> FindIndexBeforeAndAfter<T>(this List<T> a, Predicate<T> p, T item, int? maxDistance) {
            return FindIndexBeforeAndAfter(a, p, a.IndexOf(item), maxDistance, null);
        }
        public static PairCollection<T, int> FindIndexBeforeAndAfter<T>(this List<T> a, Predicate<T> p, T item, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            return FindIndexBeforeAndAfter(a, p, a.IndexOf(item), maxDistance, repeatIndicator);
        }
        
        public static PairCollection<T, int> FindIndexBeforeAndAfter<T>(this List<T> a, Predicate<T> p, int currentIndex, int? maxDistance) {
            return FindIndexBeforeAndAfter(a,p, currentIndex, maxDistance, null);
        }
        /// <summary>
        /// Results are the backward hits first, nearest to farthest, then the forward hits, nearest
        /// to farthest; the centre item is not included. The same maxDistance and repeat tracking
        /// apply to each direction separately.
        /// </summary>
        public static PairCollection<T, int> FindIndexBeforeAndAfter<T>(this List<T> a, Predicate<T> p, int currentIndex, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            PairCollection<T, int> r = FindIndexBefore(a, p, currentIndex, maxDistance, repeatIndicator);
            r.AddRange(FindIndexAfter(a, p, currentIndex, maxDistance, repeatIndicator));
            return r;
        }

        /// <summary>
        /// Looking in specific direction between two points
        /// </summary>
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, T currentItem, T destItem, int? maxDistance) {
            return FindIndexInDirection(a, null, a.IndexOf(currentItem), a.IndexOf(destItem), maxDistance, false, true, null);
        }
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, T currentItem, T destItem, int? maxDistance, bool includeStart, bool includeEnd) {
            return FindIndexInDirection(a, null, a.IndexOf(currentItem), a.IndexOf(destItem), maxDistance, includeStart, includeEnd, null);
        }
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, Predicate<T> p, T currentItem, T destItem, int? maxDistance) {
            return FindIndexInDirection(a, p, a.IndexOf(currentItem), a.IndexOf(destItem), maxDistance, false, true, null);
        }
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, Predicate<T> p, T currentItem, T destItem, int? maxDistance, bool includeStart, bool includeEnd) {
            return FindIndexInDirection(a, p, a.IndexOf(currentItem), a.IndexOf(destItem), maxDistance, includeStart, includeEnd, null);
        }
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, Predicate<T> p, T currentItem, T destItem, int? maxDistance, bool includeStart, bool includeEnd, ListGetItemHash<T> repeatIndicator) {
            return FindIndexInDirection(a, p, a.IndexOf(currentItem), a.IndexOf(destItem), maxDistance, includeStart, includeEnd, repeatIndicator);
        }
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, int currentIndex, int destIndex, int? maxDistance) {
            return FindIndexInDirection(a, null, currentIndex, destIndex, maxDistance, false, true, null);
        }
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, int currentIndex, int destIndex, int? maxDistance, bool includeStart, bool includeEnd) {
            return FindIndexInDirection(a, null, currentIndex, destIndex, maxDistance, includeStart, includeEnd, null);
        }
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, Predicate<T> p, int currentIndex, int destIndex, int? maxDistance) {
            return FindIndexInDirection(a, p, currentIndex, destIndex, maxDistance, false,true, null);
        }
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, Predicate<T> p, int currentIndex, int destIndex, int? maxDistance,bool includeStart, bool includeEnd) {
            return FindIndexInDirection(a, p, currentIndex, destIndex, maxDistance, includeStart, includeEnd, null);
        }
        /// <summary>
        /// Walks from currentIndex toward destIndex in whichever direction reaches it. includeStart
        /// and includeEnd add the two end points without testing them against p or the repeat rule.
        /// </summary>
        public static PairCollection<T, int> FindIndexInDirection<T>(this List<T> a, Predicate<T> p, int currentIndex, int destIndex, int? maxDistance,bool includeStart, bool includeEnd, ListGetItemHash<T> repeatIndicator) {
            PairCollection<T, int> r = new PairCollection<T, int>();
            if (a.Count == 0) { return r; }
            if (includeStart) {
                r.Add(a[currentIndex], currentIndex);
            }
            // When both indexes match, the start item is returned at most once and includeEnd is
            // ignored.
            if (currentIndex == destIndex) { return r; }
            string lastRepeatIndicatorId = repeatIndicator == null ? "" : repeatIndicator(a[currentIndex]);
            // dir is +1 or -1, so the one loop serves both directions.
            int dir = (currentIndex < destIndex) ? 1 : -1;
         
            // The loop stops before destIndex, so the end point is only added by includeEnd. It
            // also stops when the distance from currentIndex passes maxDistance, which can leave a
            // gap before the end point.
            for (int i = currentIndex + dir; i >= 0 && i < a.Count && i != destIndex && (!maxDistance.HasValue || (Math.Abs(currentIndex-i) <= maxDistance.Value)); i += dir) {
                if (repeatIndicator == null || repeatIndicator(a[i]) != lastRepeatIndicatorId) {
                    lastRepeatIndicatorId = repeatIndicator == null ? "" : repeatIndicator(a[i]);
                    if (p == null || p(a[i])) {
                        r.Add(a[i], i);
                    }
                }
            }
            // The end point is added even when maxDistance stopped the walk short of it.
            if (includeEnd) {
                r.Add(a[destIndex], destIndex);
            }
            return r;
        }

/// //////////////////////////////////////// find listItems ////////////////////////////////////////////////
        /// <summary>
        /// Wrapper to  FindIndexBefore()
        /// </summary>
        public static List<T> FindAllBefore<T>(this List<T> a, Predicate<T> p, T beforeItem, int? maxDistance) {
            return FindIndexBefore<T>(a, p,  beforeItem, maxDistance,null).GetListFromFirst();
        }
        public static List<T> FindAllBefore<T>(this List<T> a, Predicate<T> p, T beforeItem, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            return FindIndexBefore<T>(a, p, beforeItem, maxDistance, repeatIndicator).GetListFromFirst();
        }
        /// <summary>
        /// Wrapper to  FindIndexAfter()
        /// </summary>
        public static List<T> FindAllAfter<T>(this List<T> a, Predicate<T> p, T afterItem, int? maxDistance) {
            return FindIndexAfter<T>(a, p, afterItem, maxDistance, null).GetListFromFirst();
        }
        public static List<T> FindAllAfter<T>(this List<T> a, Predicate<T> p, T afterItem, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            return FindIndexAfter<T>(a, p, afterItem, maxDistance, repeatIndicator).GetListFromFirst();
        }
        /// <summary>
        /// Wrapper to FindIndexBeforeAndAfter()
        /// </summary>
        public static List<T> FindAllBeforeAndAfter<T>(this List<T> a, Predicate<T> p, T item, int? maxDistance) {
            return FindIndexBeforeAndAfter(a, p, item, maxDistance,null).GetListFromFirst();
        }
         public static List<T> FindAllBeforeAndAfter<T>(this List<T> a, Predicate<T> p, T item, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            return FindIndexBeforeAndAfter(a, p, item, maxDistance, repeatIndicator).GetListFromFirst();
        }

        /// <summary>
        ///  Finds item by index
        /// </summary>
        public static List<T> FindAllBefore<T>(this List<T> a, Predicate<T> p, int beforeIndex, int? maxDistance) {
            return FindIndexBefore<T>(a, p, beforeIndex, maxDistance).GetListFromFirst();
        }
        public static List<T> FindAllBefore<T>(this List<T> a, Predicate<T> p, int beforeIndex, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            return FindIndexBefore(a, p, beforeIndex, maxDistance, repeatIndicator).GetListFromFirst();
        }
        /// <summary>
        /// Finds item by index
        /// </summary>
        public static List<T> FindAllAfter<T>(this List<T> a, Predicate<T> p, int afterIndex, int? maxDistance) {
            return FindIndexAfter(a, p, afterIndex, maxDistance).GetListFromFirst();
        }
        public static List<T> FindAllAfter<T>(this List<T> a, Predicate<T> p, int afterIndex, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            return FindIndexAfter(a, p, afterIndex, maxDistance, repeatIndicator).GetListFromFirst();
        }
        /// <summary>
        /// Finds item by index
        /// </summary>
        public static List<T> FindAllBeforeAndAfter<T>(this List<T> a, Predicate<T> p, int currentIndex, int? maxDistance) {
            return FindIndexBeforeAndAfter(a, p, currentIndex, maxDistance,null).GetListFromFirst();
        }
        public static List<T> FindAllBeforeAndAfter<T>(this List<T> a, Predicate<T> p, int currentIndex, int? maxDistance, ListGetItemHash<T> repeatIndicator) {
            return FindIndexBeforeAndAfter(a, p, currentIndex, maxDistance, repeatIndicator).GetListFromFirst();
        }
       
        /// <summary>
        /// Item finding in direction
        /// </summary>
        public static List<T> FindAllInDirection<T>(this List<T> a, Predicate<T> p, T currentItem, T destItem, int? maxDistance) {
            return FindIndexInDirection(a, p, a.IndexOf(currentItem), a.IndexOf(destItem), maxDistance, false, true, null).GetListFromFirst();
        }
        public static List<T> FindAllInDirection<T>(this List<T> a, Predicate<T> p, T currentItem, T destItem, int? maxDistance, bool includeStart, bool includeEnd, ListGetItemHash<T> repeatIndicator) {
            return FindIndexInDirection(a, p, a.IndexOf(currentItem), a.IndexOf(destItem), maxDistance, includeStart, includeEnd, repeatIndicator).GetListFromFirst();
        }
        public static List<T> FindAllInDirection<T>(this List<T> a, Predicate<T> p, int currentIndex, int destIndex, int? maxDistance) {
            return FindIndexInDirection(a, p, currentIndex, destIndex, maxDistance, false,true, null).GetListFromFirst();
        }
        public static List<T> FindAllInDirection<T>(this List<T> a, Predicate<T> p, int currentIndex, int destIndex, int? maxDistance, bool includeStart, bool includeEnd, ListGetItemHash<T> repeatIndicator) {
            return FindIndexInDirection(a, p, currentIndex, destIndex, maxDistance, includeStart,includeEnd, repeatIndicator).GetListFromFirst();
        }

        /// <summary>
        /// Returns a list of Neighbours of an item
        /// </summary>
        public static List<T> FindNeighbours<T>(this List<T> a, T item) {
            int ind = a.IndexOf(item);
            if (ind < 0) { return new List<T>(); }
            return FindNeighbours(a, ind);
        }
        /// <summary>
        /// The list is treated as circular: index 0 gets the last item as its prior, and the last
        /// index gets item 0 as its next. For Count 5, index 0 yields a[4] and a[1].
        /// </summary>
        public static List<T> FindNeighbours<T>(this List<T> a, int index) {
            List<T> r = new List<T>();
            if (a.Count < 2) { return r; }
            // With two items, the single other item is returned once instead of twice.
            if (a.Count == 2) { r.Add(index == 0 ? a[1] : a[0]); return r; }
            r.Add(index == 0 ?a[a.Count-1]:a[index-1]);
            r.Add(index == a.Count - 1 ? a[0] : a[index+1]);

            return r;
        }

                
        /// <summary>
        /// Get list of items by filter condition
        /// </summary>
        public static List<T> FindNextItems<T>(this List<T> a, Predicate<T> p, int currentIndex, int maxCount, bool loop, bool allowDuplicates) {
            List<T> r = new List<T>();
            if (a.Count == 0) { return r; }

            int newIndex = currentIndex;
            // loopVar is set to 0 at the first wrap and raised by each hit. A second end-of-list
            // reached with no hit since the wrap ends the scan, so a list with no matches cannot
            // loop forever.
            int loopVar= 1;
            while(r.Count < maxCount) {
                if (newIndex >= a.Count) {
                    if (loopVar == 0) { return r;}
                    loopVar = 0;
                    if (!loop) { return r; } 
                    newIndex = 0;
                }
                // Without allowDuplicates, reaching currentIndex again after at least one hit
                // means every item was seen, so the scan stops there.
                if (!allowDuplicates && r.Count > 0 && newIndex == currentIndex) {
                    return r;
                 }
                if (p==null || p(a[newIndex])) {
                    r.Add(a[newIndex]);
                    loopVar++;
                
                }
                newIndex++;
            }
            return r;
        }

        /// <summary>
        /// finds the two nearest items in a sorted list in which a closet item exists - important to notice that this does not mean the chosen item is nearest.
        /// </summary>
         public static int FindNearestInSortedList<T>(this List<T> a, T value) where T: IComparer<T> { 
             // The result is valid only when the list is sorted ascending by this comparer.
             for (int i = 0; i < a.Count;i++) {
                 // The comparer is taken from the list item itself, so a[i] is passed as both the
                 // comparer and the left operand.
                 int res = a[i].Compare(a[i], value);
                 if (res >= 0) {
                     if (res == 0) {
                         return i;
                     }
                         return i-1;
                     
                 }
             }
             return a.Count-1;
         }
        
         /// <summary>
         /// finds the two nearest items in a sorted list in which a closet item exists - important to notice that this does not mean the chosen item is nearest.
         /// </summary>
         /// <param name="a">List of T items</param>
         /// <param name="value">item of T2 type</param>
         public static int FindNearestInSortedListEx<T, T2>(this List<T> a, T2 value) where T:IExtComparer<T, T2> {
             for (int i = 0; i < a.Count; i++) {
                 int res = a[i].Compare(a[i], value);
                 if (res >= 0) {
                     if (res == 0) {
                         return i;
                     }
                     return i - 1;

                 }
             }
             return a.Count - 1;
         }
/// //////////////////////////////////// XOR Helpers //////////////////////////////////////////
         /// <summary>
         /// Returns wether an item exists in the list by comparison
         /// </summary>
         public static bool IsIn<T>(this List<T> a, T value) where T : IComparable {
             for (int i = 0; i < a.Count; i++) {
                 if (a[i].CompareTo(value) == 0) { 
                     return true;
                 }
             }
             return false;
         }
         /// <summary>
         /// Returns whether any item exists in a corresponding array
         /// </summary>
         public static bool IsIn<T>(this List<T> a, T[] b) where T : IComparable {
             return SomeIn(a, b, 1);
         }
         /// <summary>
         /// Returns whether all items exist in a corresponding array
         /// </summary>
         public static bool AllIn<T>(this List<T> a, T[] b) where T : IComparable {
             // An empty array gives false.
             foreach (T item in b) {
                 if (!IsIn(a, item)) { return false; }
             }
             return b.Length > 0;
         }
         /// <summary>
         /// Returns wether the items in the provided array exist in the list , that the count is matched to the matches parameter.
         /// </summary>
         public static bool SomeIn<T>(this List<T> a, T[] b, int matches) where T : IComparable {
             int matched = 0;
             for (int i = 0; i < a.Count; i++) {
                 for (int j = 0; j < b.Length; j++) {
                     if (a[i].CompareTo(b[j]) == 0) {
                         matched++;
                         if (matched >= matches) {
                             return true;
                         }
                     }
                 }
             }
             return false;
         }

        /// ////////////////////////////// featured////////////////////////////////    
        /// <summary>
        /// pivoting a list of objects - so that the rows are columns and columns are rows
        /// </summary>
        public static List<T> Pivot<T>(this List<T> a, int Columns) {
            List<T> r = new List<T>(a.Count);
            int c = 0;
            
            // The float division is rounded up so that a partial last row still counts as a row:
            // 7/3 gives 3.
            int rows = Convert.ToInt32(Math.Ceiling((float)a.Count / (float)Columns));
            int addr = 0;
            for (int i = 0; i < rows * Columns; i++) {
                // After Columns items, the column counter wraps and the row offset moves down one.
                if (c == Columns) { c = 0; addr++; }
                if (rows * c + addr < a.Count) { r.Add(a[rows * c + addr]); }
                c++;
            }
            return r;
         }
        
        /// <summary>
        /// Returns an array of  a property of a given object list. To do that, you have to create a relevant FetchFieldDelegate so thet the Method can fetch the required prop
        /// </summary>
        /// <typeparam name="T">Source type</typeparam>
        /// <typeparam name="T2">Destination type</typeparam>
        /// <param name="ff">FetchFieldDelegate which defines where in a T object will the field be found and cast to cast T2 object.</param>
        /// <returns>cast expected</returns>
        public static T2[] PropertyAsArray<T, T2>(this List<T> a, FetchFieldDelegate<T, T2> ff ) {
            T2[] r = new T2[a.Count];
            for (int i = 0; i < a.Count;i++) {
                r[i] = ff(a[i]);
            }
            return r;
        }


        /// <summary>
        /// Finds start index of a sequence in a given collection
        /// </summary>
        public static int IndexOfSequence<T>(this List<T> a, List<T> Sequence) {
            // The scan stops while the sequence still fits. An empty sequence matches at 0.
            for (int i = 0; i + Sequence.Count <= a.Count; i++) {
                int matched = 0;
                // Equals is called on the list item, so a null item throws here.
                while (matched < Sequence.Count && a[i + matched].Equals(Sequence[matched])) { matched++; }
                if (matched == Sequence.Count) { return i; }
            }
            return -1;
        }
        /// <summary>
        /// Finds start index of a sequence in a given collection
        /// </summary>
        public static int IndexOfSequence<T>(this List<T> a, T[] Sequence) {
            for (int i = 0; i + Sequence.Length <= a.Count; i++) {
                int matched = 0;
                while (matched < Sequence.Length && a[i + matched].Equals(Sequence[matched])) { matched++; }
                if (matched == Sequence.Length) { return i; }
            }
            return -1;
        }
        /// <summary>
        /// Converts a list of objects to text - equivalent to calling ToString() on all items , separated by the Divider
        /// </summary>
        public static string ToText<T>(this List<T> a) {
            // The default divider is CR LF.
            return ToText(a, "\r\n");
        }
           
        /// <summary>
        /// Converts a list of objects to text - equivalent to calling ToString() on all items , separated by the Divider
        /// </summary>
        public static string ToText<T>(this List<T> a, string Divider) {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < a.Count; i++) {
                // Dividers go only between items, so there is none at the end. A null item throws
                // on ToString.
                sb.Append(a[i].ToString());
                if (i < a.Count - 1) {
                    sb.Append(Divider);
                }
            }

            return sb.ToString();

        }

        
        /// <summary>
        /// Returns a list where all items were not found in a given supplemental list
        /// </summary>
        public static List<T> Inverse<T>(this List<T> a, List<T> OtherList) {
            List<T> r = new List<T>();
            foreach(T item in a)  {
                // Membership uses IndexOf, so each test is a linear scan of OtherList.
                if(OtherList.IndexOf(item)<0){
                    r.Add(item);
                }
            }
            return r;
        }
        /// <summary>
        /// Process a condition over all of the items of a list, returning the number of items for which the condition was met.
        /// </summary>
        public static int NumberOf<T>(this List<T> a, Predicate<T> P) {
            int Num = 0;
            foreach (T item in a) {
                if (P(item)) {
                    Num++;
                }
                
            }
            return Num;
        }

        /// <summary>
        /// Finds the index of the item with the maximum value
        /// </summary>
        public static int MaxIndex<T>(this List<T> a, Calcer<T> C) {
            double maxval=double.MinValue;
            int retVal = -1;
            for (int i = 0; i < a.Count;i++ ) {
                double val = C(a[i]);
                if (val > maxval) {
                    maxval = val;
                    retVal = i;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Finds the index of the item with the minimum value
        /// </summary>
        public static int MinIndex<T>(this List<T> a, Calcer<T> C) {
            // Same as MaxIndex for the lowest value. A list whose values are all double.MaxValue
            // returns -1, since none is strictly lower.
            double minval = double.MaxValue;
            int retVal = -1;
            for (int i = 0; i < a.Count; i++) {
                double val = C(a[i]);
                if (val < minval) {
                    minval = val;
                    retVal = i;
                }
            }
            return retVal;
        }


        /// ///////////////////////////// Grouping /////////////////////////////////////////////////

        public static List<List<T2>> GroupBy<T, T2>(this List<T2> a, PredicateGeneric<T,T2> P) {
            Dictionary<T, int> hashDict = new Dictionary<T, int>();
            List<List<T2>> ret = new List<List<T2>>();

            foreach (T2 item in a) {
                T i = P(item);
                if (!hashDict.ContainsKey(i)) {
                    hashDict.Add(i, ret.Count);
                    ret.Add(new List<T2>());
                }
                ret[hashDict[i]].Add(item);
            }
            return ret; 
        }



        /// <summary>
        /// returns wether items exist in the given list and that the content is of the exact same amount of the corresponding items.
        /// </summary>
        public static bool ContentEqual<T>(this List<T> a, List<T> arr) {
            // Order matters: the same items in another order are not equal.
            if (a.Count != arr.Count) { return false; }
            for (int i = 0; i < a.Count;i++) {
                if (!a[i].Equals(arr[i])) {
                    return false;
                }
            }
            return true;
        }
        public static bool ContentEqual<T>(this List<T> a, List<T> arr, PredicateTwo<T> P){
            if (a.Count != arr.Count) { return false; }
            for (int i = 0; i < a.Count; i++) {
                if (!P(a[i], arr[i])) {
                    return false;
                }
            }
            return true;
        }


/// /////////////////////////// Collect /////////////////////////////////////
        public static bool Exists2<T, T2>(this List<T> a, T2 find, Predicate2<T, T2> P) {
            foreach (T item in a) {
                if (P(item, find)) {
                    return true;
                }
             }
            return false;
        }

        public static T Find2<T, T2>(this List<T> a, T2 find, Predicate2<T, T2> P) {
            foreach (T item in a) {
                if (P(item, find)) {
                    return item;
                }
            }
            // With no match this returns default(T), which for value types cannot be told apart
            // from a real match.
            return default(T);
        }


        /// <summary>
        /// Returns index of a found item
        /// </summary>
        public static int FindIndex2<T, T2>(this List<T> a,T2 find, Predicate2<T, T2> P) {
            for (int i = 0; i < a.Count; i++) {
                if (P(a[i], find)) {
                    return i;
                }
            }
        return -1;
        }


        /// <summary>
        /// Get listed order of items in list according to property defined in T2 array ,while using Predicate2 to compare between the list items in T and the values in T2 array and  
        /// </summary>
        /// <typeparam name="T">T object member</typeparam>
        /// <typeparam name="T2">T2 object array member</typeparam>
        /// <param name="P">Compare between the list item member of T and the value defined from the T2 items array </param>
        public static List<T> Collect<T, T2>(this List<T> a,  T2[] b, Predicate2<T, T2> P) {
            List<T> r = new List<T>();
            for (int i = 0; i < b.Length; i++) {

                int index = FindIndex2(a, b[i], P);
                if (index > -1) {
                    r.Add(a[index]);
                }

            }
            return r;
        }
        /// <summary>
        /// Get the list of T items as they are depicted by order in T2 enum array
        /// </summary>
        public static List<T> CollectFromEnumArray<T, T2>(this List<T> a, T2[] b) { 
            List<T> r = new List<T>(b.Length);

            for (int i = 0; i < b.Length; i++) {
                // Each enum value is converted to its int value and used as an index into the
                // list, so every value must be within 0 to Count-1.
                r.Add(a[(int)(Convert.ChangeType(b[i],typeof(int)))]);
            }
            return r;
        }
        


/// /////////////////////// Difference indicator ///////////////

       /// <summary>
        /// Tests if a difference is detected accross the sequence of the differenceIndicator - 
        /// 
        /// </summary>
        /// <typeparam name="T">List Type</typeparam>
        /// <param name="a">List</param>
        /// <param name="differenceIndicator">HashId Parameter that indicates the text to compare for or no difference</param>
        public static bool XOR<T>(this List<T> a, ListGetItemHash<T> differenceIndicator) {
            // An empty list counts as no difference; true comes only when some id differs from the
            // first item's id.
            if (a.Count == 0) { return false; }
            string id = differenceIndicator(a[0]);
            for (int i = 1; i < a.Count; i++) {
                if (differenceIndicator(a[i]) != id) {
                    return true;
                }
            }
            return false;
        }
    }
}
