/*
 * Prepares the gig feature: per-set coordinate tables, the sprites that draw each set, and the
 * timing tables, all keyed by gig id 0 to 3. DoSetupGigCoordIndexDictionary fills the
 * reel-rectangle index tables. DoGigInitPhantomSprites fills four parallel per-set index tables,
 * then walks every gig and every set in that gig. For each set it reads those tables and uses the
 * small selector methods to pick the AE composition or font for that gig. The two DoSetupAeComp
 * methods swap replaceable layers of an intro composition for empty sprites, or for sprites built
 * from a reel set, and DoSetupGigReelsetAppearTimes divides fixed constants by intro frame rates.
 * All state lives in dictionaries and fields of the partial class, and most tables are filled with
 * Dictionary.Add, so a second call to a setup method on the same instance throws
 * ArgumentException.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty {
    public partial class PlayboyDontStopThePartySlotGame : HydraReelSlotGame {

        private void DoSetupGigCoordIndexDictionary()
        {

            // Both tables are recreated here, so this method may be rerun. For each gig id they
            // hold one inner array per set, each with three indices into pAssetMap_PB.pCoords.
            pDict_GigReelRectCoordIndices = new Dictionary<int, int[][]>();
            pDict_GigReelRectCoordEndIndices = new Dictionary<int, int[][]>();
            // Gig 0 has four sets of three indices. The same array object is used as both start
            // and end indices, so changing an entry in one table changes the other.
            int[][] nGigLongSetCoordIndices = new int[4][];
            nGigLongSetCoordIndices[0] = new int[] { 189, 188, 187 };
            nGigLongSetCoordIndices[1] = new int[] { 183, 182, 181 };
            nGigLongSetCoordIndices[2] = new int[] { 177, 176, 175 };
            nGigLongSetCoordIndices[3] = new int[] { 171, 170, 169 };
            pDict_GigReelRectCoordIndices.Add(0, nGigLongSetCoordIndices);
            pDict_GigReelRectCoordEndIndices.Add(0, nGigLongSetCoordIndices);
            // Gig 1 is the only gig whose end indices differ from its start indices. It gets two
            // separate six-entry arrays, and nCoords is reassigned before the second is filled so
            // the first stays intact.
            int[][] nCoords = new int[6][];
            nCoords[0] = new int[] { 163, 162, 161 };
            nCoords[1] = new int[] { 157, 156, 155 };
            nCoords[2] = new int[] { 151, 150, 149 };
            nCoords[3] = new int[] { 145, 144, 143 };
            nCoords[4] = new int[] { 139, 138, 137 };
            nCoords[5] = new int[] { 133, 132, 131 };
            pDict_GigReelRectCoordIndices.Add(1, nCoords);
            nCoords = new int[6][];
            nCoords[0] = new int[] { 127, 126, 125 };
            nCoords[1] = new int[] { 121, 120, 119 };
            nCoords[2] = new int[] { 115, 114, 113 };
            nCoords[3] = new int[] { 109, 108, 107 };
            nCoords[4] = new int[] { 105, 104, 103 };
            nCoords[5] = new int[] { 97, 96, 95 };
            pDict_GigReelRectCoordEndIndices.Add(1, nCoords);
            // Gig 2 has nine sets and shares one array between start and end tables, as gig 0
            // does.
            int[][] nGigThreeOverSetsCoordIndices = new int[9][];
            nGigThreeOverSetsCoordIndices[0] = new int[] { 89, 88, 87 };
            nGigThreeOverSetsCoordIndices[1] = new int[] { 83, 82, 81 };
            nGigThreeOverSetsCoordIndices[2] = new int[] { 77, 76, 75 };
            nGigThreeOverSetsCoordIndices[3] = new int[] { 71, 70, 69 };
            nGigThreeOverSetsCoordIndices[4] = new int[] { 67, 66, 65 };
            nGigThreeOverSetsCoordIndices[5] = new int[] { 59, 58, 57 };
            nGigThreeOverSetsCoordIndices[6] = new int[] { 53, 52, 51 };
            nGigThreeOverSetsCoordIndices[7] = new int[] { 47, 46, 45 };
            nGigThreeOverSetsCoordIndices[8] = new int[] { 41, 40, 39 };
            pDict_GigReelRectCoordIndices.Add(2, nGigThreeOverSetsCoordIndices);
            pDict_GigReelRectCoordEndIndices.Add(2, nGigThreeOverSetsCoordIndices);
            // Gig 3 has four rows. Its first row, 19, 18 and 17, is reused by the locked-reel and
            // outline sprites near the end of DoGigInitPhantomSprites.
            int[][] nGigSmallSetCoordIndices = new int[4][];
            nGigSmallSetCoordIndices[0] = new int[] { 19, 18, 17 };
            nGigSmallSetCoordIndices[1] = new int[] { 33, PAYCODE_FULL_ONE_BAR, 31 };
            nGigSmallSetCoordIndices[2] = new int[] { 29, 28, 27 };
            nGigSmallSetCoordIndices[3] = new int[] { 25, 24, 23 };
            pDict_GigReelRectCoordIndices.Add(3, nGigSmallSetCoordIndices);
            pDict_GigReelRectCoordEndIndices.Add(3, nGigSmallSetCoordIndices);
        }

        /// <summary>
        /// Builds every sprite the gig feature draws, plus the per-set index tables those sprites
        /// are placed by. pDict_GigLandingSprites, pDict_GigIntroSprites, the five
        /// pDict_GigReelset* tables and the intro layer tables are read or added to but not created
        /// here, so they must exist before the call. A second call throws on the first duplicate
        /// Add into pDict_GigLandingSprites.
        /// </summary>
        private void DoGigInitPhantomSprites()
        {
            // Runs first, before any intro composition is set up from the layer tables read
            // further down.
            DoSetupLayersForGig();
            // These five tables are recreated on every call. Position j in each array belongs to
            // the j-th entry of pDict_GigReelsetIds for that gig, which is how the loop further
            // down reads them.
            pDict_GigIdsToGigTallyCoordIndices = new Dictionary<int, int[]>();
            pDict_GigIdsToGigTallyTextCoordIndices = new Dictionary<int, int[]>();
            pDict_GigIdsToGigPaylineCoordIndices = new Dictionary<int, int[]>();
            pDict_GigIdsToGigMultiplierCoordIndices = new Dictionary<int, int[]>();
            pDict_GigIdsToGigMultiplierEndCoordIndices = new Dictionary<int, int[]>();

            // Uses the midpoint of coordinate 0, the same anchor most full-frame sprites in this
            // method use.
            pSprite_GigBackgroundReelsetOverlay = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_Background_ReelFrameOverlay_AECompData, pAssetMap_PB.pCoords.GetMidPoint(0));

            // Each landing sprite is built from its own Clone of the landing composition, so the
            // three (keys 1, 2 and 3) do not share one animation.
            pDict_GigLandingSprites.Add(1, PhantomSpriteFactory.CreateAnimatingAECompSprite((pAssetMap_PB.pAEComp_SymbolAnimations_GIGSymbolLand_AECompData.Clone() as AnimatingAEComposition)));
            pDict_GigLandingSprites.Add(2, PhantomSpriteFactory.CreateAnimatingAECompSprite((pAssetMap_PB.pAEComp_SymbolAnimations_GIGSymbolLand_AECompData.Clone() as AnimatingAEComposition)));
            pDict_GigLandingSprites.Add(3, PhantomSpriteFactory.CreateAnimatingAECompSprite((pAssetMap_PB.pAEComp_SymbolAnimations_GIGSymbolLand_AECompData.Clone() as AnimatingAEComposition)));
            pSprite_GigHelpPage_LargeHighlight = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GigLayout_MovingHelpPageHighlightLarge_AECompData);
            pSprite_GigHelpPage_SmallHighlight = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GigLayout_MovingHelpPageHighlightSmall_AECompData);






            // Gig 0 has four sets, so every index array for it has four entries. It has no
            // multiplier end coordinates.
            int[] nGigLongSetTallyCoords = { 376, 373, 370, 367 };
            int[] nGigLongSetTallyTextCoords = { 377, 374, 371, 368 };
            int[] nGigLongSetPaylineCoords = { 378, 375, 372, 369 };
            int[] nGigLongSetMultiplierCoords = { 191, 185, 179, 173 };
            pDict_GigIdsToGigTallyCoordIndices.Add(0, nGigLongSetTallyCoords);
            pDict_GigIdsToGigTallyTextCoordIndices.Add(0, nGigLongSetTallyTextCoords);
            pDict_GigIdsToGigPaylineCoordIndices.Add(0, nGigLongSetPaylineCoords);
            pDict_GigIdsToGigMultiplierCoordIndices.Add(0, nGigLongSetMultiplierCoords);

            // Gig 1 has six sets. It is the only gig added to
            // pDict_GigIdsToGigMultiplierEndCoordIndices, so a lookup there for any other id
            // throws KeyNotFoundException.
            int[] nGigNineSetTallyCoords = { 346, 343, 340, 337, 334, 331 };
            int[] nGigLongSetTallyTextCoords2 = { 347, 344, 341, 338, 335, 332 };
            int[] nGigLongSetPaylineCoords2 = { 348, 345, 342, 339, 336, 333 };
            int[] nGigNineSetMultiplierCoords = { 165, 159, 153, 147, 141, 135 };
            int[] nGigNineSetMultiplierEndCoords = { 129, 123, 117, 111, 101, 99 };
            pDict_GigIdsToGigTallyCoordIndices.Add(1, nGigNineSetTallyCoords);
            pDict_GigIdsToGigTallyTextCoordIndices.Add(1, nGigLongSetTallyTextCoords2);
            pDict_GigIdsToGigPaylineCoordIndices.Add(1, nGigLongSetPaylineCoords2);
            pDict_GigIdsToGigMultiplierCoordIndices.Add(1, nGigNineSetMultiplierCoords);
            pDict_GigIdsToGigMultiplierEndCoordIndices.Add(1, nGigNineSetMultiplierEndCoords);

            // Gig 2 has nine sets, with nine entries in each array.
            int[] nGigThreeOverSetTallyCoords = { 328, 325, 322, 319, 316, 313, 310, 307, 304 };
            int[] nGigLongSetTallyTextCoords3 = { 329, 326, 323, 320, 317, 314, 311, 308, 305 };
            int[] nGigLongSetPaylineCoords3 = { 330, 327, 324, 321, 318, 315, 312, 309, 306 };
            int[] nGigThreeOverSetMultiplierCoords = { 91, 85, 79, 73, 63, 61, 55, 49, 43 };
            pDict_GigIdsToGigTallyCoordIndices.Add(2, nGigThreeOverSetTallyCoords);
            pDict_GigIdsToGigTallyTextCoordIndices.Add(2, nGigLongSetTallyTextCoords3);
            pDict_GigIdsToGigPaylineCoordIndices.Add(2, nGigLongSetPaylineCoords3);
            pDict_GigIdsToGigMultiplierCoordIndices.Add(2, nGigThreeOverSetMultiplierCoords);

            // Gig 3 lists four tally, text and payline positions.
            int[] nGigSmallSetTallyCoords = { 302, 299, 296, 293 };
            int[] nGigLongSetTallyTextCoords4 = { PAYCODE_FULL_TWO_BAR, 300, 297, 294 };
            int[] nGigLongSetPaylineCoords4 = { 303, 301, 298, 295 };
            // A one-element array, so only j = 0 can be read for gig 3. This matches the j <= 0
            // guard in the sprite loop below.
            int[] nGigSmallSetMultiplierCoords = new int[1];
            pDict_GigIdsToGigTallyCoordIndices.Add(3, nGigSmallSetTallyCoords);
            pDict_GigIdsToGigTallyTextCoordIndices.Add(3, nGigLongSetTallyTextCoords4);
            pDict_GigIdsToGigPaylineCoordIndices.Add(3, nGigLongSetPaylineCoords4);
            pDict_GigIdsToGigMultiplierCoordIndices.Add(3, nGigSmallSetMultiplierCoords);

            // Set up intro symbol transition sprites
            pSprite_GigSymbolTrans = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GigAnims_GigSymbolTrans_AECompData, pAssetMap_PB.pCoords.GetMidPoint(0));
            // Passing a null set takes the branch that swaps every listed symbol layer for one
            // shared empty sprite. This hides the symbols until real ones are supplied.
            DoSetupAeCompForGigIntroSymbolTransition(pSprite_GigSymbolTrans.GetAEComp(), pDict_GigIntroSymbolLayers[0], null);

            // set up intro sprites
            AnimatingAEComposition sixGigIntroComp = pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.Clone() as AnimatingAEComposition;
            // With a null set and null multipliers, the else branch runs. It swaps every
            // multiplier layer and set layer for one empty sprite.
            DoSetupAeCompForGigIntro(sixGigIntroComp, null, null, pDict_GigIntroMultiplierLayers[1], pDict_GigIntroSetLayers[1]);
            PhantomSprite sixGigIntroSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(sixGigIntroComp, pAssetMap_PB.pCoords.GetMidPoint(0));

            AnimatingAEComposition fourGigIntroComp = pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.Clone() as AnimatingAEComposition;
            DoSetupAeCompForGigIntro(fourGigIntroComp, null, null, pDict_GigIntroMultiplierLayers[0], pDict_GigIntroSetLayers[0]);
            PhantomSprite fourGigIntroSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(fourGigIntroComp, pAssetMap_PB.pCoords.GetMidPoint(0));

            AnimatingAEComposition nineGigIntroComp = pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.Clone() as AnimatingAEComposition;
            DoSetupAeCompForGigIntro(nineGigIntroComp, null, null, pDict_GigIntroMultiplierLayers[2], pDict_GigIntroSetLayers[2]);
            PhantomSprite nineGigIntroSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(nineGigIntroComp, pAssetMap_PB.pCoords.GetMidPoint(0));

            AnimatingAEComposition superGigIntroComp = pAssetMap_PB.pAEComp_GIGAnims_SuperGigIntro_AECompData.Clone() as AnimatingAEComposition;
            DoSetupAeCompForGigIntro(superGigIntroComp, null, null, pDict_GigIntroMultiplierLayers[3], pDict_GigIntroSetLayers[3]);
            PhantomSprite superGigIntroSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(superGigIntroComp, pAssetMap_PB.pCoords.GetMidPoint(0));

            // Keys follow gig id, not the order the sprites were built. For example, key 0 is the
            // four-set intro although it was created second.
            pDict_GigIntroSprites.Add(1, sixGigIntroSprite);
            pDict_GigIntroSprites.Add(0, fourGigIntroSprite);
            pDict_GigIntroSprites.Add(2, nineGigIntroSprite);
            pDict_GigIntroSprites.Add(3, superGigIntroSprite);

            // Positioned at the fixed point (0.5, 0.5) rather than at a coordinate midpoint like
            // the other sprites.
            pSprite_GigMovingHelpPage = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGLayout_MovingHelpPage_AECompData, new PhantomPoint(0.5f, 0.5f));


            pSprite_GigReelFrameFill = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGLayout_ReelFrameFill_AECompData, pAssetMap_PB.pCoords.GetMidPoint(0));

            Dictionary<int, PhantomSprite> tallySprites;
            Dictionary<int, PhantomSprite> textSprites;
            Dictionary<int, PhantomSprite> paylineSprites;
            Dictionary<int, PhantomSprite> backgroundMultiplierSprites;
            Dictionary<int, PhantomSprite> multiplierValueSprites;
            // Each key of pDict_GigIdsToGigSetCount must also be a key in pDict_GigReelsetIds, in
            // the four index tables above and in pDict_MultiplierTileMaps. Those index tables hold
            // only ids 0 to 3, so any other key throws KeyNotFoundException.
            foreach (int nGigId in pDict_GigIdsToGigSetCount.Keys)
            {
                // New inner dictionaries are created per gig, so each gig gets its own per-set
                // sprite maps keyed by set id.
                tallySprites = new Dictionary<int, PhantomSprite>();
                textSprites = new Dictionary<int, PhantomSprite>();
                paylineSprites = new Dictionary<int, PhantomSprite>();
                backgroundMultiplierSprites = new Dictionary<int, PhantomSprite>();
                multiplierValueSprites = new Dictionary<int, PhantomSprite>();
                // j is the position of the set within this gig and indexes the coordinate arrays.
                // nSetId is the reel set id the sprite is stored under.
                for (int j = 0; j < pDict_GigReelsetIds[nGigId].Count; j++)
                {
                    int nSetId = pDict_GigReelsetIds[nGigId][j];
                    tallySprites.Add(nSetId, PhantomSpriteFactory.CreateAnimatingAECompSprite(DoGigGetTallyTexture(nGigId), pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigTallyCoordIndices[nGigId][j])));
                    // The text sprite's width limit is the width of the rectangle at the same
                    // coordinate index that supplies its midpoint.
                    textSprites.Add(nSetId, PhantomSpriteFactory.CreateFontSprite(DoGigGetTallyFont(nGigId), pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigTallyTextCoordIndices[nGigId][j]), 0.0f, "$5.55", pAssetMap_PB.pCoords.GetRect(pDict_GigIdsToGigTallyTextCoordIndices[nGigId][j]).w));
                    paylineSprites.Add(nSetId, PhantomSpriteFactory.CreateAnimatingAECompSprite(DoGigGetPaylineAEComp(nGigId), pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigPaylineCoordIndices[nGigId][j])));
                    // For gigs 0 to 2 every set gets a multiplier. For gig 3 only j = 0 does: with
                    // j = 1 the condition reads false || false. So gig 3's multiplier maps hold at
                    // most one entry.
                    if (nGigId != 3 || j <= 0)
                    {
                        // The selector returns a shared asset, so it is cloned here to give each
                        // set its own reveal animation.
                        AnimatingAEComposition multiplierReveal = DoGigGetMultiplierBackgroundAEComp(nGigId).Clone() as AnimatingAEComposition;

                        PhantomSprite multiplierText = new PhantomSprite();
                        // The tile map is picked by gig id, so every set in one gig starts from
                        // the same multiplier tile map.
                        multiplierText.CreateFromTileMap(pAssetMap_PB.pDict_MultiplierTileMaps[nGigId]);
                        multiplierText.SetFadeLevel(1.0f); // override ae comp alpha
                        // The same multiplierText instance is stored in the value map and placed
                        // into layer 1 of the reveal composition.
                        multiplierValueSprites.Add(nSetId, multiplierText);
                        multiplierReveal.ReplaceLayerWithPhantomSprite(1, multiplierText);

                        backgroundMultiplierSprites.Add(nSetId, PhantomSpriteFactory.CreateAnimatingAECompSprite(multiplierReveal, pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigMultiplierCoordIndices[nGigId][j])));
                    }

                }
                // The five per-gig maps are stored under the gig id after all its sets are built.
                // These tables are not recreated in this method, so a repeated gig id throws here.
                pDict_GigReelsetTallySprites.Add(nGigId, tallySprites);
                pDict_GigReelsetTallyTexts.Add(nGigId, textSprites);
                pDict_GigReelsetPaylines.Add(nGigId, paylineSprites);
                pDict_GigReelsetMultiplierValues.Add(nGigId, multiplierValueSprites);
                pDict_GigReelsetMultiplierBackgrounds.Add(nGigId, backgroundMultiplierSprites);
            }

            pSprite_GigIntroConfetti = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_PB.pParticle_GigIntroConfetti, pAssetMap_PB.pCoords.GetMidPoint(0));

            // Cloned because the composition is both measured for clip rectangles and handed to
            // pSprite_BonusTransOut.
            AnimatingAEComposition contAEComp = pAssetMap_PB.pAEComp_Transition_Transition_AECompData.Clone() as AnimatingAEComposition;

            // Each rectangle starts at (0, 0) and has the layer's size scaled by its first frame.
            // For example, a layer 400 wide with xScale 0.5 gives a width of 200. Layers 0, 6, 10,
            // 14, 19 and 23 are measured.
            pRect_TrioClipRect = new PhantomRect(0.0f, 0.0f, contAEComp.GetLayer(0).GetWidth() * contAEComp.GetLayer(0).GetFrame(0).xScale, contAEComp.GetLayer(0).GetHeight() * contAEComp.GetLayer(0).GetFrame(0).yScale);
            pRect_PitbullSiverRect = new PhantomRect(0.0f, 0.0f, contAEComp.GetLayer(6).GetWidth() * contAEComp.GetLayer(6).GetFrame(0).xScale, contAEComp.GetLayer(6).GetHeight() * contAEComp.GetLayer(6).GetFrame(0).yScale);
            pRect_TranStairsRect = new PhantomRect(0.0f, 0.0f, contAEComp.GetLayer(10).GetWidth() * contAEComp.GetLayer(10).GetFrame(0).xScale, contAEComp.GetLayer(10).GetHeight() * contAEComp.GetLayer(10).GetFrame(0).yScale);
            pRect_TranBunny = new PhantomRect(0.0f, 0.0f, contAEComp.GetLayer(14).GetWidth() * contAEComp.GetLayer(14).GetFrame(0).xScale, contAEComp.GetLayer(14).GetHeight() * contAEComp.GetLayer(14).GetFrame(0).yScale);
            pRect_TranBull = new PhantomRect(0.0f, 0.0f, contAEComp.GetLayer(19).GetWidth() * contAEComp.GetLayer(19).GetFrame(0).xScale, contAEComp.GetLayer(19).GetHeight() * contAEComp.GetLayer(19).GetFrame(0).yScale);
            pRect_TranBunnySilver = new PhantomRect(0.0f, 0.0f, contAEComp.GetLayer(23).GetWidth() * contAEComp.GetLayer(23).GetFrame(0).xScale, contAEComp.GetLayer(23).GetHeight() * contAEComp.GetLayer(23).GetFrame(0).yScale);
            pSprite_BonusTransOut = PhantomSpriteFactory.CreateAnimatingAECompSprite(contAEComp, pAssetMap_PB.pCoords.GetMidPoint(0));

            // Called only after all six rectangles above have been assigned.
            DoSetRelativeClipRectsForOutro();

            // Placed at the payline position of gig 3's first set and started fully faded out.
            pSprite_SuperGigPayline = new PhantomSprite();
            pSprite_SuperGigPayline.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_GIGLayout_PaylineSuperGIGOn_AECompData);
            pSprite_SuperGigPayline.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToGigPaylineCoordIndices[3][0]));
            pSprite_SuperGigPayline.SetFadeLevel(0.0f);

            // Three particle sprites, one per entry of pParticles_SuperGigMultiplier, all at
            // coordinate 0 and hidden with fade level 0.
            pSprites_SuperGigExplodeParticles = new PhantomSprite[3];
            for (int i = 0; i < 3; i++)
            {
                PhantomSprite pSprite = new PhantomSprite();
                pSprite.CreateFromParticleSystem(pAssetMap_PB.pParticles_SuperGigMultiplier[i]);
                pSprite.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0));
                pSprite.SetFadeLevel(0.0f);
                pSprites_SuperGigExplodeParticles[i] = pSprite;
            }
            pSprite_SuperGigMaxMultiplierReached = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGAnims_MaxMultiplierReachedInfotext_AECompData, pAssetMap_PB.pCoords.GetMidPoint(PAYCODE_FULL_TWO_BAR));

            // Three locked overlays at coordinates 19, 18 and 17, the first row of gig 3's reel
            // rectangle. Each uses its own clone so they can play separately.
            pSprites_SuperGigReelLocked = new PhantomSprite[3];
            pSprites_SuperGigReelLocked[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite((pAssetMap_PB.pAEComp_GIGAnims_GigLocked_AECompData.Clone() as AnimatingAEComposition), pAssetMap_PB.pCoords.GetMidPoint(19), 0.0f);
            pSprites_SuperGigReelLocked[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite((pAssetMap_PB.pAEComp_GIGAnims_GigLocked_AECompData.Clone() as AnimatingAEComposition), pAssetMap_PB.pCoords.GetMidPoint(18), 0.0f);
            pSprites_SuperGigReelLocked[2] = PhantomSpriteFactory.CreateAnimatingAECompSprite((pAssetMap_PB.pAEComp_GIGAnims_GigLocked_AECompData.Clone() as AnimatingAEComposition), pAssetMap_PB.pCoords.GetMidPoint(17), 0.0f);
            pSprites_SuperGigReelLockedParticles = new PhantomSprite[3];
            // The matching particle sprites use the same three coordinates in the same order, so
            // element i here lines up with element i of pSprites_SuperGigReelLocked.
            pSprites_SuperGigReelLockedParticles[0] = PhantomSpriteFactory.CreateParticleSprite((pAssetMap_PB.pParticle_SuperGigReelLocked.Clone()), pAssetMap_PB.pCoords.GetMidPoint(19), 0.0f, true);
            pSprites_SuperGigReelLockedParticles[1] = PhantomSpriteFactory.CreateParticleSprite((pAssetMap_PB.pParticle_SuperGigReelLocked.Clone()), pAssetMap_PB.pCoords.GetMidPoint(18), 0.0f, true);
            pSprites_SuperGigReelLockedParticles[2] = PhantomSpriteFactory.CreateParticleSprite((pAssetMap_PB.pParticle_SuperGigReelLocked.Clone()), pAssetMap_PB.pCoords.GetMidPoint(17), 0.0f, true);

            // Starts hidden. nSuperGigPayCycleOutlineCoords lists the coordinates it can be moved
            // to, in the same 19, 18, 17 order as the locked sprites.
            pSprite_SuperGigMiniReelPayCycleOutline = new PhantomSprite();
            pSprite_SuperGigMiniReelPayCycleOutline.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData);
            pSprite_SuperGigMiniReelPayCycleOutline.SetFadeLevel(0.0f);
            nSuperGigPayCycleOutlineCoords = new int[3];
            nSuperGigPayCycleOutlineCoords[0] = 19;
            nSuperGigPayCycleOutlineCoords[1] = 18;
            nSuperGigPayCycleOutlineCoords[2] = 17;
        }

        /// <summary>
        /// Gig 0 has its own payline composition, and 1 and 2 share one. Every other id, including
        /// 3, falls to the default.
        /// </summary>
        private AnimatingAEComposition DoGigGetPaylineAEComp(int nGigId)
        {
            switch (nGigId)
            {
                case 0:
                  return pAssetMap_PB.pAEComp_GigLayout_PaylineFourGigOn_AECompData;
                case 1:
                case 2:
                  return pAssetMap_PB.pAEComp_GigLayout_PaylineSixNineGigOn_AECompData;
                default:
                  return pAssetMap_PB.pAEComp_GIGLayout_PaylineMiniReelSymbol_AECompData;
            }
        }

        /// <summary>
        /// Same split as the payline selector. The result is a shared asset, which is why the
        /// caller clones it before changing layers.
        /// </summary>
        private AnimatingAEComposition DoGigGetMultiplierBackgroundAEComp(int nGigId)
        {
            switch (nGigId)
            {
                case 0:
                  return pAssetMap_PB.pAEComp_GIGAnims_FourGigMultiplierReveal_AECompData;
                case 1:
                case 2:
                  return pAssetMap_PB.pAEComp_GIGAnims_SixNineGigMultiplierReveal_AECompData;
                default:
                  return pAssetMap_PB.pAEComp_GIGAnims_SuperGigMultiplierReveal_AECompData;
            }
        }

        /// <summary>
        /// Checks 3 first, then 0. Any other id, including 1, 2 and unknown ids, gets the shared
        /// six/nine tally composition.
        /// </summary>
        private AnimatingAEComposition DoGigGetTallyTexture(int nGigId)
        {

            if (nGigId == 3)
            {
                return pAssetMap_PB.pAEComp_GIGLayout_SmallGigWin_AECompData;
            }
            else if (nGigId == 0)
            {
                return pAssetMap_PB.pAEComp_GIGLayout_FourGigWin_AECompData;
            }
            else
            {
                return pAssetMap_PB.pAEComp_GIGLayout_SixNineGigWin_AECompData;
            }
        }

        /// <summary>
        /// Only gig 0 has its own font. Ids 1, 2 and 3 all use the six/nine font.
        /// </summary>
        private PhantomFont DoGigGetTallyFont(int nGigId)
        {
            if (nGigId == 0)
            {
                return pAssetMap_PB.pFont_FourGigWinFont;
            }
            else
            {
                return pAssetMap_PB.pFont_SixNineGigWinFont;
            }
        }

        /// <summary>
        /// With a set, the symbol layers are swapped for sprites showing the set's current symbols.
        /// With a null set, they are swapped for one empty sprite. Inner loops start at j = 1, so
        /// element 0 of each inner array is never used as a layer index. Position j is used as the
        /// row when reading the set.
        /// </summary>
        private void DoSetupAeCompForGigIntroSymbolTransition(AnimatingAEComposition gigIntroSymbolAEComp, int[][] symbolLayersToReplace, HydraReelSet set)
        {
            if (set != null)
            {
                for (int i = 0; i < symbolLayersToReplace.Length; i++)
                {
                    for (int j = 1; j < symbolLayersToReplace[i].Length; j++)
                    {
                        PhantomSprite pSprite = new PhantomSprite();
                        // Outer index i is passed as the first argument and j as the second,
                        // matching the layout of symbolLayersToReplace. A row count shorter than
                        // an inner array would fall outside the set.
                        int nSymbolId = set.GetSymbolImageIndex(i, j);
                        // Uses the symbol's AE composition when the asset map has one, and
                        // otherwise the base animation. Either is cloned so each cell animates on
                        // its own.
                        pSprite.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComps_Symbols[nSymbolId] != null ? pAssetMap_PB.pAEComps_Symbols[nSymbolId].Clone() as AnimatingTileMap : pAssetMap_PB.pAnims_SymbolsBase[nSymbolId].Clone() as AnimatingTileMap);
                        // Positioned at the cell's own midpoint, so the composition shows symbols
                        // where they sit on the reels.
                        pSprite.SetMidPosition(set.GetSymbolMidPosition(i, j));
                        gigIntroSymbolAEComp.ReplaceLayerWithPhantomSprite(symbolLayersToReplace[i][j], pSprite);
                    }
                }
            }
            else
            {
                // One empty sprite is shared by every replaced layer. This is enough because it
                // only hides them.
                PhantomSprite pSprite = new PhantomSprite();
                for (int i = 0; i < symbolLayersToReplace.Length; i++)
                {
                    for (int j = 1; j < symbolLayersToReplace[i].Length; j++)
                    {
                        gigIntroSymbolAEComp.ReplaceLayerWithPhantomSprite(symbolLayersToReplace[i][j], pSprite);
                    }
                }
            }
        }

        /// <summary>
        /// With a set, the multiplier layers are filled with textures for the given multiplier
        /// values, and each set layer gets its own empty sprite. With a null set, every multiplier
        /// and set layer gets one shared empty sprite. In the null branch
        /// nMultiplierLayersToReplace has no null check, so callers must pass an array.
        /// </summary>
        private void DoSetupAeCompForGigIntro(AnimatingAEComposition gigIntroAEComp, HydraReelSet set, int[] nMultipliersOnSets, int[] nMultiplierLayersToReplace, int[] nSetLayersToReplace)
        {
            if (set != null)
            {
                // While bIsSuperGigBigReelSpinning is true, the multiplier layers are left as they
                // are and only set layers are replaced.
                if (!bIsSuperGigBigReelSpinning)
                {
                    // The loop length comes from nMultipliersOnSets. nMultiplierLayersToReplace
                    // must be at least as long, and each value must be a key of
                    // pDict_MultiplierTextures.
                    for (int i = 0; i < nMultipliersOnSets.Length; i++)
                    {
                        PhantomSprite multiplierTextSprite = new PhantomSprite();
                        multiplierTextSprite.CreateFromPhantomTexture(pAssetMap_PB.pDict_MultiplierTextures[nMultipliersOnSets[i]]);
                        gigIntroAEComp.ReplaceLayerWithPhantomSprite(nMultiplierLayersToReplace[i], multiplierTextSprite);
                    }
                }

                if (nSetLayersToReplace != null)
                {
                    for (int i = 0; i < nSetLayersToReplace.Length; i++)
                    {
                        PhantomSprite pSprite = new PhantomSprite();
                        gigIntroAEComp.ReplaceLayerWithPhantomSprite(nSetLayersToReplace[i], pSprite);
                    }
                }
            }
            else
            {
                PhantomSprite pSprite = new PhantomSprite();
                for (int i = 0; i < nMultiplierLayersToReplace.Length; i++)
                {
                    gigIntroAEComp.ReplaceLayerWithPhantomSprite(nMultiplierLayersToReplace[i], pSprite);
                }

                if (nSetLayersToReplace != null)
                {
                    for (int i = 0; i < nSetLayersToReplace.Length; i++)
                    {
                        gigIntroAEComp.ReplaceLayerWithPhantomSprite(nSetLayersToReplace[i], pSprite);
                    }
                }
            }
        }

        /// <summary>
        /// Each time is a constant divided by the frame rate of that gig's intro composition. For
        /// example, with a frame rate of 30, 63000 gives 2100. Arrays are indexed by set position,
        /// and their lengths are 4, 6, 9 and 1, matching gigs 0 to 3. Both target dictionaries use
        /// Add and are not created here, so this should run once per instance.
        /// </summary>
        private void DoSetupGigReelsetAppearTimes()
        {
            // Entries are filled out of order and are not sorted in time. Set 2 appears from 4000
            // and set 3 from 63000.
            float[] nFourGigAppearTimes = new float[4];
            nFourGigAppearTimes[3] = (63000 / pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate());
            nFourGigAppearTimes[2] = (4000 / pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate());
            nFourGigAppearTimes[1] = (36000 / pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate());
            nFourGigAppearTimes[0] = (25000 / pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate());
            pDict_GigReelAppearTimes.Add(0, nFourGigAppearTimes);
            float[] nSixGigAppearTimes = new float[6];
            nSixGigAppearTimes[0] = (54000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigAppearTimes[1] = (24000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigAppearTimes[2] = (39000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigAppearTimes[3] = (59000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigAppearTimes[4] = (73000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigAppearTimes[5] = (3000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            pDict_GigReelAppearTimes.Add(1, nSixGigAppearTimes);
            float[] nNineGigAppearTimes = new float[9];
            nNineGigAppearTimes[0] = (30000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigAppearTimes[1] = (9000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigAppearTimes[2] = (28000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigAppearTimes[3] = (45000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigAppearTimes[4] = (48000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigAppearTimes[5] = (33000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigAppearTimes[6] = (24000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigAppearTimes[7] = (14000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigAppearTimes[8] = (34000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            pDict_GigReelAppearTimes.Add(2, nNineGigAppearTimes);
            // The super gig has a single appear time. The multiplier tables further down are split
            // the same way by gig id.
            float[] nSuperGigAppearTimes = new float[1];
            nSuperGigAppearTimes[0] = (17000 / pAssetMap_PB.pAEComp_GIGAnims_SuperGigIntro_AECompData.GetFrameRate());
            pDict_GigReelAppearTimes.Add(3, nSuperGigAppearTimes);
            // Multiplier times use the same frame rates as the reel times, so each set's
            // multiplier timing is scaled the same way as its reel timing.
            float[] nFourGigMultiplierAppearTimes = new float[4];
            nFourGigMultiplierAppearTimes[0] = (47000 / pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate());
            nFourGigMultiplierAppearTimes[1] = (58000 / pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate());
            nFourGigMultiplierAppearTimes[2] = (26000 / pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate());
            nFourGigMultiplierAppearTimes[3] = (84000 / pAssetMap_PB.pAEComp_GIGAnims_FourGigsIntro_AECompData.GetFrameRate());
            pDict_GigMultiplierAppearTimes.Add(0, nFourGigMultiplierAppearTimes);
            float[] nSixGigMultiplierAppearTimes = new float[6];
            nSixGigMultiplierAppearTimes[0] = (75000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigMultiplierAppearTimes[1] = (45000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigMultiplierAppearTimes[2] = (60000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigMultiplierAppearTimes[3] = (80000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigMultiplierAppearTimes[4] = (94000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            nSixGigMultiplierAppearTimes[5] = (25000 / pAssetMap_PB.pAEComp_GIGAnims_SixGigsIntro_AECompData.GetFrameRate());
            pDict_GigMultiplierAppearTimes.Add(1, nSixGigMultiplierAppearTimes);
            float[] nNineGigMultiplierAppearTimes = new float[9];
            nNineGigMultiplierAppearTimes[0] = (51000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigMultiplierAppearTimes[1] = (30000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigMultiplierAppearTimes[2] = (49000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigMultiplierAppearTimes[3] = (66000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigMultiplierAppearTimes[4] = (69000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigMultiplierAppearTimes[5] = (54000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigMultiplierAppearTimes[6] = (45000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigMultiplierAppearTimes[7] = (35000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            nNineGigMultiplierAppearTimes[8] = (55000 / pAssetMap_PB.pAEComp_GIGAnims_NineGigsIntro_AECompData.GetFrameRate());
            pDict_GigMultiplierAppearTimes.Add(2, nNineGigMultiplierAppearTimes);
            float[] nSuperGigMultiplierAppearTimes = new float[1];
            nSuperGigMultiplierAppearTimes[0] = (18000 / pAssetMap_PB.pAEComp_GIGAnims_SuperGigIntro_AECompData.GetFrameRate());
            pDict_GigMultiplierAppearTimes.Add(3, nSuperGigMultiplierAppearTimes);
        }
    }
}
