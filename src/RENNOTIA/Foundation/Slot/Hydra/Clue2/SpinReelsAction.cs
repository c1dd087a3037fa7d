namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Spins a reel set on the game's math when a reel set move starts or ends (a room spinning as
	/// it slides in). The first reel stops after the given time; a negative time leaves the stops
	/// to the game. With instant spins the reels take their stops at once.
	/// </summary>
	public class SpinReelsAction : IReelsetMoveAction
	{
		protected HydraReelSet pReelSet;
		protected float fFirstReelSpinDuration;
		protected PhantomMathModel pMathModel;
		protected bool bInstaSpinsEnabled;

		public SpinReelsAction(HydraReelSet pReelSetIn, float fFirstReelSpinDurationIn, PhantomMathModel pMathModelIn, bool bInstaSpinsEnabledIn)
		{
			pReelSet = pReelSetIn;
			fFirstReelSpinDuration = fFirstReelSpinDurationIn;
			pMathModel = pMathModelIn;
			bInstaSpinsEnabled = bInstaSpinsEnabledIn;
		}

		public void PerformAction(float fCurrentTime)
		{
			pReelSet.SetInstaSpinsEnabled(bInstaSpinsEnabled);
			pReelSet.SpinAllReels(fFirstReelSpinDuration, pMathModel);
		}
	}
}
