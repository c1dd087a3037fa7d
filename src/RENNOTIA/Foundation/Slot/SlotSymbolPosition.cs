/*
 * Holds a mutable reel/row cell on a slot grid with value equality, so Equals, == and the hash
 * treat two instances naming the same cell as one, as dictionary or set keys need.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	public class SlotSymbolPosition {
		
		public int reel;
		public int row;
		
		public SlotSymbolPosition() {
			reel = 0;
			row = 0;
		}
		
		public SlotSymbolPosition(int reel, int row) {
			this.reel = reel;
			this.row = row;
		}
		
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			};
			
			SlotSymbolPosition ssp = obj as SlotSymbolPosition;
			// Casting to object makes this a plain reference check rather than a call to the
			// overloaded ==.
			if ((object)ssp == null) {
				return false;
			}
			
			return (reel == ssp.reel) && (row == ssp.row);
		}
		
		public override int GetHashCode() {
			// Reel 2, row 3 gives 8192 | 3 = 8195; rows from 0 to 4095 stay clear of the reel
			// bits.
			return (reel << 12) | row;
		}
		
		public override string ToString() {
			return string.Format("Reel: " + reel + " Row: " + row);
		}
	
		/// <summary>
		/// The fields are public and mutable, so a copy keeps edits away from an instance used as a
		/// key.
		/// </summary>
		public SlotSymbolPosition Clone() {
			SlotSymbolPosition result = new SlotSymbolPosition(reel, row);
			return result;
		}
		
		#region Operator overloading
		public static bool operator ==(SlotSymbolPosition a, SlotSymbolPosition b)
	    {
	        // If both are null, or both are same instance, return true.
	        if (System.Object.ReferenceEquals(a, b))
	        {
	            return true;
	        }
	
	        // If one is null, but not both, return false.
	        if (((object)a == null) || ((object)b == null))
	        {
	            return false;
	        }
	
	        // Return true if the fields match:
			return (a.reel == b.reel) && (a.row == b.row);
	    }
		
		public static bool operator !=(SlotSymbolPosition a, SlotSymbolPosition b)
	    {
	        return !(a == b);
	    }
		#endregion
	}

}
