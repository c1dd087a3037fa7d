// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	public class AudioBehaviour : Behaviour
	{
	}
}
