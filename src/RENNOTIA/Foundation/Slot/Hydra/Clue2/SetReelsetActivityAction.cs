namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Sets whether a reel set plays (is active), is drawn, and reports its lines, when a reel set
	/// move starts or ends.
	/// </summary>
	public class SetReelsetActivityAction : IReelsetMoveAction
	{
		protected HydraReelSet pReelSet;
		protected bool bActive;
		protected bool bVisible;
		protected bool bBroadcastLineInfo;

		public SetReelsetActivityAction(HydraReelSet pReelSetIn, bool bActiveIn, bool bVisibleIn, bool bBroadcastLineInfoIn)
		{
			pReelSet = pReelSetIn;
			bActive = bActiveIn;
			bVisible = bVisibleIn;
			bBroadcastLineInfo = bBroadcastLineInfoIn;
		}

		public void PerformAction(float fCurrentTime)
		{
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bVisible);
			pReelSet.SetDoBroadcastLineInfo(bBroadcastLineInfo);
		}
	}
}
