// Part of the engine stand-in (stubs/UnityEngine): the listener; keeps the master volume and pause flag.
namespace UnityEngine
{
	public sealed class AudioListener : Behaviour
	{
		private static float s_fVolume = 1.0f;

		public static float volume
		{
			get { return s_fVolume; }
			set { s_fVolume = value; }
		}
	}
}
