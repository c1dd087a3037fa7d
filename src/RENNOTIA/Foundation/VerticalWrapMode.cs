namespace RENNOTIA.Foundation
{
	/// <summary>
	/// What text does at the bottom of its box.
	/// </summary>
	public enum VerticalWrapMode
	{
		/// <summary>
		/// Lines that do not fit are left out.
		/// </summary>
		Truncate,
		/// <summary>
		/// Runs on past the bottom.
		/// </summary>
		Overflow
	}
}
