// Part of the engine stand-in (stubs/UnityEngine): the bundle download cache. The stand-in caches nothing.
namespace UnityEngine
{
	public sealed class Caching
	{
		/// <summary>
		/// Empties the cache; there is nothing cached, so this always succeeds.
		/// </summary>
		public static bool CleanCache()
		{
			return true;
		}
	}
}
