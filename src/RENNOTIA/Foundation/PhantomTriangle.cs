/*
 * Groups three PhantomPoint corners, a, b and c, into one triangle struct.
 */
using UnityEngine;

namespace RENNOTIA.Foundation {
	public struct PhantomTriangle
	{
		public PhantomPoint a;
		public PhantomPoint b;
		public PhantomPoint c;

		public PhantomTriangle(PhantomPoint newA, PhantomPoint newB, PhantomPoint newC)     
		{
			this.a = newA;
			this.b = newB;
			this.c = newC;
		}

		/// <summary>
		/// Overwrites all three corners in place, as the constructor does, so an existing triangle
		/// can be refilled.
		/// </summary>
		public void Init (PhantomPoint newA, PhantomPoint newB, PhantomPoint newC) 
		{
			this.a = newA;
			this.b = newB;
			this.c = newC;
		}
	}
}
