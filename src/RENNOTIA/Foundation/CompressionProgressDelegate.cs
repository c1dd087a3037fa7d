using System;
using System.IO;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Called as a request advances; progress runs from 0 to 1.
	/// </summary>
	public delegate void CompressionProgressDelegate(Stream src, Stream dst, float progress);
}
