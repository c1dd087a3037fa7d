// Part of the engine stand-in (stubs/UnityEngine): the screen's size and settings (set through EngineLoop.SetScreen).
namespace UnityEngine
{
	/// <summary>
	/// Screen size in pixels, dots per inch and orientation. Defaults: 1024 x 768 landscape at 132 dpi.
	/// </summary>
	public sealed class Screen
	{
		internal static int s_iWidth = 1024;
		internal static int s_iHeight = 768;
		internal static float s_fDpi = 132.0f;
		private static ScreenOrientation s_eOrientation = ScreenOrientation.LandscapeLeft;
		private static int s_iSleepTimeout = SleepTimeout.SystemSetting;

		public static int width
		{
			get { return s_iWidth; }
		}

		public static int height
		{
			get { return s_iHeight; }
		}

		public static float dpi
		{
			get { return s_fDpi; }
		}

		public static ScreenOrientation orientation
		{
			get { return s_eOrientation; }
			set { s_eOrientation = value; }
		}

		public static int sleepTimeout
		{
			get { return s_iSleepTimeout; }
			set { s_iSleepTimeout = value; }
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			s_iWidth = width;
			s_iHeight = height;
		}
	}
}
