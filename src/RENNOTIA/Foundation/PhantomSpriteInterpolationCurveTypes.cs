namespace RENNOTIA.Foundation
{
	/// <summary>
	/// How a queued action's progress (0 to 1 over its duration) is shaped.
	/// </summary>
	public enum PhantomSpriteInterpolationCurveTypes
	{
		/// <summary>
		/// Straight line.
		/// </summary>
		NONE,
		/// <summary>
		/// Starts slowly and speeds up: progress to the power of the first curve parameter (2 when
		/// it is not above 0).
		/// </summary>
		EXPONENTIAL,
		/// <summary>
		/// Starts fast and slows down: the mirror image of EXPONENTIAL.
		/// </summary>
		SWAPPED_EXPONENTIAL
	}
}
