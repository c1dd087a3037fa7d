namespace RENNOTIA.Foundation
{
	/// <summary>
	/// What text does at the right edge of its box.
	/// </summary>
	public enum HorizontalWrapMode
	{
		/// <summary>
		/// Breaks lines at spaces to stay within the width.
		/// </summary>
		Wrap,
		/// <summary>
		/// Runs on past the edge.
		/// </summary>
		Overflow
	}
}
