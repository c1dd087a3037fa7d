/*
 * Keeps an ordered list of prizes and hands them out one at a time through a cursor. It can also
 * shuffle the list or deep-copy it. GetNext and CheckNext return clones, so callers never hold the
 * list's own entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot
{
	[JsonObject(MemberSerialization.OptIn)]
	public class PhantomPrizeList<T> where T : IPrize<T>
	{
		/// <summary>
		/// Index of the next prize GetNext returns. It is not marked for serialization.
		/// </summary>
		protected int iPickEnumerator;
		
		[JsonProperty]
		protected List<T> _prizes = new List<T>();
		
		
		
		public PhantomPrizeList()
		{
			iPickEnumerator = 0;
		}
		
		
		
		public List<T> prizes
		{
			get { return _prizes; }
		}
		
		
		
		public virtual void Add(T iPrize)
		{
			_prizes.Add(iPrize);
		}
		
		
		
		public virtual void Clear()
		{
			Reset();
			_prizes.Clear();
		}
		
		
		
		public bool IsEmpty()
		{
			return ( _prizes.Count == 0 );
		}
		
		
		
		public T GetNext()
		{
			// Past the end, this returns default(T) and leaves the cursor unchanged.
			if( iPickEnumerator >= _prizes.Count ) {
				return default(T);
			}
			
			
			
			return _prizes[iPickEnumerator++].Clone();
		}
		
		
		
		public T CheckNext()
		{
			int iIndex = iPickEnumerator;
			
			if( iIndex >= _prizes.Count ) {
				return default(T);
			}

			
			
			return _prizes[iIndex].Clone();
		}
		
		
		
		public void Reset()
		{
			iPickEnumerator = 0;
		}
		
		
		
		public void Shuffle()
		{
			// This is a Fisher–Yates shuffle. The int Range excludes its upper bound, so when c=3
			// it picks 0..3, which lets an element stay in place.
			for( int c = _prizes.Count - 1; c > 0; c-- ) {
				int rngI = UnityEngine.Random.Range(0, c+1);
				T temp = _prizes[rngI];

				_prizes[rngI] = _prizes[c];
				_prizes[c] = temp;
			}
		}
		
		
		
		/// <summary>
		/// The copy's cursor starts at 0 whatever this list's cursor is.
		/// </summary>
		public virtual PhantomPrizeList<T> Clone()
		{
			PhantomPrizeList<T> clonedList = new PhantomPrizeList<T>();
			
			foreach( T objPrize in _prizes ) {
				clonedList.Add(objPrize.Clone());
			}
			
			return clonedList;
		}
	}
}
