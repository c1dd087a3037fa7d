/*
 * Drives the celebration layer of one slot, extending the Hydra base with per-level sound sets, a
 * pop-up animation sprite per level, and voice and win stingers. Per-level data lives in arrays of
 * 10 indexed by celebration level, which the Add and Set methods fill before play. Base-class
 * hooks then pull sounds through GetStinger, GetCelebrationSample and IsCounterLoop, and an empty
 * level yields null or false. The win-amount sprite is rebuilt from the normal or free-spin font
 * and rect as free spins start and end.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014
{
	public class OriginalIPSlotCelebrations2014 : HydraSlotCelebrations
	{
		/// <summary>
		/// Index is the celebration level (0–9); null entries mean that level has no sound set.
		/// </summary>
		protected OriginalIPSlotCelebrationsSample[] pSamples_CelebrationSamples = new OriginalIPSlotCelebrationsSample[10];
		
		protected PhantomSprite[] pSprite_CelebrationAnims = new PhantomSprite[10];
		
		private PhantomSample[] pSample_CelebrationVoices = new PhantomSample[10];
		private PhantomSample[] pSample_CelebrationWins = new PhantomSample[10];
		
		public OriginalIPSlotCelebrations2014(bool showingCash) : base(showingCash)
		{
		}
		
		/// <summary>
		/// Stores the set at the given level with no range check, so the level must be 0 to 9; a
		/// later call for the same level replaces the earlier one.
		/// </summary>
		public virtual void AddCelebrationSample(int iCelebrationLevel, OriginalIPSlotCelebrationsSample pCelSample)
		{
			pSamples_CelebrationSamples[iCelebrationLevel] = pCelSample;
		}
		
		/// <summary>
		/// Spreads four clips onto levels 6 to 9 in the order 0, 3, 1, 2. Given a voice row from
		/// the asset map (columns Good, Amazing, Incredible, Excellent), this yields Good 6,
		/// Excellent 7, Amazing 8 and Incredible 9.
		/// </summary>
		public virtual void AddCelebrationVoiceSamples(PhantomSample[] pVoiceSamples)
		{
			pSample_CelebrationVoices[6] = pVoiceSamples[0];
			pSample_CelebrationVoices[7] = pVoiceSamples[3];
			pSample_CelebrationVoices[8] = pVoiceSamples[1];
			pSample_CelebrationVoices[9] = pVoiceSamples[2];
		}
		
		/// <summary>
		/// Uses the same 0, 3, 1, 2 to levels 6 to 9 mapping as the voice clips, so the two stay
		/// paired per level.
		/// </summary>
		public virtual void AddCelebrationWinSamples(PhantomSample[] pWinSamples)
		{
			pSample_CelebrationWins[6] = pWinSamples[0];
			pSample_CelebrationWins[7] = pWinSamples[3];
			pSample_CelebrationWins[8] = pWinSamples[1];
			pSample_CelebrationWins[9] = pWinSamples[2];
		}
		
		/// <summary>
		/// Rect slot 0 holds the normal win-amount area and slot 1 the free-spin one; the free-spin
		/// handlers read these same slots. The sprite is rebuilt only when a normal font is given.
		/// </summary>
		public override void InitWinFonts(PhantomFont pWinFont, PhantomFont pFSWinFont, PhantomRect pRect_WinFont, PhantomRect pRect_FSWinFont)
		{
			pFont_WinAmount = pWinFont;
			pFont_FS_WinAmount = pFSWinFont;
			pList_CelebrationRects.ReplaceAt(0, pRect_WinFont);
			pList_CelebrationRects.ReplaceAt(1, pRect_FSWinFont);
			if (pFont_WinAmount != null)
			{
				pSprite_WinAmount = new PhantomSprite();
				pSprite_WinAmount.CreateFromText(string.Empty, pFont_WinAmount);
				pSprite_WinAmount.SetMidPosition(pList_CelebrationRects.At(0).Center());
				pSprite_WinAmount.SetDrawWithinWidth(pList_CelebrationRects.At(0).w);
				pSprite_WinAmount.SetFadeLevel(1f);
			}
		}
		
		protected override void HandleFreeSpinsStarted(SlotEvent e)
		{
			SlotEventFreeSpinsStarted slotEventFreeSpinsStarted = e as SlotEventFreeSpinsStarted;
			SetDoingFreeSpins(true);
			// Adds the event's free-spin win offset to the accumulator at the current time before
			// the meter sprite is swapped.
			AddToAccumulator(slotEventFreeSpinsStarted.iFreeSpinWinOffset, 0f, PhantomUtil.PhantomGetTimeMS());
			// With no free-spin font, the existing normal sprite is kept as it is.
			if (pFont_FS_WinAmount != null)
			{
				pSprite_WinAmount = new PhantomSprite();
				pSprite_WinAmount.CreateFromText(string.Empty, pFont_FS_WinAmount);
				pSprite_WinAmount.SetFadeLevel(1f);
				pSprite_WinAmount.SetMidPosition(pList_CelebrationRects.At(1).Center());
				pSprite_WinAmount.SetDrawWithinWidth(pList_CelebrationRects.At(1).w);
			}
		}
		
		protected override void HandleFreeSpinsEnded(SlotEvent e)
		{
			SetDoingFreeSpins(false);
			// Sets the sprite to null before rebuilding, so if there is no normal font no sprite
			// is left at all.
			if (pSprite_WinAmount != null)
			{
				pSprite_WinAmount = null;
				if (pFont_WinAmount != null)
				{
					pSprite_WinAmount = new PhantomSprite();
					pSprite_WinAmount.CreateFromText(string.Empty, pFont_WinAmount);
					pSprite_WinAmount.SetMidPosition(pList_CelebrationRects.At(0).Center());
					pSprite_WinAmount.SetDrawWithinWidth(pList_CelebrationRects.At(0).w);
				}
			}
			if (pFont_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.SetMidPosition(pList_CelebrationRects.At(4).Center());
			}
			// Moves each main-area texture sprite back to the centre of its rect.
			for (int i = 0; i < 10; i++)
			{
				if (pSprite_MainAreaTexture[i] != null)
				{
					pSprite_MainAreaTexture[i].SetMidPosition(pRect_MainAreaTexture[i].Center());
				}
			}
		}
		
		public virtual void SetThresholds(float[] fThresholds)
		{
			// Stores the caller's array by reference, so later changes to that array change the
			// thresholds seen here.
			this.fThresholds = fThresholds;
		}
		
		/// <summary>
		/// The counter loop and the celebration sample are the same clip for a level.
		/// </summary>
		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			return GetCelebrationSample(iCelebrationLevel);
		}
		
		protected override PhantomSample GetStinger(int iCelebrationLevel)
		{
			if (pSamples_CelebrationSamples[iCelebrationLevel] != null)
			{
				return pSamples_CelebrationSamples[iCelebrationLevel].GetStinger();
			}
			return null;
		}
		
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			if (pSamples_CelebrationSamples[iCelebrationLevel] != null)
			{
				return pSamples_CelebrationSamples[iCelebrationLevel].GetSample();
			}
			return null;
		}
		
		/// <summary>
		/// A level with no sample set counts as not looping.
		/// </summary>
		protected override bool IsCounterLoop(int celebrationLevel)
		{
			if (pSamples_CelebrationSamples[celebrationLevel] != null)
			{
				return pSamples_CelebrationSamples[celebrationLevel].GetIsCounterLoop();
			}
			return false;
		}
		
		/// <summary>
		/// Stops every configured level whose sample is not a counter loop; counter loops keep
		/// playing.
		/// </summary>
		public override void StopNonCounterLoopSounds()
		{
			base.StopNonCounterLoopSounds();
			for (int i = 0; i < 10; i++)
			{
				if (pSamples_CelebrationSamples[i] != null && !pSamples_CelebrationSamples[i].GetIsCounterLoop())
				{
					pSamples_CelebrationSamples[i].Stop();
				}
			}
		}
		
		/// <summary>
		/// The sprite starts hidden (fade 0) at the given point and replaces any sprite already at
		/// that level; HandleMainAreaCelebrations makes it visible.
		/// </summary>
		public void SetTextures(int iCelLevel, PhantomTexture pTexture, PhantomPoint pPoint)
		{
			pSprite_CelebrationAnims[iCelLevel] = new PhantomSprite();
			pSprite_CelebrationAnims[iCelLevel].CreateFromPhantomTexture(pTexture);
			pSprite_CelebrationAnims[iCelLevel].SetMidPosition(pPoint);
			pSprite_CelebrationAnims[iCelLevel].SetFadeLevel(0f);
		}
		
		/// <summary>
		/// Each anim sprite must be updated every frame, or its queued fades, scales and sounds
		/// never advance.
		/// </summary>
		public override void Update()
		{
			base.Update();
			for (int i = 0; i < 10; i++)
			{
				if (pSprite_CelebrationAnims[i] != null)
				{
					pSprite_CelebrationAnims[i].Update();
				}
			}
		}
		
		public override void DrawWinMeterCelebrations()
		{
			base.DrawWinMeterCelebrations();
		}
		
		/// <summary>
		/// The anim sprites are drawn after the base drawing.
		/// </summary>
		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			for (int i = 0; i < 10; i++)
			{
				if (pSprite_CelebrationAnims[i] != null)
				{
					pSprite_CelebrationAnims[i].Draw();
				}
			}
		}
		
		/// <summary>
		/// Clearing the queue first drops any earlier pop still in progress. Taking t as now, the
		/// sprite snaps to full fade at t. It scales 0 to 0.9 over 250 ms, then 0.9 to 0.8 from
		/// t+250 over 125 ms. The voice and win clips play at t, and it fades 1 to 0 over 500 ms
		/// starting at t+5000.
		/// </summary>
		protected override void HandleMainAreaCelebrations()
		{
			base.HandleMainAreaCelebrations();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// The level is used as an index without a check, so it must be 0 to 9.
			int iLevel = GetCurrentCelebrationLevel();
			if (pSprite_CelebrationAnims[iLevel] != null)
			{
				pSprite_CelebrationAnims[iLevel].ClearActionsQueue();
				pSprite_CelebrationAnims[iLevel].SetScale(0f);
				pSprite_CelebrationAnims[iLevel].SetFadeLevel(0f);
				pSprite_CelebrationAnims[iLevel].QueueFade(fTime, 0f, 1f, 0f);
				pSprite_CelebrationAnims[iLevel].QueueScale(fTime, 0f, 0.9f, 250f);
				pSprite_CelebrationAnims[iLevel].QueueScale(fTime + 250f, 0.9f, 0.8f, 125f);
				if (pSample_CelebrationVoices[iLevel] != null)
				{
					pSprite_CelebrationAnims[iLevel].QueuePlaySound(fTime, pSample_CelebrationVoices[iLevel]);
				}
				if (pSample_CelebrationWins[iLevel] != null)
				{
					pSprite_CelebrationAnims[iLevel].QueuePlaySound(fTime, pSample_CelebrationWins[iLevel]);
				}
				fTime += 5000f;
				pSprite_CelebrationAnims[iLevel].QueueFade(fTime, 1f, 0f, 500f);
			}
		}
		
		/// <summary>
		/// Clears every queue; only sprites still showing get a 250 ms fade-out, and hidden ones
		/// simply stop.
		/// </summary>
		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			for (int i = 0; i < 10; i++)
			{
				if (pSprite_CelebrationAnims[i] != null)
				{
					pSprite_CelebrationAnims[i].ClearActionsQueue();
					if (pSprite_CelebrationAnims[i].GetFadeLevel() > 0f)
					{
						pSprite_CelebrationAnims[i].QueueFade(fTime, 0f, 250f);
					}
				}
			}
		}
		
		/// <summary>
		/// Limits the base particles to a centred 4:3 band spanning the full height. At aspect 16/9
		/// ≈ 1.778, the width is 1.3333 / 1.778 = 0.75 of the screen.
		/// </summary>
		protected override void DrawMainAreaParticleSystems()
		{
			float fFourByThreeRatio = 1.3333334f;
			PhantomRect pRect = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.5f, fFourByThreeRatio / DrawUtils.GetAspectRatio(), 1f);
			PhantomRect pPreviousRegion = DrawUtils.GetDrawRegionRect();
			DrawUtils.SetDrawRegion(pRect);
			base.DrawMainAreaParticleSystems();
			// Restores the previous region so that later drawing is not clipped to the band.
			DrawUtils.SetDrawRegion(pPreviousRegion);
		}
	}
}
