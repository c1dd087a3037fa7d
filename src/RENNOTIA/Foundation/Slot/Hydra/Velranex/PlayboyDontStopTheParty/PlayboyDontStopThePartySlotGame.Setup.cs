/*
 * Sets up a slot game on top of the Hydra reel-slot base: colours and sprites, infotexts, the math
 * model, symbol tables and reel sets. Each Init override calls its base version first and then
 * fills fields shared with the rest of the partial class. InitMathModel has to run before
 * InitSymbolLists and InitReelSets, because both cast mathModel and read pays and reel
 * probabilities from it. InitSymbolLists has to fill pSymbolsBase and pSymbolsFree before
 * InitReelSets hands them to InitReelSet. InitPhantomSprites sizes its ice-blast array from
 * nNumberOfReels, which InitReelSets assigns.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
  public partial class PlayboyDontStopThePartySlotGame : HydraReelSlotGame
  {
    public override void  InitPhantomSprites(){
        base.InitPhantomSprites();
        var hydra = pAssetMap_PB.pCoords;
        // Each palette has five entries, but this method applies only entry 0. The piece index
        // arrays filled below record which layers each palette is meant for, so those layers can
        // be recoloured by index later.
        reelplateColors = new PhantomColor[5];
        var clr = new PhantomColor(139f / 255f, 177f / 255f, 254f / 255f, 1.0f);
        reelplateColors[0] = clr;
        clr = new PhantomColor(82f / 255f, 255f / 255f, 95f / 255f, 1.0f);
        reelplateColors[1] = clr;
        clr = new PhantomColor(255f / 255f, 148f / 255f, 95f / 255f, 1.0f);
        reelplateColors[2] = clr;
        clr = new PhantomColor(1.0f, 0, 0, 1.0f);
        reelplateColors[3] = clr;
        clr = new PhantomColor(95f / 255f, 19f / 255f, 189f / 255f, 1.0f);
        reelplateColors[4] = clr;
        // Only indices 1 to 4 of winBoxColors are assigned here. Index 0 keeps the default value
        // of PhantomColor.
        winBoxColors = new PhantomColor[5];
        clr = new PhantomColor(82f / 255f, 255f / 255f, 95f / 255f, 1.0f);
        winBoxColors[1] = clr;
        clr = new PhantomColor(255f / 255f, 242f / 255f, 0, 1.0f);
        winBoxColors[2] = clr;
        clr = new PhantomColor(233f / 255f, 62f / 255f, 178f / 255f, 1.0f);
        winBoxColors[3] = clr;
        clr = new PhantomColor(1.0f, 0, 0, 1.0f);
        winBoxColors[4] = clr;
        dividerColors = new PhantomColor[5];
        clr = new PhantomColor(100f / 255f, 77f / 255f, 190f / 255f, 1.0f);
        dividerColors[0] = clr;
        clr = new PhantomColor(75f / 255f, 57f / 255f, 102f / 255f, 1.0f);
        dividerColors[1] = clr;
        clr = new PhantomColor(255f / 255f, 219f / 255f, 50f / 255f, 1.0f);
        dividerColors[2] = clr;
        clr = new PhantomColor(224f / 255f, 64f / 255f, 243f / 255f, 1.0f);
        dividerColors[3] = clr;
        clr = new PhantomColor(218f / 255f, 59f / 255f, 32f / 255f, 1.0f);
        dividerColors[4] = clr;
        reelColors = new PhantomColor[5];
        clr = new PhantomColor(28f / 255f, 12f / 255f, 106f / 255f, 1.0f);
        reelColors[0] = clr;
        clr = new PhantomColor(42f / 255f, 0, 104f / 255f, 1.0f);
        reelColors[1] = clr;
        clr = new PhantomColor(1.0f, 132f / 255f, 1f / 255f, 1.0f);
        reelColors[2] = clr;
        clr = new PhantomColor(95f / 255f, 19f / 255f, 189f / 255f, 1.0f);
        reelColors[3] = clr;
        clr = new PhantomColor(155f / 255f, 0, 0, 1.0f);
        reelColors[4] = clr;
        frameColors = new PhantomColor[5];
        clr = new PhantomColor(100f / 255f, 77f / 255f, 190f / 255f, 1.0f);
        frameColors[0] = clr;
        clr = new PhantomColor(82f / 255f, 255f / 255f, 95f / 255f, 1.0f);
        frameColors[1] = clr;
        clr = new PhantomColor(255f / 255f, 148f / 255f, 95f / 255f, 1.0f);
        frameColors[2] = clr;
        clr = new PhantomColor(224f / 255f, 64f / 255f, 243f / 255f, 1.0f);
        frameColors[3] = clr;
        clr = new PhantomColor(218f / 255f, 59f / 255f, 32f / 255f, 1.0f);
        frameColors[4] = clr;
        // The same composition object is recoloured in place and then passed to both
        // spriteReelPlate and spriteFreeSpinReelPlate.
        var pAEComp_Reelplate = this.pAssetMap_PB.pAEComp_Background_XXBkg_AECompData;
        // The loop below writes indices 0 to 15, so PAYCODE_FULL_TWO_BAR must be at least 16. A
        // smaller value throws IndexOutOfRangeException.
        iReelPlateBackgroundPieces = new int[PAYCODE_FULL_TWO_BAR];
        var idx = 0;
        // idx maps an array slot to a layer number. Background pieces are layers 0-15, frame
        // pieces 22-29, dividers 30-33 and reels 17-21. For example, iReelFramePieces[0] holds 22
        // and iReelFramePieces[7] holds 29.
        for (var i = 0; i <= 15; i++)
        {
            pAEComp_Reelplate.GetLayer(i).SetColorForLayer(reelplateColors[0]);
            iReelPlateBackgroundPieces[idx] = i;
            idx++;
        }
        iReelFramePieces = new int[8];
        idx = 0;
        for (var i = 22; i <= 29; i++)
        {
            iReelFramePieces[idx] = i;
            pAEComp_Reelplate.GetLayer(i).SetColorForLayer(frameColors[0]);
            idx++;
        }
        iReelDividerPieces = new int[4];
        idx = 0;
        for (var i = 30; i <= 33; i++)
        {
            iReelDividerPieces[idx] = i;
            pAEComp_Reelplate.GetLayer(i).SetColorForLayer(dividerColors[0]);
            idx++;
        }
        iReelPieces = new int[5];
        idx = 0;
        for (var i = 17; i <= 21; i++)
        {
            iReelPieces[idx] = i;
            pAEComp_Reelplate.GetLayer(i).SetColorForLayer(reelColors[0]);
            idx++;
        }
        // Creation comes after the recolouring loops, so the plate is built from the
        // already-tinted layers.
        spriteReelPlate.CreateFromAnimatingTileMap(pAEComp_Reelplate);
        spriteReelPlate.SetMidPosition(this.pAssetMap_PB.pCoords.GetMidPoint(0));
        pSprite_GIGDancingMovie = new PhantomSprite();
        // The movie clip is sized to the full view and starts fully faded out.
        pSprite_GIGDancingMovie.CreateFromMovieClip("BnsDancing.ogv", 0, 30.0f, this.pAssetMap_PB.viewWidth, this.pAssetMap_PB.viewHeight);
        pSprite_GIGDancingMovie.SetFadeLevel(0.0f);
        pSprite_FGAmbImages = new PhantomSprite[4];
        pSprite_FGBackGroundTextures = new PhantomSprite[4];
        for (var i = 0; i < 4; i++)
        {
          pSprite_FGBackGroundTextures[i] = new PhantomSprite(pAssetMap_PB.pTextures_FGBackgrounds[i]);
          pSprite_FGAmbImages[i] = new PhantomSprite(pAssetMap_PB.pTextures_FGAmbBackgrounds[i]);
        }
        // Layer 46 receives the movie, the PAYCODE_FULL_TWO_BAR layer receives free-game
        // background 0, and layer 42 receives ambience image 0. Layers 42-45 and the
        // PAYCODE_FULL_TWO_BAR layer are then disabled, so they stay hidden until something
        // enables them. Layer 46 is left enabled, but its sprite has a fade level of 0.
        this.spriteReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(46, pSprite_GIGDancingMovie);
        this.spriteReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(PAYCODE_FULL_TWO_BAR, pSprite_FGBackGroundTextures[0]);
        this.spriteReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(42, pSprite_FGAmbImages[0]);
        this.spriteReelPlate.GetAEComp().GetLayer(43).SetDisabled(true);
        this.spriteReelPlate.GetAEComp().GetLayer(44).SetDisabled(true);
        this.spriteReelPlate.GetAEComp().GetLayer(45).SetDisabled(true);
        this.spriteReelPlate.GetAEComp().GetLayer(PAYCODE_FULL_TWO_BAR).SetDisabled(true);
        this.spriteReelPlate.GetAEComp().GetLayer(42).SetDisabled(true);
        // The second plate is built from the same composition and starts invisible (fade 0).
        spriteFreeSpinReelPlate = new PhantomSprite();
        spriteFreeSpinReelPlate.CreateFromAnimatingTileMap(pAEComp_Reelplate);
        spriteFreeSpinReelPlate.SetMidPosition(this.pAssetMap_PB.pCoords.GetMidPoint(0));
        spriteFreeSpinReelPlate.SetFadeLevel(0.0f);
        // Cloning the particle asset gives the anticipation sprite its own particle system
        // instance.
        pSprite_Anticipation = PhantomSpriteFactory.CreateParticleSprite(pAssetMap_PB.pParticle_ReelAnticipation.Clone(), default(PhantomPoint), 1.0f, true, true);
        pSprite_PinkBunnyDrop = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGAnims_PinkBunnyDrop_AECompData, pAssetMap_PB.pCoords.GetMidPoint(0), 1.0f);
        pSprite_PinkBunnyEnter = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAssetMap_PB.pAEComp_GIGAnims_PinkBunnyEnter_AECompData, pAssetMap_PB.pCoords.GetMidPoint(0), 1.0f);
        pSprite_BonusLandingAnimation = new PhantomSprite();
        pSprite_BonusLandingAnimation.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_SymbolAnimations_BonusSymbolLand_AECompData);
        pSprite_BonusLandingAnimation.SetFadeLevel(0.0f);
        pSprite_BonusFGLandingAnimation = new PhantomSprite();
        pSprite_BonusFGLandingAnimation.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_SymbolAnimations_BonusSymbolFreeGamesLand_AECompData);
        pSprite_BonusFGLandingAnimation.SetFadeLevel(0.0f);
        // One clone of the landing composition per slot lets each landing animation play on its
        // own frame timeline.
        pSprites_GigLandingAnimation = new PhantomSprite[nNumberGigLandingSymbols];
        for (var i = 0; i < nNumberGigLandingSymbols; i++)
        {
            pSprites_GigLandingAnimation[i] = new PhantomSprite();
            pSprites_GigLandingAnimation[i].CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_SymbolAnimations_GIGSymbolLand_AECompData.Clone());
            pSprites_GigLandingAnimation[i].SetFadeLevel(0.0f);
        }
        pSprite_Retrigger = new PhantomSprite();
        pSprite_Retrigger.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_CelebrationAnimations_Retrigger_AECompData);
        pSprite_Retrigger.SetMidPosition(hydra.GetMidPoint(0));
        pSprite_Retrigger.SetFadeLevel(0.0f);
        pSprite_RetriggerParticle = new PhantomSprite();
        pSprite_RetriggerParticle.CreateFromParticleSystem(pAssetMap_PB.pParticle_PitbullPlayboyRetrigger);
        pSprite_RetriggerParticle.SetMidPosition(hydra.GetMidPoint(0));
        pSprites_WildBunnyEndless = new PhantomSprite[nMaxWildBunnySymbolsAdded];
        pSprites_WildBunnyLand = new PhantomSprite[nMaxWildBunnySymbolsAdded];
        // Creates nMaxWildBunnySymbolsAdded pairs of particle sprites: one endless effect and one
        // landing effect per added wild. Each pair uses its own particle clone and starts hidden.
        for (var i = 0; i < nMaxWildBunnySymbolsAdded; i++)
        {
            PhantomSprite pWildEndless = new PhantomSprite();
            pWildEndless.CreateFromParticleSystem(pAssetMap_PB.pParticle_RandomWildEndless.Clone());
            pWildEndless.SetFadeLevel(0.0f);
            pSprites_WildBunnyEndless[i] = pWildEndless;
            PhantomSprite pWildLand = new PhantomSprite();
            pWildLand.CreateFromParticleSystem(pAssetMap_PB.pParticle_RandomWildLand.Clone());
            pWildLand.SetFadeLevel(0.0f);
            pSprites_WildBunnyLand[i] = pWildLand;
        }
        pSprite_FG_ExplodingWildsMiss = new PhantomSprite();
        pSprite_FG_ExplodingWildsHit = new PhantomSprite();
        // The compositions are cloned before their layers are swapped, so the shared asset-map
        // compositions stay unchanged. The loop requires at least 20 exploding-wild textures and
        // 20 layers in each clone.
        var miss = pAssetMap_PB.pAEComp_FeatureAnimations_ExplodingWildsMiss_AECompData.Clone() as AnimatingAEComposition;
        var hit = pAssetMap_PB.pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData.Clone() as AnimatingAEComposition;
        for (var i = 0; i < 20; i++)
        {
            var wild = new PhantomSprite(pAssetMap_PB.pTextures_ExplodingWild[i]);
            miss.ReplaceLayerWithPhantomSprite(0 + i, wild);
            // The same wild sprite object is placed into layer i of both the miss and the hit
            // composition.
            hit.ReplaceLayerWithPhantomSprite(0 + i, wild);
        }
        pSprite_FG_ExplodingWildsMiss.CreateFromAnimatingTileMap(miss);
        pSprite_FG_ExplodingWildsMiss.SetFadeLevel(0.0f);
        pSprite_FG_ExplodingWildsMiss.SetMidPosition(hydra.GetMidPoint(0));
        pSprite_FG_ExplodingWildsHit.CreateFromAnimatingTileMap(hit);
        pSprite_FG_ExplodingWildsHit.SetFadeLevel(0.0f);
        pSprite_FG_ExplodingWildsHit.SetMidPosition(hydra.GetMidPoint(0));
        // Both dictionaries are keyed by symbol id and filled by the InitSymbolAnimationOverlays
        // calls below.
        pDict_SymbolAnimationOverlays = new System.Collections.Generic.Dictionary<int, PhantomSprite[]>();
        pDict_SymbolAnimationParticles = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<PhantomSprite>>>();
        // One paybox overlay per possible symbol position in a payline. Each overlay uses its own
        // composition clone and starts hidden.
        pSprites_FGWinBoxesOverlays = new PhantomSprite[nMaxSymbolsInAPayline];
        for (var i = 0; i < nMaxSymbolsInAPayline; i++)
        {
            PhantomSprite pWinBoxOverlay = new PhantomSprite();
            pWinBoxOverlay.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComp_SymbolAnimations_Paybox_AECompData.Clone());
            pSprites_FGWinBoxesOverlays[i] = pWinBoxOverlay;
            pSprites_FGWinBoxesOverlays[i].SetFadeLevel(0.0f);
        }
        pSprites_SymbolAttachBackground = new PhantomSprite[nMaxSymbolsInAPayline];
        for (var i = 0; i < nMaxSymbolsInAPayline; i++)
        {
            PhantomSprite pWinBoxOverlay = new PhantomSprite();
            var pFakeRandomMovie = new PhantomSprite();
            var aecomp = pAssetMap_PB.pAEComp_SymbolAnimations_SymbolBGGlow_AECompData.Clone() as AnimatingAEComposition;
            // Layer 2 of each cloned glow composition is replaced with a new sprite that is not
            // created from any content here.
            aecomp.ReplaceLayerWithPhantomSprite(2, pFakeRandomMovie);
            pWinBoxOverlay.CreateFromAnimatingTileMap(aecomp);
            pWinBoxOverlay.SetFadeLevel(0.0f);
            pSprites_SymbolAttachBackground[i] = pWinBoxOverlay;
        }
        // Builds overlay sprites for symbols 0, 2 and 3. Each call also re-creates
        // dummySoundSprite and the tally screen, so the tally sprites kept are those from the last
        // call.
        InitSymbolAnimationOverlays(0);
        InitSymbolAnimationOverlays(2);
        InitSymbolAnimationOverlays(3);
        pSprite_PaylineFont = new PhantomSprite();
        pSprite_PaylineFont.CreateFromText(string.Empty, pAssetMap_PB.pFont_FourGigWinFont);
        DoGigInitPhantomSprites();
        // Both tables are keyed by 0 to 3. Looping end frame is 69 for keys 0-2 and 0 for key 3,
        // and the end frame is 119 for every key. Dictionary.Add throws if a key already exists,
        // so this method can only fill each dictionary once.
        pDict_MultiplierLoopingEndFrame.Add(0, 69);
        pDict_MultiplierLoopingEndFrame.Add(1, 69);
        pDict_MultiplierLoopingEndFrame.Add(2, 69);
        pDict_MultiplierLoopingEndFrame.Add(3, 0);
        pDict_MultiplierEndFrame.Add(0, 119);
        pDict_MultiplierEndFrame.Add(1, 119);
        pDict_MultiplierEndFrame.Add(2, 119);
        pDict_MultiplierEndFrame.Add(3, 119);
        // The girl-walk clip replaces layer 0 of the walk composition and animates together with
        // the composition's other layers. fWildWalkAnimLength takes the clip's own duration, not
        // the composition's.
        PhantomSprite pGirlWildWelkLeft = new PhantomSprite();
        pGirlWildWelkLeft.CreateFromAnimatingTileMap(pAssetMap_PB.pAnim_GirlWalkLeft);
        fWildWalkAnimLength = pAssetMap_PB.pAnim_GirlWalkLeft.GetAnimationDuration();
        AnimatingAEComposition pAEComp_Walk = this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldWildWalk_AECompData;
        pAEComp_Walk.ReplaceLayerWithPhantomSprite(0, pGirlWildWelkLeft);
        pAEComp_Walk.SetAttachedLayersToAnimateSimultaneously(true);
        pSprite_WorldWild_Walk = new PhantomSprite();
        pSprite_WorldWild_Walk.CreateFromAnimatingTileMap(pAEComp_Walk);
        pSprite_WorldWild_Walk.SetMidPosition(this.pAssetMap_PB.pCoords.GetMidPoint(0));
        pSprite_WorldWild_Walk.SetFadeLevel(0.0f);
        // nNumberOfReels is assigned in InitReelSets, and pRects_Reels must hold at least that
        // many rectangles. Each ice-block sprite is centred on its reel.
        pSprites_IceBlast = new PhantomSprite[nNumberOfReels];
        for (var i = 0; i < nNumberOfReels; i++)
        {
            pSprites_IceBlast[i] = new PhantomSprite();
            pSprites_IceBlast[i].CreateFromParticleSystem(pAssetMap_PB.pParticle_IceBlock.Clone());
            pSprites_IceBlast[i].SetMidPosition(pRects_Reels[i].Center());
            pSprites_IceBlast[i].SetFadeLevel(0.0f);
        }
        // A coloured box scaled by 100 and centred on coordinate 0 gives a large cover that starts
        // fully transparent.
        pSprite_FGReelCover = new PhantomSprite(assetMap_HydraBase.pTexture_coloredBox);
        pSprite_FGReelCover.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0));
        pSprite_FGReelCover.SetFadeLevel(0.0f);
        pSprite_FGReelCover.SetScale(100.0f);
    }
    /// <summary>
    /// Registers one hidden sprite per base image (nNumberOfMovieTextures of them), all at
    /// coordinate 0x181. The infotext checks for updates on SPIN_ENDED and switches between its
    /// sprites with the FadeIn and FadeOut delegates below.
    /// </summary>
    public override void  InitInfotexts(){
        base.InitInfotexts();
        pInfotext_BaseTextures = new HydraInfotext(1, 3);
        pInfotext_BaseTextures.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);
        PhantomSprite pSprite;
        for (var i = 0; i < nNumberOfMovieTextures; i++)
        {
            pSprite = new PhantomSprite();
            pSprite.CreateFromPhantomTexture(pAssetMap_PB.pTextures_BaseImages[i]);
            pSprite.SetFadeLevel(0.0f);
            pSprite.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(0x181));
            pInfotext_BaseTextures.AddInfotextSpriteAndTransitionDelegates(pSprite, FadeIn, FadeOut);
        }
    }
    /// <summary>
    /// Queues a fade from 0 to 1 that starts at fStartTime and returns its length, so the infotext
    /// knows how long the transition runs. With insta spins the length is 5, otherwise 500, in
    /// whatever time unit QueueFade uses. nIndex is not read.
    /// </summary>
    private float FadeIn(PhantomSprite pSprite, float fStartTime, int nIndex)
    {
      var startTime = fStartTime;
      var animLength = bInstaSpinsEnabled ? 5.0f : 500f;
      pSprite.QueueFade(startTime, 0.0f, 1.0f, animLength);
      return animLength;
    }
    /// <summary>
    /// Mirrors FadeIn: it fades from 1 to 0 over the same 5 or 500 and returns that length.
    /// </summary>
    private float FadeOut(PhantomSprite pSprite, float fStartTime, int nIndex)
    {
      var startTime = fStartTime;
      var animLength = bInstaSpinsEnabled ? 5.0f : 500f;
      pSprite.QueueFade(startTime, 1.0f, 0f, animLength);
      return animLength;
    }
    /// <summary>
    /// For each payline position it clones the symbol's composition and records one overlay sprite
    /// and one particle list under symbolID. For symbol 0, layer 6 becomes an empty sprite and
    /// layer 5 a wild-border particle sprite, and both go into that position's list; other symbols
    /// get empty lists. For example, pDict_SymbolAnimationParticles[0][i] holds two sprites, while
    /// [2][i] holds none. Calling twice with the same id throws from Dictionary.Add, and a null
    /// composition at pAEComps_Symbols[symbolID] throws on Clone.
    /// </summary>
    private void InitSymbolAnimationOverlays(int symbolID)
    {
        PhantomSprite[] sprites = new PhantomSprite[nMaxSymbolsInAPayline];
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<PhantomSprite>> particleSprites = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<PhantomSprite>>();
        for (var i = 0; i < nMaxSymbolsInAPayline; i++)
        {
          var particles = new System.Collections.Generic.List<PhantomSprite>();
          // The as-cast gives null if the clone is not an AnimatingAEComposition.
          var pSymbolAniComp = pAssetMap_PB.pAEComps_Symbols[symbolID].Clone() as AnimatingAEComposition;
          if (symbolID == 0)
          {
            var wildShimmer = new PhantomSprite();
            pSymbolAniComp.ReplaceLayerWithPhantomSprite(6, wildShimmer);
            particles.Add(wildShimmer);
            wildShimmer = new PhantomSprite();
            wildShimmer.CreateFromParticleSystem(pAssetMap_PB.pParticle_WildBorderEffect.Clone());
            pSymbolAniComp.ReplaceLayerWithPhantomSprite(5, wildShimmer);
            particles.Add(wildShimmer);
          }
          particleSprites.Add(i, particles);
          var overlaySprite = new PhantomSprite();
          overlaySprite.CreateFromAnimatingTileMap(pSymbolAniComp);
          overlaySprite.SetFadeLevel(0.0f);
          sprites[i] = overlaySprite;
        }
        pDict_SymbolAnimationOverlays.Add(symbolID, sprites);
        pDict_SymbolAnimationParticles.Add(symbolID, particleSprites);
        this.dummySoundSprite = new PhantomSprite();
        this.InitializeTallyScreen();
      }
      /// <summary>
      /// Builds the tally screen: a sparks particle and an enter animation centred on coordinate 0,
      /// plus a text sprite centred in rectangle 0x124 and limited to its width. The
      /// CreditAccumulator writes amounts into that text sprite as abbreviated money strings.
      /// </summary>
      private void InitializeTallyScreen()
      {
        this.tallyParticle = new PhantomSprite();
        this.tallyParticle.CreateFromParticleSystem(this.pAssetMap_PB.pParticle_CongratsSparks);
        this.tallyParticle.SetMidPosition(this.pAssetMap_PB.pCoords.GetMidPoint(0));
        this.tallyScreenEnter = new PhantomSprite();
        this.tallyScreenEnter.CreateFromAnimatingTileMap(this.pAssetMap_PB.pAEComp_CelebrationAnimations_CongratsTallyEnter_AECompData);
        this.tallyScreenEnter.SetMidPosition(this.pAssetMap_PB.pCoords.GetMidPoint(0));
        this.tallyScreenEnter.SetFadeLevel(0f);
        CoordLoader cl = this.pAssetMap_PB.pCoords;
        this.tallyFontSprite = new PhantomSprite();
        var tallyBox = cl.GetRect(0x124);
        this.tallyFontSprite.CreateFromText(string.Empty, this.pAssetMap_PB.pFont_PBBaseFont);
        this.tallyFontSprite.SetMidPosition(tallyBox.Center());
        this.tallyFontSprite.SetDrawWithinWidth(tallyBox.w);
        this.tallyFontSprite.SetFadeLevel(0f);
        this.tallyAccumulator = new CreditAccumulator(this.tallyFontSprite);
        this.tallyAccumulator.SetUsesAbbreviatedMoneyString(true);
      }
      /// <summary>
      /// Both reel plate drawables are cleared after the base textures load.
      /// </summary>
      public override void  InitPhantomTextures(){
        base.InitPhantomTextures();
        this.reelPlateDrawable = null;
        this.freeSpinReelPlateDrawable = null;
      }
      /// <summary>
      /// The math loader must be attached before InitMathVars, which reads the math variables
      /// through it.
      /// </summary>
      public override void  InitMathModel(){
        mathModel = new PlayboyDontStopThePartyMathModel();
        mathModel.SetMathLoader(this.pAssetMap_PB.pMaths);
        mathModel.InitMathVars();
      }
      /// <summary>
      /// Builds the base and free symbol tables and then sets wild, scatter, bonus and any-pay
      /// rules on them. A base symbol with an AE composition gets a null tile-map animation and
      /// uses the composition instead; otherwise it uses pAnims_SymbolsBase[i]. Every base symbol
      /// receives its pay table from the math model.
      /// </summary>
      protected override void  InitSymbolLists(){
        base.InitSymbolLists();
        int i;
        PhantomRect rect = pAssetMap_PB.pCoords.GetRect(2);
        HydraPhantomMathModel math = mathModel as HydraPhantomMathModel;
        pSymbolsBase = new HydraSymbol[pAssetMap_PB.pAEComps_Symbols.Length];
        for (i = 0; i < pSymbolsBase.Length; i++)
        {
          var ae = pAssetMap_PB.pAEComps_Symbols[i];
          AnimatingTileMap anim = ae != null ? null : pAssetMap_PB.pAnims_SymbolsBase[i];
          pSymbolsBase[i] = new HydraSymbol(i, anim, rect.w, rect.h);
          if (i == 13)
          {
            ae.CreateRelativeClipRect(rect);
          }
          if (ae != null)
          {
            pSymbolsBase[i].SetAECompAsSymbolAnimation(ae);
          }
          pSymbolsBase[i].SetSymbolPay(math.GetHydraSymbolPays(i));
        }
        pSymbolsFree = new HydraSymbol[pAssetMap_PB.pAnims_SymbolsFree.Length];
        for (i = 0; i < pSymbolsFree.Length; i++)
        {
          // Free symbols 14 and 11 are built from compositions with no tile map and get no pay
          // table in this loop. All other free symbols use their tile-map animation and pays.
          // Every free symbol's animation lasts fFGPaylineCycleInterval.
          if (i == 14)
          {
            pSymbolsFree[i] = new HydraSymbol(i, null, rect.w, rect.h);
            pSymbolsFree[i].SetAECompAsSymbolAnimation(pAssetMap_PB.pAEComp_SymbolAnimations_BonusSymbolFreeGamesWild_AECompData);
          }
          else if (i == 11)
          {
            pSymbolsFree[i] = new HydraSymbol(i, null, rect.w, rect.h);
            pSymbolsFree[i].SetAECompAsSymbolAnimation(pAssetMap_PB.pAEComp_SymbolAnimations_BonusSymbolFreeGames_AECompData);
          }
          else
          {
            pSymbolsFree[i] = new HydraSymbol(i, pAssetMap_PB.pAnims_SymbolsFree[i], rect.w, rect.h);
            pSymbolsFree[i].SetSymbolPay(math.GetHydraSymbolPays(i));
          }
           pSymbolsFree[i].SetAnimationDuration(fFGPaylineCycleInterval);
        }
        // Base symbols 0, 14, 15 and PAYCODE_FULL_TWO_BAR are each made an any-pay substitute for
        // the other three, and all take symbol 0's pay table. In free games only 0 and 14 pair up
        // this way.
        pSymbolsBase[0].SetWildBehavior(true, true);
        pSymbolsFree[0].SetWildBehavior(true, true);
        pSymbolsBase[13].SetIsScatterSymbol(true);
        pSymbolsBase[14].SetWildBehavior(true, false);
        pSymbolsFree[14].SetWildBehavior(true, false);
        pSymbolsBase[15].SetWildBehavior(true, false);
        pSymbolsBase[13].SetIsScatterSymbol(true);
        pSymbolsBase[13].SetSymbolPay((mathModel as PlayboyDontStopThePartyMathModel).GetScatterPayArray());
        pSymbolsBase[PAYCODE_FULL_TWO_BAR].SetWildBehavior(true, true);
        pSymbolsBase[PAYCODE_FULL_TWO_BAR].SetIsScatterSymbol(true);
        pSymbolsBase[PAYCODE_FULL_TWO_BAR].SetSymbolPay((mathModel as PlayboyDontStopThePartyMathModel).GetScatterPayArray());
        pSymbolsBase[PAYCODE_FULL_TWO_BAR].AddAnyPaySymbol(0);
        pSymbolsBase[PAYCODE_FULL_TWO_BAR].AddAnyPaySymbol(15);
        pSymbolsBase[PAYCODE_FULL_TWO_BAR].AddAnyPaySymbol(14);
        pSymbolsBase[PAYCODE_FULL_TWO_BAR].SetSymbolPay(math.GetHydraSymbolPays(0));
        pSymbolsBase[15].AddAnyPaySymbol(0);
        pSymbolsBase[15].AddAnyPaySymbol(PAYCODE_FULL_TWO_BAR);
        pSymbolsBase[15].AddAnyPaySymbol(14);
        pSymbolsBase[15].SetSymbolPay(math.GetHydraSymbolPays(0));
        pSymbolsBase[0].AddAnyPaySymbol(PAYCODE_FULL_TWO_BAR);
        pSymbolsBase[0].AddAnyPaySymbol(15);
        pSymbolsBase[0].AddAnyPaySymbol(14);
        pSymbolsBase[0].SetSymbolPay(math.GetHydraSymbolPays(0));
        pSymbolsBase[14].AddAnyPaySymbol(PAYCODE_FULL_TWO_BAR);
        pSymbolsBase[14].AddAnyPaySymbol(15);
        pSymbolsBase[14].AddAnyPaySymbol(0);
        pSymbolsBase[14].SetSymbolPay(math.GetHydraSymbolPays(0));
        pSymbolsFree[14].AddAnyPaySymbol(0);
        pSymbolsFree[14].SetSymbolPay(math.GetHydraSymbolPays(0));
        pSymbolsFree[0].AddAnyPaySymbol(14);
        pSymbolsFree[0].SetSymbolPay(math.GetHydraSymbolPays(0));
        pSymbolsBase[11].SetIsBonusSymbol(true);
        pSymbolsFree[11].SetIsBonusSymbol(true);
        // i equals pSymbolsFree.Length here, the value the free-symbol loop ends on, and it is
        // passed by reference.
        DoGigInitSymbolLists(ref i, ref rect, math);
      }
      /// <summary>
      /// Builds set 0 from the base symbols and set 1 from the free symbols. Both share the payline
      /// shapes and colours, and each takes reel probabilities from the math model for its own
      /// index. Only the first set in pListReelSets is then made active, visible and
      /// line-broadcasting, and its reel count becomes nNumberOfReels.
      /// </summary>
      protected override void  InitReelSets(){
        PlayboyDontStopThePartyMathModel math = mathModel as PlayboyDontStopThePartyMathModel;
        InitReelSet(0, m_iBetPerLine, pSymbolsBase, pAssetMap_PB.pPaylines.GetPaylineShapes(), pAssetMap_PB.pPaylines.GetPaylineColors(), math.GetReelProbsForSet(0));
        InitReelSet(1, m_iBetPerLine, pSymbolsFree, pAssetMap_PB.pPaylines.GetPaylineShapes(), pAssetMap_PB.pPaylines.GetPaylineColors(), math.GetReelProbsForSet(1));
        DoGigInitReelSets(math);
        HydraReelSet set = pListReelSets.At(0);
        set.SetIsActive(true);
        set.SetIsVisible(true);
        set.SetDoBroadcastLineInfo(true);
        nNumberOfReels = set.GetNumberOfReels();
      }
      /// <summary>
      /// Any running base-game ambience fade is stopped. Outside free spins the ambience then fades
      /// back in over a duration of 0, so it returns at once.
      /// </summary>
      protected override void  HandleWinningSpin(long lWinAmount){
        base.HandleWinningSpin(lWinAmount);
        pAmbienceController_BaseGame.StopPreviousFade();
        if (!m_bDoingFreeSpins)
        {
          pAmbienceController_BaseGame.FadeInAmbienceOverDuration(0.0f);
        }
      }
      /// <summary>
      /// Payline cycling is skipped while a big win plays. The cast throws InvalidCastException if
      /// the celebration manager is a different type.
      /// </summary>
      protected override void  StartPaylineCycling(int iSetID){
        if (!((PlayboyDontStopThePartyCelebrations) pSlotCelebrationManager).IsBigWinPlaying())
        {
          pListReelSets[iSetID].SetPaylinesToCycle(GetPaylineCycleInterval());
        }
      }
      /// <summary>
      /// Each new set is wired to this game's reel-landed and multiplier delegates. Its reel count
      /// comes from the length of the first payline, while the number of reels created comes from
      /// reelProbs.Length. Reel i is drawn in pRects_Reels[i] with nVisibleRows rows.
      /// </summary>
      protected override void  InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs){
        base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
        HydraReelSet set = new HydraReelSet();
        set.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
        set.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
        set.SetReelSetID(reelSetID);
        set.AttachPaylineShapes(paylines);
        set.AttachPaylineColors(paylineColors);
        set.SetBetPerLine(betPerLine);
        set.SetPaylinesBetCount(m_iPaylinesBetCount);
        set.SetNumberOfReels(paylines[0].Length);
        set.AttachPaylineRenderer(new HydraPaylineRenderer(null, null));
        set.SetUseConstantPaylineCycleRate(false);
        int numReels = reelProbs.Length;
        for (int i = 0; i < numReels; i++)
        {
          HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], nVisibleRows, pRects_Reels[i]);
          set.Add(reel);
        }
        // New sets start inactive, hidden and silent, and callers such as InitReelSets switch on
        // the one they need. The set is initialised and its reels randomised before it is appended
        // to pListReelSets.
        set.SetIsActive(false);
        set.SetIsVisible(false);
        set.SetDoBroadcastLineInfo(false);
        set.Init();
        set.RandomizeReels();
        pListReelSets.Add(set);
      }
    }
}
