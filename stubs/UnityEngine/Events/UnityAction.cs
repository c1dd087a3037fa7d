// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
