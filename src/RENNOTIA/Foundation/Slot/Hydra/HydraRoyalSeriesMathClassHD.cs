namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Progressive part of the Royal Series math: the value each progressive level (0 grand,
	/// 1 major, 2 minor) starts again from after it is won, per credit of bet per line.
	/// </summary>
	public abstract class HydraRoyalSeriesMathClassHD : HydraPhantomMathModel
	{
		public const int PROGRESSIVE_LEVEL_COUNT = 3;

		protected long[] iProgressiveResetValues = new long[PROGRESSIVE_LEVEL_COUNT];

		protected HydraRoyalSeriesMathClassHD() : base()
		{
		}

		public long GetProgressiveResetValue(int iProgressiveLevel)
		{
			return iProgressiveResetValues[iProgressiveLevel];
		}
	}
}
