/*
 * Builds, in one overridden setup method, the sprites and lookup tables this slot game uses for
 * its background, anticipation effects, battle board pick bonus and bonus symbol landings. Most
 * assets come from pAssetMap_BCR. Some compositions are used as they are, so layer swaps on them
 * change the shared asset object; others are cloned first so each sprite owns its copy. Several AE
 * compositions are nested by replacing one layer with another sprite, so the inner sprite has to
 * exist before the replace call. The battle board tables are int-keyed dictionaries and lists
 * filled with fixed layer, coord and scale numbers, and the method hands over to
 * InitBattleshipBonus and InitPickOpponent once every field is set.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.BattleshipColossalReels
{
	public partial class BattleshipColossalReelsSlotGame : HydraColossalSlotGameHD 
	{

		/// <summary>
		/// Runs the base setup first, then assigns every game-specific sprite and table field, and
		/// ends by calling the two bonus init methods.
		/// </summary>
		public override void InitPhantomSprites()
		{
			// Kept first so the base class finishes its own setup before this class adds its
			// sprites on top.
			base.InitPhantomSprites();

			// These five sprites are created empty; nothing later in this method fills them.
			pSprite_BonusTimer = new PhantomSprite();
			pSprite_BattleBoardTransTimer = new PhantomSprite();
			pSprite_Sounds = new PhantomSprite();
			pSprite_NormalReelFrame = new PhantomSprite();
			pSprite_ColossalReelFrame = new PhantomSprite();


			// Neither composition is cloned, so the end-frame change and layer swap below act on
			// the asset map's own objects.
			AnimatingAEComposition aBackgroundComp = pAssetMap_BCR.pAEComp_BG_Bkg_AECompData;
			AnimatingAEComposition aLogoComp = pAssetMap_BCR.pAEComp_BG_LogoFade_AECompData;
			PhantomPoint sBackgroundPosition = pAssetMap_BCR.pCoords.GetMidPoint(0);

			// Set on the logo composition before it is wrapped in a sprite and placed inside the
			// background.
			aLogoComp.SetEndFrame(0);
			pSprite_BattleshipLogo = PhantomSpriteFactory.CreateAnimatingAECompSprite(aLogoComp, new PhantomPoint(), 1f);

			int iLogoLayerIndex = 41;
			// Replaces background layer 41 with the logo sprite, so the logo draws as part of the
			// background composition; the logo sprite must already exist here.
			aBackgroundComp.ReplaceLayerWithPhantomSprite(iLogoLayerIndex, pSprite_BattleshipLogo);

			spriteReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(aBackgroundComp,
			                                                                   sBackgroundPosition, 1f);

			// RGBA with each channel in the 0–1 range; the green channel 124 is divided by 255 to
			// fit that range.
			PhantomColor sParticleColor = new PhantomColor(0f, 124f / 255f, 1f, 1f);
			int iMainParticlesLayerStart = 21;
			int iMainParticlesLayerEnd = 28;

			// Inclusive bounds, so eight layers (21 through 28) of the reel plate's composition
			// get the same tint.
			for (int i = iMainParticlesLayerStart; i <= iMainParticlesLayerEnd; i++)
			{
				spriteReelPlate.GetAEComp().GetLayer(i).SetColorForLayer(sParticleColor);
			}


			// Both anticipation sprites start at fade level 0, so they are invisible until
			// something raises their fade.
			pSprite_NormalReel_Anticipation = new PhantomSprite();
			pSprite_NormalReel_Anticipation.CreateFromParticleSystem(pAssetMap_BCR.pParticle_AniticipationMain);
			pSprite_NormalReel_Anticipation.SetFadeLevel(0f);

			pSprite_ColossalReel_Anticipation = new PhantomSprite();
			pSprite_ColossalReel_Anticipation.CreateFromParticleSystem(pAssetMap_BCR.pParticle_AniticipationCol);
			pSprite_ColossalReel_Anticipation.SetFadeLevel(0f);

			// this creative starts an animating AE comp with just the board background in it, and then it plays the
			// pick a tile animation which is set as that animation's parent a bit later.
			pSprite_BattleBoard_PickATile_Loop = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_BONUS_BattleBoard_PickATile_Idle_AECompData, new PhantomPoint(), 1f);

			// create the anuimating AE Comp that is just the background
			pSprite_BattleBoardBackground = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_BONUS_BattleBoard_BoardBkg_AECompData,
				new PhantomPoint(), 1f);

			// create a list of the layers of prize state animations that we want to attach here
			pList_BattleBoardBackgroundAttachLayers = new List<int>();
			// Adds layers 20 through 39 inclusive, twenty entries in ascending order.
			for(int i = 20; i <= 39; i++)
			{
				pList_BattleBoardBackgroundAttachLayers.Add(i);
			}

			// attach this for the normal intro
			AnimatingAEComposition tempComp = pAssetMap_BCR.pAEComp_BG_BONUS_BattleBoard_PickIntro_AECompData.Clone() as AnimatingAEComposition;
			tempComp.ReplaceLayerWithPhantomSprite(14, pSprite_BattleBoardBackground);
			tempComp.ReplaceLayerWithPhantomSprite(10, pSprite_BattleBoard_PickATile_Loop);

			// create the pick intro sprite
			pSprite_BattleBoard_PickIntro = PhantomSpriteFactory.CreateAnimatingAECompSprite(tempComp, GetCenterOfScreen(), 0f);

			// the numbers in these lists come from the prize layer number name
			// for example layer 7 should be called "prize_07"
			pList_BattleBoardIntroPrizeLayersInOrder = new List<int>();
			// Six entries counting down from 7 to 2.
			pList_BattleBoardIntroPrizeLayersInOrder.Add(7);
			pList_BattleBoardIntroPrizeLayersInOrder.Add(6);
			pList_BattleBoardIntroPrizeLayersInOrder.Add(5);
			pList_BattleBoardIntroPrizeLayersInOrder.Add(4);
			pList_BattleBoardIntroPrizeLayersInOrder.Add(3);
			pList_BattleBoardIntroPrizeLayersInOrder.Add(2);

			// Each enter list holds as many layers as the number in its name, counting down to 2:
			// the 4 list is 5,4,3,2, the 5 list 6 to 2, the 6 list 7 to 2.
			pList_BattleBoardSpinsEnter4PrizeLayersInOrder = new List<int>();
			pList_BattleBoardSpinsEnter4PrizeLayersInOrder.Add(5);
			pList_BattleBoardSpinsEnter4PrizeLayersInOrder.Add(4);
			pList_BattleBoardSpinsEnter4PrizeLayersInOrder.Add(3);
			pList_BattleBoardSpinsEnter4PrizeLayersInOrder.Add(2);
			pList_BattleBoardSpinsEnter5PrizeLayersInOrder = new List<int>();
			pList_BattleBoardSpinsEnter5PrizeLayersInOrder.Add(6);
			pList_BattleBoardSpinsEnter5PrizeLayersInOrder.Add(5);
			pList_BattleBoardSpinsEnter5PrizeLayersInOrder.Add(4);
			pList_BattleBoardSpinsEnter5PrizeLayersInOrder.Add(3);
			pList_BattleBoardSpinsEnter5PrizeLayersInOrder.Add(2);
			pList_BattleBoardSpinsEnter6PrizeLayersInOrder = new List<int>();
			pList_BattleBoardSpinsEnter6PrizeLayersInOrder.Add(7);
			pList_BattleBoardSpinsEnter6PrizeLayersInOrder.Add(6);
			pList_BattleBoardSpinsEnter6PrizeLayersInOrder.Add(5);
			pList_BattleBoardSpinsEnter6PrizeLayersInOrder.Add(4);
			pList_BattleBoardSpinsEnter6PrizeLayersInOrder.Add(3);
			pList_BattleBoardSpinsEnter6PrizeLayersInOrder.Add(2);

			// The exit lists hold the same values as the matching enter lists but are separate
			// list objects, so changing one does not change the other.
			pList_BattleBoardSpinsExit4PrizeLayersInOrder = new List<int>();
			pList_BattleBoardSpinsExit4PrizeLayersInOrder.Add(5);
			pList_BattleBoardSpinsExit4PrizeLayersInOrder.Add(4);
			pList_BattleBoardSpinsExit4PrizeLayersInOrder.Add(3);
			pList_BattleBoardSpinsExit4PrizeLayersInOrder.Add(2);
			pList_BattleBoardSpinsExit5PrizeLayersInOrder = new List<int>();
			pList_BattleBoardSpinsExit5PrizeLayersInOrder.Add(6);
			pList_BattleBoardSpinsExit5PrizeLayersInOrder.Add(5);
			pList_BattleBoardSpinsExit5PrizeLayersInOrder.Add(4);
			pList_BattleBoardSpinsExit5PrizeLayersInOrder.Add(3);
			pList_BattleBoardSpinsExit5PrizeLayersInOrder.Add(2);
			pList_BattleBoardSpinsExit6PrizeLayersInOrder = new List<int>();
			pList_BattleBoardSpinsExit6PrizeLayersInOrder.Add(7);
			pList_BattleBoardSpinsExit6PrizeLayersInOrder.Add(6);
			pList_BattleBoardSpinsExit6PrizeLayersInOrder.Add(5);
			pList_BattleBoardSpinsExit6PrizeLayersInOrder.Add(4);
			pList_BattleBoardSpinsExit6PrizeLayersInOrder.Add(3);
			pList_BattleBoardSpinsExit6PrizeLayersInOrder.Add(2);

			// Prize ids 0 to 7 map to one of two layers: 0, 3, 4 and 7 give 9, while 1, 2, 5 and 6
			// give 10. Dictionary.Add throws on a repeated key, so each id may appear only once.
			pDict_BattleBoardPrizeIdToGreyWindowLayerId = new Dictionary<int, int>();
			pDict_BattleBoardPrizeIdToGreyWindowLayerId.Add(0, 9);
			pDict_BattleBoardPrizeIdToGreyWindowLayerId.Add(2, 10);
			pDict_BattleBoardPrizeIdToGreyWindowLayerId.Add(3, 9);
			pDict_BattleBoardPrizeIdToGreyWindowLayerId.Add(1, 10);
			pDict_BattleBoardPrizeIdToGreyWindowLayerId.Add(4, 9);
			pDict_BattleBoardPrizeIdToGreyWindowLayerId.Add(6, 10);
			pDict_BattleBoardPrizeIdToGreyWindowLayerId.Add(7, 9);
			pDict_BattleBoardPrizeIdToGreyWindowLayerId.Add(5, 10);

			// Only ids 4 to 7 are listed; a Contains check for ids 0 to 3 returns false.
			pList_BattleBoardPrizeIdsThatShowPlusOnePick = new List<int>();
			pList_BattleBoardPrizeIdsThatShowPlusOnePick.Add(4);
			pList_BattleBoardPrizeIdsThatShowPlusOnePick.Add(6);
			pList_BattleBoardPrizeIdsThatShowPlusOnePick.Add(7);
			pList_BattleBoardPrizeIdsThatShowPlusOnePick.Add(5);

			// All eight prize ids map to the same end frame, 43.
			pDict_BattleBoardPrizeIdToAECompEndFrame = new Dictionary<int, int>();
			pDict_BattleBoardPrizeIdToAECompEndFrame.Add(2, 43);
			pDict_BattleBoardPrizeIdToAECompEndFrame.Add(1, 43);
			pDict_BattleBoardPrizeIdToAECompEndFrame.Add(0, 43);
			pDict_BattleBoardPrizeIdToAECompEndFrame.Add(3, 43);
			pDict_BattleBoardPrizeIdToAECompEndFrame.Add(6, 43);
			pDict_BattleBoardPrizeIdToAECompEndFrame.Add(5, 43);
			pDict_BattleBoardPrizeIdToAECompEndFrame.Add(4, 43);
			pDict_BattleBoardPrizeIdToAECompEndFrame.Add(7, 43);

			// Starts empty; nothing in this method adds to it.
			pList_BattleBoardOrderOfSelectedPrizes = new List<int>();

			pSprite_BattleBoard_SpinsEnter4 = new PhantomSprite();
			pSprite_BattleBoard_SpinsEnter5 = new PhantomSprite();
			pSprite_BattleBoard_SpinsEnter6 = new PhantomSprite();
			pSprite_BattleBoard_SpinsExit4 = new PhantomSprite();
			pSprite_BattleBoard_SpinsExit5 = new PhantomSprite();
			pSprite_BattleBoard_SpinsExit6 = new PhantomSprite();

			// Four lists, each shared by two tile types below.
			pList_BattleBoardFullReelWildButtonReveal = new List<PhantomSprite>();
			pList_BattleBoardWildButtonReveal = new List<PhantomSprite>();
			pList_BattleBoardMultiplierButtonReveal = new List<PhantomSprite>();
			pList_BattleBoardCreditsButtonReveal = new List<PhantomSprite>();
			// Tile types n and n+4 point to the same list object: 0 and 4 to the multiplier list,
			// 1 and 5 to the wild list, 2 and 6 to the full reel wild list, 3 and 7 to the credits
			// list. A sprite added to a list is seen through both keys.
			pDict_BattleBoardTileTypeToRevealAnimations = new Dictionary<int, List<PhantomSprite>>();
			pDict_BattleBoardTileTypeToRevealAnimations.Add(2, pList_BattleBoardFullReelWildButtonReveal);
			pDict_BattleBoardTileTypeToRevealAnimations.Add(1, pList_BattleBoardWildButtonReveal);
			pDict_BattleBoardTileTypeToRevealAnimations.Add(0, pList_BattleBoardMultiplierButtonReveal);
			pDict_BattleBoardTileTypeToRevealAnimations.Add(3, pList_BattleBoardCreditsButtonReveal);
			pDict_BattleBoardTileTypeToRevealAnimations.Add(6, pList_BattleBoardFullReelWildButtonReveal);
			pDict_BattleBoardTileTypeToRevealAnimations.Add(5, pList_BattleBoardWildButtonReveal);
			pDict_BattleBoardTileTypeToRevealAnimations.Add(4, pList_BattleBoardMultiplierButtonReveal);
			pDict_BattleBoardTileTypeToRevealAnimations.Add(7, pList_BattleBoardCreditsButtonReveal);

			// Only types 2 and 6, the full reel wild types above, get sound id 1; the other six
			// get 0.
			pDict_BattleBoardTileTypeToClickSoundId = new Dictionary<int, int>();
			pDict_BattleBoardTileTypeToClickSoundId.Add(0, 0);
			pDict_BattleBoardTileTypeToClickSoundId.Add(3, 0);
			pDict_BattleBoardTileTypeToClickSoundId.Add(1, 0);
			pDict_BattleBoardTileTypeToClickSoundId.Add(2, 1);
			pDict_BattleBoardTileTypeToClickSoundId.Add(4, 0);
			pDict_BattleBoardTileTypeToClickSoundId.Add(7, 0);
			pDict_BattleBoardTileTypeToClickSoundId.Add(5, 0);
			pDict_BattleBoardTileTypeToClickSoundId.Add(6, 1);

			// Sound ids from the table above key into this one; for example tile type 6 gives
			// sound id 1, which selects the array from GetBattleBoardFullReelWildPickSounds.
			pDict_BattleBoardSoundIdToPhantomSamples = new Dictionary<int, PhantomSample[]>();
			pDict_BattleBoardSoundIdToPhantomSamples.Add(0, pAssetMap_BCR.GetBattleBoardStandardPickSounds());
			pDict_BattleBoardSoundIdToPhantomSamples.Add(1, pAssetMap_BCR.GetBattleBoardFullReelWildPickSounds());

			// Created with empty text.
			pSprite_BattleBoardPicksRemainingFont = PhantomSpriteFactory.CreateFontSprite(pAssetMap_BCR.pFont_MeterFont, new PhantomPoint(), 1f, string.Empty, 1f);

			// Three explosion sprites; each is built from its own Clone of the particle system
			// rather than sharing the asset map's single instance.
			pList_BattleBoardPicksRemainExplosionParticle = new List<PhantomSprite>();
			PhantomSprite pick1Explo = new PhantomSprite();
			pick1Explo.CreateFromParticleSystem(pAssetMap_BCR.pParticle_PicksRemainExplosion.Clone());
			pList_BattleBoardPicksRemainExplosionParticle.Add(pick1Explo);

			PhantomSprite pick2Explo = new PhantomSprite();
			pick2Explo.CreateFromParticleSystem(pAssetMap_BCR.pParticle_PicksRemainExplosion.Clone());
			pList_BattleBoardPicksRemainExplosionParticle.Add(pick2Explo);

			PhantomSprite pick3Explo = new PhantomSprite();
			pick3Explo.CreateFromParticleSystem(pAssetMap_BCR.pParticle_PicksRemainExplosion.Clone());
			pList_BattleBoardPicksRemainExplosionParticle.Add(pick3Explo);

			// Created with 0f where the other factory sprites above pass 1f.
			pSprite_PickPlusOneTexture = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_BCR.pTexture_PickPlusOneTexture, new PhantomPoint(), 0f);

			// Keyed by number of prizes; each value is a list of coord indices counting down.
			pDict_BattleBoardNumberOfPrizesToPrizeAwardCoords = new Dictionary<int, List<int>>();

			List<int> list;
			// This first list object is added under both 3 and 4, so those keys share one
			// four-entry list (56 to 53).
			list = new List<int>();
			list.Add(56);
			list.Add(55);
			list.Add(54);
			list.Add(53);
			pDict_BattleBoardNumberOfPrizesToPrizeAwardCoords.Add(3, list);
			pDict_BattleBoardNumberOfPrizesToPrizeAwardCoords.Add(4, list);
			// A new list is assigned before each later key, so 5 (52 to 48, five entries) and 6
			// (47 to 42, six entries) each get their own list.
			list = new List<int>();
			list.Add(52);
			list.Add(51);
			list.Add(50);
			list.Add(49);
			list.Add(48);
			pDict_BattleBoardNumberOfPrizesToPrizeAwardCoords.Add(5, list);
			list = new List<int>();
			list.Add(47);
			list.Add(46);
			list.Add(45);
			list.Add(44);
			list.Add(43);
			list.Add(42);
			pDict_BattleBoardNumberOfPrizesToPrizeAwardCoords.Add(6, list);

			// Counts 3 and 4 share values; scales shrink as the count grows, for example main
			// reels go from 0.6 by 0.74 at 3 or 4 prizes to 0.42 by 0.52 at 6.
			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolXScale = new Dictionary<int, float>();
			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolXScale.Add(3, 0.6f);
			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolXScale.Add(4, 0.6f);
			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolXScale.Add(5, 0.52f);
			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolXScale.Add(6, 0.42f);

			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolYScale = new Dictionary<int, float>();
			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolYScale.Add(3, 0.74f);
			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolYScale.Add(4, 0.74f);
			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolYScale.Add(5, 0.64f);
			pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolYScale.Add(6, 0.52f);

			// Colossal reel scales follow the same pattern but start larger: 0.85 by 1.04 at 3 or
			// 4 prizes, down to 0.7 by 0.76 at 6.
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolXScale = new Dictionary<int, float>();
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolXScale.Add(3, 0.85f);
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolXScale.Add(4, 0.85f);
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolXScale.Add(5, 0.75f);
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolXScale.Add(6, 0.7f);
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolYScale = new Dictionary<int, float>();
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolYScale.Add(3, 1.04f);
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolYScale.Add(4, 1.04f);
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolYScale.Add(5, 0.93f);
			pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolYScale.Add(6, 0.76f);

			// Same 3/4/5/6 keying as the symbol scales, falling from 0.68 to 0.48.
			pDict_BattleBoardNumberOfPrizesSelectedToEnhancementBoxScaleValues = new Dictionary<int, float>();
			pDict_BattleBoardNumberOfPrizesSelectedToEnhancementBoxScaleValues.Add(3, 0.68f);
			pDict_BattleBoardNumberOfPrizesSelectedToEnhancementBoxScaleValues.Add(4, 0.68f);
			pDict_BattleBoardNumberOfPrizesSelectedToEnhancementBoxScaleValues.Add(5, 0.58f);
			pDict_BattleBoardNumberOfPrizesSelectedToEnhancementBoxScaleValues.Add(6, 0.48f);

			// Create the dict that exits the multiplier state animations
			// This is the layer number to transition out of multiline state
			pDict_BattleBoardNumberOfPicksToExitMultiLayer = new Dictionary<int, int>();
			// For 4, 5 and 6 the layer equals the count plus 2 (6, 7, 8); 3 reuses the value for
			// 4.
			pDict_BattleBoardNumberOfPicksToExitMultiLayer.Add(3, 6);
			pDict_BattleBoardNumberOfPicksToExitMultiLayer.Add(4, 6);
			pDict_BattleBoardNumberOfPicksToExitMultiLayer.Add(5, 7);
			pDict_BattleBoardNumberOfPicksToExitMultiLayer.Add(6, 8);

			// Built straight from the asset map's particle system, with no Clone, unlike the three
			// explosions above.
			pSprite_BattleBoardMultiplierAddedParticle = new PhantomSprite();
			pSprite_BattleBoardMultiplierAddedParticle.CreateFromParticleSystem(pAssetMap_BCR.pParticle_PickExplosion);

			// The glow composition is used without cloning.
			pSprite_BattleBoardMultiplierAddedGlow = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_BONUS_BattleBoard_PickMultiGlow_AECompData, new PhantomPoint(), 1f);

			// For 4, 5 and 6 the layer equals the count plus 4 (8, 9, 10); 3 reuses the value for
			// 4.
			pDict_BattleBoardNumberOfPrizesToSpinsExitMultGlowLayer = new Dictionary<int, int>();
			pDict_BattleBoardNumberOfPrizesToSpinsExitMultGlowLayer.Add(3, 8);
			pDict_BattleBoardNumberOfPrizesToSpinsExitMultGlowLayer.Add(4, 8);
			pDict_BattleBoardNumberOfPrizesToSpinsExitMultGlowLayer.Add(5, 9);
			pDict_BattleBoardNumberOfPrizesToSpinsExitMultGlowLayer.Add(6, 10);

			// Row count of the particle transfer array built below.
			int spriteArraySize = 12;//mesh count
			// Column count of that array and length of the clip rect array.
			int iNumOfBonusSymbolSlots = 10;

			bonusSymbolsClipRects = new PhantomRect[iNumOfBonusSymbolSlots];
			// Reset to 0 here alongside the clip rects.
			iNumOfFreeSpinSymbols = 0;

			// Coord index for the first slot; the loop walks 8 up to 12, then wraps to 2.
			int iSingleEnhancementCoordOffset = 8;
			// Traced: slots 0 to 4 take coord rects 8, 9, 10, 11, 12; after slot 4 the index drops
			// to 2, so slots 5 to 9 take rects 2, 3, 4, 5, 6.
			for (int i = 0; i < iNumOfBonusSymbolSlots; ++i)
			{
				bonusSymbolsClipRects[i] = pAssetMap_BCR.pCoords.GetRect(iSingleEnhancementCoordOffset);
				if (iSingleEnhancementCoordOffset == 12)
				{
					iSingleEnhancementCoordOffset = 2;
				}
				else
				{
					iSingleEnhancementCoordOffset++;
				}
			}

			// Jagged array of 12 rows by 10 columns; each cell gets its own sprite.
			pSprite_ParticleTransfer = new PhantomSprite[spriteArraySize][];

			int i2 = 0;
			int j = 0;

			for (i2 = 0; i2 < spriteArraySize; i2++)
			{
				pSprite_ParticleTransfer[i2] = new PhantomSprite[iNumOfBonusSymbolSlots];

				for (j = 0; j < iNumOfBonusSymbolSlots; j++)
				{
					pSprite_ParticleTransfer[i2][j] = new PhantomSprite();
					// Reads the asset map's particle at the same [row][column], so
					// pParticles_WildBubbleTransfer must be at least 12 by 10 or the index throws.
					pSprite_ParticleTransfer[i2][j].CreateFromParticleSystem(pAssetMap_BCR.pParticles_WildBubbleTransfer[i2][j]);
				}
			}

			pDict_BonusLandingAnimations = new Dictionary<int, PhantomSprite[]>();
			// Six sprite arrays, one per dictionary key below.
			int iDictArraySize = 6;

			// Eight animation states per array: indices 0 to 3 are hit, loop, trigger and trigger
			// loop, and 4 to 7 are their second variants.
			int danceFloorStates = 8;

			PhantomSprite[][] articulateDanceSprites;
			articulateDanceSprites = new PhantomSprite[iDictArraySize][];

			for (int i = 0; i < iDictArraySize; ++i)
			{
				articulateDanceSprites[i] = new PhantomSprite[danceFloorStates];

                // iDictArraySize / 2 is 3, so arrays 0 to 2 use the main reel compositions and
                // arrays 3 to 5 use the colossal ones.
                bool isMainReel = i < (iDictArraySize / 2);
                if(isMainReel)
                {
                    // Every composition is cloned, so each of the 48 sprites owns a separate copy
                    // and the six arrays can play without sharing state.
                    articulateDanceSprites[i][0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Main_Hit_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][1] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Main_Loop_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][2] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Main_Trigger_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][3] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Main_TriggerLoop_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][4] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Main_Hit2_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][5] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Main_Loop2_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][6] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Main_Trigger2_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][7] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Main_TriggerLoop2_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                }
                else
                {
                    articulateDanceSprites[i][0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Col_Hit_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][1] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Col_Loop_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][2] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Col_Trigger_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][3] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Col_TriggerLoop_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][4] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Col_Hit2_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][5] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Col_Loop2_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][6] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Col_Trigger2_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                    articulateDanceSprites[i][7] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_BCR.pAEComp_BG_SYM_BONUS_Col_TriggerLoop2_AECompData.Clone() as AnimatingAEComposition, sBackgroundPosition, 0f);
                }
			}




			//each animation will be of type 'articulateDanceSprites'
			pDict_BonusLandingAnimations.Add(0, articulateDanceSprites[0]);
			// Keys 0, 2 and 4 get the main reel arrays and keys 5, 7 and 9 the colossal ones; for
			// example key 5 maps to array 3, which the split above built from the colossal
			// compositions.
			pDict_BonusLandingAnimations.Add(2, articulateDanceSprites[1]);
			pDict_BonusLandingAnimations.Add(4, articulateDanceSprites[2]);
			pDict_BonusLandingAnimations.Add(5, articulateDanceSprites[3]);
			pDict_BonusLandingAnimations.Add(7, articulateDanceSprites[4]);
			pDict_BonusLandingAnimations.Add(9, articulateDanceSprites[5]);

			// Init bonus prebonus etc
			InitBattleshipBonus();
			InitPickOpponent();
		}
	}
}
