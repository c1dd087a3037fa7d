// Part of the engine stand-in (stubs/UnityEngine): Unity's xorshift128 random numbers, seedable so runs repeat.

namespace UnityEngine
{
	/// <summary>
	/// Random numbers from a xorshift128 generator like Unity's. The world starts from seed 0
	/// (EngineLoop.Reset / EngineLoop.SeedRandom), so a run repeats.
	/// </summary>
	public sealed class Random
	{
		private static uint s0;
		private static uint s1;
		private static uint s2;
		private static uint s3;
		private static int s_iSeed;
		private static readonly object s_lock = new object();

		static Random()
		{
			InitState(0);
		}

		public static void InitState(int seed)
		{
			lock (s_lock)
			{
				s_iSeed = seed;
				s0 = (uint)seed;
				s1 = s0 * 1812433253u + 1u;
				s2 = s1 * 1812433253u + 1u;
				s3 = s2 * 1812433253u + 1u;
			}
		}

		public static int seed
		{
			get { return s_iSeed; }
			set { InitState(value); }
		}

		private static uint Next()
		{
			lock (s_lock)
			{
				uint t = s0 ^ (s0 << 11);
				s0 = s1;
				s1 = s2;
				s2 = s3;
				s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
				return s3;
			}
		}

		/// <summary>
		/// A float in [0, 1], both ends included.
		/// </summary>
		public static float value
		{
			get { return (Next() & 0x7FFFFFu) / 8388607.0f; }
		}

		/// <summary>
		/// A float in [min, max], both ends included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		/// <summary>
		/// An int in [min, max), or min when they are equal; (max, min] when max is below min.
		/// </summary>
		public static int Range(int min, int max)
		{
			if (min == max)
			{
				return min;
			}
			if (min < max)
			{
				return (int)(min + (long)(Next() % (ulong)((long)max - min)));
			}
			return (int)(min - (long)(Next() % (ulong)((long)min - max)));
		}
	}
}
