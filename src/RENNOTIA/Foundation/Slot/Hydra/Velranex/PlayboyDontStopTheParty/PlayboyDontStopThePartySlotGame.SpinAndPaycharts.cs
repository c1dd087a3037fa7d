/*
 * Sets up this slot's screen coordinates, celebrations and help pages, then drives its spin cycle.
 * That covers resetting per-spin state, chaining reel stops with anticipation and landing effects,
 * showing each winning line's amount and overlays, and queuing the bonus rounds that follow a
 * spin. The reel-landing and post-spin handlers use free-game symbol counts from
 * GetNumberOfConsecutiveFGSymbolsOnReelset and counts from
 * DoGetNumberOfConsecutiveGigSymbolsOnReelset to decide on anticipation, landing animations and
 * the pink bunny flyby. Reel set 0 is used in the base game and reel set 1 during free spins,
 * chosen from m_bDoingFreeSpins. Queued sprite actions are timed in milliseconds from
 * PhantomUtil.PhantomGetTimeMS and are advanced by UpdateGameObjects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	public partial class PlayboyDontStopThePartySlotGame : HydraReelSlotGame
	{
    protected override void InitCoords()
    {
      base.InitCoords();
      CoordLoader coords = pAssetMap_PB.pCoords;
      // The array size comes from the length of the first payline shape, while indices 0 to 4 are
      // filled below, so that shape must have at least five entries or these assignments throw.
      pRects_Reels = new PhantomRect[pAssetMap_PB.pPaylines.GetPaylineShapes()[0].Length];
      pRects_Reels[0] = coords.GetRect(3);
      pRects_Reels[1] = coords.GetRect(4);
      pRects_Reels[2] = coords.GetRect(5);
      pRects_Reels[3] = coords.GetRect(6);
      pRects_Reels[4] = coords.GetRect(7);

      // Sized the same way as pRects_Reels, with one coordinate rectangle per reel for the ice
      // block layer.
      pRects_IceBlockReels = new PhantomRect[pAssetMap_PB.pPaylines.GetPaylineShapes()[0].Length];
      pRects_IceBlockReels[0] = coords.GetRect(380);
      pRects_IceBlockReels[1] = coords.GetRect(381);
      pRects_IceBlockReels[2] = coords.GetRect(382);
      pRects_IceBlockReels[3] = coords.GetRect(383);
      pRects_IceBlockReels[4] = coords.GetRect(384);

      wildBunnyBaseCoords = new int[4];
      wildBunnyBaseCoords[0] = 15;
      wildBunnyBaseCoords[1] = 14;
      wildBunnyBaseCoords[2] = 12;
      wildBunnyBaseCoords[3] = 13;

      // Maps each gig id to a list of lookup tables, each translating a paycode to the coordinate
      // id of its highlight on the moving help page; Dictionary.Add throws if a gig id is added
      // twice, so this method must not run again without clearing the dictionary.
      pDict_GigIdsToMovingHelpHighlightCoords.Add(0, new List<Dictionary<int, int>>());

      // Every key in one table must be distinct, since Add throws on a duplicate, so none of the
      // PAYCODE constants may equal 1, 2, 4, 8, 256 or each other.
      Dictionary<int, int> d = new Dictionary<int, int>();
      d.Add(1, 198);
      d.Add(2, 197);
      d.Add(4, 199);
      d.Add(8, 200);
      d.Add(PAYCODE_FULL_TWO_BAR, 201);
      d.Add(PAYCODE_FULL_ONE_BAR, 202);
      d.Add(PAYCODE_FULL_RED_BUNNY, 203);
      d.Add(PAYCODE_FULL_PURPLE_BUNNY, 204);
      d.Add(256, 205);
      d.Add(PAYCODE_ANY_BUNNY, 206);
      d.Add(PAYCODE_ANY_SYMBOL, 207);

      pDict_GigIdsToMovingHelpHighlightCoords[0].Add(d);

      d = new Dictionary<int, int>();
      d.Add(1, 212);
      d.Add(2, 211);
      d.Add(4, 213);
      d.Add(8, 214);
      d.Add(PAYCODE_FULL_TWO_BAR, 215);
      d.Add(PAYCODE_FULL_ONE_BAR, 216);
      d.Add(PAYCODE_FULL_RED_BUNNY, 217);
      d.Add(PAYCODE_FULL_PURPLE_BUNNY, 218);
      d.Add(256, 219);
      d.Add(PAYCODE_ANY_BUNNY, 220);
      d.Add(PAYCODE_ANY_SYMBOL, 221);

      pDict_GigIdsToMovingHelpHighlightCoords[0].Add(d);

      // Gig 1 gets a single table, while gig 0 gets two and gig 2 gets three.
      pDict_GigIdsToMovingHelpHighlightCoords.Add(1, new List<Dictionary<int, int>>());

      d = new Dictionary<int, int>();
      d.Add(1, 226);
      d.Add(2, 225);
      d.Add(4, 227);
      d.Add(8, 228);
      d.Add(PAYCODE_FULL_TWO_BAR, 229);
      d.Add(PAYCODE_FULL_ONE_BAR, 230);
      d.Add(PAYCODE_FULL_RED_BUNNY, 231);
      d.Add(PAYCODE_FULL_PURPLE_BUNNY, 232);
      d.Add(256, 233);
      d.Add(PAYCODE_ANY_BUNNY, 234);
      d.Add(PAYCODE_ANY_SYMBOL, 235);

      pDict_GigIdsToMovingHelpHighlightCoords[1].Add(d);

      pDict_GigIdsToMovingHelpHighlightCoords.Add(2, new List<Dictionary<int, int>>());

      d = new Dictionary<int, int>();
      d.Add(1, 266);
      d.Add(2, 265);
      d.Add(4, 267);
      d.Add(8, 268);
      d.Add(PAYCODE_FULL_TWO_BAR, 269);
      d.Add(PAYCODE_FULL_ONE_BAR, 270);
      d.Add(PAYCODE_FULL_RED_BUNNY, 271);
      d.Add(PAYCODE_FULL_PURPLE_BUNNY, 272);
      d.Add(256, 273);
      d.Add(PAYCODE_ANY_BUNNY, 274);
      d.Add(PAYCODE_ANY_SYMBOL, 275);

      pDict_GigIdsToMovingHelpHighlightCoords[2].Add(d);

      d = new Dictionary<int, int>();
      d.Add(1, 252);
      d.Add(2, 251);
      d.Add(4, 253);
      d.Add(8, 254);
      d.Add(PAYCODE_FULL_TWO_BAR, 255);
      d.Add(PAYCODE_FULL_ONE_BAR, 256);
      d.Add(PAYCODE_FULL_RED_BUNNY, 257);
      d.Add(PAYCODE_FULL_PURPLE_BUNNY, 258);
      d.Add(256, 259);
      d.Add(PAYCODE_ANY_BUNNY, 260);
      d.Add(PAYCODE_ANY_SYMBOL, 261);

      pDict_GigIdsToMovingHelpHighlightCoords[2].Add(d);
        
      // The third entry for gig 2 is the same dictionary object as its first entry, not a copy, so
      // a change to one shows in both.
      pDict_GigIdsToMovingHelpHighlightCoords[2].Add(pDict_GigIdsToMovingHelpHighlightCoords[2][0]);

      pDict_GigIdsToMovingHelpHighlightCoords.Add(3, new List<Dictionary<int, int>>());

      d = new Dictionary<int, int>();
      d.Add(1, 280);
      d.Add(2, 279);
      d.Add(4, 281);
      d.Add(8, 282);
      d.Add(PAYCODE_FULL_TWO_BAR, 283);
      d.Add(PAYCODE_FULL_ONE_BAR, 284);
      d.Add(PAYCODE_FULL_RED_BUNNY, 285);
      d.Add(PAYCODE_FULL_PURPLE_BUNNY, 286);
      d.Add(256, 287);
      d.Add(PAYCODE_ANY_BUNNY, 288);
      d.Add(PAYCODE_ANY_SYMBOL, 289);

      pDict_GigIdsToMovingHelpHighlightCoords[3].Add(d);
    }
		

    public override void InitCelebrations()
    {
      base.InitCelebrations();
      // Replaces whatever celebration manager the base call set up with this game's own, which
      // shares the base bangup ambience controller that UpdateGameObjects also ticks.
      pSlotCelebrationManager = new PlayboyDontStopThePartyCelebrations(m_bShowAsCash, pAssetMap_PB, 
        assetMap_HydraBase.pTexture_coloredBox, pAmbienceController_BaseBangup);

      // Threshold 1 is set to 35.0; the counterloop and free spin samples below are configured on
      // the same manager.
      pSlotCelebrationManager.SetThreshold(1, 35.0f);
      pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_PB.pSample_FSMusicLoop,
        pAssetMap_PB.pSample_FGrollup, pAssetMap_PB.pSample_snap_Fg);

      pSlotCelebrationManager.SetUsesCounterloop(true);
    }

    public override void InitPaycharts()
    {
      // Builds a new paychart whose payglass is drawn in coordinate rectangle 0, with one page
      // sprite per paychart in index order.
      m_pPaychartObject = new HydraPaychart();
      m_pPaychartObject.SetPayglassDrawRect(pAssetMap_PB.pCoords.GetRect(0));
      for (int i = 0; i < m_iNumberOfPaycharts; i++)
      {
        PhantomSprite currentHelpPageSprite = new PhantomSprite();
        // pAEComps_HelpPages must hold at least m_iNumberOfPaycharts entries, since page i reads
        // entry i.
        currentHelpPageSprite.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComps_HelpPages[i]);

        m_pPaychartObject.AddPaychartPageSprite(currentHelpPageSprite);
      }

      m_pPaychartObject.SetPaychartOpenSound(pAssetMap_PB.pSample_Button_Boit);
    }
    //============================================================================
    public override void HandleNextPaychart(SlotEvent e)
    {
      // Only plays the button sample; the base handler is not called, so page navigation here
      // consists of this sound alone.
      pAssetMap_PB.pSample_Button_Boit.Play();
    }

    //============================================================================
    public override void HandlePreviousPaychart(SlotEvent e)
    {
      pAssetMap_PB.pSample_Button_Boit.Play();
    }

    //============================================================================
    public override void HandleReturnToGamePaychart(SlotEvent e)
    {
      pAssetMap_PB.pSample_Button_Boit.Play();
    }


    protected override void ResetSpinBasedVariables()
    {
      base.ResetSpinBasedVariables();

      // Refreshes the wild positions for the coming spin from the math model, passing whether free
      // spins are running; the cast uses "as", so a math model of another type gives null and the
      // call throws.
      pplWildPositions = (mathModel as PlayboyDontStopThePartyMathModel).GetWildList(m_bDoingFreeSpins);
      ClearAnimationOverlays(null);
      // Hides the win amount text left from the previous spin's payline cycling.
      pSprite_PaylineFont.SetFadeLevel(0);
      pDict_MrWorldWildReelCoverSpritesIn.Clear();
      pDict_MrWorldWildReelCoverSpritesOut.Clear();
      pDict_PositionsToChangeToWild.Clear();
      // Clears every wild bunny timer's completion flag, so each timer can fire again on this
      // spin.
      for (int i = 0; i < bunnyTimersAlreadyComplete.Length; i++)
      {
        bunnyTimersAlreadyComplete[i] = false;
      }

      // bRetrigger is set again only by AddPrePayBonusRoundsToQueue when a retrigger is queued.
      bRetrigger = false;
    }

    public override void HandleSpinStarted(SlotEvent e)
    {
      base.HandleSpinStarted(e);

      // Shows the gig help page when a gig is being played with a pause between free spins and the
      // super gig big reel is not spinning, or whenever the super gig mini reels spin.
      if ((!bIsSuperGigBigReelSpinning && DoIsGigCurrentlyBeingPlayed() &&
        m_bPauseBetweenFreeSpins) || bAreSuperGigMiniReelsSpinning)
      {
        pSprite_GigMovingHelpPage.SetFadeLevel(1.0f);
      }

      ((PlayboyDontStopThePartyCelebrations)pSlotCelebrationManager).KillBigWinExitAnim();
      // Big win animations are allowed only outside free spins.
      SetAllowBigWinAnimation(!m_bDoingFreeSpins);
    }

    public override void HandleReelLandedEvent(int reelSetID, int reelID)
    {
      base.HandleReelLandedEvent(reelSetID, reelID);

      // Each landed reel stops the next one, so reels stop in order from 0 to 4, with a default
      // gap of 200 ms.
      int nextReelID = reelID + 1;
      float nDelay = 200.0f; // In ms

      // Any anticipation started by the previous landing is stopped before deciding whether the
      // next reel anticipates.
      DeactivateAnticipation();
      float currentTimeMS = PhantomUtil.PhantomGetTimeMS();
      HydraReelSet set = pListReelSets.At(reelSetID);
      if (ShouldAnticipateNextReel(nextReelID, set))
      {
        ActivateAnticipationOnNextReel(nextReelID, set);
        // An anticipated reel waits fAnticipationReelStopDelay instead of 200 ms before stopping.
        nDelay = fAnticipationReelStopDelay;
        
        pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
      }
      
      if (DoShouldPlayGigLandingSound(reelID, set))
      {
        DoPlayGigLandingAnimation(reelID, set);
        
        PlayGigLandingSound(reelID);
        // Gig landing sounds exist only for reels 1 to 3, and this maps them to sprite slots 0 to
        // 2.
        int gigReelIndex = reelID - 1;
        if (!bInstaSpinsEnabled)
        {
          // Centres the landing effect on the row where symbol 12 sits on this reel.
          pSprites_GigLandingAnimation[gigReelIndex].SetMidPosition(set
            .GetSymbolMidPosition(reelID, set.GetSymbolRowOnReel(reelID, 12)));

          // The effect is queued 400 ms after landing, then faded out 500 ms after that;
          // currentTimeMS is shared with the free-game block below, so if both fire on one reel,
          // the second effect starts 800 ms after landing.
          currentTimeMS = currentTimeMS + 400;
          pSprites_GigLandingAnimation[gigReelIndex].QueueFade(currentTimeMS,
            1.0f, 0.0f);
          pSprites_GigLandingAnimation[gigReelIndex].QueueStartAnimation(currentTimeMS);
          pSprites_GigLandingAnimation[gigReelIndex].QueueFade(currentTimeMS + 500,
             0.0f, 0.0f);
        }
      }

      // Landing effects stop once nine retriggers have happened, matching the retrigger cap in
      // AddPrePayBonusRoundsToQueue.
      if (ShouldPlayFreeGameLandingSound(reelID, set) && numberOfRetriggers < 9)
      {
        // During free spins the FG landing sprite is used with no thump sound; in the base game
        // the thump plays and the bonus landing sprite is used instead.
        PhantomSprite fgLandingSprite = pSprite_BonusFGLandingAnimation;
        if (!m_bDoingFreeSpins)
        {
          PlayFreeGameLandingSound(reelID);
          fgLandingSprite = pSprite_BonusLandingAnimation;
        }

        if (!bInstaSpinsEnabled)
        {
          // Centres the effect on the row of symbol 11 on this reel.
          fgLandingSprite.SetMidPosition(set.GetSymbolMidPosition(reelID,
            set.GetSymbolRowOnReel(reelID, 11)));
          
          currentTimeMS = currentTimeMS + 400;
          fgLandingSprite.QueueFade(currentTimeMS, 1.0f, 0.0f);
          fgLandingSprite.QueueStartAnimation(currentTimeMS);
          fgLandingSprite.QueueFade(currentTimeMS + 500, 0.0f, 0.0f);
        }
      }

      // Reel 4 is the last to stop, so it starts no further stop.
      if(reelID < 4)
      {
        set.StopReel(nextReelID, nDelay);
      }

      // pSample_rStops needs one entry per reel id.
      pAssetMap_PB.pSample_rStops[reelID].Play();
    }

    protected override void HandleShowWinningLine(SlotEvent e)
    {
      base.HandleShowWinningLine(e);
      // Gig spins show their wins elsewhere, so none of the line text or overlays below are drawn
      // here.
      if (DoIsGigCurrentlyBeingPlayed())
      {
        return;
      }
      SlotEventShowWinningLine eventShowWinningLine = e as SlotEventShowWinningLine;

      PhantomArrayList<HydraSymbol> symbolsInPayline;

      WinningLineInfo nextWinningLine = eventShowWinningLine.winningLines
        .At(eventShowWinningLine.currentShowingIndex);
      float currentTimeMS = PhantomUtil.PhantomGetTimeMS();
      float nLongestAnimationInPayline = nextWinningLine.GetLongestAnimationInPayline();
      // Overlays and particles for this line are all stopped at the end time of the longest symbol
      // animation in the payline.
      float animationEndTime = currentTimeMS + nLongestAnimationInPayline;
      symbolsInPayline = nextWinningLine.GetSymbolsInPayline();

      // Update the gob
      if (!bInstaSpinsEnabled)
      {
        if (nextWinningLine.paylineIndex > -1)
        {
          int[][] payShape = pAssetMap_PB.pPaylines.GetPaylineShapes();
          // The first entry of a payline shape is a 1-based payline number used to pick the text
          // rectangle; for example, a first entry of 4 places the text in paylineFontRects[3].
          int nCoordPaylineNum = payShape[nextWinningLine.paylineIndex][0];
          pSprite_PaylineFont.SetDrawWithinWidth(paylineFontRects[nCoordPaylineNum-1].w);
          pSprite_PaylineFont.SetMidPosition(paylineFontRects[nCoordPaylineNum-1].Center());
          pSprite_PaylineFont.SetText(HydraUtil.GetMoneyStringFromPennies(nextWinningLine.creditsWon, true, 
            (m_iBetPerLine >= 100) ? true : false, false, 1));
          pSprite_PaylineFont.SetFadeLevel(1.0f);
        }
        else if (nextWinningLine.paylineIndex == -1)
        {
          // A win with payline index -1 has no payline rectangle, so the text is sized and centred
          // on the first symbol of the win.
          pSprite_PaylineFont.SetDrawWithinWidth(symbolsInPayline.At(0).GetSymbolWidth());
          pSprite_PaylineFont.SetMidPosition(symbolsInPayline.At(0).GetMidPosition());
          pSprite_PaylineFont.SetText(HydraUtil.GetMoneyStringFromPennies(nextWinningLine.creditsWon, true,
             (m_iBetPerLine >= 100) ? true : false, false, 1));
          pSprite_PaylineFont.SetFadeLevel(1.0f);
        }
      }
      
      if (!m_bDoingFreeSpins)
      {
        if (!bInstaSpinsEnabled)
        {
          // Sprite slot i follows position i in the win, so the background and overlay arrays need
          // at least winningSymbolCount entries per symbol.
          for (int i = 0; i < nextWinningLine.winningSymbolCount; ++i)
          {
            HydraSymbol symbol = symbolsInPayline.At(i);

            
            // Only symbols listed in pList_SymbolsWithBackgroundAEComp get a background; it is
            // reset to tile 0 and its old queue is cleared so it restarts from the beginning.
            if (pList_SymbolsWithBackgroundAEComp.Contains(symbol.GetIndex()))
            {
              pSprites_SymbolAttachBackground[i].ClearActionsQueue();
              pSprites_SymbolAttachBackground[i].SetCurrentTile(0);
              pSprites_SymbolAttachBackground[i].SetMidPosition(symbol.GetMidPosition());
              pSprites_SymbolAttachBackground[i].QueueFade(currentTimeMS, 0.0f, 1.0f, 0.0f);
              pSprites_SymbolAttachBackground[i].QueueStartAnimation(currentTimeMS);
              pSprites_SymbolAttachBackground[i].QueueFade(animationEndTime, 1.0f, 0.0f, 0.0f);
              pSprites_SymbolAttachBackground[i].QueueStopAnimation(animationEndTime);
            }

            // Each overlay symbol index has its own row of overlays and a matching row of particle
            // sets in pDict_SymbolAnimationParticles, both indexed by position.
            if (pDict_SymbolAnimationOverlays.ContainsKey(symbol.GetIndex()))
            {
              pDict_SymbolAnimationOverlays[symbol.GetIndex()][i].SetMidPosition(symbol.GetMidPosition());
              pDict_SymbolAnimationOverlays[symbol.GetIndex()][i].QueueFade(currentTimeMS, 0.0f, 1.0f, 0.0f);
              pDict_SymbolAnimationOverlays[symbol.GetIndex()][i].QueueStartAnimation(currentTimeMS);
              pDict_SymbolAnimationOverlays[symbol.GetIndex()][i].QueueFade(animationEndTime, 1.0f, 0.0f, 0.0f);
              foreach (PhantomSprite particle in pDict_SymbolAnimationParticles[symbol.GetIndex()][i])
              {
                particle.QueueStartAnimation(currentTimeMS);
                particle.QueueStopAnimation(animationEndTime);
                particle.QueueKillParticles(animationEndTime);
              }
            }
          }
        }
      }
      else if (m_bDoingFreeSpins && !bInstaSpinsEnabled)
      {
        // In free spins, winning positions get a win box tinted with the current background
        // colour, and the loop then carries on from the same index to hide the boxes at the
        // remaining reel positions.
        int i = 0;
        for (; i < nextWinningLine.winningSymbolCount; ++i)
        {
          HydraSymbol symbol = symbolsInPayline.At(i);

          pSprites_FGWinBoxesOverlays[i].SetMidPosition(symbol.GetMidPosition());
          pSprites_FGWinBoxesOverlays[i].SetColor(winBoxColors[fgBackgroundColorSelector]);
          pSprites_FGWinBoxesOverlays[i].SetFadeLevel(1.0f);
        }

        for (; i < nNumberOfReels; ++i)
        {
          pSprites_FGWinBoxesOverlays[i].SetFadeLevel(0.0f);
        }
      }

    }

    protected override void EndPaylineCycling()
    {
      base.EndPaylineCycling();

      // The mini reel pay cycle outline is cleared only while super gig mini reels spin; the win
      // text is hidden in every case.
      if (bAreSuperGigMiniReelsSpinning)
      {
        pSprite_SuperGigMiniReelPayCycleOutline.ClearActionsQueue();
        pSprite_SuperGigMiniReelPayCycleOutline.SetFadeLevel(0.0f);
        pSprite_SuperGigMiniReelPayCycleOutline.StopAnimation();
      }

      pSprite_PaylineFont.SetFadeLevel(0);
    }

    public override void StartStoryboardMusic(float fFadeInTime)
    {
      base.StartStoryboardMusic(fFadeInTime);

      // The base game ambience fades in and out only outside free spins.
      if (!m_bDoingFreeSpins)
      {
        pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
      }
    }
		
		public override PhantomSample GetIntroMusic()
		{
			return pAssetMap_PB.pSample_PBSlotIntro;
		}
		
		/// <summary>
		/// Ticks this game's sprites, timers, ambience controllers, gig sprites and the gig tally
		/// after the base objects, so their queued fades, animations and sounds advance.
		/// </summary>
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

      pSprite_FGReelCover.Update();

      pSixGigMoverList.Update();

      tallyScreenEnter.Update();
      tallyParticle.Update();
      tallyFontSprite.Update();


      pSprite_FG_ExplodingWildsMiss.Update();
      pSprite_FG_ExplodingWildsHit.Update();

      pSprite_BonusTimer.Update();
      pSprite_ShowBaseReelsTimer.Update();
      pSprite_AmbientAliveTimer.Update();
      dummyTimerSprite.Update();
      pSprite_Timer.Update();
      pSprite_FGReelShowTimer.Update();
      foreach (PhantomSprite timer in pSprites_WildBunnyTimers)
      {
        timer.Update();
      }

      pSprite_ExplodingWildTimer.Update();

      pInfotext_BaseTextures.Update();

      pSprite_BonusLandingAnimation.Update();
      pSprite_BonusFGLandingAnimation.Update();
      foreach (PhantomSprite gigLandingAni in pSprites_GigLandingAnimation)
      {
        gigLandingAni.Update();
      }

      pSprite_Anticipation.Update();
      pSprite_PinkBunnyDrop.Update();
      pSprite_PinkBunnyEnter.Update();
      pSprite_Sounds.Update();

      pAmbienceController_BaseGame.Update();
      pAmbienceController_BaseBangup.Update();

      pSprite_Retrigger.Update();
      pSprite_RetriggerParticle.Update();
      dummySoundSprite.Update();


      // Updates every overlay in every per-symbol row, whether shown or not.
      foreach (int symbolID in pDict_SymbolAnimationOverlays.Keys)
      {
        foreach (PhantomSprite overlay in pDict_SymbolAnimationOverlays[symbolID])
        {
          overlay.Update();
        }
      }
      foreach (PhantomSprite attach in pSprites_SymbolAttachBackground)
      {
        attach.Update();
      }

      foreach (PhantomSprite fgBox in pSprites_FGWinBoxesOverlays)
      {
        fgBox.Update();
      }
      foreach (PhantomSprite attach in pSprites_SymbolAttachBackground)
      {
        attach.Update();
      }

      pSprite_PaylineFont.Update();

      pSprite_WorldWild_Walk.Update();
      foreach (PhantomSprite walkWild in pSprites_WalkingWildSprites)
      {
        walkWild.Update();
      }
      // The Mr World Wild reel cover dictionaries are emptied at each spin reset, so only covers
      // added during the current spin are ticked.
      foreach (int cover in pDict_MrWorldWildReelCoverSpritesIn.Keys)
      {
        pDict_MrWorldWildReelCoverSpritesIn[cover].Update();
      }
      foreach (int cover in pDict_MrWorldWildReelCoverSpritesOut.Keys)
      {
        pDict_MrWorldWildReelCoverSpritesOut[cover].Update();
      }
      foreach (PhantomSprite iceEffect in pSprites_IceBlast)
      {
        iceEffect.Update();
      }


      DoUpdateGigSprites();

      // The gig tally is updated with penny denomination and the current cash display and bet per
      // line.
      pAccum_GigTally.Update(SlotMachineDenominations.PENNY, m_bShowAsCash, m_iBetPerLine);

		}

    /// <summary>
    /// Counts free-game symbols on reels 0 to nLastReelIdToCheck over visible rows 1 and up. The
    /// count is returned only in three cases: any count through reel 0, exactly 2 through reel 2,
    /// or exactly 3 through reel 4; otherwise 0 is returned. For example, one symbol on reel 0 and
    /// one on reel 2 gives 2 through reel 2, but a check through reel 1 or reel 3 always gives 0.
    /// </summary>
    int GetNumberOfConsecutiveFGSymbolsOnReelset(HydraReelSet pSet, int nLastReelIdToCheck)
    {
      int nSymbolCount = 0;
      int nFirstReelIdToCheck = 0;
      for (int i = nFirstReelIdToCheck; i <= nLastReelIdToCheck; i++)
      {
        for (int j = 1; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
        {
          if(IsSymbolAFreeGameSymbol(pSet.GetSymbolImageIndex(i, j)))
          {
            nSymbolCount++;
          }
        }
      }

      if (nLastReelIdToCheck == 0 && nSymbolCount > 0)
        return nSymbolCount;
      if (nLastReelIdToCheck == 2 && nSymbolCount == 2)
        return nSymbolCount;
      if (nLastReelIdToCheck == 4 && nSymbolCount == 3)
        return nSymbolCount;
      return 0;
    }

    bool IsSymbolAFreeGameSymbol(int nSymbolId)
    {
      // Symbol ids 11 and 14 both count as free-game symbols.
      return nSymbolId == 11 || nSymbolId == 14;
    }

    bool ShouldPinkBunnyPrecogAppear(HydraReelSet pSet)
    {
      // The precog flyby appears when more than one gig symbol is counted through reel 3;
      // ShouldPinkBunnyLaunchAtReelset needs more than two.
      return DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, 3) > 1;
    }

    bool ShouldPinkBunnyLaunchAtReelset(HydraReelSet pSet)
    {
      return DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, 3) > 2;
    }

    /// <summary>
    /// Resets playback to forward if an earlier return left it flipped, and returns the animation
    /// length so callers can chain the next step; that length is returned even when insta spins
    /// skip the animation.
    /// </summary>
    float StartPinkBunnyEnterAnimation(float _fStartTime)
    {
      if (pSprite_PinkBunnyEnter.IsAnimationPlaybackFlipped())
      {
        pSprite_PinkBunnyEnter.FlipAnimationPlayback();
      }

      if (!bInstaSpinsEnabled)
      {
        pSprite_PinkBunnyEnter.QueueStartAnimation(_fStartTime);
      }

      return pSprite_PinkBunnyEnter.GetAnimatingTileMap().GetAnimationDuration();
    }

    /// <summary>
    /// Plays the enter animation backwards from _fStartTime, and the flip is queued rather than
    /// applied at once. The check sees the playback state now, not at the queued time.
    /// </summary>
    void StartPinkBunnyReturnAnimation(float _fStartTime)
    {
      if (!pSprite_PinkBunnyEnter.IsAnimationPlaybackFlipped())
      {
        pSprite_PinkBunnyEnter.QueueFlipAnimationPlayback(_fStartTime);
      }

      if (!bInstaSpinsEnabled)
      {
        pSprite_PinkBunnyEnter.QueueStartAnimation(_fStartTime);
      }
    }

    void StartPinkBunnyLaunchAnimation(float _fStartTime)
    {
      if (!bInstaSpinsEnabled)
      {
        pSprite_PinkBunnyDrop.QueueStartAnimation(_fStartTime);
        // The drop sound is queued 35000 divided by the drop animation's frame rate milliseconds
        // after start, so at 30 frames per second it plays about 1167 ms in.
        float fTimeToDropSymbol = _fStartTime + 35000
          / pSprite_PinkBunnyDrop.GetAnimatingTileMap().GetFrameRate();
        pSprite_PinkBunnyDrop.QueuePlaySound(fTimeToDropSymbol, 
          pAssetMap_PB.pSample_Playboy_Symbol_Drop);
        // The drop start time is recorded only when the animation is actually queued.
        fPinkBunnyDropStartTime = _fStartTime;
      }
    }

    void ActivatePrecogBunnyLaunch(float _fStartTime)
    {
      // The launch starts once the enter animation has finished, at start time plus its duration.
      _fStartTime += StartPinkBunnyEnterAnimation(_fStartTime);
      StartPinkBunnyLaunchAnimation(_fStartTime);
    }

    void ActivatePrecogBunnyBackAndForth(float _fStartTime)
    {
      _fStartTime += StartPinkBunnyEnterAnimation(_fStartTime);
      StartPinkBunnyReturnAnimation(_fStartTime);
      // -1 marks that no drop is scheduled for this spin.
      fPinkBunnyDropStartTime = -1.0f;
    }

    bool ShouldAnticipateNextReel(int nNextReelId, HydraReelSet pSet)
    {
      bool bShouldAnticipate = false;

      // Gig anticipation is checked first; free-game anticipation is considered only when gig
      // anticipation does not apply.
      bShouldAnticipate = ShouldAnticipateGigFeature(nNextReelId, pSet);

      if (!bShouldAnticipate)
      {
        bShouldAnticipate = ShouldAnticipateFreeGames(nNextReelId, pSet);
      }

      return bShouldAnticipate;
    }

    bool ShouldAnticipateGigFeature(int nNextReelId, HydraReelSet pSet)
    {
      // Gig anticipation applies only to the second-to-last reel.
      return DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, 3) > 1 &&
        nNextReelId == pSet.GetNumberOfReels() - 2;
    }

    bool ShouldAnticipateFreeGames(int nNextReelId, HydraReelSet pSet)
    {
      // Free-game anticipation applies only to the last reel and never during free spins. Because
      // the count helper reports only an exact 2 through reel 2, this is true only when exactly
      // two free-game symbols sit on reels 0 to 2.
      if (nNextReelId != pSet.GetNumberOfReels() - 1 || m_bDoingFreeSpins)
      {
        return false;
      }
      return GetNumberOfConsecutiveFGSymbolsOnReelset(pSet, 2) > 1;
    }

    bool ShouldPlayFreeGameLandingSound(int nCurrentReelId, HydraReelSet pSet)
    {
      // Only reels 0, 2 and 4 can give a free-game landing. Through
      // GetNumberOfConsecutiveFGSymbolsOnReelset, that means at least one symbol on reel 0,
      // exactly two through reel 2, or exactly three through reel 4.
      if (nCurrentReelId != 0 && nCurrentReelId != 2 && nCurrentReelId != 4)
      {
        return false;
      }
      int nBonusLandingSymbolCount = GetNumberOfConsecutiveFGSymbolsOnReelset(pSet, nCurrentReelId);
      return nBonusLandingSymbolCount > 0;
    }

    void PlayFreeGameLandingSound(int nCurrentReelId)
    {
      // Each of reels 0, 2 and 4 has its own thump; other reel ids play nothing.
      switch (nCurrentReelId)
      {
        case 0:
          pAssetMap_PB.pSample_thump1.Play();
          break;
        case 2:
          pAssetMap_PB.pSample_thump3.Play();
          break;
        case 4:
          pAssetMap_PB.pSample_thump5.Play();
          break;
      }
    }

    void PlayGigLandingSound(int nCurrentReelId)
    {
      // Reels 1 to 3 play GigLanding samples 0 to 2; other reels play nothing.
      switch (nCurrentReelId)
      {
        case 1:
          pAssetMap_PB.pSamples_GigLanding[0].Play();
          break;
        case 2:
          pAssetMap_PB.pSamples_GigLanding[1].Play();
          break;
        case 3:
          pAssetMap_PB.pSamples_GigLanding[2].Play();
          break;
      }
    }

    void ActivateAnticipationOnNextReel(int nNextReelId, HydraReelSet pSet)
    {
      PhantomPoint _Location = pSet.GetClipRectForReel(nNextReelId).Center();
      // The anticipation sprite is centred on the next reel's clip rectangle, shifted by a fixed
      // amount on y.
      _Location.y -= 0.010850694f;
      pSprite_Anticipation.SetMidPosition(_Location);
      // Insta spins skip the animation, but the wind-up sound still plays.
      StartAnticipationAnimation();
      StartAnticipationSound();
    }

    void DeactivateAnticipation()
    {
      StopAnticipationAnimation();
      StopAnticipationSound();
    }

    void StartAnticipationAnimation()
    {
      if (!bInstaSpinsEnabled)
      {
        pSprite_Anticipation.StartAnimation();
      }
    }

    void StopAnticipationAnimation()
    {
      pSprite_Anticipation.StopAnimation();
    }

    void StartAnticipationSound()
    {
      pAssetMap_PB.pSample_wind_up_r3.Play();
    }

    void StopAnticipationSound()
    {
      pAssetMap_PB.pSample_wind_up_r3.Stop();
    }

    /// <summary>
    /// Only if the precog condition holds for the current reel set are both bunny sprites cleared
    /// and stopped, and the drop sound stop queued at the current time.
    /// </summary>
    void StopPinkBunnyFlyby()
    {
      int nReelsetId = m_bDoingFreeSpins ? 1 : 0;
      HydraReelSet pSet = pListReelSets.At(nReelsetId);

      float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
      if (ShouldPinkBunnyPrecogAppear(pSet))
      {
        pSprite_PinkBunnyEnter.ClearActionsQueue();
        pSprite_PinkBunnyEnter.StopAnimation();

        pSprite_PinkBunnyDrop.ClearActionsQueue();
        pSprite_PinkBunnyDrop.StopAnimation();
        pSprite_PinkBunnyDrop.QueueStopSound(fCurrentTime,
          pAssetMap_PB.pSample_Playboy_Symbol_Drop);
      }
    }

    int DoSetupGigSpins()
    {
      PlayboyDontStopThePartyMathModel pbDontStopMathModel = mathModel as
        PlayboyDontStopThePartyMathModel;

      // nCheatGigId of -1 means a normal gig set up by the math model; any other id forces that
      // gig with the cheat multipliers.
      int nNumOfSpins = (nCheatGigId == -1) ? 
        pbDontStopMathModel.SetupGigSpins() :
        pbDontStopMathModel.TriggerSpecificGigWithMultipliers(nCheatGigId,
        pList_CheatMultipliers);
      // Cheat state is cleared after each use, so a cheat applies to one gig setup only.
      nCheatGigId = -1;
      DoResetAllGigCheats();
      return nNumOfSpins;
    }

    int[] DoGetGigMultipliers(int nGigCountId)
    {
      // One multiplier per gig set, with the count read from pDict_GigIdsToGigSetCount, which
      // throws if the id is missing. A single set always gets multiplier 2; otherwise each set
      // draws the next value from the math model, so a count of 3 takes three draws in order.
      int[] nGigMultipliers = new int[pDict_GigIdsToGigSetCount[nGigCountId]];
      if (nGigMultipliers.Length == 1)
      {
        nGigMultipliers[0] = 2;
      }
      else
      {
        PlayboyDontStopThePartyMathModel pbDontStopMathModel = mathModel as
          PlayboyDontStopThePartyMathModel;
        for (int i = 0; i < nGigMultipliers.Length; i++)
        {
          nGigMultipliers[i] = pbDontStopMathModel.GetNextMultiplierForGigSpin();
        }
      }
      return nGigMultipliers;
    }

    public override void SetupPostSpinVariables()
    {
      base.SetupPostSpinVariables();
      int nReelsetId = m_bDoingFreeSpins ? 1 : 0;
      HydraReelSet pSet = pListReelSets.At(nReelsetId);
      
      float fPinkBunnyStartTime = PhantomUtil.PhantomGetTimeMS();
      // The flyby starts fPinkBunnyStartDelay after now. With more than two gig symbols the bunny
      // launches, unless a wild bunny or Mr World Wild action is due, in which case only the enter
      // animation plays. With exactly two, the bunny enters and then returns.
      if (ShouldPinkBunnyPrecogAppear(pSet))
      {
        float fPinkBunnyEnterAnimationStartTime = fPinkBunnyStartTime + fPinkBunnyStartDelay;
        if (ShouldPinkBunnyLaunchAtReelset(pSet))
        {
          if (ShouldPerformWildBunnyAction() || ShouldPerformMrWorldWildAction())
          {
            StartPinkBunnyEnterAnimation(fPinkBunnyEnterAnimationStartTime);
          }
          else
          {
            ActivatePrecogBunnyLaunch(fPinkBunnyEnterAnimationStartTime);
          }
        }
        else
        {
          ActivatePrecogBunnyBackAndForth(fPinkBunnyEnterAnimationStartTime);
        }
      }
    }

    public override void DoSkillStop()
    {
      // During a gig, only the first active reel set that allows a skill stop is stopped, and the
      // method returns right after it.
      if (DoIsGigCurrentlyBeingPlayed())
      {
        HydraReelSet pSet = null;
        if (OkayToDoSkillStop())
        {
          for (int i = 0; i < pListReelSets.Size(); i++)
          {
            pSet = pListReelSets.At(i);
            if (pSet != null && pSet.GetIsActive() && pSet.OkayToDoSkillStop())
            {
              m_bDoingSkillStop = true;
              pSet.DoSkillStop(m_fSkillStopDelay);
              return;
            }
          }
        }
      }
      else
      {
        int nReelsetId = m_bDoingFreeSpins ? 1 : 0;
        HydraReelSet pSet = pListReelSets.At(nReelsetId);
        // Outside gigs, the skill stop is ignored entirely while the pink bunny precog condition
        // holds for the current reel set.
        if (!ShouldPinkBunnyPrecogAppear(pSet))
        {
          base.DoSkillStop();
        }
      }
		}

    /// <summary>
    /// Activity, visibility and line info broadcasting are always switched together.
    /// </summary>
    void SetReelsetEnabled(HydraReelSet pSet, bool bEnabled)
    {
      pSet.SetIsActive(bEnabled);
      pSet.SetIsVisible(bEnabled);
      pSet.SetDoBroadcastLineInfo(bEnabled);
    }

    /// <summary>
    /// Returns to normal spins with reel set 0 on, reel set 1 off, the gig overlay hidden, the base
    /// info textures enabled and every current gig reel set deactivated.
    /// </summary>
    public override void CalibrateNormalSpins()
    {
      base.CalibrateNormalSpins();
      HydraReelSet pMainReelSet = pListReelSets.At(0);
      HydraReelSet pMagneticReelSet = pListReelSets.At(1);
      ShowFeatureReelFrameComponents(true, 0, false);
      pSprite_GigBackgroundReelsetOverlay.SetFadeLevel(0);
      SetReelsetEnabled(pMainReelSet, true);
      SetReelsetEnabled(pMagneticReelSet, false);
      pInfotext_BaseTextures.SetEnabled(true);
      DoFullyDeactivateCurrentGigReelsets();
    }

    protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      base.AddPrePayBonusRoundsToQueue(theQueue);

      // The queue order sets the play order. Outside a gig, a wild bunny action takes precedence
      // over Mr World Wild, and a gig bonus with more than two gig symbols may be queued after
      // either.
      if(!DoIsGigCurrentlyBeingPlayed())
      {
        if(ShouldPerformWildBunnyAction())
        {
          if (!m_bDoingFreeSpins)
          {
            pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
          }
          AddWildBunnyBonustoQueue(theQueue);
        }
        else if(ShouldPerformMrWorldWildAction())
        {
          pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
          AddMrWorldWildBonusToQueue(theQueue);
        }

        int nReelsetId = m_bDoingFreeSpins ? 1 : 0;
        HydraReelSet pSet = pListReelSets.At(nReelsetId);
        if(DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, 3) > 2)
        {
          DoAddGigBonusToQueue(theQueue);
        }
      }
      else
      {
        // Inside a gig, the big reel queues the payline evaluator; otherwise the fade multiplier
        // bonus is queued unless mini reels spin, and the tally bonus is queued only if the latest
        // gig spin paid.
        if (!bIsSuperGigBigReelSpinning)
        {
          if (!bAreSuperGigMiniReelsSpinning)
          {
            DoAddGigReelsetFadeMultiplierBonusToQueue(theQueue);
          }
          if (DoDidMostRecentGigSpinPay())
          {
            DoAddGigReelsetTallyBonusToQueue(theQueue);
          }
        }
        else
        {
          DoAddSuperGigPaylineEvaluatorBonusToQueue(theQueue);
        }
      }

      // A base game trigger on reel set 0 resets the retrigger count and queues the transition
      // before the free games.
      if (FreeGamesBonusTriggered(0) && !m_bDoingFreeSpins)
      {
        numberOfRetriggers = 0;
        AddTransInBonusToQueue(theQueue);
        AddFreeGamesBonustoQueue(theQueue);
      }
      else if (!DoIsGigCurrentlyBeingPlayed() && m_bDoingFreeSpins && 
        FreeGamesBonusTriggered(1) && numberOfRetriggers < 9)
      {
        // Retriggers come from reel set 1 outside gigs and are capped at nine: the ninth sets the
        // count to 9, and later triggers queue nothing.
        ++numberOfRetriggers;
        bRetrigger = true;
        AddRetriggerBonustoQueue(theQueue);
      }

    }

    public override void SetScatterPayout()
    {
      // Scatter payouts are set only in the base game, from reel set 0 with the bet per line
      // passed for both bet arguments; during free spins nothing is set.
      if (!m_bDoingFreeSpins)
      {
        pListReelSets.At(0).SetScatterPayout(m_iBetPerLine, 
          m_iBetPerLine, m_bDoingFreeSpins);
      }
    }

    #region free spin win offset fix
    public void SetFreeSpinWinScatterOffset()
    {
      // Rebuilds the offset from zero as the total credits of the dummy paylines from every active
      // reel set; with no active sets it stays 0.
      iFreeSpinWinOffset = 0;
      int nCurReelset, i;
      PhantomArrayList<WinningLineInfo> pDummyPaylines = new PhantomArrayList<WinningLineInfo>();

      for (nCurReelset = 0; nCurReelset < pListReelSets.Size(); nCurReelset++)
      {
        if (pListReelSets.At(nCurReelset).GetIsActive())
        {
          pDummyPaylines = pListReelSets.At(nCurReelset).GetDummyPaylines(
            m_iBetPerLine, m_iBetPerLine, m_bDoingFreeSpins);
          for (i = 0; i < pDummyPaylines.Size(); i++)
          {
            iFreeSpinWinOffset += pDummyPaylines.At(i).creditsWon;
          }
        }
      }
    }
    #endregion

	}
}
