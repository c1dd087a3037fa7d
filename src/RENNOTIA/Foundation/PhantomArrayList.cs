/*
 * Wraps one private List<T> and forwards every list, stack-like and queue-like operation to it, so
 * all members share that single list. The push and pop methods treat index 0 as the front and
 * Count - 1 as the back. Equals compares position by position, and Shuffle draws from
 * UnityEngine.Random, so its order follows Unity's random state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class PhantomArrayList<T> : IEnumerable, IEnumerable<T>
	{
		private List<T> arrayList;

		/// <summary>
		/// The non-generic enumerator forwards to the generic one, so foreach gives the same order
		/// either way.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}

		public PhantomArrayList ()
		{
			arrayList = new List<T>();
		}
		
		public PhantomArrayList (int capacity)
		{
			arrayList = new List<T>(capacity);
		}
		
		public PhantomArrayList (T[] values)
		{
			arrayList = new List<T>(values);
		}

		public int Count {
			get 
			{	
				return arrayList.Count;
			}
		}
		
		public T this[int index] {
			get { 
                return arrayList[index];
			}
			set {
				arrayList[index] = value;
			}
		}

		public IEnumerator<T> GetEnumerator ()
		{
			return arrayList.GetEnumerator ();
		}
		
		/// <summary>
		/// The comparison depends on order: [1,2] and [2,1] are not equal. The loop stops at the
		/// first mismatch.
		/// </summary>
		public bool Equals(PhantomArrayList<T> pList) {
			if (pList == null) {
				return false;
			}
			
			if (Count != pList.Count) {
				return false;
			}
			
			bool equal = true;
			for (int i = 0 ; equal && i < Count ; i++) {
				if (!this[i].Equals(pList[i])) {
					equal = false;
				}
			}
			
			return equal;
		}
		
		public void Add(T o) {
			this.arrayList.Add(o);
		}
		
		public void Insert(int pos, T o) {
			this.arrayList.Insert(pos, o);
		}
		
		public void Remove(T o) {
			this.arrayList.Remove(o);
		}
		
		public void RemoveAt(int pos) {
			this.arrayList.RemoveAt(pos);
		}

        /// <summary>
        /// Returns the same value as Count.
        /// </summary>
        public int Size()
        { return this.arrayList.Count; }

        public bool IsEmpty()
        {
			if (arrayList.Count > 0)
				return false;
			
			return true;
        }

        public void Clear()
        { this.arrayList.Clear(); }
				
		public bool Contains(T o) {
			return arrayList.Contains(o);
		}
		
		public int IndexOf(T o) {
			return arrayList.IndexOf(o);
		}
		
		public void PushBack(T o) {
			arrayList.Add(o);
		}
		
		public void PushFront(T o) {
			arrayList.Insert(0, o);
		}
		
		/// <summary>
		/// On an empty list, Count - 1 is -1, so the List indexer throws before anything is
		/// removed.
		/// </summary>
		public T PopBack() {
            T o = arrayList[arrayList.Count - 1];

            arrayList.RemoveAt(arrayList.Count - 1);

            return o;
		}
		
		/// <summary>
		/// Removing index 0 shifts every remaining element down by one.
		/// </summary>
		public T PopFront() {
            T o = arrayList[0];

            arrayList.RemoveAt(0);
			return o;
		}
		
		public T First() {
            return arrayList[0];
		}
		
		public T Last() {
            return arrayList[arrayList.Count - 1];
		}

        /// <summary>
        /// Fisher–Yates shuffle. Range(int,int) excludes its upper bound, so i + 1 lets an element
        /// stay in place. For three elements, i=2 picks from 0..2, then i=1 picks from 0..1.
        /// </summary>
        public void Shuffle()
        {
            for (int i = arrayList.Count - 1; i > 0; i--)
            {
                T tmp = arrayList[i];
                int swapIndex = UnityEngine.Random.Range(0, i + 1);
                arrayList[i] = arrayList[swapIndex];
                arrayList[swapIndex] = tmp;
            }
        }
		
		public void Reverse() {
            arrayList.Reverse();
		}
		
        /// <summary>
        /// Removes trimCount elements starting at startingIndex. It throws if that range runs past
        /// Count.
        /// </summary>
        public void Trim(int startingIndex, int trimCount)
        {
            arrayList.RemoveRange(startingIndex, trimCount);
        }
		
		public void AddRange(IEnumerable<T> collection) {
			arrayList.AddRange(collection);
		}

        public static PhantomArrayList<T> RepeatedDefault(int count)
        {
            return PhantomArrayList<T>.Repeated(default(T), count);
        }

        /// <summary>
        /// Repeated(7, 3) presizes the list to 3 and yields [7, 7, 7].
        /// </summary>
        public static PhantomArrayList<T> Repeated(T value, int count)
        {
            PhantomArrayList<T> plist = new PhantomArrayList<T>(count);
            plist.AddRange(Enumerable.Repeat(value, count));
            return plist;
        }

        public T[] ToArray()
        { return arrayList.ToArray(); }

        public T At(int index)
        { return arrayList[index]; }
		
		public void ReplaceAt(int idx, T o) {
			arrayList[idx] = o;
		}
		
		public void Sort(Comparison<T> sortingFunction) {
			arrayList.Sort(sortingFunction);
		}

        /// <summary>
        /// Shallow copy: reference-type elements are shared with the new list.
        /// </summary>
        public PhantomArrayList<T> CreateCopy()
        {
            PhantomArrayList<T> res = new PhantomArrayList<T>();
            foreach (T tmp in arrayList)
            {
                res.Add(tmp);
            }
            return res;
        }
	}
}
