using System;

namespace RENNOTIA
{
	/// <summary>
	/// Orders implementations found by reflection (SGTypeExtention.EnumerateOrderedImplementations):
	/// lower Order first.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public class SGOrderAttribute : Attribute
	{
		private int m_order;

		public SGOrderAttribute(int order)
		{
			m_order = order;
		}

		public int Order
		{
			get { return m_order; }
		}
	}
}
