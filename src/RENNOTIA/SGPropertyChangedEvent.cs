using System;
using System.Collections.Generic;

namespace RENNOTIA
{
	/// <summary>
	/// A value that tells when it changes: setting Value to something different raises OnChanged
	/// with the old and the new value. Written to JSON as the plain value
	/// (SGPropertyChangedEventConverter).
	/// </summary>
	public class SGPropertyChangedEvent<T>
	{
		private T m_value;

		public event Action<T, T> OnChanged;

		public SGPropertyChangedEvent()
		{
		}

		public SGPropertyChangedEvent(T value)
		{
			m_value = value;
		}

		public T Value
		{
			get { return m_value; }
			set
			{
				if (EqualityComparer<T>.Default.Equals(m_value, value))
				{
					return;
				}
				T old = m_value;
				m_value = value;
				if (OnChanged != null)
				{
					OnChanged(old, value);
				}
			}
		}

		public static implicit operator T(SGPropertyChangedEvent<T> property)
		{
			return (property != null) ? property.Value : default(T);
		}

		public override string ToString()
		{
			return (m_value != null) ? m_value.ToString() : string.Empty;
		}
	}
}
