namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// What a slot game needs from whatever draws its paylines: the line itself, the box around
	/// one winning symbol, and a note of when the shown line changed. m_freeSpinMode keeps the
	/// free-spin line meshes apart from the base-game ones in the renderer's mesh cache.
	/// </summary>
	public abstract class PaylineRenderer
	{
		public bool m_freeSpinMode;

		public PaylineRenderer()
		{
			m_freeSpinMode = false;
		}

		public abstract void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset);

		public abstract void DrawPaybox(int reel, int row, long winAmount, PhantomColor color);

		public abstract void SetLastPaylineChangedTime();
	}
}
