// Part of the engine stand-in (stubs/UnityEngine): the automatic-layout GUI. The game only names the class
// (a using alias), so it has no members here.
namespace UnityEngine
{
	public class GUILayout
	{
	}
}
