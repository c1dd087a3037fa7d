using System;
using System.IO;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Called once a request has finished; size is the number of bytes written.
	/// </summary>
	public delegate void CompressionCompleteDelegate(Stream src, Stream dst, long size);
}
