// Part of the engine stand-in (stubs/UnityEngine): base of renderers; holds its material, draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material sharedMaterial { get; set; }
	}
}
