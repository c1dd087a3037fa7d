/*
 * Registers the game's bundled assets for loading, binds each loaded asset to a public field that
 * game code reads, and plays bonus-hit overlay animations on the reels. InitAssetConfigs queues
 * named files into one bundle config after the base class queues its own. InitializeAssets, again
 * after the base, fetches them back by those same names, so any rename must be made in both
 * places. PlayBonusHit adds sprites to a shared list. UpdateSymbolOverlayLayer advances that list,
 * RenderSymbolOverlayLayer draws it clipped to the reels, and ResetSpinBasedVariables empties it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.MysticalBayouHD
{
    /**
	 * Mystical Bayou HD asset map.
	 */
    public class MysticalBayouHDAssetMap : AssetMap, IHydraGPlusDeluxeSlotGameSprites, IHydraGPlusDeluxeSprites
    {
        //=========================
        // Textures
        //=========================

        // Reel plate.
		public PhantomTexture pTexture_Reelplate;

        // Expanded wild.
		public PhantomTexture pTexture_ExpandedWild;

        // Multiplier attachments.
        public PhantomTexture[] multiplierAttach = new PhantomTexture[9];
        /// <summary>
        /// Both arrays hold nine textures, filled in InitializeAssets by a loop of exactly nine
        /// whose names end in the digits 1 through 9; index i holds the texture for digit i + 1.
        /// </summary>
        public PhantomTexture[] multiplierWhiteAttach = new PhantomTexture[9];

        //=========================
        // Tilemaps
        //=========================

        // Tilemaps.
        public PhantomTileMap pTileMap_MainStaticSymbols;
        /// <summary>
        /// Free-spin counterpart of the main symbol tilemap; both are built from sprite name lists
        /// in the same symbol order, so one symbol id selects the matching tile in either.
        /// </summary>
        public PhantomTileMap pTileMap_FreeStaticSymbols;

        //=========================
        // Particles
        //=========================

        // Particles.
        public NewPhantomParticleSystem pParticle_WildAnim;
        /// <summary>
        /// Each particle system is queued by name in InitAssetConfigs and fetched under the same
        /// name in InitializeAssets, where full offset and new-style clipping are switched on for
        /// it.
        /// </summary>
        public NewPhantomParticleSystem pParticle_WildExpanding;
        public NewPhantomParticleSystem pParticle_WildExpandingBlueVariation;

        //=========================
        // AE Compositions
        //=========================

        // Animating tilemaps.
        public AnimatingTileMap[] pAnimTilemap_Main;
        /// <summary>
        /// One AnimatingTileMap per symbol id, SYMBOL_COUNT entries; both arrays stay null until
        /// InitializeAssets allocates them.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Free;

        // Help pages.
        private const int CONST_NUM_HELP_PAGES = 5;
		/// <summary>
		/// Help page composition names are built as prefix, two-digit page number, suffix, so page
		/// 1 becomes Help_Page01_AECompData.
		/// </summary>
		private const string CONST_STR_HELP_PAGE_PREFIX = "Help_Page";
		private const string CONST_STR_AE_POST = "_AECompData";
		/// <summary>
		/// Sized by CONST_NUM_HELP_PAGES, which also bounds the loops in InitAssetConfigs and
		/// InitializeAssets, so every slot is filled; entry i holds page i + 1.
		/// </summary>
		public AnimatingAEComposition[] aeComps_HelpPages = new AnimatingAEComposition[CONST_NUM_HELP_PAGES];

		// Multiplier wheel.
		public AnimatingAEComposition aeComp_Multiplier;

        // Hit feedback.
        private const int CONST_MAX_BONUS_HIT_SPRITES = 5;
		/// <summary>
		/// Holds every bonus hit sprite created by PlayBonusHit; nothing removes a sprite when its
		/// animation ends, only ResetSpinBasedVariables clears the list.
		/// </summary>
		private List<PhantomSprite> pList_BonusHitSprites = new List<PhantomSprite>();
		/// <summary>
		/// Serves as a template for bonus hits: PlayBonusHit builds each sprite from a Clone() of
		/// it and reads its duration, but never plays this instance directly.
		/// </summary>
		public AnimatingAEComposition aeComp_BonusHit;

        // Bonus trigger.
        public AnimatingAEComposition aeComp_BonusTrigger;

        //=========================
        // Samples
        //=========================

        // Samples.
        public PhantomSample pSample_ExpandingWild;
        /// <summary>
        /// Each sample field is set in InitializeAssets from the key given as the first argument of
        /// its audio AssetData entry, such as SND_BayouExpandingWildFast.
        /// </summary>
        public PhantomSample pSample_ExpandingWildFast;
        public PhantomSample pSample_FSMusicEnd;
        public PhantomSample pSample_FSMusicIntroLoop;
        public PhantomSample pSample_FSMusicLoop;
        public PhantomSample pSample_SlotIntro;

        //====================================================
        // Pay File.
        //====================================================
        public MathLoader ml_MysticalBayou;

        //====================================================
        // Constructor.
        //
        // @param Atlas atlas: The asset atlas to load.
        //====================================================
        public MysticalBayouHDAssetMap(Atlas atlas) : base(atlas)
        {
        }

        //====================================================
        // Initialize patterntable asset configs.
        //====================================================
        protected override void InitAssetConfigs()
        {
            // 1. Go through super class (main asset bundle).
            base.InitAssetConfigs();

            //====================================================
            // Game specific.
            //====================================================

            //=========================
            // JSONS
            //=========================
            AssetConfig pAssetConfig_GameSpecific_Json = new AssetConfig("MysticalBayouHD.unity3d");
            // Every game-specific file, including particles, compositions, audio and the pay file,
            // goes into this single config for the MysticalBayouHD.unity3d bundle, which joins
            // assetConfigs only after all files are queued.
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new JsonAssetData("Alpha1"));
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new JsonAssetData("NonAlpha1"));
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new JsonAssetData("NonAlpha2"));

            //=========================
            // Particles
            //=========================
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new WrappedAssetData("WildAnim", typeof(NewPhantomParticleSystem)));
            // The particle names queued here must stay identical to those passed to
            // GetNewParticleSystem in InitializeAssets.
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new WrappedAssetData("WildExpanding", typeof(NewPhantomParticleSystem)));
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new WrappedAssetData("WildExpandingBlueVariation", typeof(NewPhantomParticleSystem)));
            
            //=========================
            // AE Compositions
            //=========================
            for (int i = 0; i < CONST_NUM_HELP_PAGES; i++)
			{
				// The zero pad applies while i is below 9, giving Help_Page01 through Help_Page05
				// for the five pages, while i = 9 would give Help_Page10. InitializeAssets
				// rebuilds the same expression, so the two must change together. Each composition
				// is given the view width and height.
				pAssetConfig_GameSpecific_Json.AddFileToLoad(new WrappedAssetData(CONST_STR_HELP_PAGE_PREFIX + ((i < 9) ? "0" : string.Empty) + (i + 1) + CONST_STR_AE_POST, typeof(AnimatingAEComposition), viewWidth, viewHeight));
			}
			// These three composition names are looked up again verbatim by GetAeComposition in
			// InitializeAssets.
			pAssetConfig_GameSpecific_Json.AddFileToLoad(new WrappedAssetData("MultiplierAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusHitAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            //=========================
            // Audio
            //=========================
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new AssetData("SND_BayouExpandingWild", "BayouExpandingWild", AssetType.Audio));
            // The first argument is the key that GetPhantomSample uses in InitializeAssets; the
            // SND_ prefix appears only on that key.
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new AssetData("SND_BayouExpandingWildFast", "BayouExpandingWildFast", AssetType.Audio));
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new AssetData("SND_BayouFSMusicEnd", "BayouFSMusicEnd", AssetType.Audio));
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new AssetData("SND_BayouFSMusicIntroLoop", "BayouFSMusicIntroLoop", AssetType.Audio));
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new AssetData("SND_BayouFSMusicLoop", "BayouFSMusicLoop", AssetType.Audio));
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new AssetData("SND_MB_SLOT_INTRO", "MB_SLOT_INTRO", AssetType.Audio));

            //=========================
            // Pay File
            //=========================
            pAssetConfig_GameSpecific_Json.AddFileToLoad(new AssetData("MysticalBayou96", AssetType.Text));

            // Add config to base list.
            assetConfigs.Add(pAssetConfig_GameSpecific_Json);
        }

        //====================================================
        // Retrieve assets from the load list.
        //====================================================
        protected override void InitializeAssets()
		{
			// 1. Go through super class (main asset bundle).
			base.InitializeAssets();
            
            //===========================================================================================
            // GAME SPECIFIC
            //===========================================================================================

            //=========================
            // Textures
            //=========================
            pTexture_Reelplate = GetPhantomTextureFromJSON("BSReelPlate");
            pTexture_ExpandedWild = GetPhantomTextureFromJSON("WildSymbolExpand");

            // The bound of 9 matches both array lengths. Since the name puts a fixed 0 before i +
            // 1, it only yields two-digit names while i + 1 stays at 9 or below.
            for(int i = 0; i < 9; i++)
            {
                // i = 0 looks up Multiplier01 and i = 8 looks up Multiplier09.
                multiplierAttach[i] = GetPhantomTextureFromJSON("Multiplier0" + (i + 1));
                // White variant of the same digit, e.g. Multiplier03White for i = 2.
                multiplierWhiteAttach[i] = GetPhantomTextureFromJSON("Multiplier0" + (i + 1) + "White");
            }

            //=========================
            // Tilemaps
            //=========================
            string[] pSpriteNamesArray_Main = new string[]
            {
                "WildSymbol",
                "SymbolA",
                "SymbolB",
                "SymbolC",
                "SymbolD",
                "SymbolE",
                "SymbolF",
                "SymbolG",
                "SymbolH",
                "SymbolI",
                "SymbolJ",
                "BonusSymbol"
            };
            // Array position is the symbol id in MysticalBayouHDSlotEnums: 0 is wild, 1 to 10 are
            // the letter symbols, and 11 is bonus. Wild and bonus reuse the main list's sprite
            // names, and both lists hold 12 names to match SYMBOL_COUNT.
            string[] pSpriteNamesArray_Free = new string[]
            {
                "WildSymbol",
                "FSSymbolA",
                "FSSymbolB",
                "FSSymbolC",
                "FSSymboldD",
                "FSSymbolE",
                "FSSymbolF",
                "FSSymbolG",
                "FSSymbolH",
                "FSSymbolI",
                "FSSymbolJ",
                "BonusSymbol"
            };
            // The static tilemaps must exist before the animating tilemaps below, which wrap them;
            // tile order follows the name array order.
            pTileMap_MainStaticSymbols = GetPhantomTileMap(pSpriteNamesArray_Main);
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(pSpriteNamesArray_Free);

            //=========================
            // Animating Tilemaps
            //=========================
            pAnimTilemap_Main = new AnimatingTileMap[MysticalBayouHDSlotEnums.SYMBOL_COUNT];
            // Sized by SYMBOL_COUNT, 12, one entry per symbol id.
            pAnimTilemap_Free = new AnimatingTileMap[MysticalBayouHDSlotEnums.SYMBOL_COUNT];
            for (int i = 0; i < MysticalBayouHDSlotEnums.SYMBOL_COUNT; i++)
            {
                // Entry i wraps tile i of the static main tilemap, so an animating symbol shares
                // the id of its static tile.
                pAnimTilemap_Main[i] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, i, 0, 0, 16f);
                // Same construction for free spins, over the free-spin tilemap.
                pAnimTilemap_Free[i] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, i, 0, 0, 16f);
            }

			//=========================
			// AE Compositions
			//=========================
			// Help pages.
			for (int i = 0; i < CONST_NUM_HELP_PAGES; i++)
			{
				// Must build exactly the name queued in InitAssetConfigs; i = 0 fetches
				// Help_Page01_AECompData into slot 0.
				aeComps_HelpPages[i] = GetAeComposition(CONST_STR_HELP_PAGE_PREFIX + (i < 9 ? "0" : string.Empty) + (i + 1) + CONST_STR_AE_POST);
			}
			aeComp_Multiplier = GetAeComposition("MultiplierAnim_AECompData");
            // Applied once at load, so the multiplier composition keeps its attached layers
            // animating simultaneously whenever it is used.
            aeComp_Multiplier.SetAttachedLayersToAnimateSimultaneously(true);
            // Kept as a template; PlayBonusHit clones it for each hit.
            aeComp_BonusHit = GetAeComposition("SymbolAnimations_BonusHitAnim_AECompData");
            aeComp_BonusTrigger = GetAeComposition("SymbolAnimations_BonusTrigger_AECompData");

            //=========================
            // Particles
            //=========================
            pParticle_WildAnim = GetNewParticleSystem("WildAnim");
            pParticle_WildExpanding = GetNewParticleSystem("WildExpanding");
            pParticle_WildExpandingBlueVariation = GetNewParticleSystem("WildExpandingBlueVariation");
            // Each of the three particle systems gets the same two settings, full offset and
            // new-style clipping, which act on the objects fetched just above.
            pParticle_WildAnim.ActivateFullOffset();
            pParticle_WildAnim.ActivateNewStyleClipping();
            pParticle_WildExpanding.ActivateFullOffset();
            pParticle_WildExpanding.ActivateNewStyleClipping();
            pParticle_WildExpandingBlueVariation.ActivateFullOffset();
            pParticle_WildExpandingBlueVariation.ActivateNewStyleClipping();

            //=========================
            // Audio
            //=========================
            pSample_ExpandingWild = GetPhantomSample("SND_BayouExpandingWild");
            pSample_ExpandingWildFast = GetPhantomSample("SND_BayouExpandingWildFast");
            pSample_FSMusicEnd = GetPhantomSample("SND_BayouFSMusicEnd");
            pSample_FSMusicIntroLoop = GetPhantomSample("SND_BayouFSMusicIntroLoop");
            pSample_FSMusicLoop = GetPhantomSample("SND_BayouFSMusicLoop");
            pSample_SlotIntro = GetPhantomSample("SND_MB_SLOT_INTRO");

            //=========================
            // Pay File
            //=========================
            ml_MysticalBayou = GetMathLoader("MysticalBayou96", false, false);
        }

        //====================================================
        // Play a bonus hit at a specific location and time.
        //
        // @param PhantomPoint pPoint: Point of play.
        // @param float fTime: Time within reel-spin.
        //====================================================
        public void PlayBonusHit(PhantomPoint pPoint, float fTime)
        {
            // The 50 is added before anything is queued, so both the start and the first fade use
            // the shifted time; e.g. fTime 200 queues the start at 250.
            fTime += 50f;

            // Create a sprite to play hit feedback on.
            PhantomSprite pSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp_BonusHit.Clone() as AnimatingAEComposition, pPoint, 0);
            // Each hit gets its own Clone() of the template rather than the shared field, and the
            // first fade is queued at the same moment the animation starts.
            pSprite.QueueStartAnimation(fTime);
            pSprite.QueueFade(fTime, 1, 0);
            // Advances the time by the template's duration, so the second fade lands when the hit
            // animation finishes; with a start of 250 and a duration of 30 it is queued at 280.
            fTime += aeComp_BonusHit.GetAnimationDuration();
            pSprite.QueueFade(fTime, 0, 0);
            // The sprite stays in the list until ResetSpinBasedVariables clears it, and is updated
            // and drawn whenever the symbol overlay methods run.
            pList_BonusHitSprites.Add(pSprite);
        }

        #region IHydraSlotGameSprites and IHydraGPlusSlotSprites Implementation Methods
        //====================================================
		// Reset all spin based variables.
		//====================================================
		public void ResetSpinBasedVariables()
		{
			// Reset hit feedback variables.
			pList_BonusHitSprites.Clear();
		}

        //====================================================
        // Update the symbol overlay layer.
        //====================================================
        public void UpdateSymbolOverlayLayer()
        {
            // Update it.
            for (int i = 0; i < pList_BonusHitSprites.Count; i++)
            {
                // Every sprite in the list is updated, whether or not its animation has started or
                // ended, since nothing filters them.
                pList_BonusHitSprites[i].Update();
            }
        }

        //====================================================
        // Render the symbol overlay layer.
        //
        // @param PhantomRect pReelsClipRect
        //====================================================
        public void RenderSymbolOverlayLayer(PhantomRect pReelsClipRect)
        {
            // Clip it.
            DrawUtils.SetClipRect(pReelsClipRect);

            // Draw hit feedback.
            for (int i = 0; i < pList_BonusHitSprites.Count; i++)
            {
                // Drawing happens between setting and clearing the reel clip rect, so bonus hits
                // are cut off at the reel area's edges; UnSetClipRect must follow the loop.
                pList_BonusHitSprites[i].Draw();
            }

            // Unclip it.
            DrawUtils.UnSetClipRect();
        }

        //====================================================
        // Update the game overlay.
        //====================================================
        public void UpdateGameOverlayLayer()
        {
        }

        //====================================================
        // Render the game overlay.
        //====================================================
        public void RenderGameOverlay()
        {
        }

        //====================================================
        // Do control sprite dependent updates.
        //
        // @param float xScale: X-axis scale.
        // @param float yScale: Y-axis scale.
        // @param float globalScale: Global uniform scale.
        // @param PhantomPoint pPoint_RelativeMid: Mid of a reel frame.
        //====================================================
        public void DoControlSpriteDependentUpdates(float xScale, float yScale, float globalScale, PhantomPoint pPoint_RelativeMid)
        {
        }
        #endregion
	}
}
