namespace RENNOTIA
{
	/// <summary>
	/// A keyed object that is one plain value (a number, a string ...): it is written to JSON as
	/// that value and rebuilt from it through the constructor taking it.
	/// </summary>
	public abstract class SGConvertibleKeyObject<T> : SGKeyObject
	{
		private T m_value;

		protected SGConvertibleKeyObject()
		{
		}

		protected SGConvertibleKeyObject(T value)
		{
			m_value = value;
		}

		public T Value
		{
			get { return m_value; }
			set { m_value = value; }
		}

		public static implicit operator T(SGConvertibleKeyObject<T> keyObject)
		{
			return (keyObject != null) ? keyObject.Value : default(T);
		}

		public override string ToString()
		{
			return (m_value != null) ? m_value.ToString() : string.Empty;
		}
	}
}
