using System;
using System.Collections.Generic;
using System.Reflection;

namespace TorraVex
{
    #region IndexedListIndexer

    /// <summary>
    /// Maps a property value to the list position of the item that holds it.
    /// </summary>
    public class IndexedListIndexer : Dictionary<object, int>
    {
    }
    #endregion

    #region IndexedList<T>

    /// <summary>
    /// A List that One, or more Properties indexed
    /// </summary>
    /// <typeparam name="T">Item type of the List</typeparam>
    /// <remarks>
    /// You must call <see cref="TorraVex.IndexedList<T>.PrepareIndexes"/> after one, or more Items were changed later
    /// This class is abstract, because you need inherite it, and make One page with all List access functions.
    /// Because if you don't overwrite <see cref="TorraVex.IndexedList<T>.Add"/>, User can call List<T>.Add() and fill the List without Index-Update
    /// </remarks>
    public abstract class IndexedList<T> : List<T>
    {
        /// <summary>
        /// While this is true, no index entries are written and PrepareIndexes returns without
        /// rebuilding.
        /// </summary>
        private bool _indexSuspended;

        /// <summary>
        /// all indexs
        /// </summary>
        protected IndexedListIndexer[] _indexes;

        private string[] _indexPropertyNames;
        private PropertyInfo[] _indexPropertyInfos;

        #region constructors

        /// <summary>
        /// Initializes a new Instance of IndexedList
        /// </summary>
        /// <param name="IndexPropertyNames">Name of the Property(s) which index</param>
        public IndexedList(params string[] IndexPropertyNames)
        {
            this._indexPropertyNames = IndexPropertyNames;
            this.CreateIndexInformation();
        }

        private void CreateIndexInformation()
        {
            this._indexes = new IndexedListIndexer[this._indexPropertyNames.Length];
            this._indexPropertyInfos = new PropertyInfo[this._indexPropertyNames.Length];
            for (int i = 0; i < this._indexPropertyNames.Length; i++)
            {
                this._indexes[i] = new IndexedListIndexer();
                BindingFlags bf = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.GetProperty;
                // GetProperty returns null for a name that does not exist. The failure then shows
                // up on the first indexed Add, not here.
                this._indexPropertyInfos[i] = typeof(T).GetProperty(this._indexPropertyNames[i], bf);
            }
        }

        #endregion

        #region indexmethods

        /// <summary>
        /// Re-Builds the Index
        /// </summary>
        public void PrepareIndexes()
        {
            // The rebuild is skipped while indexing is suspended; ResumeIndexes clears the flag
            // and then rebuilds.
            if (this._indexSuspended) return;
            int j;
            for (j = 0; j < this._indexPropertyNames.Length; j++)
            {
                this._indexes[j].Clear();
            }
            int i = 0;
            foreach (T item in this)
            {
                // Each item is indexed at its current position, so indexes built earlier are
                // corrected after inserts or removals.
                this.AddIndexEntry(item, i);
                i++;
            }
        }

        /// <summary>
        /// Suspends indexing for performance reasons
        /// </summary>
        public void SuspendIndexes()
        {
            this._indexSuspended = true;
        }

        /// <summary>
        /// Resumes indexing and re-builds indexes (if something changed) 
        /// </summary>
        public void ResumeIndexes()
        {
            // Rebuilds only if indexing was actually suspended, so calling this twice does not
            // rebuild twice.
            if (this._indexSuspended)
            {
                this._indexSuspended = false;
                this.PrepareIndexes();
            }
        }

        #endregion

        #region listoperation-overrides

        private void AddIndexEntry(T item, int Index)
        {
            if (this._indexSuspended) return;
            for (int i = 0; i < this._indexPropertyNames.Length; i++)
            {
                // Dictionary.Add throws on a duplicate key, so two items with the same indexed
                // value cannot both be indexed. A null value also throws.
                this._indexes[i].Add(this._indexPropertyInfos[i].GetValue(item, null), Index);
            }
        }

        /// <summary>
        /// See:  <see cref=" System.Collections.Generic.List<T>.Add"/>
        /// </summary>
        public void Add(T item)
        {
            // Indexes the item before adding it, using Count as its future position. If a
            // duplicate key throws, the item is never added to the list.
            this.AddIndexEntry(item, this.Count);
            base.Add(item);
        }

        /// <summary>
        /// See:  <see cref=" System.Collections.Generic.List<T>.AddRange"/>
        /// </summary>
        public void AddRange(IEnumerable<T> collection)
        {
            foreach (T o in collection)
            {
                this.Add(o);
            }
        }

        /// <summary>
        /// See:  <see cref="System.Collections.Generic.List<T>.Insert"/>
        /// </summary>
        public void Insert(int index, T item)
        {
            // Does not touch the indexes. Every entry after index keeps a stale position until
            // PrepareIndexes is called.
            base.Insert(index, item);
        }

        /// <summary>
        /// See:  <see cref="System.Collections.Generic.List<T>.InsertRange"/>
        /// </summary>
        public void InsertRange(int index, IEnumerable<T> collection)
        {
            base.InsertRange(index, collection);
        }

        /// <summary>
        /// See:  <see cref="System.Collections.Generic.List<T>.Remove"/>
        /// </summary>
        public void Remove(T item)
        {
            // Leaves the indexes unchanged, so the removed item and the shifted positions remain
            // in them until PrepareIndexes is called.
            base.Remove(item);
        }

        /// <summary>
        /// See:  <see cref="System.Collections.Generic.List<T>.RemoveAt"/>
        /// </summary>
        public void RemoveAt(int index)
        {
            base.RemoveAt(index);
        }

        /// <summary>
        /// See:  <see cref="System.Collections.Generic.List<T>.RemoveRange"/>
        /// </summary>
        public void RemoveRange(int index, int count)
        {
            base.RemoveRange(index, count);
        }
        #endregion

        /// <summary>
        /// Moves one Member to another Index
        /// </summary>
        /// <param name="oldindex">The index from the Member</param>
        /// <param name="newindex">The index where the Member should move to</param>
        public void Move(int oldindex, int newindex)
        {
            T item = this[oldindex];
            // These calls go through the unindexed Insert and RemoveAt, so the indexes are stale
            // after a Move.
            this.RemoveAt(oldindex);
            this.Insert(newindex, item);
        }
    }
    #endregion
}
