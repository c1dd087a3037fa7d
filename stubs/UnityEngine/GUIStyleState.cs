// Part of the engine stand-in (stubs/UnityEngine): how a GUI style looks in one state.
namespace UnityEngine
{
	public sealed class GUIStyleState
	{
		public GUIStyleState()
		{
			textColor = Color.black;
		}

		internal GUIStyleState Copy()
		{
			GUIStyleState s = new GUIStyleState();
			s.textColor = textColor;
			s.background = background;
			return s;
		}

		public Color textColor { get; set; }

		public Texture2D background { get; set; }
	}
}
