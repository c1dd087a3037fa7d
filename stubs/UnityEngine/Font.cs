// Part of the engine stand-in (stubs/UnityEngine): a font asset; holds its name.
namespace UnityEngine
{
	public sealed class Font : Object
	{
		public Font()
		{
		}

		public Font(string name)
		{
			this.name = name;
		}

		public Material material { get; set; }

		public bool dynamic
		{
			get { return true; }
		}

		public int fontSize
		{
			get { return 16; }
		}
	}
}
