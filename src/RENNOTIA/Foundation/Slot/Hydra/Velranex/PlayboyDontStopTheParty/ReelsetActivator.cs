namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Switches one reel set on or off when its time comes (the game hands ActivateReelset to a
	/// HydraTime timer): a gig reel set is turned on as the gig intro shows it, the main reel set
	/// it covers is turned off. RestoreReelset undoes it when the gig is over.
	/// </summary>
	public class ReelsetActivator
	{
		private HydraReelSet pReelSet;
		private bool bActivate;

		public ReelsetActivator(HydraReelSet pSet, bool bActivateSet)
		{
			pReelSet = pSet;
			bActivate = bActivateSet;
		}

		public HydraReelSet GetReelSet()
		{
			return pReelSet;
		}

		/// <summary>
		/// The set becomes active, visible and broadcasting its lines (or none of these).
		/// </summary>
		public void ActivateReelset()
		{
			SetReelsetEnabled(bActivate);
		}

		/// <summary>
		/// Puts the set back as it was before ActivateReelset.
		/// </summary>
		public void RestoreReelset()
		{
			SetReelsetEnabled(!bActivate);
		}

		private void SetReelsetEnabled(bool bEnabled)
		{
			if (pReelSet == null)
			{
				return;
			}
			pReelSet.SetIsActive(bEnabled);
			pReelSet.SetIsVisible(bEnabled);
			pReelSet.SetDoBroadcastLineInfo(bEnabled);
		}
	}
}
