// Part of the engine stand-in (stubs/UnityEngine): the bundle download cache. The stand-in caches nothing.
namespace UnityEngine
{
	public sealed class Caching
	{
		public static bool enabled { get; set; }

		public static long maximumAvailableDiskSpace { get; set; }

		public static int expirationDelay { get; set; }

		public static long spaceOccupied
		{
			get { return 0; }
		}

		public static long spaceFree
		{
			get { return maximumAvailableDiskSpace; }
		}

		public static bool ready
		{
			get { return true; }
		}

		/// <summary>
		/// Empties the cache; there is nothing cached, so this always succeeds.
		/// </summary>
		public static bool CleanCache()
		{
			return true;
		}

		public static bool IsVersionCached(string url, int version)
		{
			return false;
		}
	}
}
