/*
 * Holds an int together with its negation, so that a mismatch between the two shows that the value
 * was changed without the paired field being updated. The constructor, SetValue and every
 * arithmetic operator set both fields together, but writing the public fields directly bypasses
 * that. Comparison, equality and hashing read only value, and the implicit conversions let the
 * struct be used wherever an int is expected.
 */
using UnityEngine;
using System.Security.Cryptography;

namespace RENNOTIA.Foundation 
{
	public struct GhostedInteger
	{
		/// <summary>
		/// The stored value; assigning it directly leaves ghostVal stale until UpdateGhostVal runs.
		/// </summary>
		public int value;
		/// <summary>
		/// Mirror of value, kept equal to its negation; for example, value 5 pairs with ghostVal
		/// -5.
		/// </summary>
		public int ghostVal;
		
		//Constructor
		public GhostedInteger(
			int i)
		{
			value = i;
			ghostVal = (-1)*i;
		}

		//Support functions
		public override int GetHashCode()
		{
			// The hash is the value itself, which matches Equals comparing value alone.
			return value;
		}

		public override bool Equals(
			object obj)
		{
			if(obj == null) { return false; }
			if(!(obj is GhostedInteger)) { return false; }
			GhostedInteger gi = (GhostedInteger) obj;
			return (value == gi.value);	
		}

		/// <summary>
		/// Compares value only, so a pair whose ghostVal has gone stale still equals a consistent
		/// one with the same value.
		/// </summary>
		public bool Equals(
			GhostedInteger g)
		{
			if((object)g == null) { return false; }
			return value == g.value; 		
		}
		
		public int GetValue(
			)
		{
			return value;
		}

		public void SetValue(
			int i)
		{
			value = i;
			UpdateGhostVal();
		}

		public void UpdateGhostVal()
		{
			// In C#'s default unchecked context, negating int.MinValue wraps back to int.MinValue,
			// and IsValid still reports true for that pair.
			ghostVal = (-1)*value;
		}
		
		public bool IsValid(
			)
		{
			// For example, with value 5 and ghostVal -5 the check gives 5 == 5, which is true;
			// after a direct write of 7 to value, ghostVal is still -5 and the check fails. The
			// default struct (0, 0) is valid.
			return (value == (-1)*ghostVal);
		}

		//Operators
		public static GhostedInteger operator + (
			GhostedInteger g1,
			GhostedInteger g2)
		{
			GhostedInteger g3 = new GhostedInteger();
			// Sums wrap on overflow, and SetValue derives ghostVal from the wrapped result, so the
			// new instance is always consistent.
			g3.SetValue(g1.value + g2.value);
			return g3; 
		}

		public static GhostedInteger operator + (
			GhostedInteger g1,
			int i)
		{
			GhostedInteger g2 = new GhostedInteger();
			g2.SetValue(g1.value + i);
			return g2; 
		}

		public static GhostedInteger operator - (
			GhostedInteger g1,
			GhostedInteger g2)
		{
			GhostedInteger g3 = new GhostedInteger();
			g3.SetValue(g1.value - g2.value);
			return g3; 
		}
		
		public static GhostedInteger operator - (
			GhostedInteger g1,
			int i)
		{
			GhostedInteger g2 = new GhostedInteger();
			g2.SetValue(g1.value - i);
			return g2; 
		}

		public static bool operator > (
			GhostedInteger g1,
			GhostedInteger g2)
		{
			return g1.value > g2.value; 
		}
		
		public static bool operator > (
			GhostedInteger g1,
			int i)
		{
			return g1.value > i; 
		}

		public static bool operator > (
			int i,
			GhostedInteger g1)
		{
			return i > g1.value; 
		}
		
		public static bool operator < (
			GhostedInteger g1,
			GhostedInteger g2)
		{
			return g1.value < g2.value; 
		}
		
		public static bool operator < (
			GhostedInteger g1,
			int i)
		{
			return g1.value < i; 
		}
		
		public static bool operator < (
			int i,
			GhostedInteger g1)
		{
			return i < g1.value; 
		}

		public static bool operator >= (
			GhostedInteger g1,
			GhostedInteger g2)
		{
			return g1.value >= g2.value; 
		}
		
		public static bool operator >= (
			GhostedInteger g1,
			int i)
		{
			return g1.value >= i; 
		}

		public static bool operator >= (
			int i,
			GhostedInteger g1)
		{
			return i >= g1.value; 
		}
		
		public static bool operator <= (
			GhostedInteger g1,
			GhostedInteger g2)
		{
			return g1.value <= g2.value; 
		}
		
		public static bool operator <= (
			GhostedInteger g1,
			int i)
		{
			return g1.value <= i; 
		}
		
		public static bool operator <= (
			int i,
			GhostedInteger g1)
		{
			return i <= g1.value; 
		}

		/// <summary>
		/// Ignores ghostVal, so equality says nothing about validity.
		/// </summary>
		public static bool operator == (
			GhostedInteger g1,
			GhostedInteger g2)
		{
			return g1.value == g2.value; 
		}
		
		public static bool operator == (
			GhostedInteger g1,
			int i)
		{
			return g1.value == i; 
		}
		
		public static bool operator == (
			int i,
			GhostedInteger g1)
		{
			return i == g1.value; 
		}

		public static bool operator != (
			GhostedInteger g1,
			GhostedInteger g2)
		{
			return !(g1.value == g2.value); 
		}
		
		public static bool operator != (
			GhostedInteger g1,
			int i)
		{
			return !(g1.value == i); 
		}
		
		public static bool operator != (
			int i,
			GhostedInteger g1)
		{
			return !(i == g1.value); 
		}

		/// <summary>
		/// Goes through the constructor, so a converted int always starts with a matching ghostVal.
		/// </summary>
		public static implicit operator GhostedInteger( int i ) {
			return new GhostedInteger( i );
		}
		
		public static implicit operator int( GhostedInteger g ) {
			// Drops ghostVal without checking IsValid.
			return g.value;
		}
	}
}
