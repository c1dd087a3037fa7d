// Part of the engine stand-in (stubs/UnityEngine): time from the player loop's simulated clock, so runs repeat.
namespace UnityEngine
{
	/// <summary>
	/// Frame time. Every value comes from the deltas the player loop is run with, not the wall clock.
	/// </summary>
	public sealed class Time
	{
		private static float s_fTime;
		private static float s_fDeltaTime;
		private static float s_fUnscaledTime;
		private static float s_fLevelLoadTime;
		private static float s_fTimeScale = 1.0f;
		private static int s_iFrameCount;

		public static float time
		{
			get { return s_fTime; }
		}

		public static float deltaTime
		{
			get { return s_fDeltaTime; }
		}

		public static float realtimeSinceStartup
		{
			get { return s_fUnscaledTime; }
		}

		public static float timeSinceLevelLoad
		{
			get { return s_fTime - s_fLevelLoadTime; }
		}

		public static float timeScale
		{
			get { return s_fTimeScale; }
			set { s_fTimeScale = value < 0 ? 0 : value; }
		}

		public static int frameCount
		{
			get { return s_iFrameCount; }
		}

		internal static void BeginFrame(float dt)
		{
			s_iFrameCount++;
			s_fUnscaledTime += dt;
			s_fDeltaTime = dt * s_fTimeScale;
			s_fTime += s_fDeltaTime;
		}

		internal static void OnLevelLoaded()
		{
			s_fLevelLoadTime = s_fTime;
		}

		internal static void Reset()
		{
			s_fTime = 0;
			s_fDeltaTime = 0;
			s_fUnscaledTime = 0;
			s_fLevelLoadTime = 0;
			s_fTimeScale = 1.0f;
			s_iFrameCount = 0;
		}
	}
}
