namespace RENNOTIA.Foundation
{
	/// <summary>
	/// How the virtual canvas (of the aspect ratio set with DrawUtils.SetAspectRatio) is laid on
	/// the screen.
	/// </summary>
	public enum StretchMode
	{
		/// <summary>
		/// Keeps the canvas aspect: the canvas is as large as fits and centred, with bars on the
		/// two sides or above and below.
		/// </summary>
		NONE,
		/// <summary>
		/// Stretches the canvas over the whole screen, changing its aspect.
		/// </summary>
		STRETCH
	}
}
