namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// One reel set of a gig: three mechanical reels drawn over their own reel frame (the Super
	/// Gig's big set over an animated frame, every other set over its gig's frame texture). With
	/// EvaluatePayoutsInMathModel its stops come from its own math model, which knows which gig
	/// strips the set spins on
	/// (PlayboyDontStopThePartyMathModel.SetReelStopSubstituteForGigReelset).
	/// </summary>
	public class PlayboyDontStopThePartyGigReelSet : HydraGigReelSet
	{
		private PhantomSprite pSprite_ReelFrame;
		private PhantomTexture pTexture_ReelFrame;
		private PlayboyDontStopThePartyMathModel pMathModel;

		public PlayboyDontStopThePartyGigReelSet() : base()
		{
		}

		/// <summary>
		/// The set's stops are drawn from its math model (set with SetMathModel) when it spins.
		/// </summary>
		public bool EvaluatePayoutsInMathModel
		{
			get
			{
				return bEvaluatePayoutsInMathModel;
			}
			set
			{
				bEvaluatePayoutsInMathModel = value;
			}
		}

		public void SetMathModel(PlayboyDontStopThePartyMathModel pModel)
		{
			pMathModel = pModel;
		}

		/// <summary>
		/// An animated frame, drawn behind the reels at its own position.
		/// </summary>
		public void AttachReelFrameSprite(PhantomSprite pSprite)
		{
			pSprite_ReelFrame = pSprite;
			pTexture_ReelFrame = null;
		}

		/// <summary>
		/// A still frame, stretched behind the reels over the rectangle around them.
		/// </summary>
		public void AttachReelFrameTexture(PhantomTexture pTexture)
		{
			pTexture_ReelFrame = pTexture;
			pSprite_ReelFrame = null;
		}

		public override void SpinAllReels(float firstReelSpinDuration, PhantomMathModel mathModel)
		{
			if (bIsActive && bEvaluatePayoutsInMathModel && pMathModel != null)
			{
				int[] iStops = new int[pListReels.Size()];
				for (int reel = 0; reel < iStops.Length; reel++)
				{
					iStops[pListReels.At(reel).GetSlotReelID()] = pMathModel.GetNextReelStop(iReelSetID, reel);
				}
				SetReelStopsFromMathModel(iStops);
			}
			base.SpinAllReels(firstReelSpinDuration, mathModel);
		}

		public override void Update()
		{
			if (pSprite_ReelFrame != null)
			{
				pSprite_ReelFrame.Update();
			}
			base.Update();
		}

		public override void Render()
		{
			if (!bIsVisible)
			{
				return;
			}

			if (pSprite_ReelFrame != null)
			{
				pSprite_ReelFrame.Draw();
			}
			else if (pTexture_ReelFrame != null && pListReels.Size() > 0)
			{
				pTexture_ReelFrame.Draw(GetClipRect(), (RenderTransform)null);
			}
			base.Render();
		}
	}
}
