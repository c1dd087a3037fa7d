using RENNOTIA.Foundation.Slot.Hydra.Alice;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	/// <summary>
	/// The state, the loading and the pick handlers of Alice and the Enchanted Mirror that the
	/// other part builds on: the common Alice art and coordinates, the title's own art and math,
	/// the symbols and the sprites of the character features (Cheshire Cat, Alice, Caterpillar,
	/// the Queen's card soldiers and the Mad Hatter's teacups).
	/// The title's math data ("AliceEnchantedMirror96") and coordinate data are not in this
	/// project, so the game loads as a blank placeholder; the features' own play (their update
	/// steps) is not in this project either: the pick handlers only record the pick.
	/// </summary>
	public partial class AliceEnchantedMirrorSlotGame : HydraReelSlotGame
	{
		protected AliceCommonAssetMap assetMap_Common;
		protected AliceEnchantedMirrorAssetMap assetMap_Mirror;
		/// <summary>
		/// The shared Alice coordinates (assetMap_Common.cl_AliceCommon), set once the maps are
		/// loaded.
		/// </summary>
		protected CoordLoader cl_AliceCommon;

		protected HydraSymbol[] pSymbols_Main = new HydraSymbol[AliceEnchantedMirrorSlotEnums.SYMBOL_COUNT];
		/// <summary>
		/// The symbols that fall in after a cascade, in the base game and in free spins.
		/// </summary>
		protected HydraSymbol[] pSymbols_MainCascade = new HydraSymbol[AliceEnchantedMirrorSlotEnums.SYMBOL_COUNT];
		protected HydraSymbol[] pSymbols_FreeCascade = new HydraSymbol[AliceEnchantedMirrorSlotEnums.SYMBOL_COUNT];

		protected AliceEnchantedMirrorPickem pMirrorPickem;
		protected AliceCommonIdleAnim pIdleAnims;

		#region Cheshire Cat
		protected PhantomSprite pSprite_CheshireCatBackground = new PhantomSprite();
		protected PhantomSprite pSprite_CheshireCatLickAndFly = new PhantomSprite();
		protected PhantomSprite pSprite_CheshireCatStanding = new PhantomSprite();
		/// <summary>
		/// [reel][row]: the tail whip and the wild it leaves, four rows on each of the five reels.
		/// </summary>
		protected PhantomSprite[][] pSprites_CheshireCatTailWhip = new PhantomSprite[AliceEnchantedMirrorSlotEnums.NUM_OF_REELS][];
		protected PhantomSprite[][] pSprites_CheshireCatWilds = new PhantomSprite[AliceEnchantedMirrorSlotEnums.NUM_OF_REELS][];
		#endregion

		#region Alice wilds
		protected PhantomSprite pSprite_AliceBonus = new PhantomSprite();
		protected PhantomSprite pSprite_AliceWildsBackground = new PhantomSprite();
		protected PhantomSprite pSprite_WhiteFlash = new PhantomSprite();
		protected PhantomSprite pSprite_AliceExit = new PhantomSprite();
		protected PhantomSprite[] pSprites_AliceFullReelWilds = new PhantomSprite[AliceEnchantedMirrorSlotEnums.NUM_OF_REELS];
		protected PhantomSprite[] pSprites_ReelOverlay = new PhantomSprite[AliceEnchantedMirrorSlotEnums.NUM_OF_REELS];
		/// <summary>
		/// Never drawn: they time the music of the character features (Alice, Mad Hatter, Cheshire
		/// Cat, Queen, Caterpillar).
		/// </summary>
		protected PhantomSprite[] pSprites_AliceFeatureMusicController = new PhantomSprite[5];
		#endregion

		#region Caterpillar
		protected PhantomSprite pSprite_CaterpillarBackground = new PhantomSprite();
		protected PhantomSprite pSprite_CaterpillarWalk = new PhantomSprite();
		protected PhantomSprite pSprite_CaterpillarSmoke = new PhantomSprite();
		protected PhantomSprite pSprite_CaterpillarMultiplier = new PhantomSprite();
		protected PhantomSprite pSprite_CaterpillarExit = new PhantomSprite();
		#endregion

		#region Queen of Hearts
		protected const int NUM_QUEEN_CARDS = 4;

		protected PhantomSprite pSprite_QueenBackground = new PhantomSprite();
		protected PhantomSprite pSprite_QueenWalk = new PhantomSprite();
		protected PhantomSprite pSprite_QueenPickACard = new PhantomSprite();
		protected PhantomSprite[][] pSprites_QueenWild = new PhantomSprite[AliceEnchantedMirrorSlotEnums.NUM_OF_REELS][];
		protected PhantomSprite[] pSprites_QueenCardsHighlight = new PhantomSprite[NUM_QUEEN_CARDS];
		protected PhantomSprite[] pSprites_QueenCardsWalk = new PhantomSprite[NUM_QUEEN_CARDS];
		protected PhantomSprite[] pSprites_QueenCardsRevealStart = new PhantomSprite[NUM_QUEEN_CARDS];
		protected PhantomSprite[] pSprites_QueenCardsRevealFlag = new PhantomSprite[NUM_QUEEN_CARDS];
		protected PhantomSprite[] pSprites_QueenCardsRevealGrey = new PhantomSprite[NUM_QUEEN_CARDS];
		protected PhantomSprite[] pSprites_QueenCardsRevealFlagFont = new PhantomSprite[NUM_QUEEN_CARDS];
		protected PhantomSprite[] pSprites_QueenCardsRevealGreyFont = new PhantomSprite[NUM_QUEEN_CARDS];
		/// <summary>
		/// The cheat view of the cards: the prizes shown half visible before the pick.
		/// </summary>
		protected PhantomSprite[] pSprites_CHEATQueenCardsRevealFlag = new PhantomSprite[NUM_QUEEN_CARDS];
		protected PhantomSprite[] pSprites_CHEATQueenCardsRevealFlagFont = new PhantomSprite[NUM_QUEEN_CARDS];
		protected HydraPhantomButton[] pButtons_QueenSoldiers = new HydraPhantomButton[NUM_QUEEN_CARDS];
		protected HydraPhantomButtonPalette pButtonPalette_QueenSoldiers;
		/// <summary>
		/// The card soldier picked last, or -1.
		/// </summary>
		protected int iQueenSoldierPicked = -1;
		#endregion

		#region Mad Hatter
		protected const int NUM_MAD_HATTER_TEACUPS = 10;
		protected const int NUM_MAD_HATTER_CAKES = 7;
		protected const int NUM_MAD_HATTER_MULTIPLIERS = 3;
		/// <summary>
		/// The Mad Hatter's coordinates follow the Queen's cards (107 to 130) in the common
		/// coordinates: the ten teacups, the ten prizes under them, the ten rabbits and the three
		/// multipliers.
		/// </summary>
		protected const int COORDS_MAD_HATTER_TEACUP_FIRST = 131;
		protected const int COORDS_MAD_HATTER_PRIZE_FIRST = COORDS_MAD_HATTER_TEACUP_FIRST + NUM_MAD_HATTER_TEACUPS;
		protected const int COORDS_MAD_HATTER_RABBIT_FIRST = COORDS_MAD_HATTER_PRIZE_FIRST + NUM_MAD_HATTER_TEACUPS;
		protected const int COORDS_MAD_HATTER_MULTIPLIER_FIRST = COORDS_MAD_HATTER_RABBIT_FIRST + NUM_MAD_HATTER_TEACUPS;

		protected PhantomSprite pSprite_MadHatterBackground = new PhantomSprite();
		protected PhantomSprite pSprite_MadHatterTable = new PhantomSprite();
		protected PhantomSprite pSprite_MadHatterIntro = new PhantomSprite();
		protected PhantomSprite pSprite_MadHatterClapping = new PhantomSprite();
		protected PhantomSprite pSprite_MadHatterCoversFace = new PhantomSprite();
		protected PhantomSprite pSprite_MadHatterBlinks = new PhantomSprite();
		protected PhantomSprite pSprite_MadHatterArmOut = new PhantomSprite();
		protected PhantomSprite pSprite_MadHatterPickATeacup = new PhantomSprite();
		protected PhantomSprite[] pSprites_MadHatterCups = new PhantomSprite[NUM_MAD_HATTER_TEACUPS];
		protected PhantomSprite[] pSprites_MadHatterCupDisappearFX = new PhantomSprite[NUM_MAD_HATTER_TEACUPS];
		protected PhantomSprite[] pSprites_MadHatterDiamonds = new PhantomSprite[NUM_MAD_HATTER_TEACUPS];
		protected PhantomSprite[] pSprites_MadHatterPrizeFont = new PhantomSprite[NUM_MAD_HATTER_TEACUPS];
		protected PhantomSprite[] pSprites_MadHatterRabbits = new PhantomSprite[NUM_MAD_HATTER_TEACUPS];
		protected PhantomSprite[] pSprites_MadHatterPrizesGrey = new PhantomSprite[NUM_MAD_HATTER_TEACUPS];
		protected PhantomSprite[] pSprites_CHEATMadHatterPrizes = new PhantomSprite[NUM_MAD_HATTER_TEACUPS];
		protected PhantomSprite[] pSprites_MadHatterKeepPicking = new PhantomSprite[NUM_MAD_HATTER_TEACUPS];
		protected PhantomSprite[] pSprites_MadHatterCakes = new PhantomSprite[NUM_MAD_HATTER_CAKES];
		protected PhantomSprite[] pSprites_MadHatterMultipliers = new PhantomSprite[NUM_MAD_HATTER_MULTIPLIERS];
		protected HydraPhantomButton[] pButtons_MadHatterTeacups = new HydraPhantomButton[NUM_MAD_HATTER_TEACUPS];
		protected HydraPhantomButtonPalette pButtonPalette_MadHatterTeacups;
		/// <summary>
		/// Teacups picked in the current Mad Hatter bonus, in order.
		/// </summary>
		protected PhantomArrayList<int> pList_MadHatterTeacupsPicked = new PhantomArrayList<int>();
		#endregion

		public override string GetSlotName()
		{
			return "Alice and the Enchanted Mirror";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_Common = new AliceCommonAssetMap(atlas);
			assetMapManager.Add(assetMap_Common);

			assetMap_Mirror = new AliceEnchantedMirrorAssetMap(atlas);
			assetMapManager.Add(assetMap_Mirror);
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			mathModel = new AliceEnchantedMirrorMathModel();
			mathModel.SetMathLoader(assetMap_Mirror.ml_AliceEnchantedMirror);
			mathModel.InitMathVars();
		}

		protected override void InitCoords()
		{
			base.InitCoords();

			cl_AliceCommon = assetMap_Common.cl_AliceCommon;
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			reelPlateDrawable = assetMap_Mirror.pTexture_ReelPlate;
			freeSpinReelPlateDrawable = assetMap_Mirror.pTexture_ReelPlate;
		}

		/// <summary>
		/// One symbol per symbol id with its pays from the math; the cascading lists hold the
		/// falling variants of the first 13 symbols (wild to bonus), the others fall as themselves.
		/// </summary>
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect pSymbolRect = GetRectForReel(0, 0);
			float fSymbolHeight = pSymbolRect.h / AliceEnchantedMirrorSlotEnums.NUM_OF_ROWS;

			for (int i = 0; i < AliceEnchantedMirrorSlotEnums.SYMBOL_COUNT; i++)
			{
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_Mirror.pAnimTileMaps_MainSymbols[i], pSymbolRect.w, fSymbolHeight);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));

				AnimatingTileMap pMainCascade = assetMap_Mirror.pAnimTileMaps_MainCascadeSymbols[i];
				AnimatingTileMap pFreeCascade = assetMap_Mirror.pAnimTileMaps_FreeCascadeSymbols[i];
				pSymbols_MainCascade[i] = new HydraSymbol(i, (pMainCascade != null) ? pMainCascade : assetMap_Mirror.pAnimTileMaps_MainSymbols[i], pSymbolRect.w, fSymbolHeight);
				pSymbols_FreeCascade[i] = new HydraSymbol(i, (pFreeCascade != null) ? pFreeCascade : assetMap_Mirror.pAnimTileMaps_MainSymbols[i], pSymbolRect.w, fSymbolHeight);
			}

			pSymbols_Main[AliceEnchantedMirrorSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols_Main[AliceEnchantedMirrorSlotEnums.SYMBOL_BONUS].SetIsScatterSymbol(true);
			pSymbols_Main[AliceEnchantedMirrorSlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
		}

		/// <summary>
		/// The free spins presentation of the title is not in this project: free spins play
		/// on reel set 1 with the sprites the base game shares.
		/// </summary>
		protected void InitFreeSpinSprites()
		{
		}

		protected string GetMoneyStringForMirrorPickem(long lAmount)
		{
			return HydraUtil.GetMoneyStringFromPennies(lAmount, true, m_iBetPerLine >= 100, true, 1);
		}

		protected int GetMadHatterCoordIndexForTeacup(int iTeacup)
		{
			return COORDS_MAD_HATTER_TEACUP_FIRST + iTeacup;
		}

		protected int GetMadHatterCoordIndexForPrize(int iTeacup)
		{
			return COORDS_MAD_HATTER_PRIZE_FIRST + iTeacup;
		}

		protected int GetMadHatterCoordIndexForRabbit(int iTeacup)
		{
			return COORDS_MAD_HATTER_RABBIT_FIRST + iTeacup;
		}

		protected int GetMadHatterCoordIndexForMultiplier(int iMultiplier)
		{
			return COORDS_MAD_HATTER_MULTIPLIER_FIRST + iMultiplier;
		}

		/// <summary>
		/// A card soldier was picked (the event id is the soldier): the pick is kept and the
		/// soldiers take no more picks.
		/// </summary>
		protected void HandleQueenSoldierPicked(ButtonEvent e)
		{
			if (iQueenSoldierPicked != -1)
			{
				return;
			}

			iQueenSoldierPicked = e.eventID;
			pButtonPalette_QueenSoldiers.SetActive(false);

			if (!bInstaSpinsEnabled)
			{
				pSprites_QueenCardsHighlight[e.eventID].SetFadeLevel(1.0f);
			}
		}

		/// <summary>
		/// A teacup was picked (the event id is the teacup): it is added to the picks and cannot be
		/// picked again.
		/// </summary>
		protected void HandleMadHatterTeacupPicked(ButtonEvent e)
		{
			if (!pButtonPalette_MadHatterTeacups.GetChildActive(e.eventID))
			{
				return;
			}

			pList_MadHatterTeacupsPicked.Add(e.eventID);
			pButtonPalette_MadHatterTeacups.SetChildActive(e.eventID, false);

			if (!bInstaSpinsEnabled)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				pSprites_MadHatterCupDisappearFX[e.eventID].SetFadeLevel(1.0f);
				pSprites_MadHatterCupDisappearFX[e.eventID].QueueStartAnimation(fTime);
				pSprites_MadHatterCups[e.eventID].QueueFade(fTime, 1.0f, 0.0f, 250.0f);
			}
		}
	}
}
