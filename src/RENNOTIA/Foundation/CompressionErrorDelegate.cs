using System;
using System.IO;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Called when a request fails, with the exception that stopped it.
	/// </summary>
	public delegate void CompressionErrorDelegate(Stream src, Stream dst, Exception ex);
}
