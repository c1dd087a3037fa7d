namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Turns a room's infotext on or off when a reel set move starts or ends.
	/// </summary>
	public class EnableInfotextAction : IReelsetMoveAction
	{
		protected HydraInfotext pInfotext;
		protected bool bEnable;

		public EnableInfotextAction(HydraInfotext pInfotextIn, bool bEnableIn)
		{
			pInfotext = pInfotextIn;
			bEnable = bEnableIn;
		}

		public void PerformAction(float fCurrentTime)
		{
			if (pInfotext != null)
			{
				pInfotext.SetEnabled(bEnable);
			}
		}
	}
}
