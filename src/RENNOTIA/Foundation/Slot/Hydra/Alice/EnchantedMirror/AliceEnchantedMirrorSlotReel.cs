using RENNOTIA.Foundation.Slot.Hydra.Cascading;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	/// <summary>
	/// Reel of Alice and the Enchanted Mirror. Winning symbols dissolve (the dissolve animation
	/// and a poof) and the reel refills from above with symbols drawn by the math on its own strip,
	/// each drop playing the next reel drop sound; the symbols that fall in are drawn from the
	/// reel set's cascading symbol list. When told to stop, the reel slows down to its slow down
	/// speed with the slow down sound before it lands.
	/// </summary>
	public class AliceEnchantedMirrorSlotReel : HydraCascadingSlotReel
	{
		/// <summary>
		/// Hands out the sound of the next symbol drop.
		/// </summary>
		public delegate PhantomSample GetNextReelDropSample();

		public bool bInstaSpinsEnabled;

		protected int iReelSetID;
		protected AliceEnchantedMirrorMathModel pMathModel;
		protected HydraSymbol[] pSymbols_MasterCascade;
		protected AnimatingTileMap pAnim_Dissolve;
		protected PhantomSample pSample_Poof;
		protected PhantomSample pSample_MirrorsAppear;
		protected PhantomSample pSample_SlowDown;
		protected GetNextReelDropSample getNextReelDropSample;
		/// <summary>
		/// Speed the reel slows down to once it is told to stop, in screen units per millisecond.
		/// </summary>
		protected float fSlowDownAmount;

		public AliceEnchantedMirrorSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
			: base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn)
		{
			fSlowDownAmount = 0.0f;
		}

		public void SetReelSetID(int iSetID)
		{
			iReelSetID = iSetID;
		}

		public void SetMathModel(AliceEnchantedMirrorMathModel mathModel)
		{
			pMathModel = mathModel;
		}

		public void SetMasterListOfCascadingSymbols(HydraSymbol[] pSymbols)
		{
			pSymbols_MasterCascade = pSymbols;
		}

		/// <summary>
		/// The dissolve animation of a winning symbol, its poof, and the sound of the enchanted
		/// mirrors appearing.
		/// </summary>
		public void SetEffects(AnimatingTileMap pAnimDissolve, PhantomSample pSamplePoof, PhantomSample pSampleMirrorsAppear)
		{
			pAnim_Dissolve = pAnimDissolve;
			pSample_Poof = pSamplePoof;
			pSample_MirrorsAppear = pSampleMirrorsAppear;
		}

		public void SetGetNextReelDropSampleDelegate(GetNextReelDropSample getSample)
		{
			getNextReelDropSample = getSample;
		}

		public void SetReelSlowDownSound(PhantomSample pSample)
		{
			pSample_SlowDown = pSample;
		}

		public void SetSlowDownAmount(float fAmount)
		{
			fSlowDownAmount = fAmount;
		}

		/// <summary>
		/// The reel slows down to its slow down speed (and plays the slow down sound) while it
		/// waits for its stop time; the next spin starts at the standard speed again.
		/// </summary>
		public override void Stop(float delay)
		{
			bool bWasSpinning = IsSpinning() && !IsStopRequested();

			base.Stop(delay);

			if (!bWasSpinning || bInstaSpinsEnabled)
			{
				return;
			}

			if (fSlowDownAmount > 0.0f && fSlowDownAmount < fSpinPixelsPerSecond)
			{
				fSpinPixelsPerSecond = fSlowDownAmount;
			}

			if (pSample_SlowDown != null)
			{
				pSample_SlowDown.Play();
			}
		}

		/// <summary>
		/// Dissolves the symbol of a visible row: the dissolve animation plays over it with the
		/// poof while it fades out.
		/// </summary>
		public float DissolveSymbol(int iRow, float fStartTime)
		{
			if (iRow >= 1 && iRow <= iVisibleRowCount && slotSymbols[iRow] != null && pAnim_Dissolve != null && !bInstaSpinsEnabled)
			{
				PhantomSprite pSprite_Dissolve = new PhantomSprite();
				pSprite_Dissolve.CreateFromAnimatingTileMap(pAnim_Dissolve.Clone());
				pSprite_Dissolve.SetMidPosition(GetSymbolMidPosition(iRow));
				pSprite_Dissolve.QueueStartAnimation(fStartTime);
				slotSymbols[iRow].AddOverlayAnimationSprite(pSprite_Dissolve);

				if (pSample_Poof != null)
				{
					pSample_Poof.Play();
				}
			}

			return SetSymbolToVanish(iRow, fStartTime);
		}

		/// <summary>
		/// Drops the new symbols in over the dissolved ones and plays the drop sound; returns how
		/// many fell in.
		/// </summary>
		public int DropInNewSymbols()
		{
			int iDropped = CascadeSymbols();

			if (iDropped > 0 && !bInstaSpinsEnabled && getNextReelDropSample != null)
			{
				PhantomSample pSample = getNextReelDropSample();
				if (pSample != null)
				{
					pSample.Play();
				}
			}

			return iDropped;
		}

		/// <summary>
		/// Plays the sound of the enchanted mirrors appearing on this reel.
		/// </summary>
		public void PlayMirrorsAppear()
		{
			if (!bInstaSpinsEnabled && pSample_MirrorsAppear != null)
			{
				pSample_MirrorsAppear.Play();
			}
		}

		/// <summary>
		/// A falling symbol is drawn by the math on this reel's strip.
		/// </summary>
		protected override int GetNextCascadeSymbolID()
		{
			if (pMathModel != null && iMaxReelStop > 0)
			{
				return GetSymbolIDAtReelStop(pMathModel.GetNextReelStop(iReelSetID, iSlotReelID));
			}
			return base.GetNextCascadeSymbolID();
		}
	}
}
