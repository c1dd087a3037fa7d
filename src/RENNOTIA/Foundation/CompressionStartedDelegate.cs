using System;
using System.IO;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Called when a request starts working on its streams.
	/// </summary>
	public delegate void CompressionStartedDelegate(Stream src, Stream dst);
}
