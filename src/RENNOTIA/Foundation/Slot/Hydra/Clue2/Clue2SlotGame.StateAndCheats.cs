using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// The state of Clue 2 that the other parts share: the asset map and math, the reel set being
	/// played and the rooms around it, the sprites of the landings, the banners and the cheats,
	/// the room spin bookkeeping, the timings, and the small helpers the other parts call.
	/// Clue 2 has no controller in this project, and neither its math data nor its room
	/// effects (IRoomEffect) nor its pick'em presentations are in it: the room layouts and effect
	/// tables stay empty, and the detective pick'em ends as soon as it starts.
	/// </summary>
	public partial class Clue2SlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Reels of every Clue 2 reel set.
		/// </summary>
		protected const int NUM_REELS = 5;

		#region Assets and math

		protected Clue2AssetMap pAssetMap;

		/// <summary>
		/// The symbols of each reel set (0 the base game, 1 to 5 the rooms).
		/// </summary>
		protected HydraSymbol[][] pSymbols = new HydraSymbol[Clue2SlotEnums.REELSET_COUNT][];

		#endregion

		#region Reel sets and rooms

		/// <summary>
		/// The reel set being played: 0 the base game, 1 to 5 the rooms.
		/// </summary>
		protected int nCurrentReelSet = Clue2SlotEnums.REELSET_BASE;
		protected HydraReelSet pReelset_Base;
		/// <summary>
		/// The room reel set playing the current room spin or free spin.
		/// </summary>
		protected HydraReelSet pSet_CurrentSingleSpin;
		protected int nReelsetsToAdvance;

		/// <summary>
		/// The rooms follow each other in a ring; the base game leads into the first room.
		/// </summary>
		protected Dictionary<int, int> pDict_ReelSetsAndTheirFollowingSet = new Dictionary<int, int>();
		protected Dictionary<int, int> pDict_ReelSetsAndTheirPreviousSet = new Dictionary<int, int>();
		/// <summary>
		/// The room effect bonus of each room (2 to 5; room 1 has none).
		/// </summary>
		protected Dictionary<int, int> pDict_ReelSetIdsToRoomBonuses = new Dictionary<int, int>();

		/// <summary>
		/// Reel clip rects of each room reel set at each place: in the centre, on the left and on
		/// the right, and just off screen on either side.
		/// </summary>
		protected Dictionary<int, List<PhantomRect>> pDict_ReelRects = new Dictionary<int, List<PhantomRect>>();
		protected Dictionary<int, List<PhantomRect>> pDict_ReelRectsLeft = new Dictionary<int, List<PhantomRect>>();
		protected Dictionary<int, List<PhantomRect>> pDict_ReelRectsRight = new Dictionary<int, List<PhantomRect>>();
		protected Dictionary<int, List<PhantomRect>> pDict_ReelRectsLeftOffScreen = new Dictionary<int, List<PhantomRect>>();
		protected Dictionary<int, List<PhantomRect>> pDict_ReelRectsRightOffScreen = new Dictionary<int, List<PhantomRect>>();

		protected Dictionary<int, PhantomSprite> pDict_RoomBackgroundSprites = new Dictionary<int, PhantomSprite>();
		protected Dictionary<int, PhantomSprite> pDict_ProgressiveTextSprites = new Dictionary<int, PhantomSprite>();
		protected Dictionary<int, SpecialEventInfotext> pDict_RoomInfotexts;
		protected Dictionary<int, PhantomArrayList<PhantomSprite>> pDict_RoomInfotextSprites;

		/// <summary>
		/// Scales of a room's background and infotext in the centre and on either side.
		/// </summary>
		protected PhantomPoint pVector_ScaleCenter = new PhantomPoint(1.0f, 1.0f);
		protected PhantomPoint pVector_ScaleLeft = new PhantomPoint(0.5f, 0.5f);
		protected PhantomPoint pVector_ScaleRight = new PhantomPoint(0.5f, 0.5f);
		protected PhantomPoint pVector_InfotextScaleCenter = new PhantomPoint(1.0f, 1.0f);
		protected PhantomPoint pVector_InfotextScaleLeft = new PhantomPoint(0.5f, 0.5f);
		protected PhantomPoint pVector_InfotextScaleRight = new PhantomPoint(0.5f, 0.5f);

		/// <summary>
		/// The effects of the rooms, by reel set; the effect playing now.
		/// </summary>
		protected Dictionary<int, IRoomEffect> _pRoomEffects = new Dictionary<int, IRoomEffect>();
		protected IRoomEffect _pRoomEffect_CurrentEffect;

		#endregion

		#region Room spins

		/// <summary>
		/// Base game symbols 12 to 16 (one per reel) trigger a spin in rooms 1 to 5 (bonus ids 102
		/// to 106).
		/// </summary>
		protected Dictionary<int, int> pDict_TriggeringSymbolIndicesToRoomSpinBonuses = new Dictionary<int, int>();
		protected Dictionary<int, int> pDict_ReelIdsToSingleSpinBonusIds = new Dictionary<int, int>();
		protected Dictionary<int, int> pDict_ReelIdsToSingleSpinSymbolIndices = new Dictionary<int, int>();
		protected PhantomArrayList<int> pList_AllSingleSpinBonusIds = new PhantomArrayList<int>();
		protected PhantomArrayList<int> pList_TriggeredSingleSpinBonusIds = new PhantomArrayList<int>();
		protected int nTotalSingleSpinsTriggered;
		protected long i64TotalSingleSpinTriggerPays;
		protected long i64SingleRoomSpinWinsSoFar;
		/// <summary>
		/// Room spin trigger pays handed out so far; the room spins are queued in the order of the
		/// triggered list, so this tells which one is being paid.
		/// </summary>
		protected int iRoomSpinTriggerPaysHandedOut;
		protected string sTriggerPaysText = "TRIGGER PAYS ";

		protected int iDetectiveSymbolsLanded;
		protected int nFreeGameSymbolsLanded;
		/// <summary>
		/// The bonus that ended the free spins (the tally 133, or the room spin end 110); -1 none.
		/// </summary>
		protected int nFreeSpinsTypeEnding = -1;
		protected long i64JackpotValue;

		#endregion

		#region Anticipation and landing

		protected bool bIsAnticipatingFreeSpins;
		protected bool bIsAnticipatingProgressive;
		protected bool bAlreadyFadingInStoryboardAfterBigWin;

		protected PhantomSprite[] pSprites_FreeSpinsLandingAnim = new PhantomSprite[NUM_REELS];
		protected PhantomSprite[] pSprites_SingleSpinLandingAnim = new PhantomSprite[NUM_REELS];
		protected PhantomSprite[] pSprites_DetectiveLandingAnim = new PhantomSprite[3];
		/// <summary>
		/// Never drawn: its queued actions mark the landing animations (and the big win glass)
		/// still playing.
		/// </summary>
		protected PhantomSprite pSprite_LandingTimer = new PhantomSprite();

		#endregion

		#region Banners, meters and music

		protected PhantomSprite pSprite_JackpotBanner = new PhantomSprite();
		protected PhantomSprite pSprite_JackpotText = new PhantomSprite();
		protected PhantomSprite pSprite_TallyMagGlass = new PhantomSprite();
		protected PhantomSprite pSprite_TallyText = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinsTransInMagGlass = new PhantomSprite();
		protected PhantomSprite pSprite_MeterMagGlassGlow = new PhantomSprite();
		protected PhantomSprite pSprite_ProgressivePayoutGlow = new PhantomSprite();
		protected PhantomSprite pSprite_ProgressiveWonInfotext = new PhantomSprite();
		protected PhantomSprite pSprite_BaseReelsetDarkenedOverlay = new PhantomSprite();
		protected PhantomSprite[] pSprites_FSPickemCashPrize = new PhantomSprite[0];

		/// <summary>
		/// Never drawn: they schedule the ambience and the switch of the free spins music.
		/// </summary>
		protected PhantomSprite pSprite_AmbientController = new PhantomSprite();
		protected PhantomSprite pSprite_MusicSwitchTimer = new PhantomSprite();
		protected bool bIsSetToSwitchMusic;

		#endregion

		#region Free spins pick'em

		/// <summary>
		/// Substate of the free spins pick'em and its functions (enter and exit get the time and
		/// the other substate).
		/// </summary>
		protected int nFSPickemSubstate = -1;
		protected Dictionary<int, Action<float, int>> pDict_EnterFuncs = new Dictionary<int, Action<float, int>>();
		protected Dictionary<int, Action<float, int>> pDict_ExitFuncs = new Dictionary<int, Action<float, int>>();
		protected Dictionary<int, Action> pDict_UpdateFuncs = new Dictionary<int, Action>();

		#endregion

		#region Cheats

		protected int iTogglePickemCheatID;
		protected int nCheatEffectId;
		protected bool bIsCheatingEffect;
		protected PhantomSprite pSprite_GoCheat = new PhantomSprite();
		protected HydraPhantomButton pButton_GoCheat;
		protected PhantomSprite[] pSprites_ReelCheats = new PhantomSprite[0];
		protected HydraPhantomButton[] pButtons_ReelCheats = new HydraPhantomButton[0];
		protected PhantomSprite[][] pSprites_SymbolCheats = new PhantomSprite[0][];
		protected HydraPhantomButton[][] pButtons_SymbolCheats = new HydraPhantomButton[0][];

		#endregion

		#region Timings (ms)

		protected float fReelSetMoveInDuration = 1000.0f;
		protected float fReelSetMoveOutDuration = 1000.0f;
		/// <summary>
		/// First reel stop of a room spun as it moves away.
		/// </summary>
		protected float fReelsetMoveAwaySpinDuration = 1500.0f;
		protected float fFreeSpinReelsetMoveOutDelay = 500.0f;
		protected float fFreeSpinsTransInWaitTime = 1000.0f;
		protected float fFreeSpinsTallyWaitTime = 3000.0f;
		/// <summary>
		/// The landing bounce of a reel, which the landing animations and sounds wait for.
		/// </summary>
		protected float fBounceTime = 150.0f;
		protected float fFreeSpinLandAnimFadeInDuration = 100.0f;
		protected float fFreeSpinLandAnimFadeOutDuration = 250.0f;
		protected float fNormalReelStopTime = 150.0f;
		protected float fProgressiveAnticipationReelStopTime = 1500.0f;
		protected float fTimeToShowBanner = 3000.0f;
		protected float fAmbientPlaybackDuration = 30000.0f;
		protected float fBlackenedBaseReelsetOverlayAlphaLvl = 0.6f;
		protected float fBlackenedBaseReelsetOverlayFadeDuration = 500.0f;

		#endregion

		public override string GetSlotName()
		{
			return "Clue 2";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			pAssetMap = new Clue2AssetMap(atlas);
			assetMapManager.Add(pAssetMap);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			mathModel = new Clue2MathModel();
			mathModel.SetMathLoader(pAssetMap.pMaths);
			mathModel.InitMathVars();
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			int i;

			// The rooms follow each other in a ring; the base game leads into the first.
			pDict_ReelSetsAndTheirFollowingSet.Clear();
			pDict_ReelSetsAndTheirPreviousSet.Clear();
			pDict_ReelSetsAndTheirFollowingSet.Add(Clue2SlotEnums.REELSET_BASE, Clue2SlotEnums.REELSET_CONSERVATORY);
			pDict_ReelSetsAndTheirPreviousSet.Add(Clue2SlotEnums.REELSET_BASE, Clue2SlotEnums.REELSET_BASE);
			for (i = Clue2SlotEnums.REELSET_CONSERVATORY; i < Clue2SlotEnums.REELSET_COUNT; i++)
			{
				pDict_ReelSetsAndTheirFollowingSet.Add(i, (i == Clue2SlotEnums.REELSET_DININGROOM) ? Clue2SlotEnums.REELSET_CONSERVATORY : i + 1);
				pDict_ReelSetsAndTheirPreviousSet.Add(i, (i == Clue2SlotEnums.REELSET_CONSERVATORY) ? Clue2SlotEnums.REELSET_DININGROOM : i - 1);
			}

			pDict_ReelSetIdsToRoomBonuses.Clear();
			pDict_ReelSetIdsToRoomBonuses.Add(Clue2SlotEnums.REELSET_BILLIARDS, BonusTypes.ROOM_0_MAIN_ROOM_EFFECT);
			pDict_ReelSetIdsToRoomBonuses.Add(Clue2SlotEnums.REELSET_LIBRARY, BonusTypes.ROOM_1_MAIN_ROOM_EFFECT);
			pDict_ReelSetIdsToRoomBonuses.Add(Clue2SlotEnums.REELSET_KITCHEN, BonusTypes.ROOM_2_MAIN_ROOM_EFFECT);
			pDict_ReelSetIdsToRoomBonuses.Add(Clue2SlotEnums.REELSET_DININGROOM, BonusTypes.ROOM_3_MAIN_ROOM_EFFECT);

			// Reel r of the base game holds the symbol (12 + r) that triggers the spin of room r +
			// 1.
			pDict_TriggeringSymbolIndicesToRoomSpinBonuses.Clear();
			pDict_ReelIdsToSingleSpinBonusIds.Clear();
			pDict_ReelIdsToSingleSpinSymbolIndices.Clear();
			pList_AllSingleSpinBonusIds.Clear();
			for (i = 0; i < NUM_REELS; i++)
			{
				int iSymbol = Clue2SlotEnums.SYMBOL_CONSERVATORY + i;
				int iBonus = Clue2SlotEnums.BONUS_CONSERVATORY_SPIN + i;
				pDict_TriggeringSymbolIndicesToRoomSpinBonuses.Add(iSymbol, iBonus);
				pDict_ReelIdsToSingleSpinBonusIds.Add(i, iBonus);
				pDict_ReelIdsToSingleSpinSymbolIndices.Add(i, iSymbol);
				pList_AllSingleSpinBonusIds.Add(iBonus);
			}

			for (i = 0; i < pSprites_FreeSpinsLandingAnim.Length; i++)
			{
				pSprites_FreeSpinsLandingAnim[i] = new PhantomSprite();
				pSprites_SingleSpinLandingAnim[i] = new PhantomSprite();
			}
			for (i = 0; i < pSprites_DetectiveLandingAnim.Length; i++)
			{
				pSprites_DetectiveLandingAnim[i] = new PhantomSprite();
			}
		}

		/// <summary>
		/// Share of a room's move spent between the right-hand place (70) and off screen (77),
		/// against the move from the centre (49) to the right-hand place: both legs then run at
		/// the same speed.
		/// </summary>
		protected float GetPercTimeToMoveFromOffscreen()
		{
			float fCenterToRight = PhantomUtil.GetDistanceBetweenTwoPoints(pAssetMap.pCoords.GetMidPoint(49), pAssetMap.pCoords.GetMidPoint(70));
			float fRightToOffscreen = PhantomUtil.GetDistanceBetweenTwoPoints(pAssetMap.pCoords.GetMidPoint(70), pAssetMap.pCoords.GetMidPoint(77));

			if (fCenterToRight <= 0.0f)
			{
				return 1.0f;
			}
			return fRightToOffscreen / fCenterToRight;
		}

		/// <summary>
		/// The room's progressive: the jackpot pay (symbol 0) its reels show now.
		/// </summary>
		protected long GetProgressiveAwardForRoom(int iReelSet)
		{
			PhantomArrayList<WinningLineInfo> pList = pListReelSets.At(iReelSet).GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);

			for (int i = 0; i < pList.Size(); i++)
			{
				if (pList.At(i).GetWinningSymbol() == Clue2SlotEnums.SYMBOL_JACKPOT)
				{
					return pList.At(i).creditsWon;
				}
			}
			return 0;
		}

		/// <summary>
		/// What the symbol that triggered the room spin being queued pays on its own: its pay for
		/// one symbol in the math, per line bet. The room spins are queued in the order of the
		/// triggered list.
		/// </summary>
		protected long GetTriggerPayForSingleRoomSpin()
		{
			if (pList_TriggeredSingleSpinBonusIds.Size() == 0)
			{
				return 0;
			}

			int iBonusId = pList_TriggeredSingleSpinBonusIds.At(iRoomSpinTriggerPaysHandedOut % pList_TriggeredSingleSpinBonusIds.Size());
			iRoomSpinTriggerPaysHandedOut++;

			int iSymbol = Clue2SlotEnums.SYMBOL_CONSERVATORY + (iBonusId - Clue2SlotEnums.BONUS_CONSERVATORY_SPIN);
			int[] iPays = mathModel.GetHydraSymbolPays(iSymbol);

			return (iPays.Length > 1) ? iPays[1] * m_iBetPerLine : 0;
		}

		/// <summary>
		/// Fades out whatever landing animation is still showing.
		/// </summary>
		protected void FadeOutLandingAECompSprites()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int i;

			for (i = 0; i < pSprites_FreeSpinsLandingAnim.Length; i++)
			{
				FadeOutLandingSprite(pSprites_FreeSpinsLandingAnim[i], fTime);
				FadeOutLandingSprite(pSprites_SingleSpinLandingAnim[i], fTime);
			}
		}

		private void FadeOutLandingSprite(PhantomSprite pSprite, float fTime)
		{
			if (pSprite.GetFadeLevel() > 0.0f)
			{
				pSprite.ClearActionsQueue();
				pSprite.QueueFade(fTime, pSprite.GetFadeLevel(), 0.0f, fFreeSpinLandAnimFadeOutDuration);
			}
		}

		/// <summary>
		/// A detective symbol (17) landing on the base game reels shows the next detective
		/// landing animation over it.
		/// </summary>
		protected void PlayDectectiveBonusLanding(int iSetId, int iReelId)
		{
			HydraReelSet pSet = pListReelSets.At(iSetId);
			float fTime = PhantomUtil.PhantomGetTimeMS() + fBounceTime;

			for (int row = 1; row <= pSet.GetNumberOfVisibleRowsForReel(iReelId); row++)
			{
				if (pSet.GetSymbolImageIndex(iReelId, row) != Clue2SlotEnums.SYMBOL_DETECTIVE)
				{
					continue;
				}

				if (iDetectiveSymbolsLanded < pSprites_DetectiveLandingAnim.Length && !bInstaSpinsEnabled)
				{
					PhantomSprite pSprite = pSprites_DetectiveLandingAnim[iDetectiveSymbolsLanded];
					pSprite.SetMidPosition(pSet.GetSymbolMidPosition(iReelId, row));
					pSprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					pSprite.QueueStartAnimation(fTime);
				}
				iDetectiveSymbolsLanded++;
			}
		}

		/// <summary>
		/// The detective pick'em's presentation is not in this project: the bonus ends at once.
		/// </summary>
		protected void InitDetectivePickemBonus()
		{
		}

		protected void UpdateDetectivePickemBonus()
		{
			CheckPayoutStatus();
		}

		/// <summary>
		/// The celebrations ask the game to hold its next step while the big win glass shows.
		/// </summary>
		protected void QueueUpTimer(float fStartTime, float fDuration)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_LandingTimer.QueueDummyAction(fStartTime + fDuration, 1.0f);
			}
		}

		#region Cheat handlers

		protected void HandleToggleCheatingDetectivePickem(ButtonEvent e)
		{
			Clue2MathModel pMath = (Clue2MathModel)mathModel;
			pMath.bCheating = !pMath.bCheating;
			pCheatWindow.SetCheatTextColor(iTogglePickemCheatID, pMath.bCheating);
		}

		protected void HandleCheatEffect(ButtonEvent e)
		{
			bIsCheatingEffect = !bIsCheatingEffect;
			pCheatWindow.SetCheatTextColor(nCheatEffectId, bIsCheatingEffect);
		}

		/// <summary>
		/// Shows the free spins pick'em prizes half visible.
		/// </summary>
		protected void HandleRevealPrizes(ButtonEvent e)
		{
			for (int i = 0; i < pSprites_FSPickemCashPrize.Length; i++)
			{
				pSprites_FSPickemCashPrize[i].SetFadeLevel(0.5f);
			}
		}

		/// <summary>
		/// The cheat reel stops of the features are title data that is not in this project;
		/// these cheats only report so.
		/// </summary>
		protected void HandleTriggerIndividualRooms(ButtonEvent e)
		{
			LogCheatStopsMissing("Set Room Positions");
		}

		protected void HandleTriggerDetectivePickem(ButtonEvent e)
		{
			LogCheatStopsMissing("Detective Pickem");
		}

		protected void HandleTriggerFreeSpins(ButtonEvent e)
		{
			LogCheatStopsMissing("Free Spins");
		}

		protected void HandleTriggerLevelOneBigWin(ButtonEvent e)
		{
			LogCheatStopsMissing("Lvl. 1 Big Win");
		}

		protected void HandleTriggerLevelTwoBigWin(ButtonEvent e)
		{
			LogCheatStopsMissing("Lvl. 2 Big Win");
		}

		protected void HandleTriggerRoomJackpot(ButtonEvent e)
		{
			LogCheatStopsMissing("Room Progressive");
		}

		private void LogCheatStopsMissing(string sCheat)
		{
			Debug.Log(GetSlotName() + ": the cheat stops of \"" + sCheat + "\" are not in this project");
		}

		#endregion
	}
}
