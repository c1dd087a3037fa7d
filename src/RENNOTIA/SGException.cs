using System;

namespace RENNOTIA
{
	/// <summary>
	/// Raised by the SG runtime helpers (singletons, keyed objects, records) when they are misused.
	/// </summary>
	public class SGException : Exception
	{
		public SGException(string message) : base(message)
		{
		}

		public SGException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
