using UnityEngine;
using System;

namespace RENNOTIA
{
	/// <summary>
	/// A generic class to hold another generic type associated with an order
	/// </summary>
	public class SGOrderedContainer<T,U> : IComparable<SGOrderedContainer<T,U>> 
		where T : IComparable
	{
		private T m_order;
		private U m_value;

		public SGOrderedContainer(T order, U value)
		{
			Order = order;
			Value = value;
		}
		
		public T Order { 
			get { return m_order; }
			private set { m_order = value; } 
		}
		
		public U Value {
			get { return m_value; } 
			private set { m_value = value; } 
		}

		public U Item { get { return Value; } }
		
		/// <summary>
		/// Any instance sorts after null; the comparison uses Order only, so equal orders compare
		/// as 0 whatever their values.
		/// </summary>
		public int CompareTo(SGOrderedContainer<T, U> other)
		{
			if(other == null) return 1;
			return this.Order.CompareTo(other.Order);
		}
	} 
}
