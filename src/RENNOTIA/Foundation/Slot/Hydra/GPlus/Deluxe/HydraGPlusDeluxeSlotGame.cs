using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Base of the G+ Deluxe games: G+ play on five reels, the game's own music around free
	/// spins, a click to continue prompt before them and a tally after them.
	/// </summary>
	public abstract class HydraGPlusDeluxeSlotGame : HydraGPlusSlotGame
	{
		public static bool CONFIG_UsingBrandedGraphics = false;

		protected HydraGPlusDeluxeSoundAssetMap assetMap_GPlusDeluxe;

		/// <summary>
		/// Rank of each symbol id, read by the payline sorting; the game fills it in
		/// InitSymbolRanks.
		/// </summary>
		protected int[] iSymbolRank;

		/// <summary>
		/// Never drawn: times the steps of the free spins prompt and tally and carries their
		/// sounds.
		/// </summary>
		protected PhantomSprite pSprite_ClickToContinueDummy = new PhantomSprite();

		protected const int MAX_SYMBOL_RANKS = 64;
		protected const float TALLY_DURATION = 3000.0f;
		protected const float RETRIGGER_DURATION = 2000.0f;
		protected const float FIVE_OF_A_KIND_DURATION = 2000.0f;

		protected HydraGPlusDeluxeSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "G+ Deluxe";
		}

		#region Initialization

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			iNumberOfReels = 5;
			iNumberOfRows = 3;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_GPlusDeluxe = new HydraGPlusDeluxeSoundAssetMap(atlas);
			assetMapManager.Add(assetMap_GPlusDeluxe);
		}

		/// <summary>
		/// Symbol ranks are set before the symbols are made, so each symbol can take its rank.
		/// </summary>
		protected override void InitSymbolLists()
		{
			InitSymbolRanks();
			base.InitSymbolLists();
		}

		/// <summary>
		/// Every symbol starts at rank 0; games rank their own.
		/// </summary>
		protected virtual void InitSymbolRanks()
		{
			iSymbolRank = new int[MAX_SYMBOL_RANKS];
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pSlotCelebrationManager.RemoveSlotEventListeners();
			pSlotCelebrationManager = new HydraGPlusDeluxeSlotCelebrations(m_bShowAsCash);
		}

		#endregion

		#region Reels

		/// <summary>
		/// How long the first reel spins before the reels start to stop, in milliseconds.
		/// </summary>
		protected void SetFirstReelSpinDuration(float fDuration)
		{
			fFirstReelSpinDuration = fDuration;
		}

		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			base.PlayBonusLanding(iSetID, iReelID);

			if (assetMap_GPlusDeluxe.pSample_BonusLanding != null)
			{
				assetMap_GPlusDeluxe.pSample_BonusLanding.Play();
			}
		}

		protected override PhantomSample GetAnticipationSound()
		{
			return assetMap_GPlusDeluxe.pSample_AnticipationOne;
		}

		protected override void StopAllAnticipationSounds()
		{
			base.StopAllAnticipationSounds();

			if (assetMap_GPlusDeluxe != null)
			{
				if (assetMap_GPlusDeluxe.pSample_AnticipationOne != null)
				{
					assetMap_GPlusDeluxe.pSample_AnticipationOne.Stop();
				}
				if (assetMap_GPlusDeluxe.pSample_AnticipationTwo != null)
				{
					assetMap_GPlusDeluxe.pSample_AnticipationTwo.Stop();
				}
			}
		}

		#endregion

		#region Free Spins

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			if (GetCurrentBonusID() == HydraGPlusSlotEnums.BONUS_TRANS_IN && assetMap_GPlusDeluxe.pSample_FreeSpinsTriggered != null)
			{
				assetMap_GPlusDeluxe.pSample_FreeSpinsTriggered.Play();
			}
		}

		/// <summary>
		/// The free spins intro music plays until the player taps.
		/// </summary>
		protected override void InitFSClickToContinue()
		{
			base.InitFSClickToContinue();

			pSprite_ClickToContinueDummy.ClearActionsQueue();
			if (!bInstaSpinsEnabled)
			{
				PlayFSIntroLoop(PhantomUtil.PhantomGetTimeMS());
			}
		}

		protected override void UpdateFSClickToContinue()
		{
			base.UpdateFSClickToContinue();

			if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
			{
				DoClickToStartMouseButtonUp();
				if (!bInstaSpinsEnabled)
				{
					StopFSIntroLoop(PhantomUtil.PhantomGetTimeMS());
				}
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// The tap that ends the free spins prompt.
		/// </summary>
		protected virtual void DoClickToStartMouseButtonUp()
		{
		}

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			pSprite_ClickToContinueDummy.ClearActionsQueue();
			if (!bInstaSpinsEnabled)
			{
				if (assetMap_GPlusDeluxe.pSample_Retrigger != null)
				{
					pSprite_ClickToContinueDummy.QueuePlaySound(fTimeMS, assetMap_GPlusDeluxe.pSample_Retrigger);
				}
				pSprite_ClickToContinueDummy.QueueDummyAction(fTimeMS, RETRIGGER_DURATION);
			}
		}

		protected override void UpdateFSRetrigger()
		{
			base.UpdateFSRetrigger();

			if (pSprite_ClickToContinueDummy.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// The free spins outro plays over the total for TALLY_DURATION.
		/// </summary>
		protected override void InitFSTallyBonus()
		{
			base.InitFSTallyBonus();

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			pSprite_ClickToContinueDummy.ClearActionsQueue();
			if (!bInstaSpinsEnabled)
			{
				PlayFSOutroLoop(fTimeMS);
				pSprite_ClickToContinueDummy.QueueDummyAction(fTimeMS, TALLY_DURATION);
			}
		}

		protected override void UpdateFSTallyBonus()
		{
			base.UpdateFSTallyBonus();

			if (pSprite_ClickToContinueDummy.ActionsComplete())
			{
				if (!bInstaSpinsEnabled)
				{
					StopFSOutroLoop(PhantomUtil.PhantomGetTimeMS());
				}
				CheckPayoutStatus();
			}
		}

		protected override void InitFiveOfAKind()
		{
			base.InitFiveOfAKind();

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();
			pSprite_ClickToContinueDummy.ClearActionsQueue();
			pSprite_ClickToContinueDummy.QueueDummyAction(fTimeMS, FIVE_OF_A_KIND_DURATION);
		}

		protected override void UpdateFiveOfAKind()
		{
			base.UpdateFiveOfAKind();

			if (pSprite_ClickToContinueDummy.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		protected virtual void PlayFSIntroLoop(float fTime)
		{
		}

		protected virtual void StopFSIntroLoop(float fTime)
		{
		}

		protected virtual void PlayFSOutroLoop(float fTime)
		{
		}

		protected virtual void StopFSOutroLoop(float fTime)
		{
		}

		#endregion

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The timer sprite is never drawn, but its queued sounds and waits only run when it
			// is updated.
			pSprite_ClickToContinueDummy.Update();
		}
	}
}
