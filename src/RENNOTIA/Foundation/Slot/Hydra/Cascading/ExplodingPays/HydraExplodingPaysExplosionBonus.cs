/*
 * Runs a timed explosion sequence over a cascading reel grid: matched symbol groups pulse, vanish
 * and pay, then each queued special-wild destruction grid fires in turn with its own activation
 * and effect animation. ActivateBonusRound takes one cascade's grids and starts state 1. The host
 * then calls UpdateBonusRound, UpdateBonusGraphics and DrawBonusGraphics each frame and polls
 * ShouldBonusEnd. Timing runs through pSprite_Timer, whose queued dummy actions act as a clock the
 * state machine waits on. SetSymbolsToExplode tallies pay, calls the reel set's vanish method and
 * reports counts and wins through the four delegates. The Add, Set and Attach methods must supply
 * sprites, animations, sounds and delegates before the first round, because the frame and
 * explosion code uses them directly.
 */
using UnityEngine;
using System.Xml.Serialization;

using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
    /// <summary>
    /// Grids indexed [reel][row] hold iNumberOfRows + 1 entries per reel. The round logic loops
    /// from row 1, so row 0 is carried along but never exploded, paid or given pay text on screen.
    /// </summary>
    public class HydraExplodingPaysExplosionBonus
    {
        /// <summary>
        /// Called with the number of symbols removed in one explosion step, and only when that
        /// number is above zero.
        /// </summary>
        public delegate void DelegateIncreasePayPerSymbolMeter(int iSymbolsDestroyed);
        public DelegateIncreasePayPerSymbolMeter IncreasePayPerSymbolMeter;

        /// <summary>
        /// Called with the number of bonus symbols removed in one explosion step, and only when
        /// that number is above zero.
        /// </summary>
        public delegate void DelegateIncreaseFreeSpinCounterMeter(int iNumberOfBonusSymbolsDestroyed);
        public DelegateIncreaseFreeSpinCounterMeter IncreaseFreeSpinCounterMeter;

        /// <summary>
        /// Called after every explosion step with that step's win in pennies, zero included.
        /// </summary>
        public delegate void DelegateBroadcastWinningsForPhase(long lWinAmount);
        public DelegateBroadcastWinningsForPhase BroadcastWinnings;

        /// <summary>
        /// Called once per activated wild with its reel, its row and the step's start time, after
        /// that wild's entry has been cleared from the wild grid.
        /// </summary>
        public delegate void DelegateActivateGameBasedFunctionalityForWildDestruction(int iReel, int iRow, float fTime);
        public DelegateActivateGameBasedFunctionalityForWildDestruction ActivateGameFunctionalityForWildDestruction;

        /// <summary>
        /// Attached sound sets: each explosion step picks one impact and one spark sound at random,
        /// and one multiplier sound by tier.
        /// </summary>
        protected PhantomSample[] pSamples_MultiplierSFX;
        protected PhantomSample[] pSamples_SparkeFXs;
        protected PhantomSample[] pSamples_ImpactHits;
        protected PhantomSample pSample_WildIdle = null;
        protected PhantomSample pSample_BonusFlying = null;

        /// <summary>
        /// Running total of pay from wild-driven explosions. It keeps growing across rounds until
        /// ResetActivatedWildPayAmmount clears it.
        /// </summary>
        protected long lActivatedWildWin = 0;

        protected PhantomSprite[][] pSprites_PayPerSymbol_Text;
        protected PhantomSprite[][] pSprites_BlastingWild_Sprites;
        protected PhantomSprite pSprite_BlastingWild_Effect = null;
        protected PhantomSprite pSprite_ExplodingWild_Effect = null;
        protected PhantomSprite[] pSprite_ShockingWild_Effect = null;

        /// <summary>
        /// Used only as a clock. Dummy actions and sounds queued on it let the state machine wait
        /// for a point in time through ActionsComplete.
        /// </summary>
        protected PhantomSprite pSprite_Timer = new PhantomSprite();

        /// <summary>
        /// Symbol IDs of the X, cross and square wilds, compared against wild grid entries and
        /// against the values in the unique ID list.
        /// </summary>
        protected int iXWildID = -1;
        protected int iCrossWildID = -1;
        protected int iSquareWildID = -1;
        
        /// <summary>
        /// For each cell, the wild symbol ID still waiting to activate, or -1.
        /// ActivateNextWildEffect clears entries as it uses them.
        /// </summary>
        protected int[][] iArray_WildLocationsAndIDs = null;
        /// <summary>
        /// Set by PlayCrossWildEffect so that the very next SetSymbolsToExplode runs the spreading
        /// blast instead of vanishing every marked cell at once. It is cleared after that one use.
        /// </summary>
        protected bool bPlayBlastingWilds = false;
        /// <summary>
        /// Cell of the wild being activated. ActivateNextWildEffect writes it and
        /// PerformBlastingWildsVanish reads it as the centre of the blast.
        /// </summary>
        protected int iWildLocation_Reel = 0;
        protected int iWildLocation_Row = 0;

        protected int nOfSymbolsDestroyed = 0;
        /// <summary>
        /// Symbols destroyed since ResetVariables, counted across all rounds. This total selects
        /// the multiplier sound tier.
        /// </summary>
        protected int nOfSymbolsDestroyedTotal = 0;
        protected int nOfBonusSymbolsDestroyed = 0;

        protected PhantomRect[] pRect_BonusEnd_Locations = null;
        protected AnimatingTileMap pAnimTileMap_BonusFlyingAnimation;
        protected AnimatingTileMap pAnimTileMap_ExplodingWild_Idle;
        protected AnimatingTileMap pAnimTileMap_BlastingWild_Idle;
        protected AnimatingTileMap pAnimTileMap_ShockingWild_Idle;

        protected PhantomSprite[][] pSprites_WildIdles;
        /// <summary>
        /// One destruction grid per wild still to fire. State 2 consumes them front first.
        /// </summary>
        protected PhantomArrayList<bool[][]> pList_MasterList_Wilds = new PhantomArrayList<bool[][]>();
        protected PhantomArrayList<PhantomSprite> pList_BonusSprites = new PhantomArrayList<PhantomSprite>();
        /// <summary>
        /// Index into pRect_BonusEnd_Locations for the next flying bonus symbol. It is
        /// pre-incremented from -1 and capped at 7.
        /// </summary>
        protected int iNextBonusEndingLocation = -1;

        /// <summary>
        /// The current cascade's matching grid, replaced by the caller's array on each
        /// ActivateBonusRound.
        /// </summary>
        protected bool[][] bArray_MasterArray_MatchingSymbols;
        protected bool bHaveMatchingGroupsBeenQueuedToExplode = false;

        protected PhantomRect pRect_SpecialWildEffect_ClipRect;

        protected HydraCascadingReelSet pReelSet_ActiveSet;
        protected bool bShouldBonusEnd = false;
        protected PhantomSprite pSprite_XWild_Activation;
        protected PhantomSprite pSprite_CrossWild_Activation;
        protected PhantomSprite pSprite_SquareWild_Activation;
        protected PhantomSprite pSprite_UniqueWild_Activation = new PhantomSprite();
        protected PhantomArrayList<AnimatingTileMap> pList_UniqueWild_Activations = new PhantomArrayList<AnimatingTileMap>();

        /// <summary>
        /// Pay per cell in pennies for the current cascade, summed as cells vanish.
        /// </summary>
        protected long[][] iArray_PayPerSymbolAmounts;
        protected PhantomSprite pSprite_MasterWinAmount;

        protected long m_iBetPerLine = 0;
        /// <summary>
        /// Win of the latest explosion step only.
        /// </summary>
        protected long lWinAmountForThisCascade = 0;

        protected bool[][] bArray_ManualDestructionArray;
        protected bool bPerformedManualDestruction = false;

        /// <summary>
        /// Together with bHaveMatchingGroupsBeenQueuedToExplode, splits state 1 into a pulse pass,
        /// an explode pass and a hand-off pass. ActivateBonusRound clears both flags.
        /// </summary>
        protected bool bDisplayedMatchingGroupsBeforeExplosion = false;
        protected PhantomArrayList<PhantomSprite> pList_SymbolOverlays = new PhantomArrayList<PhantomSprite>();

        /// <summary>
        /// State 1 shows and explodes the matching groups, 4 runs manual destruction, 2 fires
        /// queued wilds one by one, and 5 waits for the final fades before ending.
        /// </summary>
        private int iBonusState = 0;

        /// <summary>
        /// Indexed by symbol ID. Each entry holds the special wild ID that symbol behaves as, or -1
        /// when it is not a unique wild.
        /// </summary>
        protected PhantomArrayList<int> pList_UniqueIDToWildIndex = new PhantomArrayList<int>();

        protected PhantomSample pSample_BlastingActivation = null;
        protected PhantomSample pSample_ExplodingActivation = null;
        protected PhantomSample pSample_ShockingActivation = null;

        protected bool bShouldPauseBetweenExplosions = false;
        /// <summary>
        /// While true, state 2 does nothing until ContinueExplosions clears it.
        /// </summary>
        protected bool bPausedForAnalysis = false;
        /// <summary>
        /// Fixed at construction. When true, no timer waits or sounds are queued and most fades and
        /// animations are skipped, while counts, pay, meters and vanish calls still run.
        /// </summary>
        protected bool bInstaSpinsEnabled = false;
        protected bool m_bDoingFreeSpins = false;

        /// <summary>
        /// Allocates the per-cell grids with one extra row entry each, builds the pay text sprites,
        /// then clears the grids. The blasting wild sprites stay null until AddBlastingWildEffect
        /// fills them.
        /// </summary>
        public HydraExplodingPaysExplosionBonus(PhantomFont pFont, int iNumberOfReels, int iNumberOfRows, bool instaSpin)
        {
            bInstaSpinsEnabled = instaSpin;
            m_iBetPerLine = 0;
            lWinAmountForThisCascade = 0;
            lActivatedWildWin = 0;
            iWildLocation_Reel = 0;
            iWildLocation_Row = 0;
            iNextBonusEndingLocation = -1;
            iXWildID = -1;
            iCrossWildID = -1;
            iSquareWildID = -1;
            pRect_SpecialWildEffect_ClipRect = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

            bArray_MasterArray_MatchingSymbols = new bool[iNumberOfReels][];
            iArray_WildLocationsAndIDs = new int[iNumberOfReels][];
            pSprites_BlastingWild_Sprites = new PhantomSprite[iNumberOfReels][];
            iArray_PayPerSymbolAmounts = new long[iNumberOfReels][];
            bArray_ManualDestructionArray = new bool[iNumberOfReels][];
            pSprites_WildIdles = new PhantomSprite[iNumberOfReels][];
            for (int i = 0; i < iNumberOfReels; i++)
            {
                bArray_MasterArray_MatchingSymbols[i] = new bool[iNumberOfRows + 1];
                iArray_WildLocationsAndIDs[i] = new int[iNumberOfRows + 1];
                pSprites_BlastingWild_Sprites[i] = new PhantomSprite[iNumberOfRows + 1];
                iArray_PayPerSymbolAmounts[i] = new long[iNumberOfRows + 1];
                bArray_ManualDestructionArray[i] = new bool[iNumberOfRows + 1];
                pSprites_WildIdles[i] = new PhantomSprite[iNumberOfRows + 1];
            }

            CreatePayPerSymbolSprites(pFont, iNumberOfReels, iNumberOfRows);
            InitializeArrays();
        }

        /// <summary>
        /// Every cell, row 0 included, gets an empty, fully faded text sprite at half scale.
        /// SyncPayPerSymbolSpritesAndBlastingWildsToReelSet later fills in its text and places it.
        /// </summary>
        protected virtual void CreatePayPerSymbolSprites(PhantomFont pFont, int iNumberOfReels, int iNumberOfRows)
        {
            pSprites_PayPerSymbol_Text = new PhantomSprite[iNumberOfReels][];
            for (int i = 0; i < iNumberOfReels; i++)
            {
                pSprites_PayPerSymbol_Text[i] = new PhantomSprite[iNumberOfRows+1];
                for (int j = 0; j < pSprites_PayPerSymbol_Text[i].Length; j++)
                {
                    pSprites_PayPerSymbol_Text[i][j] = new PhantomSprite();
                    pSprites_PayPerSymbol_Text[i][j].CreateFromText(string.Empty, pFont);
                    pSprites_PayPerSymbol_Text[i][j].SetFadeLevel(0.0f);
                    pSprites_PayPerSymbol_Text[i][j].SetScale(0.5f);
                }
            }
        }

        /// <summary>
        /// Resets rows 1 and up to no match, no manual destruction, no pending wild and zero pay,
        /// and gives each of those cells a blank idle sprite. Row 0 keeps its defaults.
        /// </summary>
        protected virtual void InitializeArrays()
        {
            for (int i = 0; i < bArray_MasterArray_MatchingSymbols.Length; i++)
            {
                for (int j = 1; j < bArray_MasterArray_MatchingSymbols[i].Length; j++)
                {
                    bArray_MasterArray_MatchingSymbols[i][j] = false;
                    bArray_ManualDestructionArray[i][j] = false;
                    iArray_WildLocationsAndIDs[i][j] = -1;
                    iArray_PayPerSymbolAmounts[i][j] = 0;
                    pSprites_WildIdles[i][j] = new PhantomSprite();
                }
            }
        }

        /// <summary>
        /// Walks the incoming pay grid from row 0, so its shape must match the sprite grids. Each
        /// cell's text is abbreviated money from pennies. The flag passed is true when the bet per
        /// line is at least 100, so a bet of 250 gives true and a bet of 50 gives false.
        /// </summary>
        protected virtual void SyncPayPerSymbolSpritesAndBlastingWildsToReelSet(HydraCascadingReelSet pSet, long m_iBetPerLine, long[][] iPayPerSymbol_Array)
        {
            for (int i = 0; i < iPayPerSymbol_Array.Length; i++)
            {
                for (int j = 0; j < iPayPerSymbol_Array[i].Length; j++)
                {
                    PhantomPoint pPos = pSet.GetSymbolMidPosition(i, j);
                    pSprites_PayPerSymbol_Text[i][j].SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(iPayPerSymbol_Array[i][j], (m_iBetPerLine >= 100L),true,1));
                    pSprites_PayPerSymbol_Text[i][j].SetMidPosition(pPos);
                    // The blasting wild sprites must already exist here, so AddBlastingWildEffect
                    // has to run before the first round.
                    pSprites_BlastingWild_Sprites[i][j].SetMidPosition(pPos);
                }
            }
        }

        /// <summary>
        /// Stores the caller's grids and list by reference, so popping wilds and clearing wild IDs
        /// during the round also changes the caller's objects. Sets state 1 and, unless insta-spins
        /// are on, makes the first step wait until fBonusStartDelay ms after now.
        /// </summary>
        public void ActivateBonusRound(HydraCascadingReelSet pSet, long iBetPerLine, bool[][] bMatchingSymbolArray, PhantomArrayList<bool[][]> pList_WildDestructionList, long[][] iPayPerSymbol_Array, int[][] iWildArray, bool[][] bManualDestructionArray, float fBonusStartDelay, bool bDoingFreeSpins)
        {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            pReelSet_ActiveSet = pSet;
            m_bDoingFreeSpins = bDoingFreeSpins;
            bArray_MasterArray_MatchingSymbols = bMatchingSymbolArray;
            pList_MasterList_Wilds = pList_WildDestructionList;
            iArray_PayPerSymbolAmounts = iPayPerSymbol_Array;
            SyncPayPerSymbolSpritesAndBlastingWildsToReelSet(pSet, m_iBetPerLine, iPayPerSymbol_Array);
            
            this.iArray_WildLocationsAndIDs = iWildArray;

            // Idle effects run only when some wild will fire. The looping idle sound is skipped
            // during free spins, but the idle animations still play.
            if (!bInstaSpinsEnabled && pList_MasterList_Wilds.Size() > 0)
            {
                if (!m_bDoingFreeSpins)
                {
                    StartWildIdleSample();
                }
                StartWildIdleAnimations(iArray_WildLocationsAndIDs);
            }

            bArray_ManualDestructionArray = bManualDestructionArray;
            m_iBetPerLine = iBetPerLine;
            // Overlays are built from the matching grid before the round starts, so the first
            // state 1 pass can pulse them.
            SetupMatchingSymbolSprites(bMatchingSymbolArray);
            bHaveMatchingGroupsBeenQueuedToExplode = false;
            bDisplayedMatchingGroupsBeforeExplosion = false;
            bShouldBonusEnd = false;
            bPerformedManualDestruction = false;
            iWildLocation_Reel = 0;
            iWildLocation_Row = 0;
            pList_BonusSprites.Clear();

            iBonusState = 1; //Show matching groups, pause, begin explosions
            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueueDummyAction(fStartTime + fBonusStartDelay,1.0f);
            }
        }

        /// <summary>
        /// Advances the sequence by at most one step per call. Each step waits on pSprite_Timer, so
        /// calling this every frame walks through the states as the queued times pass.
        /// </summary>
        public virtual void UpdateBonusRound()
        {
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();

            pSprite_Timer.Update();
            if (iBonusState == 1)
            {
                if (pSprite_Timer.ActionsComplete())
                {
                    if (!bDisplayedMatchingGroupsBeforeExplosion) //First iteration through here, display the matching groups, pause for player to notice the win for 1000ms, then explode
                    {
                        bDisplayedMatchingGroupsBeforeExplosion = true;
                        PulseSymbolGroupings(fCurrentTimeMS, 1000.0f);
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_Timer.QueueDummyAction(fCurrentTimeMS + 1000.0f,1.0f);
                        }
                    }
                    else if (!bHaveMatchingGroupsBeenQueuedToExplode && pSprite_Timer.ActionsComplete())
                    {
                        // Second pass: the overlays go away and the matching grid explodes, which
                        // queues its own wait on the timer.
                        ClearSymbolOverlays();
                        bHaveMatchingGroupsBeenQueuedToExplode = true;
                        SetSymbolsToExplode(bArray_MasterArray_MatchingSymbols, false);
                    }
                    else if (bHaveMatchingGroupsBeenQueuedToExplode && pSprite_Timer.ActionsComplete())
                    {
                        //Stop and perform manual destruction if necessary
                        if (IsManualDestructionNecessary())
                        {
                            // Third pass: if any cell of the manual destruction grid is set, that
                            // grid gets its own explosion before the wilds fire.
                            iBonusState = 4;
                        }
                        else
                        {
                            iBonusState = 2;
                        }
                    }
                }
            }
            else if (iBonusState == 2)
            {
                // bShouldPauseBetweenExplosions re-arms the pause on every pass, yet this pass
                // still fires one wild. With pausing on, each wild therefore needs a
                // ContinueExplosions call before the next one fires.
                if (!bPausedForAnalysis)
                {
                    if (bShouldPauseBetweenExplosions)
                    {
                        bPausedForAnalysis = true;
                    }
                    if (pSprite_Timer.ActionsComplete() && pList_MasterList_Wilds.Size() > 0)
                    {
                        // Each completed wait fires the next wild's destruction grid, which in
                        // turn queues the next wait.
                        SetSymbolsToExplode(pList_MasterList_Wilds.PopFront(), true);
                    }
                    else if (pSprite_Timer.ActionsComplete() && pList_MasterList_Wilds.Size() == 0)
                    {
                        // With no wilds left, the master win and every pay text fade out over 250
                        // ms, and the timer waits those 250 ms before state 5.
                        pSprite_MasterWinAmount.ClearActionsQueue();
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_MasterWinAmount.QueueFade(fCurrentTimeMS, pSprite_MasterWinAmount.GetFadeLevel(), 0.0f, 250f);
                        }
                        for (int i = 0; i < pSprites_PayPerSymbol_Text.Length; i++)
                        {
                            for (int j = 1; j < pSprites_PayPerSymbol_Text[i].Length; j++)
                            {
                                pSprites_PayPerSymbol_Text[i][j].ClearActionsQueue();
                                pSprites_PayPerSymbol_Text[i][j].QueueFade(fCurrentTimeMS, pSprites_PayPerSymbol_Text[i][j].GetFadeLevel(), 0.0f, 250f);
                            }
                        }
                        if (!bInstaSpinsEnabled)
                        {
                            fCurrentTimeMS += 250f;
                            pSprite_Timer.QueueDummyAction(fCurrentTimeMS,1.0f);
                        }
                        iBonusState = 5; //Wait for pay meters to update, and increment free spins.
                    }
                }
            }

            else if (iBonusState == 4)
            {
                // The first completed wait explodes the manual grid without activating a wild. The
                // next one sends the round on to the wild state.
                if (pSprite_Timer.ActionsComplete() && bPerformedManualDestruction == false)
                {
                    SetSymbolsToExplode(bArray_ManualDestructionArray, false);
                    bPerformedManualDestruction = true;
                }
                else if (pSprite_Timer.ActionsComplete() && bPerformedManualDestruction == true)
                {
                    iBonusState = 2;
                }
            }

            else if (iBonusState == 5)
            {
                if (pSprite_Timer.ActionsComplete())
                {
                    // The host sees this through ShouldBonusEnd. Nothing in this method moves past
                    // state 5.
                    bShouldBonusEnd = true;
                }
            }
        }

        /// <summary>
        /// Advances every animated sprite. The exploding, shocking, activation and master win
        /// sprites are used directly, so their Add and Set methods must have run first.
        /// </summary>
        public virtual void UpdateBonusGraphics()
        {
            for (int i = 0; i < pSprites_PayPerSymbol_Text.Length; i++)
            {
                for (int j = 1; j < pSprites_PayPerSymbol_Text[i].Length; j++)
                {
                    if(pSprites_PayPerSymbol_Text[i][j] != null)
                    {        
                        pSprites_PayPerSymbol_Text[i][j].Update();
                    }
                }
            }

            for (int i = 0; i < pSprites_BlastingWild_Sprites.Length; i++)
            {
                for (int j = 0; j < pSprites_BlastingWild_Sprites[i].Length; j++)
                {
                    pSprites_BlastingWild_Sprites[i][j].Update();
                }
            }

            pSprite_ExplodingWild_Effect.Update();

            for (int i = 0; i < pSprite_ShockingWild_Effect.Length; i++)
            {
                pSprite_ShockingWild_Effect[i].Update();
            }

            for (int iUpdateCheck = 0; iUpdateCheck < pList_BonusSprites.Size(); iUpdateCheck++)
            {
                pList_BonusSprites.At(iUpdateCheck).Update();
            }

            for (int iSymbolOverlayUpdateCheck = 0; iSymbolOverlayUpdateCheck < pList_SymbolOverlays.Size(); iSymbolOverlayUpdateCheck++)
            {
                pList_SymbolOverlays.At(iSymbolOverlayUpdateCheck).Update();
            }

            pSprite_SquareWild_Activation.Update();
            pSprite_XWild_Activation.Update();
            pSprite_CrossWild_Activation.Update();
            pSprite_UniqueWild_Activation.Update();

            pSprite_MasterWinAmount.Update();

            for (int i = 0; i < pSprites_WildIdles.Length; i++)
            {
                for (int j = 1; j < pSprites_WildIdles[i].Length; j++)
                {
                    pSprites_WildIdles[i][j].Update();
                }
            }
        }

        /// <summary>
        /// Draws in layers: pay texts first, then the wild effects clipped to
        /// pRect_SpecialWildEffect_ClipRect, then the unclipped bonus fliers, overlays, activations
        /// and idles. The master win is drawn last so it sits on top.
        /// </summary>
        public virtual void DrawBonusGraphics()
        {
            if(pSprites_PayPerSymbol_Text != null)
            {
                for (int i = 0; i < pSprites_PayPerSymbol_Text.Length; i++)
                {
                    for (int j = 1; j < pSprites_PayPerSymbol_Text[i].Length; j++)
                    {
                        if(pSprites_PayPerSymbol_Text[i][j] != null)
                        {
                            pSprites_PayPerSymbol_Text[i][j].Draw();
                        }
                    }
                }
            }

            // The clip rect covers only the blasting, exploding and shocking effects, and it is
            // unset before anything else draws.
            DrawUtils.SetClipRect(pRect_SpecialWildEffect_ClipRect);

            for (int i = 0; i < pSprites_BlastingWild_Sprites.Length; i++)
            {
                for (int j = 0; j < pSprites_BlastingWild_Sprites[i].Length; j++)
                {
                    pSprites_BlastingWild_Sprites[i][j].Draw();
                }
            }

            pSprite_ExplodingWild_Effect.Draw();

            for (int i = 0; i < pSprite_ShockingWild_Effect.Length; i++)
            {
                pSprite_ShockingWild_Effect[i].Draw();
            }

            DrawUtils.UnSetClipRect();

            for (int iDrawCheck = 0; iDrawCheck < pList_BonusSprites.Size(); iDrawCheck++)
            {
                pList_BonusSprites.At(iDrawCheck).Draw();
            }

            for (int iSymbolOverlayDrawCheck = 0; iSymbolOverlayDrawCheck < pList_SymbolOverlays.Size(); iSymbolOverlayDrawCheck++)
            {
                pList_SymbolOverlays.At(iSymbolOverlayDrawCheck).Draw();
            }

            pSprite_SquareWild_Activation.Draw();
            pSprite_XWild_Activation.Draw();
            pSprite_CrossWild_Activation.Draw();
            pSprite_UniqueWild_Activation.Draw();
            

            for (int i = 0; i < pSprites_WildIdles.Length; i++)
            {
                for (int j = 1; j < pSprites_WildIdles[i].Length; j++)
                {
                    pSprites_WildIdles[i][j].Draw();
                }
            }

            pSprite_MasterWinAmount.Draw();
        }

        /// <summary>
        /// Runs one explosion step for a grid of cells. With bActivateWildIfNecessary it first
        /// fires the next pending wild and pushes the step back by that wild's delay, and a cross
        /// wild turns the step into a spreading blast. Either path vanishes cells, queues pay text
        /// and bonus fliers, and sums the step's win, which is then broadcast, shown and fed to the
        /// meters and sounds.
        /// </summary>
        protected virtual void SetSymbolsToExplode(bool[][] bArray, bool bActivateWildIfNecessary)
        {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            float fTimeForSpecialWildEffect = 0.0f;
            float fDelay = 0.0f;
            // Per-step counters restart here. Only the running destroyed total and
            // lActivatedWildWin carry over between steps.
            lWinAmountForThisCascade = 0;
            nOfSymbolsDestroyed = 0;
            nOfBonusSymbolsDestroyed = 0;

            if (bActivateWildIfNecessary)
            {
                fDelay = ActivateNextWildEffect(fStartTime, bArray);
            }

            // fDelay stays 0 for plain groups, so matched groups start exploding at once.
            fStartTime += fDelay;
            if (!bPlayBlastingWilds)
            {
                for (int i = 0; i < bArray.Length; i++)
                {
                    for (int j = 1; j < bArray[i].Length; j++)
                    {
                        if (bArray[i][j])
                        {
                            nOfSymbolsDestroyed++;
                            nOfSymbolsDestroyedTotal++;
                            // The returned time becomes the offset for this cell's pay text and
                            // bonus flier. The value from the last vanished cell also times the
                            // win text and the closing wait.
                            fTimeForSpecialWildEffect = pReelSet_ActiveSet.SetSymbolToVanish(i, j,bInstaSpinsEnabled ? 10.0f:fStartTime);
                            // Bonus symbols also fly to a meter slot. The slot index is capped at
                            // 7, so the ninth and later bonus symbols share slot 7 with the
                            // eighth.
                            if(pReelSet_ActiveSet.GetReel(i).slotSymbols[j].IsBonusSymbol())
                            {
                                iNextBonusEndingLocation++;
                                if(iNextBonusEndingLocation >= 8)
                                {
                                    iNextBonusEndingLocation = 7;
                                }
                                QueueBonusSymbolToFly(i,j,fStartTime,fStartTime + fTimeForSpecialWildEffect);
                                nOfBonusSymbolsDestroyed++;
                            }
                            if (!bInstaSpinsEnabled)
                            {
                                pSprites_PayPerSymbol_Text[i][j].QueueFade(fStartTime + fTimeForSpecialWildEffect, 0, 1, 100);
                            }
                            // Pay for every cell counts towards the step win. Only wild-driven
                            // steps also add it to lActivatedWildWin.
                            lWinAmountForThisCascade += iArray_PayPerSymbolAmounts[i][j];
                            if (bActivateWildIfNecessary)
                            {
                                lActivatedWildWin += iArray_PayPerSymbolAmounts[i][j];
                            }
                        }
                    }
                }
            }
            else
            {
                // The blast covers only the wild's reel and row and adds the wild cell's own pay
                // to the totals. The flag resets so that later steps use the plain loop.
                fTimeForSpecialWildEffect = PerformBlastingWildsVanish(bArray, fStartTime);
                bPlayBlastingWilds = false;
            }

            // Broadcast runs for every step, even when the win is zero.
            BroadcastWinnings(lWinAmountForThisCascade);

            if (lWinAmountForThisCascade > 0 && !bInstaSpinsEnabled)
            {
                // The win text changes and fades in when the effect ends, while its scale-up
                // starts at the step start.
                pSprite_MasterWinAmount.QueueChangeText(fStartTime + fTimeForSpecialWildEffect, PhantomUtil.GetAbbreviatedMoneyStringFromPennies(lWinAmountForThisCascade, (m_iBetPerLine >= 100L), true, 1));
                pSprite_MasterWinAmount.QueueFade(fStartTime + fTimeForSpecialWildEffect, pSprite_MasterWinAmount.GetFadeLevel(), 1, 100);
                pSprite_MasterWinAmount.QueueScale(fStartTime, 0, 1, 100);
            }

            if (nOfSymbolsDestroyed > 0)
            {
                IncreasePayPerSymbolMeter(nOfSymbolsDestroyed);
            }

            if (nOfBonusSymbolsDestroyed > 0)
            {
                IncreaseFreeSpinCounterMeter(nOfBonusSymbolsDestroyed);
            }

            if (nOfSymbolsDestroyed > 0)
            {
                PlaySymbolExplosionSounds(fStartTime);
            }

            // Once no wilds remain, the looping wild idle sound fades out at this step's start.
            if (pList_MasterList_Wilds.Size() == 0 && !bInstaSpinsEnabled)
            {
                pSprite_Timer.QueueFadeOutSound(fStartTime, 0, pSample_WildIdle, false);
            }

            if (!bInstaSpinsEnabled)
            { 
                // Example: start at 1000 with no wild delay and an effect time of 300. The win
                // text shows at 1300 and scales away at 1800, and the next step may start at 1800.
                fStartTime += fTimeForSpecialWildEffect + 500.0f;
        
                if(lWinAmountForThisCascade > 0)
                {
                    pSprite_MasterWinAmount.QueueScale(fStartTime, 1, 0, 100.0f);
                    pSprite_MasterWinAmount.QueueFade(fStartTime, pSprite_MasterWinAmount.GetFadeLevel(), 0, 100);
                }
                pSprite_Timer.QueueDummyAction(fStartTime,1.0f);
            }
        }

        /// <summary>
        /// Performs the blasting wild sequence from the current location, electrocuting adjacent symbols in the pattern shown in the design reference for blasting wilds.
        /// </summary>
        /// <param name="bArray">The chart of symbol locations that the system needs to destroy</param>
        /// <param name="fTime">The current time to queue this effect from</param>
        /// <returns>The amount of time this effect will take to play</returns>
        protected virtual float PerformBlastingWildsVanish(bool[][] bArray, float fTime)
        {
            float fStartTime = fTime;
            float fWildDestructionTime = GetBlastingWildDestructionTime();
            // Four cursors step outward from the wild cell, one cell in each direction per pass.
            int iReelIncrement = iWildLocation_Reel + 1;
            int iReelDecrement = iWildLocation_Reel - 1;
            int iRowIncrement = iWildLocation_Row + 1;
            int iRowDecrement = iWildLocation_Row - 1;

            // The wild's own cell pays into both totals but is not vanished here.
            lActivatedWildWin += iArray_PayPerSymbolAmounts[iWildLocation_Reel][iWildLocation_Row];
            lWinAmountForThisCascade += iArray_PayPerSymbolAmounts[iWildLocation_Reel][iWildLocation_Row];
            
            // Each pass handles the next cell out in every direction, and each later pass starts
            // fWildDestructionTime / 8 later. Example with 5 reels, rows 1 to 3 and the wild at
            // reel 2, row 2: pass one covers reels 1 and 3 and rows 1 and 3, pass two covers reels
            // 0 and 4 only, and then every cursor is out of range. The result is two eighths of
            // the destruction time.
            do
            {
                long iWinAmount;
                if (iReelDecrement >= 0)
                {
                    if (bArray[iReelDecrement][iWildLocation_Row])
                    {
                        iWinAmount = SetupBlastingWildAndVanishForReelAndRow(iReelDecrement, iWildLocation_Row, fTime, fWildDestructionTime);
                        lActivatedWildWin += iWinAmount;
                        lWinAmountForThisCascade += iWinAmount;
                    }
                    iReelDecrement--;
                }
                if (iReelIncrement < bArray.Length)
                {
                    if (bArray[iReelIncrement][iWildLocation_Row])
                    {
                        iWinAmount = SetupBlastingWildAndVanishForReelAndRow(iReelIncrement, iWildLocation_Row, fTime, fWildDestructionTime);
                        lActivatedWildWin += iWinAmount;
                        lWinAmountForThisCascade += iWinAmount;
                    }
                    iReelIncrement++;
                }
                // Row 0 is never reached, because the upward cursor stops while it is still above
                // 0.
                if (iRowDecrement > 0)
                {
                    if (bArray[iWildLocation_Reel][iRowDecrement])
                    {
                        iWinAmount = SetupBlastingWildAndVanishForReelAndRow(iWildLocation_Reel, iRowDecrement, fTime, fWildDestructionTime);
                        lActivatedWildWin += iWinAmount;
                        lWinAmountForThisCascade += iWinAmount;
                    }
                    iRowDecrement--;
                }
                // The row bound comes from reel 0, so all reels must have the same length.
                if (iRowIncrement < bArray[0].Length)
                {
                    if (bArray[iWildLocation_Reel][iRowIncrement])
                    {
                        iWinAmount = SetupBlastingWildAndVanishForReelAndRow(iWildLocation_Reel, iRowIncrement, fTime, fWildDestructionTime);
                        lActivatedWildWin += iWinAmount;
                        lWinAmountForThisCascade += iWinAmount;
                    }
                    iRowIncrement++;
                }
                fTime += (fWildDestructionTime / 8.0f);
            }
            while (iReelDecrement >= 0 || iReelIncrement < bArray.Length || iRowDecrement > 0 || iRowIncrement < bArray[0].Length);

            return fTime - fStartTime;
        }

        /// <summary>
        /// Without insta-spins, builds a flier from a clone of the flying animation at the symbol.
        /// It starts animating at fTimeToStartAnimating, appears and plays its sound at
        /// fTimeToStartFlying, and from 250 ms later moves for 500 ms to the centre of the current
        /// ending slot. It hides 750 ms after appearing.
        /// </summary>
        protected virtual void QueueBonusSymbolToFly(int iReel, int iRow, float fTimeToStartAnimating, float fTimeToStartFlying)
        {
            PhantomSprite pBonusSprite = new PhantomSprite();
            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueuePlaySound(fTimeToStartFlying,pSample_BonusFlying, false);
                pBonusSprite.CreateFromAnimatingTileMap(pAnimTileMap_BonusFlyingAnimation.Clone());
                pBonusSprite.SetMidPosition(pReelSet_ActiveSet.GetSymbolMidPosition(iReel, iRow));
                pBonusSprite.QueueFade(fTimeToStartFlying, 0, 1, 0);
                pBonusSprite.QueueStartAnimation(fTimeToStartAnimating);

                fTimeToStartFlying += 250.0f;
                pBonusSprite.QueueMove(fTimeToStartFlying, pBonusSprite.GetMidPosition(), pRect_BonusEnd_Locations[iNextBonusEndingLocation].Center(), 500.0f);

                fTimeToStartFlying += 500.0f;
                pBonusSprite.QueueFade(fTimeToStartFlying, 1, 0, 0);
                pList_BonusSprites.Add(pBonusSprite);
            }
        }

        /// <summary>
        /// Handles one blasted cell: counts it, shows its blast sprite for the whole wild animation
        /// time, and vanishes the symbol and shows its pay after one sixth of that time. Example
        /// with a 1200 ms animation starting at t: the blast appears at t, the symbol vanishes and
        /// its pay fades in at t + 200, and the blast hides at t + 1200. Returns the cell's pay for
        /// the caller to add.
        /// </summary>
        protected virtual long SetupBlastingWildAndVanishForReelAndRow(int iReel, int iRow, float fTime, float fWildAnimationTime)
        {
            nOfSymbolsDestroyed++;
            nOfSymbolsDestroyedTotal++;
            if (!bInstaSpinsEnabled)
            {
                pSprites_BlastingWild_Sprites[iReel][iRow].QueueFade(fTime, 0, 1, 0);
                pSprites_BlastingWild_Sprites[iReel][iRow].QueueStartAnimation(fTime);
                fTime += fWildAnimationTime / 6.0f;
            }
            if (pReelSet_ActiveSet.GetReel(iReel).slotSymbols[iRow].IsBonusSymbol())
            {
                iNextBonusEndingLocation++;
                if (iNextBonusEndingLocation >= 8)
                {
                    iNextBonusEndingLocation = 7;
                }
                nOfBonusSymbolsDestroyed++;
                QueueBonusSymbolToFly(iReel, iRow, fTime, fTime + 500.0f);
            }
            pReelSet_ActiveSet.SetSymbolToVanish(iReel, iRow, bInstaSpinsEnabled ? 10.0f:fTime);
            if (!bInstaSpinsEnabled)
            {
                pSprites_PayPerSymbol_Text[iReel][iRow].QueueFade(fTime, 0, 1, 100);
                fTime += (fWildAnimationTime / 6.0f) * 5.0f;
                pSprites_BlastingWild_Sprites[iReel][iRow].QueueFade(fTime, 1, 0, 0);
            }
            return iArray_PayPerSymbolAmounts[iReel][iRow];
        }

        /// <summary>
        /// Hides the wild's idle sprite and, without insta-spins, plays the activation animation
        /// for the wild's ID at its cell. The delay is the animation length at 16 frames per
        /// second, so an end frame of 24 gives 1500 ms. If the wild's own cell is in the
        /// destruction grid, it vanishes and shows its pay once the activation ends. Returns the
        /// delay, which is 0 with insta-spins or an unmatched ID.
        /// </summary>
        protected virtual float PlayWildActivateAnimation(bool[][] bWildDestructionArray, int iWildID, int iReel, int iRow, float fTime)
        {
            float fWildAnimationDelay = 0.0f;
            PhantomPoint pPos = pReelSet_ActiveSet.GetSymbolMidPosition(iReel, iRow);
            pSprites_WildIdles[iReel][iRow].SetFadeLevel(0.0f);
            if (!bInstaSpinsEnabled)
            {
                if (iWildID == iXWildID)
                {
                    pSprite_XWild_Activation.QueueFade(fTime, 0, 1, 0);
                    pSprite_XWild_Activation.SetMidPosition(pPos);
                    pSprite_XWild_Activation.QueueStartAnimation(fTime);
                    fWildAnimationDelay = 1000.0f * pSprite_XWild_Activation.GetAnimatingTileMap().GetEndFrame() / 16.0f;
                    pSprite_XWild_Activation.QueueFade(fTime + fWildAnimationDelay, 1, 0, 0);
                }
                else if (iWildID == iCrossWildID)
                {
                    pSprite_CrossWild_Activation.QueueFade(fTime, 0, 1, 0);
                    pSprite_CrossWild_Activation.SetMidPosition(pPos);
                    pSprite_CrossWild_Activation.QueueStartAnimation(fTime);
                    fWildAnimationDelay = 1000.0f * pSprite_CrossWild_Activation.GetAnimatingTileMap().GetEndFrame() / 16.0f;
                    pSprite_CrossWild_Activation.QueueFade(fTime + fWildAnimationDelay, 1, 0, 0);
                }
                else if (iWildID == iSquareWildID)
                {
                    pSprite_SquareWild_Activation.QueueFade(fTime, 0, 1, 0);
                    pSprite_SquareWild_Activation.SetMidPosition(pPos);
                    pSprite_SquareWild_Activation.QueueStartAnimation(fTime);
                    fWildAnimationDelay = 1000.0f * pSprite_SquareWild_Activation.GetAnimatingTileMap().GetEndFrame() / 16.0f;
                    pSprite_SquareWild_Activation.QueueFade(fTime + fWildAnimationDelay, 1, 0, 0);
                }
                else if (SymbolIndexIsInUniqueIDList(iWildID))
                {
                    // Unique wilds share one sprite, rebuilt each time from the clip stored at
                    // their symbol ID.
                    pSprite_UniqueWild_Activation.CreateFromAnimatingTileMap(pList_UniqueWild_Activations.At(iWildID).Clone());
                    pSprite_UniqueWild_Activation.QueueFade(fTime, 0, 1, 0);
                    pSprite_UniqueWild_Activation.SetMidPosition(pPos);
                    pSprite_UniqueWild_Activation.QueueStartAnimation(fTime);
                    fWildAnimationDelay = 1000.0f * pSprite_UniqueWild_Activation.GetAnimatingTileMap().GetEndFrame() / 16.0f;
                    pSprite_UniqueWild_Activation.QueueFade(fTime + fWildAnimationDelay, 1, 0, 0);
                }
            }

            if (bWildDestructionArray[iReel][iRow])
            {
                pReelSet_ActiveSet.SetSymbolToVanish(iReel, iRow, bInstaSpinsEnabled ? 10.0f:fTime + fWildAnimationDelay);
                if (!bInstaSpinsEnabled)
                {
                    pSprites_PayPerSymbol_Text[iReel][iRow].QueueFade(fTime + fWildAnimationDelay, 0, 1, 100);
                }
            }
            return fWildAnimationDelay;
        }

        /// <summary>
        /// Scans reel by reel, rows from 1, and fires only the first pending wild, clearing its
        /// entry so that the next call finds the next wild. The delay returned is the activation
        /// length plus half the effect length, so the explosion starts midway through the effect: a
        /// 1500 ms activation and a 1000 ms effect give 2000 ms. With no pending wild it returns 0,
        /// and the stored wild cell keeps its old values.
        /// </summary>
        protected virtual float ActivateNextWildEffect(float fTime, bool[][] bWildDestructionArray)
        {
            bool bWildEffectActivated = false;
            float fActivationDelay = 0;

            for (int i = 0; !bWildEffectActivated && i < iArray_WildLocationsAndIDs.Length; i++)
            {
                for (int j = 1; !bWildEffectActivated && j < iArray_WildLocationsAndIDs[i].Length; j++)
                {
                    if (iArray_WildLocationsAndIDs[i][j] >= 0)
                    {
                        bWildEffectActivated = true;
                        iWildLocation_Reel = i;
                        iWildLocation_Row = j;
                        fActivationDelay = PlayWildActivateAnimation(bWildDestructionArray, iArray_WildLocationsAndIDs[i][j],iWildLocation_Reel,iWildLocation_Row,fTime);
                        fActivationDelay += PlayWildEffectForID(iArray_WildLocationsAndIDs[i][j], i, j, fTime + fActivationDelay) / 2.0f;
                        iArray_WildLocationsAndIDs[i][j] = -1;
                        // The game hook gets the step's start time, not the delayed time.
                        ActivateGameFunctionalityForWildDestruction(i, j, fTime);
                    }
                }
            }

            return fActivationDelay;
        }

        /// <summary>
        /// Chooses the effect by wild ID: X plays the shocking effect, cross the blasting one and
        /// square the exploding one, each with its sound if one is attached. Other IDs go through
        /// the unique list, which must be long enough to be indexed by the ID. Returns the effect's
        /// length.
        /// </summary>
        protected virtual float PlayWildEffectForID(int iWildID, int iReel, int iRow, float fTime)
        {
            float fReturnTime = 0;
            if (iWildID == iXWildID)
            {
                fReturnTime = PlayXWildEffect(iReel, iRow, fTime);
                if(pSample_ShockingActivation != null && !bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pSample_ShockingActivation);
                }
            }
            else if (iWildID == iCrossWildID)
            {
                fReturnTime = PlayCrossWildEffect(iReel, iRow, fTime);
                if (pSample_BlastingActivation != null && !bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pSample_BlastingActivation);
                }
            }
            else if (iWildID == iSquareWildID)
            {
                fReturnTime = PlaySquareWildEffect(iReel, iRow, fTime);
                if (pSample_ExplodingActivation != null && !bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pSample_ExplodingActivation);
                }
            }
            else if (SymbolIndexIsInUniqueIDList(iWildID))
            {
                fReturnTime = PlayEffectForUniqueSymbolIndexInList(iWildID, iReel, iRow, fTime);
            }

            return fReturnTime;
        }

        /// <summary>
        /// Places four rotated copies of the shocking animation at the cell's diagonal corners,
        /// offset by the first copy's width / 2.4 and height / 1.4. They show for the animation
        /// length at 16 frames per second, and that length is returned even with insta-spins.
        /// </summary>
        protected virtual float PlayXWildEffect(int iReel, int iRow, float fTime)
        {
            int i;
            float posOffsetX = pSprite_ShockingWild_Effect[0].GetAnimatingTileMap().GetWidth() / 2.4f;
            float posOffsetY = pSprite_ShockingWild_Effect[0].GetAnimatingTileMap().GetHeight() / 1.4f;
            PhantomPoint pNormalizedPosition = pReelSet_ActiveSet.GetSymbolMidPosition(iReel, iRow);
            PhantomPoint pModifiedPosition;
            float fWildAnimationTime = 1000.0f * pSprite_ShockingWild_Effect[0].GetAnimatingTileMap().GetEndFrame() / 16.0f;

            for (i = 0; i < pSprite_ShockingWild_Effect.Length; i++)
            {
                if (!bInstaSpinsEnabled)
                {
                    pModifiedPosition = GetModifiedCenterForShockingWild(i, pNormalizedPosition, posOffsetX, posOffsetY);
                    pSprite_ShockingWild_Effect[i].SetMidPosition(pModifiedPosition);
                    pSprite_ShockingWild_Effect[i].QueueFade(fTime, 0, 1, 0);
                    pSprite_ShockingWild_Effect[i].QueueStartAnimation(fTime);
                    
                    pSprite_ShockingWild_Effect[i].QueueFade(fTime + fWildAnimationTime, 1, 0, 0);
                }
            }
            

            return fWildAnimationTime;
        }

        /// <summary>
        /// Plays nothing itself. It returns 0 and sets bPlayBlastingWilds, so the caller's step
        /// runs PerformBlastingWildsVanish, which has its own timing.
        /// </summary>
        protected virtual float PlayCrossWildEffect(int iReel, int iRow, float fTime)
        {
            float fWildAnimationTime = 0.0f;
            bPlayBlastingWilds = true;
            return fWildAnimationTime;
        }

        /// <summary>
        /// Centres one exploding animation on the cell for its length at 16 frames per second, and
        /// returns that length even with insta-spins.
        /// </summary>
        protected virtual float PlaySquareWildEffect(int iReel, int iRow, float fTime)
        {
            PhantomPoint pPosition = pReelSet_ActiveSet.GetSymbolMidPosition(iReel, iRow);
            float fWildAnimationTime = 1000.0f * pSprite_ExplodingWild_Effect.GetAnimatingTileMap().GetEndFrame() / 16.0f; ;
            if (!bInstaSpinsEnabled)
            {
                pSprite_ExplodingWild_Effect.SetMidPosition(pPosition);
                pSprite_ExplodingWild_Effect.QueueFade(fTime, 0, 1, 0);
                pSprite_ExplodingWild_Effect.QueueStartAnimation(fTime);
                fTime += fWildAnimationTime;
                pSprite_ExplodingWild_Effect.QueueFade(fTime, 1, 0, 0);
            }
            return fWildAnimationTime;
        }

        /// <summary>
        /// Moves the centre to one diagonal corner per piece: piece 0 adds both offsets, 1
        /// subtracts x and adds y, 2 subtracts both, and 3 adds x and subtracts y. Any other piece
        /// keeps the centre. The pieces pair with the rotations 45, 135, 225 and 315 set in
        /// AddShockingWildEffect.
        /// </summary>
        protected virtual PhantomPoint GetModifiedCenterForShockingWild(int iPiece, PhantomPoint pCurrentCenter, float fAnimWidth, float fAnimHeight)
        {
            PhantomPoint pPos = pCurrentCenter;
            if (iPiece == 0)
            {
                pPos.x += fAnimWidth;
                pPos.y += fAnimHeight;
            }
            else if (iPiece == 1)
            {
                pPos.x -= fAnimWidth;
                pPos.y += fAnimHeight;
            }
            else if (iPiece == 2)
            {
                pPos.x -= fAnimWidth;
                pPos.y -= fAnimHeight;
            }
            else if (iPiece == 3)
            {
                pPos.x += fAnimWidth;
                pPos.y -= fAnimHeight;
            }
            return pPos;
        }

        /// <summary>
        /// Polled by the host after each update. It becomes true only in state 5, once the last
        /// wait has passed.
        /// </summary>
        public virtual bool ShouldBonusEnd()
        {
            return bShouldBonusEnd;
        }

        /// <summary>
        /// Creates the blank, hidden text sprite that each explosion step fills with its win. It
        /// must be called before the first frame update.
        /// </summary>
        public virtual void AddMasterWinAmountFont(PhantomFont pFont, PhantomRect pRect_Pos)
        {
            pSprite_MasterWinAmount = new PhantomSprite();
            pSprite_MasterWinAmount.CreateFromText(string.Empty, pFont);
            pSprite_MasterWinAmount.SetMidPosition(pRect_Pos.Center());
            pSprite_MasterWinAmount.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// Keeps its own clone of the animation, and the sprite starts hidden.
        /// </summary>
        public virtual void AddExplodingWildEffect(AnimatingTileMap pAnim)
        {
            pSprite_ExplodingWild_Effect = new PhantomSprite();
            pSprite_ExplodingWild_Effect.CreateFromAnimatingTileMap(pAnim.Clone());
            pSprite_ExplodingWild_Effect.SetFadeLevel(0);
        }

        /// <summary>
        /// Builds one hidden clone per cell for the spreading blast. The original animation, not a
        /// clone, backs the effect sprite that GetBlastingWildDestructionTime reads.
        /// </summary>
        public virtual void AddBlastingWildEffect(AnimatingTileMap pAnim)
        {
            CreateBlastingWildSprites(pAnim);
            pSprite_BlastingWild_Effect = new PhantomSprite();
            pSprite_BlastingWild_Effect.CreateFromAnimatingTileMap(pAnim);
            pSprite_BlastingWild_Effect.SetFadeLevel(0);
        }

        /// <summary>
        /// Four copies rotated 45, 135, 225 and 315 degrees, in the corner order that
        /// GetModifiedCenterForShockingWild uses.
        /// </summary>
        public virtual void AddShockingWildEffect(AnimatingTileMap pAnim)
        {
            pSprite_ShockingWild_Effect = new PhantomSprite[4];
            int i;

            float fAngle = 90.0f;

            for (i = 0; i < 4; i++)
            {
                pSprite_ShockingWild_Effect[i] = new PhantomSprite();
                pSprite_ShockingWild_Effect[i].CreateFromAnimatingTileMap(pAnim.Clone());
                pSprite_ShockingWild_Effect[i].SetRotation(45.0f + (fAngle * i));
                pSprite_ShockingWild_Effect[i].SetFadeLevel(0);
            }
        }

        /// <summary>
        /// Fills every cell, row 0 included, so the frame loops that run over all rows find a
        /// sprite in each one.
        /// </summary>
        protected virtual void CreateBlastingWildSprites(AnimatingTileMap pAnim)
        {
            for (int i = 0; i < pSprites_BlastingWild_Sprites.Length; i++)
            {
                for (int j = 0; j < pSprites_BlastingWild_Sprites[i].Length; j++)
                {
                    pSprites_BlastingWild_Sprites[i][j] = new PhantomSprite();
                    pSprites_BlastingWild_Sprites[i][j].CreateFromAnimatingTileMap(pAnim.Clone());
                    pSprites_BlastingWild_Sprites[i][j].SetFadeLevel(0);
                }
            }
        }

        /// <summary>
        /// Each Add...Delegate call replaces any earlier handler rather than adding to it. All four
        /// delegates must be set before the first explosion step.
        /// </summary>
        public virtual void AddPayPerSymbolIncreaseDelegate(DelegateIncreasePayPerSymbolMeter IncreasePPSMeter)
        {
            IncreasePayPerSymbolMeter = IncreasePPSMeter;
        }

        public virtual void AddFreeSpinCounterIncreaseDelegate(DelegateIncreaseFreeSpinCounterMeter IncreaseFSCMeter)
        {
            IncreaseFreeSpinCounterMeter = IncreaseFSCMeter;
        }

        public virtual void AddBroadcastWinningsDelegate(DelegateBroadcastWinningsForPhase Broadcast)
        {
            BroadcastWinnings = Broadcast;
        }

        public virtual void AddActivateGameFunctionalityForWildDestructionDelegate(DelegateActivateGameBasedFunctionalityForWildDestruction AGBF_Delegate)
        {
            ActivateGameFunctionalityForWildDestruction = AGBF_Delegate;
        }

        /// <summary>
        /// True when any cell from row 1 up is set; row 0 is ignored.
        /// </summary>
        protected virtual bool IsManualDestructionNecessary()
        {
            bool bNecessary = false;
            for (int i = 0; i < bArray_ManualDestructionArray.Length; i++)
            {
                for (int j = 1; j < bArray_ManualDestructionArray[i].Length; j++)
                {
                    if (bArray_ManualDestructionArray[i][j])
                    {
                        bNecessary = true;
                    }
                }
            }
            return bNecessary;
        }

        /// <summary>
        /// These IDs are compared with the wild grid entries and with the values stored in
        /// pList_UniqueIDToWildIndex.
        /// </summary>
        public virtual void SetCrossWildID(int iSymbolID)
        {
            iCrossWildID = iSymbolID;
        }

        public virtual void SetXWildID(int iSymbolID)
        {
            iXWildID = iSymbolID;
        }

        public virtual void SetSquareWildID(int iSymbolID)
        {
            iSquareWildID = iSymbolID;
        }

        /// <summary>
        /// The activation setters keep the given animation itself rather than a clone, and the
        /// sprite starts hidden.
        /// </summary>
        public virtual void SetCrossWildActivation(AnimatingTileMap pAnim)
        {
            pSprite_CrossWild_Activation = new PhantomSprite();
            pSprite_CrossWild_Activation.CreateFromAnimatingTileMap(pAnim);
            pSprite_CrossWild_Activation.SetFadeLevel(0);
        }

        public virtual void SetXWildActivation(AnimatingTileMap pAnim)
        {
            pSprite_XWild_Activation = new PhantomSprite();
            pSprite_XWild_Activation.CreateFromAnimatingTileMap(pAnim);
            pSprite_XWild_Activation.SetFadeLevel(0);
        }

        public virtual void SetSquareWildActivation(AnimatingTileMap pAnim)
        {
            pSprite_SquareWild_Activation = new PhantomSprite();
            pSprite_SquareWild_Activation.CreateFromAnimatingTileMap(pAnim);
            pSprite_SquareWild_Activation.SetFadeLevel(0);
        }

        /// <summary>
        /// Blast length at 16 frames per second, so an end frame of 32 gives 2000 ms.
        /// AddBlastingWildEffect must have run first.
        /// </summary>
        protected virtual float GetBlastingWildDestructionTime()
        {
            float fWildAnimationTime = 1000.0f * pSprite_BlastingWild_Effect.GetAnimatingTileMap().GetEndFrame() / 16.0f;
            return fWildAnimationTime;
        }

        /// <summary>
        /// Stored as a template. Each flier and each idle sprite plays its own clone of it.
        /// </summary>
        public virtual void AddBonusSymbolFlyingAnimation(AnimatingTileMap pAnim)
        {
            pAnimTileMap_BonusFlyingAnimation = pAnim;
        }

        public virtual void AddBlastingWildIdleAnimation(AnimatingTileMap pAnim)
        {
            pAnimTileMap_BlastingWild_Idle = pAnim;
        }
        public virtual void AddExplodingWildIdleAnimation(AnimatingTileMap pAnim)
        {
            pAnimTileMap_ExplodingWild_Idle = pAnim;
        }
        public virtual void AddShockingWildIdleAnimation(AnimatingTileMap pAnim)
        {
            pAnimTileMap_ShockingWild_Idle = pAnim;
        }

        /// <summary>
        /// Slots for flying bonus symbols, indexed by iNextBonusEndingLocation up to 7, so eight
        /// rects cover every index that can occur.
        /// </summary>
        public virtual void AddBonusFlyOverEndingLocations(PhantomRect[] pRect_Locations)
        {
            pRect_BonusEnd_Locations = pRect_Locations;
        }

        /// <summary>
        /// Resets the running values that span rounds: the flier slot index and the
        /// destroyed-symbol total that picks the multiplier sound. lActivatedWildWin has its own
        /// reset.
        /// </summary>
        public virtual void ResetVariables()
        {
            iNextBonusEndingLocation = -1;
            nOfSymbolsDestroyedTotal = 0;
        }

        public virtual void SetClipRectForWildEffects(PhantomRect pRect_Clipper)
        {
            pRect_SpecialWildEffect_ClipRect = pRect_Clipper;
        }

        /// <summary>
        /// Turning pausing on also pauses right away. Turning it off leaves any current pause in
        /// place until ContinueExplosions.
        /// </summary>
        public virtual void PauseBetweenExplosions(bool bShouldPause)
        {
            bShouldPauseBetweenExplosions = bShouldPause;
            if (bShouldPauseBetweenExplosions)
            {
                bPausedForAnalysis = true;
            }
        }

        public virtual bool GetShouldPauseBetweenExplosions()
        {
            return bShouldPauseBetweenExplosions;
        }

        /// <summary>
        /// Lets state 2 fire its next wild. With pausing on, it pauses again after that wild.
        /// </summary>
        public virtual void ContinueExplosions()
        {
            bPausedForAnalysis = false;
        }

        public virtual void AttachWildActivationSounds(PhantomSample pSample_Blast, PhantomSample pSample_Explode, PhantomSample pSample_Shock)
        {
            pSample_BlastingActivation = pSample_Blast;
            pSample_ExplodingActivation = pSample_Explode;
            pSample_ShockingActivation = pSample_Shock;
        }

        public virtual void AttachImpactHitSamples(PhantomSample[] pSamples)
        {
            pSamples_ImpactHits = pSamples;
        }

        public virtual void AttachSparkeFXSamples(PhantomSample[] pSamples)
        {
            pSamples_SparkeFXs = pSamples;
        }

        public virtual void AttachMultiplierSamples(PhantomSample[] pSamples)
        {
            pSamples_MultiplierSFX = pSamples;
        }

        public virtual void AttachWildIdleSample(PhantomSample pSample)
        {
            pSample_WildIdle = pSample;
        }

        public virtual void AttachBonusSymbolFlyingSample(PhantomSample pSample)
        {
            pSample_BonusFlying = pSample;
        }

        /// <summary>
        /// Plays the multiplier sound for the running total's tier plus one random impact and one
        /// random spark sound, all at fTime. The three arrays must be attached and non-empty, and
        /// the multiplier array needs entries for tiers 0 to 7.
        /// </summary>
        public virtual void PlaySymbolExplosionSounds(float fTime)
        {
            int iIndex = GetIndexForNumberOfDestroyedSymbols();

            int iRandImpactHit = UnityEngine.Random.Range(0,pSamples_ImpactHits.Length);
            int iRandFX = UnityEngine.Random.Range(0, pSamples_SparkeFXs.Length);
            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueuePlaySound(fTime, pSamples_MultiplierSFX[iIndex]);
                pSprite_Timer.QueuePlaySound(fTime, pSamples_ImpactHits[iRandImpactHit]);
                pSprite_Timer.QueuePlaySound(fTime, pSamples_SparkeFXs[iRandFX]);
            }
        }

        /// <summary>
        /// Adds one overlay per matched cell from row 1: a clone of the symbol's current animation,
        /// placed over it at full opacity. This lets the groups pulse above the reels until
        /// ClearSymbolOverlays.
        /// </summary>
        protected virtual void SetupMatchingSymbolSprites(bool[][] bComparisonArray)
        {
            for (int i = 0; i < bComparisonArray.Length; i++)
            {
                for (int j = 1; j < bComparisonArray[i].Length; j++)
                {
                    if (bComparisonArray[i][j])
                    {
                        PhantomSprite pNewSymbol = new PhantomSprite();
                        pNewSymbol.CreateFromAnimatingTileMap(pReelSet_ActiveSet.GetHydraSymbolImage(i, j).GetAnimatingTileMap().Clone());
                        pNewSymbol.SetMidPosition(pReelSet_ActiveSet.GetSymbolMidPosition(i, j));
                        pNewSymbol.SetFadeLevel(1.0f);
                        pList_SymbolOverlays.Add(pNewSymbol);
                    }
                }
            }
        }

        /// <summary>
        /// Each overlay grows to 1.3 scale over a fifth of the duration, then shrinks back over
        /// another fifth starting three fifths in. With 1000 ms from t, it grows from t to t + 200
        /// and shrinks from t + 600 to t + 800.
        /// </summary>
        protected virtual void PulseSymbolGroupings(float fTime, float fTotalDuration)
        {
            float fScaleUpDuration =   (fTotalDuration / 5.0f);
            float fScaleDownDuration = (fTotalDuration / 5.0f) * 3.0f;

            float fStartTime = fTime;
            for (int i = 0; i < pList_SymbolOverlays.Size(); i++)
            {
                if (!bInstaSpinsEnabled)
                {
                    fStartTime = fTime;
                    pList_SymbolOverlays.At(i).QueueScale(fStartTime, 1, 1.3f, fScaleUpDuration);
                    fStartTime += fScaleDownDuration;
                    pList_SymbolOverlays.At(i).QueueScale(fStartTime, 1.3f, 1, fScaleUpDuration);
                }
            }
        }

        protected virtual void ClearSymbolOverlays()
        {
            pList_SymbolOverlays.Clear();
        }

        /// <summary>
        /// Grows the list with -1 padding so that iSymbolIndex can be used as an index. The padding
        /// fills only the gap after the current size, so the new entry lands at iSymbolIndex.
        /// </summary>
        public virtual void AddUniqueIDAndCorrespondingWildType(int iSymbolIndex, int iCorrespondingWildIndex)
        {
            // Example: with size 2 and index 5, -1 is appended at 2, 3 and 4, then the wild index
            // at 5. An index below the size overwrites that entry in place.
            if(iSymbolIndex < pList_UniqueIDToWildIndex.Size())
            {
                pList_UniqueIDToWildIndex.ReplaceAt(iSymbolIndex, iCorrespondingWildIndex);
            }
            else
            {
                for (int i = pList_UniqueIDToWildIndex.Size(); i < iSymbolIndex; i++)
                {
                    pList_UniqueIDToWildIndex.Add(-1);
                }
                pList_UniqueIDToWildIndex.Add(iCorrespondingWildIndex);
            }
        }

        /// <summary>
        /// Uses the same padding rule as AddUniqueIDAndCorrespondingWildType, with null as the
        /// padding, so the activation clip for a symbol sits at its ID.
        /// </summary>
        public virtual void AddUniqueIDActivationForID(int iSymbolIndex, AnimatingTileMap pAnim)
        {
            if (iSymbolIndex < pList_UniqueWild_Activations.Size())
            {
                pList_UniqueWild_Activations.ReplaceAt(iSymbolIndex, pAnim);
            }
            else
            {
                for (int i = pList_UniqueWild_Activations.Size(); i < iSymbolIndex; i++)
                {
                    pList_UniqueWild_Activations.Add(null);
                }
                pList_UniqueWild_Activations.Add(pAnim);
            }
        }

        /// <summary>
        /// Appends placeholder entries to both lists. Calling it after entries exist lengthens the
        /// lists rather than resetting them.
        /// </summary>
        public virtual void SetTotalNumberOfUniqueIDs(int iNumberOfSymbols)
        {
            for (int i = 0; i < iNumberOfSymbols; i++)
            {
                pList_UniqueIDToWildIndex.Add(-1);
                pList_UniqueWild_Activations.Add(null);
            }
        }

        /// <summary>
        /// The ID must be below the list's size. An entry of -1 marks a plain symbol.
        /// </summary>
        protected virtual bool SymbolIndexIsInUniqueIDList(int iSymbolID)
        {
            bool bIsInList = false;
            if(pList_UniqueIDToWildIndex.At(iSymbolID) >= 0)
            {
                bIsInList = true;
            }
            return bIsInList;
        }

        /// <summary>
        /// Plays the effect and sound for the special wild type mapped to this ID, in the same way
        /// as PlayWildEffectForID. A mapping that matches none of the three returns 0.
        /// </summary>
        protected virtual float PlayEffectForUniqueSymbolIndexInList(int iSymbolID, int iReel, int iRow, float fTime)
        {
            float fTimeToEndAnimation = 0.0f;
            if (pList_UniqueIDToWildIndex.At(iSymbolID) == iCrossWildID)
            {
                fTimeToEndAnimation = PlayCrossWildEffect(iReel, iRow, fTime);
                if(pSample_BlastingActivation != null && !bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pSample_BlastingActivation);
                }
            }
            else if (pList_UniqueIDToWildIndex.At(iSymbolID) == iXWildID)
            {
                fTimeToEndAnimation = PlayXWildEffect(iReel, iRow, fTime);
                if (pSample_ShockingActivation != null && !bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pSample_ShockingActivation);
                }
            }
            else if (pList_UniqueIDToWildIndex.At(iSymbolID) == iSquareWildID)
            {
                fTimeToEndAnimation = PlaySquareWildEffect(iReel, iRow, fTime);
                if (pSample_ExplodingActivation != null && !bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueuePlaySound(fTime, pSample_ExplodingActivation);
                }
            }
            return fTimeToEndAnimation;
        }

        /// <summary>
        /// Tiers by the running destroyed total: up to 6 gives 0, 7 to 14 gives 1, 15 to 24 gives
        /// 2, 25 to 36 gives 3, 37 to 51 gives 4, 52 to 66 gives 5, 67 to 81 gives 6, and anything
        /// above 81 gives 7. For example, a total of 20 gives tier 2.
        /// </summary>
        protected virtual int GetIndexForNumberOfDestroyedSymbols()
        {
            int iIndex = -1;

            if (nOfSymbolsDestroyedTotal <= 6)
            {
                iIndex = 0;
            }
            else if (nOfSymbolsDestroyedTotal > 6 && nOfSymbolsDestroyedTotal <= 14)
            {
                iIndex = 1;
            }
            else if (nOfSymbolsDestroyedTotal > 14 && nOfSymbolsDestroyedTotal <= 24)
            {
                iIndex = 2;
            }
            else if (nOfSymbolsDestroyedTotal > 24 && nOfSymbolsDestroyedTotal <= 36)
            {
                iIndex = 3;
            }
            else if (nOfSymbolsDestroyedTotal > 34 && nOfSymbolsDestroyedTotal <= 51)
            {
                iIndex = 4;
            }
            else if (nOfSymbolsDestroyedTotal > 51 && nOfSymbolsDestroyedTotal <= 66)
            {
                iIndex = 5;
            }
            else if (nOfSymbolsDestroyedTotal > 66 && nOfSymbolsDestroyedTotal <= 81)
            {
                iIndex = 6;
            }
            else
            {
                iIndex = 7;
            }
            return iIndex;
        }

        /// <summary>
        /// Loops the idle sound from now until SetSymbolsToExplode fades it once the wild list runs
        /// out.
        /// </summary>
        protected virtual void StartWildIdleSample()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (pSample_WildIdle != null && !bInstaSpinsEnabled)
            {
                pSprite_Timer.QueuePlaySound(fTime, pSample_WildIdle, true);
            }
        }

        /// <summary>
        /// Starts an idle loop on each cell from row 1 that holds an X, cross or square wild whose
        /// cell will be removed by the matches, by manual destruction or by any queued wild grid.
        /// The cell's sprite is rebuilt with a clone of the matching idle animation.
        /// </summary>
        protected virtual void StartWildIdleAnimations(int[][] array_WildsThatActivate)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            for (int i = 0; i < array_WildsThatActivate.Length; i++)
            {
                for (int j = 1; j < array_WildsThatActivate[i].Length; j++)
                {
                    if (IsThisWildASpecialWild(array_WildsThatActivate[i][j]) && SpotWillBeDestroyed(i, j))
                    {
                        pSprites_WildIdles[i][j] = SetupSpriteForIdleAnimation(array_WildsThatActivate[i][j], pSprites_WildIdles[i][j]);
                        pSprites_WildIdles[i][j].SetMidPosition(pReelSet_ActiveSet.GetSymbolMidPosition(i, j));
                        pSprites_WildIdles[i][j].SetFadeLevel(1.0f);
                        pSprites_WildIdles[i][j].QueueStartAnimation(fTime);
                    }
                }
            }
        }

        protected virtual bool IsThisWildASpecialWild(int iSymbolID)
        {
            bool bIsSpecial = false;
            if (iSymbolID == iXWildID || iSymbolID == iSquareWildID || iSymbolID == iCrossWildID)
            {
                bIsSpecial = true;
            }
            return bIsSpecial;
        }

        /// <summary>
        /// Checks the matching grid, the manual grid and every grid still in the wild list.
        /// </summary>
        protected virtual bool SpotWillBeDestroyed(int iReel, int iRow)
        {
            bool bIsDestroyed = false;
            if(bArray_MasterArray_MatchingSymbols[iReel][iRow] || bArray_ManualDestructionArray[iReel][iRow])
            {
                bIsDestroyed = true;
            }
            for(int i = 0; i < pList_MasterList_Wilds.Size(); i++)
            {
                if(pList_MasterList_Wilds.At(i)[iReel][iRow])
                {
                    bIsDestroyed = true;
                }
            }
            return bIsDestroyed;
        }

        /// <summary>
        /// Unknown IDs return the sprite unchanged.
        /// </summary>
        protected virtual PhantomSprite SetupSpriteForIdleAnimation(int iWildID, PhantomSprite pSprite)
        {
            if (iWildID == iCrossWildID)
            {
                pSprite.CreateFromAnimatingTileMap(pAnimTileMap_BlastingWild_Idle.Clone());
            }
            else if (iWildID == iSquareWildID)
            {
                pSprite.CreateFromAnimatingTileMap(pAnimTileMap_ExplodingWild_Idle.Clone());
            }
            else if (iWildID == iXWildID)
            {
                pSprite.CreateFromAnimatingTileMap(pAnimTileMap_ShockingWild_Idle.Clone());
            }
            return pSprite;
        }

        /// <summary>
        /// Sum of pay from wild-driven explosions since the last reset.
        /// </summary>
        public long GetActivatedWildPayForSpin()
        {
            return lActivatedWildWin;
        }

        /// <summary>
        /// Negates the stored total; a second call restores it.
        /// </summary>
        public void SwitchActivatedWildPaySign()
        {
            lActivatedWildWin *= -1;
        }

        public void ResetActivatedWildPayAmmount()
        {
            lActivatedWildWin = 0;
        }
    }
}
