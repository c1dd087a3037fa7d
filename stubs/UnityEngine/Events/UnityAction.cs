// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);
}
