/*
 * Runs a pick-one-card bonus on a grid of card buttons, from intro animation through reveal to
 * fade-out, driven by a numbered substate in CChest_Substate. The constructor builds the buttons,
 * card sprites and prize sprites, and the Add* methods supply the remaining textures and
 * animations. InitBonus then loads a prize list and shuffles where each card index sits on screen.
 * After that the caller runs UpdateBonus and RenderBonus every frame and polls GetReadyToEndBonus.
 * Timing is kept by queuing actions on sprites: pSprite_Timer carries a dummy action whose
 * completion lets the state machine advance, and pSprite_SoundDummy only schedules sounds. With
 * insta-spins on, the animation queues are skipped and a random card is picked automatically.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
  /// <summary>
  /// Index i is shared by the buttons, pList_CardSprites, pList_PrizeSprites, pList_PrizeList and
  /// the prize texture arrays, so button i always reveals prize i. Only the screen rectangle given
  /// to index i changes from round to round.
  /// </summary>
  public class MonopolyCommunityChestBonus
  {

    /// Class Members
    protected MonopolyCoolNightsAssetMap pAssetMap_MCN;
    /// <summary>
    /// Each button's event ID is its index, and HandlePrizeButtonClick uses that ID to index every
    /// other parallel list.
    /// </summary>
    protected PhantomArrayList<HydraPhantomButton> pList_PrizeButtons;
    protected PhantomArrayList<PhantomSprite> pList_CardSprites;
    protected PhantomArrayList<PhantomSprite> pList_PrizeSprites;
    protected PhantomSprite pSprite_LightBoardBackground;
    protected PhantomSprite pSprite_CommunityBackground;
    /// <summary>
    /// Never drawn; it only holds dummy actions, and UpdateBonus waits on ActionsComplete before
    /// leaving substates 1, 3 and 4.
    /// </summary>
    protected PhantomSprite pSprite_Timer;
    protected PhantomSprite pSprite_AwardAllAnimation;
    protected PhantomSprite pSprite_PickACommunityChest;

    protected PhantomSprite pSprite_CommunityChestBonusCard;
    protected PhantomSprite pSprite_BonusCardSparkle;
    protected PhantomSprite pSprite_BonusCardRay;

    /// <summary>
    /// Updated in RenderBonus so that sounds queued on it by PerformBonusIntro and
    /// PlayCorrectAwardSpeech fire at their scheduled times.
    /// </summary>
    protected PhantomSprite pSprite_SoundDummy = new PhantomSprite();

    protected PhantomSprite pSprite_LeftBonusMeter = new PhantomSprite();
    protected PhantomSprite pSprite_RightBonusMeter = new PhantomSprite();
    protected PhantomSprite pSprite_BonusCredits = new PhantomSprite();
    protected PhantomSprite pSprite_BonusMeterStars = new PhantomSprite();

    protected PhantomSprite pSprite_StarSilverText = new PhantomSprite();
    protected PhantomSprite pSprite_StarGoldText = new PhantomSprite();
    protected PhantomSprite pSprite_CreditText = new PhantomSprite();

    protected PhantomTexture pTexture_GrayCard;
    /// <summary>
    /// The Normal arrays come from the constructor and the 2X arrays from Add2XPrizeTextures;
    /// bDoNormalMultipliers picks which pair a round uses.
    /// </summary>
    protected PhantomTexture[] pTexture_ColorPrizesNormal;
    protected PhantomTexture[] pTexture_GrayPrizesNormal;
    protected PhantomTexture[] pTexture_ColorPrizes2X;
    protected PhantomTexture[] pTexture_GrayPrizes2X;

    /// <summary>
    /// Holds one rectangle per card, shuffled on each InitBonus. CreateCardSprites reads indices 0
    /// to 11, so it must hold at least twelve entries.
    /// </summary>
    protected PhantomArrayList<PhantomRect> pList_CardLocations;
    protected PhantomRect[] pRect_PrizeLocations;


    protected AnimatingTileMap pAnim_DefaultCards;
    /// <summary>
    /// Holds the prize values passed to InitBonus, in reverse order. A value of -4 marks the
    /// award-all card.
    /// </summary>
    protected PhantomArrayList<int> pList_PrizeList;

    /// <summary>
    /// Takes the values 1 (intro), 2 (waiting for a pick), 3 (pick reveal), 4 (other reveals or
    /// award all), and 6, which has no branch and so ends all state changes.
    /// </summary>
    protected int CChest_Substate;
    /// <summary>
    /// This is the index of the picked button, or -1 before a pick.
    /// </summary>
    protected int iSelectedPrizeID;
    /// <summary>
    /// Set to -1 before a pick, and to the list value at the picked index after it. For an
    /// award-all pick it first holds -4, then the sum from CalculateAwardAllPrize.
    /// </summary>
    protected int iSelectedPrizeValue;

    protected bool bEndBonus;
    protected bool bDoNormalMultipliers;
    /// <summary>
    /// Flipped by ToggleVisibility; it also lowers the fade level that the intro gives the card
    /// backs to 0.25.
    /// </summary>
    protected bool bMakePickemPrizesVisible;
    protected bool bDoingCommunityChestBonus;
    /// <summary>
    /// When true, no intro, reveal or fade animations are queued, and UpdateBonus picks a random
    /// card for the player in substate 2.
    /// </summary>
    protected bool bInstaSpinsEnabled;

    /// <summary>
    /// Each of these picks an index into a matching sample array in the asset map, so its range
    /// must stay within that array's length.
    /// </summary>
    protected RandomWithoutRepeat RWOR_ChestInstuctions;
    protected RandomWithoutRepeat RWOR_Chest_Low;
    protected RandomWithoutRepeat RWOR_Chest_Med;
    protected RandomWithoutRepeat RWOR_Chest_High;
    protected RandomWithoutRepeat RWOR_Chest_Higher;
    protected RandomWithoutRepeat RWOR_Chest_AwardAll;

    /// Class Constructor
    public MonopolyCommunityChestBonus(
      MonopolyCoolNightsAssetMap assetMap,
      PhantomTexture pTexture_Background,
      AnimatingTileMap pAnim_Lightboard,
      AnimatingTileMap pAnimCard,
      PhantomTexture[] pTexture_ColoredPrizes,
      PhantomTexture[] pTexture_GrayPrizeTextures,
      PhantomTexture pTexture_GreyedCard,
      PhantomRect pRect_Background,
      PhantomRect pRect_PanelBackground,
      PhantomArrayList<PhantomRect> pRect_CardPickLocations,
      PhantomRect[] pRect_ChestCardLocations,
      bool bInstaSpin
      )
    {
      pAssetMap_MCN = assetMap;
      pList_PrizeButtons = new PhantomArrayList<HydraPhantomButton>();
      pList_CardSprites = new PhantomArrayList<PhantomSprite>();
      pList_PrizeSprites = new PhantomArrayList<PhantomSprite>();
      pList_PrizeList = new PhantomArrayList<int>();

      pSprite_CommunityBackground = new PhantomSprite();
      pSprite_LightBoardBackground = new PhantomSprite();
      pSprite_AwardAllAnimation = new PhantomSprite();
      pSprite_PickACommunityChest = new PhantomSprite();
      pSprite_CommunityChestBonusCard = new PhantomSprite();
      pSprite_BonusCardSparkle = new PhantomSprite();
      pSprite_BonusCardRay = new PhantomSprite();

      // Buttons and sprites below are placed from this list, so it must be assigned before
      // CreateButtons and CreateCardSprites run.
      pList_CardLocations = pRect_CardPickLocations;
      pSprite_Timer = new PhantomSprite();

      // -1 means nothing has been picked yet.
      iSelectedPrizeID = -1;
      iSelectedPrizeValue = -1;

      pAnim_DefaultCards = pAnimCard;
      pTexture_GrayCard = pTexture_GreyedCard;
      pTexture_ColorPrizesNormal = pTexture_ColoredPrizes;
      pTexture_GrayPrizesNormal = pTexture_GrayPrizeTextures;

      bEndBonus = false;
      bMakePickemPrizesVisible = false;
      bDoingCommunityChestBonus = false;
      bDoNormalMultipliers = false;
      bInstaSpinsEnabled = bInstaSpin;

      // Buttons start disabled; EnableAllButons turns them on once substate 1 sees the timer
      // finish.
      CreateButtons();
      // Every card gets its own clone of the animation so that each card can play and stop on its
      // own.
      CreateCardSprites(pAnimCard);
      // Only the number of textures is used here; the textures themselves are applied per round in
      // SetPrizeSpritesTexture.
      CreatePrizeSprites(pTexture_ColoredPrizes);

      // The background and lightboard start fully transparent and are faded in by
      // PerformBonusIntro.
      pSprite_CommunityBackground.CreateFromPhantomTexture(pTexture_Background);
      pSprite_CommunityBackground.SetMidPosition(pRect_Background.Center());
      pSprite_CommunityBackground.SetFadeLevel(0.0f);
      pSprite_LightBoardBackground.CreateFromAnimatingTileMap(pAnim_Lightboard);
      pSprite_LightBoardBackground.SetMidPosition(pRect_PanelBackground.Center());
      pSprite_LightBoardBackground.SetFadeLevel(0.0f);

      RWOR_ChestInstuctions = new RandomWithoutRepeat(0, 3);
      RWOR_Chest_Low = new RandomWithoutRepeat(0, 5);
      RWOR_Chest_Med = new RandomWithoutRepeat(0, 4);
      RWOR_Chest_High = new RandomWithoutRepeat(0, 4);
      RWOR_Chest_Higher = new RandomWithoutRepeat(0, 3);
      RWOR_Chest_AwardAll = new RandomWithoutRepeat(0, 2);

      //Setup Bonus Bar Graphics
      pSprite_LeftBonusMeter.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_LeftWheelBonusMeter);
      pSprite_LeftBonusMeter.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(126));
      pSprite_LeftBonusMeter.SetFadeLevel(0.0f);

      pSprite_RightBonusMeter.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_RightWheelBonusMeter);
      pSprite_RightBonusMeter.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(127));
      pSprite_RightBonusMeter.SetFadeLevel(0.0f);

      pSprite_BonusCredits.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_BonusCredits);
      pSprite_BonusCredits.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(129));
      pSprite_BonusCredits.SetFadeLevel(0.0f);

      pSprite_BonusMeterStars.CreateFromPhantomTexture(pAssetMap_MCN.pTexture_BonusMeterStars);
      pSprite_BonusMeterStars.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(130));
      pSprite_BonusMeterStars.SetFadeLevel(0.0f);

      pSprite_CreditText.CreateFromText(string.Empty, pAssetMap_MCN.pFont_WheelBonusMeterFont);
      pSprite_CreditText.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(128));
      pSprite_CreditText.SetDrawWithinWidth(pAssetMap_MCN.coordLoader_MCN.GetRect(128).w);
      pSprite_CreditText.SetScale(1.5f);
      pSprite_CreditText.SetFadeLevel(0.0f);

      pSprite_StarSilverText.CreateFromText(string.Empty, pAssetMap_MCN.pFont_BonusMinorStarFont);
      pSprite_StarSilverText.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(131));
      pSprite_StarSilverText.SetDrawWithinWidth(pAssetMap_MCN.coordLoader_MCN.GetRect(28).w);
      pSprite_StarSilverText.SetFadeLevel(0.0f);

      pSprite_StarGoldText.CreateFromText(string.Empty, pAssetMap_MCN.pFont_BonusMajorStarFont);
      pSprite_StarGoldText.SetMidPosition(pAssetMap_MCN.coordLoader_MCN.GetMidPoint(132));
      pSprite_StarGoldText.SetDrawWithinWidth(pAssetMap_MCN.coordLoader_MCN.GetRect(30).w);
      pSprite_StarGoldText.SetFadeLevel(0.0f);
    }

    /// Sets the Bonus to its Initial State
    public void InitBonus(PhantomArrayList<int> pList_PrizeValues, bool bDoNormal, long totalCredits, long minorProgressiveCredits, long majorProgressiveCredits, long m_iBetPerLine)
    {
      pList_PrizeList.Clear();
      // The Clear acts on the previous round's list, which is then replaced by a new reversed
      // copy. For example, values {1, 5, 10} become {10, 5, 1}, so button 0 pays 10.
      pList_PrizeList = ResortPrizeList(pList_PrizeValues);
      bDoNormalMultipliers = bDoNormal;

      //Update the Graphics
      pSprite_CreditText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(totalCredits, (m_iBetPerLine >= 100L), true, 1));
      pSprite_StarSilverText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(minorProgressiveCredits, (m_iBetPerLine >= 100L), true, 1));
      pSprite_StarGoldText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(majorProgressiveCredits, (m_iBetPerLine >= 100L), true, 1));
      // The 2X branch needs Add2XPrizeTextures to have been called first; otherwise the texture
      // array is null.
      if (bDoNormalMultipliers)
      {
        SetPrizeSpritesTexture(pTexture_ColorPrizesNormal);
      }
      else
      {
        SetPrizeSpritesTexture(pTexture_ColorPrizes2X);
      }

      // Each round starts from fresh card-back animations, which removes the gray textures that
      // SetOtherPrizesToGreyCard left on the previous round.
      SetCardsBackToDefault();
      SetReadyToEndBonus(false);
      // Shuffling happens before AssignPrizesAndSpritesToButtons, which moves each index's button,
      // card and prize sprite to its new rectangle.
      ShufflePositionsList();
      AssignPrizesAndSpritesToButtons();

      // The intro queues fades on the sprites built by AddPickACard, AddCommunityChestPanelIntro
      // and AddCardSparkleAndRays, so those are expected to exist before InitBonus.
      PerformBonusIntro();
      iSelectedPrizeID = -1;
      iSelectedPrizeValue = -1;
      bDoingCommunityChestBonus = true;
      // Substate 1 keeps the buttons disabled until whatever is queued on pSprite_Timer has
      // finished.
      CChest_Substate = 1;
    }

    /// Class Member Functions

    /// Makes the next frame's updates
    public void UpdateBonus()
    {
      // A single timestamp is taken per frame and handed to the award-all and fade-out methods, so
      // their queued actions start together.
      float fTime = PhantomUtil.PhantomGetTimeMS();

      // The timer is updated here rather than in RenderBonus, so the state machine advances only
      // while UpdateBonus is called.
      pSprite_Timer.Update();

      if (CChest_Substate == 1) // Wait till slot panel reveal has finished, then setup inputs
      {
        if (pSprite_Timer.ActionsComplete())
        {
          EnableAllButons();
          CChest_Substate = 2; // Advance Substate
        }
      }
      else if (CChest_Substate == 2) // Wait till player selects an option, then advance the bonus
      {
        // Without insta-spins nothing happens in this branch; a real click calls
        // HandlePrizeButtonClick, which moves the state to 3.
        if (bInstaSpinsEnabled)
        {
          ButtonEvent be = new ButtonEvent();
          // The integer form of Range excludes the upper bound, so this picks one of button
          // indices 0 to 11.
          be.eventID = UnityEngine.Random.Range(0, 12);
          HandlePrizeButtonClick(be);
        }
      }
      else if (CChest_Substate == 3) // Wait to finish the reveal, then advance the bonus
      {
        if (pSprite_Timer.ActionsComplete())
        {
          //Reveal Other Values
          if (IsSelectedPrizeIsAwardAll())
          {
            // Replaces the -4 marker with the summed award before the animation plays; the ID
            // argument is ignored when the second argument is true.
            SetPrize(0, true);
            PerformAwardAllAnimation(fTime);

          }
          else
          {
            // Both branches queue a new dummy action on pSprite_Timer (unless insta-spins are on),
            // which substate 4 then waits for.
            RevealOtherPrizes();
          }

          CChest_Substate = 4; // Advance Substate
        }
      }
      else if (CChest_Substate == 4) // Wait to finish tallying, then advance the bonus
      {
        if (pSprite_Timer.ActionsComplete())
        {
          // The music loop is faded out here because PlayCorrectAwardSpeech only faded it out over
          // zero time at the pick.
          pAssetMap_MCN.pSample_COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ.SetFadeOut(250.0f);
          SetReadyToEndBonus(true);
          FadeOutCommunityChestGraphics(fTime);
          // Substate 6 has no branch, so later calls only update the timer; InitBonus resets the
          // substate to 1 for the next round.
          CChest_Substate = 6;
        }
      }
    }

    /// calls updates and draw class members
    public void RenderBonus()
    {

      // The sound sprite has nothing to draw; updating it runs its queued sound actions.
      pSprite_SoundDummy.Update();

      //Draw Visible Assets
      pSprite_BonusCardRay.Update();
      pSprite_BonusCardRay.Draw();

      pSprite_CommunityChestBonusCard.Update();
      pSprite_CommunityChestBonusCard.Draw();

      pSprite_BonusCardSparkle.Update();
      pSprite_BonusCardSparkle.Draw();

      pSprite_CommunityBackground.Update();
      pSprite_CommunityBackground.Draw();

      //Draw Lightboard Graphics
      pSprite_LightBoardBackground.Update();
      pSprite_LightBoardBackground.Draw();

      pSprite_PickACommunityChest.Update();
      pSprite_PickACommunityChest.Draw();

      //Draw Card Graphics
      for (int i = 0; i < pList_PrizeSprites.Size(); i++)
      {
        // Each sprite is updated before drawing so that queued fades and moves take effect in the
        // same frame.
        if (pList_PrizeSprites.At(i) != null)
        {
          pList_PrizeSprites.At(i).Update();
          pList_PrizeSprites.At(i).Draw();
        }
      }

      //Draw the Card Sprites
      for (int i = 0; i < pList_CardSprites.Size(); i++)
      {
        // Card backs come after the prize sprites in this sequence and sit at the same centers, so
        // a card sits over its prize until the card fades out.
        if (pList_CardSprites.At(i) != null)
        {
          pList_CardSprites.At(i).Update();
          pList_CardSprites.At(i).Draw();
        }
      }

      //Update The Buttons
      for (int i = 0; i < pList_PrizeButtons.Size(); i++)
      {
        // Buttons are updated but never drawn; they act only as click areas over the cards.
        if (pList_PrizeButtons.At(i) != null)
        {
          pList_PrizeButtons.At(i).Update();
        }
      }

      // The award-all animation and the bonus meter come after the cards, so they are layered over
      // the card grid.
      pSprite_AwardAllAnimation.Update();
      pSprite_AwardAllAnimation.Draw();

      //Draw the bonus meter
      pSprite_RightBonusMeter.Update();
      pSprite_RightBonusMeter.Draw();

      pSprite_LeftBonusMeter.Update();
      pSprite_LeftBonusMeter.Draw();

      pSprite_BonusCredits.Update();
      pSprite_BonusCredits.Draw();

      pSprite_BonusMeterStars.Update();
      pSprite_BonusMeterStars.Draw();

      pSprite_CreditText.Update();
      pSprite_CreditText.Draw();

      pSprite_StarGoldText.Update();
      pSprite_StarGoldText.Draw();

      pSprite_StarSilverText.Update();
      pSprite_StarSilverText.Draw();
    }
    /// Adds an Award All Animation
    public void AddAwardAllAnimation(AnimatingTileMap pAnimation, PhantomRect pRect_Position)
    {
      // The sprite starts hidden; PerformAwardAllAnimation shows it and starts it at the award
      // time.
      pSprite_AwardAllAnimation.CreateFromAnimatingTileMap(pAnimation);
      pSprite_AwardAllAnimation.SetMidPosition(pRect_Position.Center());
      pSprite_AwardAllAnimation.SetFadeLevel(0.0f);
    }

    /// Adss 2X Textures for Prizes in Chest Cards
    public void Add2XPrizeTextures(PhantomTexture[] pColorTextures, PhantomTexture[] pGrayTextures)
    {
      // These must match the Normal arrays index for index, because InitBonus and
      // RevealOtherPrizes switch between them per card.
      pTexture_ColorPrizes2X = pColorTextures;
      pTexture_GrayPrizes2X = pGrayTextures;
    }

    /// Adds PickACard 
    public void AddPickACard(PhantomTexture pTexture, PhantomRect pRect_Pos)
    {
      // This is the prompt shown after the intro card fades out; PerformBonusIntro fades it in and
      // FadeOutCommunityChestGraphics hides it.
      pSprite_PickACommunityChest.CreateFromPhantomTexture(pTexture);
      pSprite_PickACommunityChest.SetMidPosition(pRect_Pos.Center());
      pSprite_PickACommunityChest.SetFadeLevel(0.0f);
    }

    /// Adds the Community Chest Panel and sparkle animations
    public void AddCommunityChestPanelIntro(PhantomTexture pTexture, PhantomRect pRect_Pos)
    {
      // Shown for about two seconds at the start of the intro, then faded out as the chest
      // background fades in.
      pSprite_CommunityChestBonusCard.CreateFromPhantomTexture(pTexture);
      pSprite_CommunityChestBonusCard.SetMidPosition(pRect_Pos.Center());
      pSprite_CommunityChestBonusCard.SetFadeLevel(0.0f);
    }
    /// <summary>
    /// The sparkle appears and starts animating at intro start, and the ray appears 250 ms later.
    /// Both stay hidden until PerformBonusIntro.
    /// </summary>
    public void AddCardSparkleAndRays(AnimatingTileMap pAnim, PhantomRect pRect_SparklePos, PhantomTexture pTexture, PhantomRect pRect_RayPos)
    {
      pSprite_BonusCardSparkle.CreateFromAnimatingTileMap(pAnim);
      pSprite_BonusCardSparkle.SetMidPosition(pRect_SparklePos.Center());
      pSprite_BonusCardSparkle.SetFadeLevel(0.0f);

      pSprite_BonusCardRay.CreateFromPhantomTexture(pTexture);
      pSprite_BonusCardRay.SetMidPosition(pRect_RayPos.Center());
      pSprite_BonusCardRay.SetFadeLevel(0.0f);
    }

    /// Creates the buttons at card positions
    protected void CreateButtons()
    {

      // The initial rectangles are temporary; AssignPrizesAndSpritesToButtons moves every button
      // after each shuffle.
      for (int i = 0; i < pList_CardLocations.Size(); i++)
      {
        HydraPhantomButton phantomButton = new HydraPhantomButton(pList_CardLocations.At(i)
          ,
                  pList_CardLocations.At(i).Center(),
                  null,
                  null,
                  null,
                  null);
        // Every button shares one handler and is told apart only by the event ID set next.
        phantomButton.buttonEventHandler = HandlePrizeButtonClick;
        phantomButton.SetEventID(i);
        phantomButton.SetEnabled(false);
        pList_PrizeButtons.Add(phantomButton);

      }

    }

    /// Assigns the card sprites
    protected void CreateCardSprites(AnimatingTileMap pAnimation)
    {

      // The count is fixed at twelve, matching the random pick range in UpdateBonus and the loop
      // in RevealOtherPrizes.
      for (int i = 0; i < 12; i++)
      {
        PhantomSprite pSprite_TempSprite = new PhantomSprite();
        pSprite_TempSprite.CreateFromAnimatingTileMap(pAnimation.Clone());
        pSprite_TempSprite.SetFadeLevel(0.0f);
        pSprite_TempSprite.SetMidPosition(pList_CardLocations.At(i).Center());
        pList_CardSprites.Add(pSprite_TempSprite);
      }

    }

    /// Creates Sprites for the Prize Values
    protected void CreatePrizeSprites(PhantomTexture[] pTextures)
    {

      // One sprite per prize texture. AssignPrizesAndSpritesToButtons indexes this list by card
      // location, so there must be as many textures as locations.
      for (int i = 0; i < pTextures.Length; i++)
      {
        PhantomSprite pSprite_TempSprite = new PhantomSprite();
        pSprite_TempSprite.SetFadeLevel(0.0f);
        pSprite_TempSprite.SetMidPosition(pList_CardLocations.At(i).Center());
        pList_PrizeSprites.Add(pSprite_TempSprite);
      }

    }

    /// Sets an array of textures for the prize to use
    protected void SetPrizeSpritesTexture(PhantomTexture[] pTextures)
    {

      // Recreating each sprite also resets its fade to 0, so prizes stay hidden until they are
      // revealed.
      for (int i = 0; i < pTextures.Length; i++)
      {
        pList_PrizeSprites[i].CreateFromPhantomTexture(pTextures[i]);
        pList_PrizeSprites[i].SetFadeLevel(0.0f);
      }

    }

    /// Resets the cards back to a default alpha background (in an arrangement)
    protected void SetCardsBackToDefault()
    {

      for (int i = 0; i < pList_CardSprites.Size(); i++)
      {
        // Each card gets its own clone, so the animation played on the picked card does not
        // advance the others.
        pList_CardSprites.At(i).CreateFromAnimatingTileMap(pAnim_DefaultCards.Clone());
        pList_CardSprites.At(i).SetCurrentTile(0);  // start on first card position
      }

    }

    /// Resort the Prize List for Rendering
    protected PhantomArrayList<int> ResortPrizeList(PhantomArrayList<int> pList_Prizes)
    {

      // Builds a new list rather than reversing in place, so the caller's list is left in its
      // original order.
      PhantomArrayList<int> pList_Temp = new PhantomArrayList<int>();

      for (int i = pList_Prizes.Size() - 1; i >= 0; i--)
      {
        pList_Temp.Add(pList_Prizes.At(i));
      }
      return pList_Temp;
    }

    /// Assigns the values at the positions
    protected void ShufflePositionsList()
    {
      // Repeats the shuffle a fixed 1000 times each round.
      for (int i = 0; i < 1000; i++)
      {
        pList_CardLocations.Shuffle();
      }
    }

    /// Places the x,y position of sprites and buttons to locatations within the chest
    protected void AssignPrizesAndSpritesToButtons()
    {
      // The loop runs over locations, so the button, card sprite and prize sprite lists must each
      // have at least as many entries.
      for (int i = 0; i < pList_CardLocations.Size(); i++)
      {
        PhantomRect pRect_Temp = pList_CardLocations.At(i);
        pList_PrizeButtons.At(i).SetMidPosition(pRect_Temp.Center());
        pList_PrizeButtons.At(i).SetMORect(pRect_Temp);
        pList_CardSprites.At(i).SetMidPosition(pRect_Temp.Center());
        pList_PrizeSprites.At(i).SetMidPosition(pRect_Temp.Center());
      }
    }

    /// Key Click notification from Button Event
    protected void HandlePrizeButtonClick(ButtonEvent be)
    {
      // The event ID is the button's creation index, not its on-screen slot, so it indexes the
      // prize list directly.
      iSelectedPrizeID = be.eventID;
      // Disabling the buttons first blocks a second pick while the reveal plays.
      DisableAllButtons();
      // Must run before PlayCorrectAwardSpeech, which chooses its sound from iSelectedPrizeValue.
      SetPrize(iSelectedPrizeID, false);
      RevealPrizeAtID(iSelectedPrizeID);
      PlayCorrectAwardSpeech();
      // Set last, so UpdateBonus sees the reveal state only after the reveal has been queued.
      CChest_Substate = 3;
    }

    /// <summary>
    /// Schedules the pick sounds: the pick sound and reveal/tally sound play right away, a
    /// card-reveal sound plays at +500 ms, and a speech line matching the prize value also plays at
    /// +500 ms.
    /// </summary>
    protected void PlayCorrectAwardSpeech()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();

      pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSample_PICK_SOUND_1, false);
      pSprite_SoundDummy.QueueFadeOutSound(fTime, 0, pAssetMap_MCN.pSample_COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ, false);
      pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ, true);
      // The reveal/tally sample starts fading 10 ms after it starts, and the fade lasts 9000 ms.
      pSprite_SoundDummy.QueueFadeOutSound(fTime + 10.0f, 9000.0f, pAssetMap_MCN.pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ, false);
      pSprite_SoundDummy.QueuePlaySound(fTime + 500.0f, pAssetMap_MCN.pSample_CARD_REVEALS_2, false);
      // Moves the base time forward so the award speech lines up with the card-reveal sound.
      fTime += 500.0f;
      // Values 1 to 4 use the small set, 5 and 10 the medium set, 15 and 20 the Higher set, 25 the
      // High set, and -4 the award-all set. Any other value plays no speech and only logs.
      switch (iSelectedPrizeValue)
      {
        case -4:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_AwardAll[RWOR_Chest_AwardAll.GetNextIndex()], false);
            break;
          }
        case 1:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_Small[RWOR_Chest_Low.GetNextIndex()], false);
            break;
          }
        case 2:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_Small[RWOR_Chest_Low.GetNextIndex()], false);
            break;
          }
        case 3:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_Small[RWOR_Chest_Low.GetNextIndex()], false);
            break;
          }
        case 4:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_Small[RWOR_Chest_Low.GetNextIndex()], false);
            break;
          }
        case 5:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_Medium[RWOR_Chest_Med.GetNextIndex()], false);
            break;
          }
        case 10:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_Medium[RWOR_Chest_Med.GetNextIndex()], false);
            break;
          }
        case 15:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_Higher[RWOR_Chest_Higher.GetNextIndex()], false);
            break;
          }
        case 20:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_Higher[RWOR_Chest_Higher.GetNextIndex()], false);
            break;
          }
        case 25:
          {
            pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSamples_ChestAward_High[RWOR_Chest_High.GetNextIndex()], false);
            break;
          }
        default:
          {
            Debug.Log("This Should Never Give HIT");
            break;
          }
      }
    }

    /// Zooms the Cards out from center before the pick
    protected void PerformBonusIntro()
    {
      // With insta-spins on, nothing is queued, so every sprite keeps the zero fade it was created
      // with.
      float fTime = PhantomUtil.PhantomGetTimeMS();
      if (!bInstaSpinsEnabled)
      {
        // At start, the meter graphics, meter texts and the bonus intro card fade in over 250 ms,
        // and the sparkle appears at once and starts animating.
        pSprite_LeftBonusMeter.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_RightBonusMeter.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_BonusCredits.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_BonusMeterStars.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_CreditText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_StarSilverText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_StarGoldText.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_CommunityChestBonusCard.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_BonusCardSparkle.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
        pSprite_BonusCardSparkle.QueueStartAnimation(fTime);

        fTime += 250.0f;
        pSprite_BonusCardRay.QueueFade(fTime, 0.0f, 1.0f, 0.0f);

        // At +2000 ms the intro card and rays fade out while the chest background fades in and the
        // lightboard animation starts.
        fTime += 1750.0f;
        pSprite_CommunityChestBonusCard.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
        pSprite_BonusCardRay.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
        pSprite_CommunityBackground.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_LightBoardBackground.QueueStartAnimation(fTime);

        fTime += 500.0f;
        pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_MCN.pSample_COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ, true);
        // Music starts at +2500 ms, and a randomly chosen instruction line plays 500 ms after
        // that.
        pSprite_SoundDummy.QueuePlaySound(fTime + 500, pAssetMap_MCN.pSamples_Chest_Instructions[RWOR_ChestInstuctions.GetNextIndex()], false);
        pSprite_LightBoardBackground.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pSprite_PickACommunityChest.QueueFade(fTime, 0.0f, 1.0f, 250.0f);

        fTime += 500.0f;
        float fDeltaFadeLevel;
        // The target fade is 1, or 0.25 when ToggleVisibility has made the prizes visible, so the
        // prizes underneath show through.
        if (bMakePickemPrizesVisible)
        {
          fDeltaFadeLevel = 0.25f;
        }
        else
        {
          fDeltaFadeLevel = 1.0f;
        }

        // Each card starts at +3000 ms plus 50 ms per index and runs for 700 ms. With twelve cards
        // the last starts at 3550 ms and settles at 4250 ms.
        for (int i = 0; i < pList_CardSprites.Size(); i++)
        {
          float fTimer = fTime;
          PhantomPoint PP_Zoomed = pList_CardSprites.At(i).GetMidPosition();
          // The path points are offsets from the card's resting center: +40% of the card height,
          // then -15%, then back to rest.
          PhantomPoint PP_EndLocation = new PhantomPoint(PP_Zoomed.x, PP_Zoomed.y - ((pList_CardSprites.At(i).GetAnimatingTileMap()).GetHeight() * 0.15f));
          PhantomPoint PP_CornerPoint = new PhantomPoint(PP_Zoomed.x, PP_Zoomed.y + ((pList_CardSprites.At(i).GetAnimatingTileMap()).GetHeight() * 0.4f));
          // The motion starts one unit off the rest point in y.
          PhantomPoint PP_StartPoint = new PhantomPoint(PP_Zoomed.x, PP_Zoomed.y - 1.0f);

          //Start by Zooming the Cards out and making them visible
          pList_CardSprites.At(i).QueueFade(fTimer, 0.0f, fDeltaFadeLevel, 0.0f);
          // The fade has zero duration, so the card appears at full target level the moment its
          // move begins.
          pList_CardSprites.At(i).QueueMove(fTimer, PP_StartPoint, PP_CornerPoint, 500.0f);

          fTimer += 500.0f;

          pList_CardSprites.At(i).QueueMove(fTimer, PP_CornerPoint, PP_EndLocation, 150.0f);

          fTimer += 150.0f;

          pList_CardSprites.At(i).QueueMove(fTimer, PP_EndLocation, PP_Zoomed, 50.0f);

          // Only the shared base time advances by 50 ms, which staggers each card's start while
          // its own 700 ms sequence stays the same.
          fTime += 50.0f;

        }
      }
    }

    /// Enables all buttons so the picks are clickable
    protected void EnableAllButons()
    {
      // Called once, when substate 1 sees the timer finish.
      for (int i = 0; i < pList_PrizeButtons.Size(); i++)
      {
        pList_PrizeButtons.At(i).SetEnabled(true);
      }
    }

    /// Disables all buttons so the second pick isn't possible
    protected void DisableAllButtons()
    {
      // Called from HandlePrizeButtonClick, so at most one pick is taken per round.
      for (int i = 0; i < pList_PrizeButtons.Size(); i++)
      {
        pList_PrizeButtons.At(i).SetEnabled(false);
      }
    }

    /// Set the selected prize, alternative award, set the selected prize to the award all prize
    protected void SetPrize(int iSelectedID, bool bRewardAll)
    {
      // When bRewardAll is true, iSelectedID is not read.
      if (bRewardAll)
      {
        iSelectedPrizeValue = CalculateAwardAllPrize();
      }
      else
      {
        // Reads the reversed list, so button 0 gets the last value that was passed to InitBonus.
        iSelectedPrizeValue = pList_PrizeList.At(iSelectedID);
      }
    }

    /// Determine award all prize values
    protected int CalculateAwardAllPrize()
    {
      // Sums every entry except the last. For the list {2, 5, 10, -4}, the result is 2 + 5 + 10 =
      // 17. An empty or one-entry list gives 0.
      int iTotal = 0;
      for (int i = 0; i < pList_PrizeList.Size() - 1; i++)
      {
        iTotal = iTotal + pList_PrizeList.At(i);
      }
      return iTotal;
    }

    /// Determines the prize amount for the selected prize
    public int GetPrizeValue()
    {
      return iSelectedPrizeValue;
    }

    protected int GetPrizeID() { return iSelectedPrizeValue; }
    /// <summary>
    /// True only while the value still holds the raw -4 marker, which is before substate 3 replaces
    /// it with the summed award.
    /// </summary>
    protected bool IsSelectedPrizeIsAwardAll()
    {
      bool isAwardAll = false;

      if (iSelectedPrizeValue == -4)
      {
        isAwardAll = true;
      }
      return isAwardAll;
    }

    /// Makes a transition to reveal the sprite at the clicked location
    protected void RevealPrizeAtID(int ID)
    {
      // With insta-spins on, no action is queued on pSprite_Timer, so substate 3 advances as soon
      // as the timer reports it is complete.
      float fTime = PhantomUtil.PhantomGetTimeMS();

      if (!bInstaSpinsEnabled)
      {
        pList_CardSprites.At(ID).QueueStartAnimation(fTime);
        // Waits for the card animation to reach its end frame, assuming 16 frames per second. For
        // example, an end frame of 32 adds 2000 ms before the prize fades in.
        fTime += 1000.0f * (pList_CardSprites.At(ID).GetAnimatingTileMap()).GetEndFrame() / 16.0f;
        pList_PrizeSprites.At(ID).QueueFade(fTime, 0.0f, 1.0f, 250.0f);
        pList_CardSprites.At(ID).QueueFade(fTime, 1.0f, 0.0f, 250.0f);
        fTime += 1000.0f;
        // The gray cards are swapped in immediately, not at a queued time, so the other cards turn
        // gray as soon as the pick is made.
        SetOtherPrizesToGreyCard();
        // This dummy action ends 1000 ms after the prize fade starts, and substate 3 waits for it.
        pSprite_Timer.QueueDummyAction(fTime, 1.0f);
      }
    }

    /// Assigns the other non chosen prizes to an unrevealed textures
    protected void SetOtherPrizesToGreyCard()
    {
      // Skips the picked index so that card keeps the animation queued on it.
      for (int i = 0; i < pList_CardSprites.Size(); i++)
      {
        if (i != iSelectedPrizeID)
        {
          pList_CardSprites.At(i).CreateFromPhantomTexture(pTexture_GrayCard);
        }
      }
    }

    /// Reveals all the other prizes for the other 11 spots
    protected void RevealOtherPrizes()
    {
      // Shows every unpicked prize in its gray version and fades out its gray card, one card every
      // 75 ms.
      float fTime = PhantomUtil.PhantomGetTimeMS();

      if (!bInstaSpinsEnabled)
      {
        // The gray set matches the color set that InitBonus chose, and it needs at least twelve
        // entries.
        PhantomTexture[] pTexture_GrayPrizes = bDoNormalMultipliers ? pTexture_GrayPrizesNormal : pTexture_GrayPrizes2X;
        for (int i = 0; i < 12; i++)
        {
          if (i != iSelectedPrizeID)
          {
            pList_PrizeSprites.At(i).CreateFromPhantomTexture(pTexture_GrayPrizes[i]);
            pList_PrizeSprites.At(i).QueueFade(fTime, 0.0f, 1.0f, 0.0f);
            pList_CardSprites.At(i).QueueFade(fTime, 1.0f, 0.0f, 250.0f);
            // With eleven unpicked cards the last one starts at +750 ms. After the final 75 ms
            // step and the 1000 ms pad below, the timer ends at +1825 ms.
            fTime += 75.0f;
          }
        }
        fTime += 1000.0f;
        pSprite_Timer.QueueDummyAction(fTime, 1.0f);
      }
    }

    /// Enables the Ready to End Member Variable
    protected void SetReadyToEndBonus(bool bReadyToEnd)
    {
      bEndBonus = bReadyToEnd;
    }

    /// Gets the readiness process for ending the Bonus
    public bool GetReadyToEndBonus()
    {
      return bEndBonus;

    }

    /// Closes the Community Chest Bonus
    public void EndBonus()
    {
      bDoingCommunityChestBonus = false;
    }

    /// Performs the award all animation with audio at the specified time
    protected void PerformAwardAllAnimation(float fTime)
    {
      // Plays the award-all animation over the board and waits for it to finish before substate 4
      // may run.
      if (!bInstaSpinsEnabled)
      {
        pSprite_AwardAllAnimation.QueueStartAnimation(fTime);
        pSprite_AwardAllAnimation.QueueFade(fTime, 0.0f, 1.0f, 0.0f);

        //Fade out other prizes and cards
        for (int i = 0; i < pList_CardSprites.Size(); i++)
        {
          // Cards and prizes are hidden at once with zero-length fades, leaving only the award-all
          // animation on the board.
          pList_CardSprites.At(i).QueueFade(fTime, 1.0f, 0.0f, 0.0f);
        }
        for (int i = 0; i < pList_PrizeSprites.Size(); i++)
        {
          pList_PrizeSprites.At(i).QueueFade(fTime, 1.0f, 0.0f, 0.0f);
        }

        // Uses the same 16 frames per second timing as RevealPrizeAtID, so the timer finishes when
        // the animation reaches its end frame.
        fTime += 1000.0f * pSprite_AwardAllAnimation.GetAnimatingTileMap().GetEndFrame() / 16.0f;

        pSprite_Timer.QueueDummyAction(fTime, 1.0f);
      }
    }

    /// Fade Everything out, so the bonus is ready to end
    protected void FadeOutCommunityChestGraphics(float fTime)
    {
      // Every fade here has zero duration, so everything disappears at the given time; with
      // insta-spins on, nothing is hidden.
      if (!bInstaSpinsEnabled)
      {
        for (int i = 0; i < pList_CardSprites.Size(); i++)
        {
          // Card and prize fades start from the level each sprite has when this runs, because some
          // are already at 0, 0.25 or 0.75.
          pList_CardSprites.At(i).QueueFade(fTime, pList_CardSprites.At(i).GetFadeLevel(), 0.0f, 0.0f);
        }

        for (int i = 0; i < pList_PrizeSprites.Size(); i++)
        {
          pList_PrizeSprites.At(i).QueueFade(fTime, pList_PrizeSprites.At(i).GetFadeLevel(), 0.0f, 0.0f);
        }

        // The board and meter graphics are assumed fully visible, so their fades start from 1.
        pSprite_LightBoardBackground.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
        pSprite_PickACommunityChest.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
        pSprite_CommunityBackground.QueueFade(fTime, 1.0f, 0.0f, 0.0f);

        //BonusMeter graphics
        pSprite_LeftBonusMeter.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
        pSprite_RightBonusMeter.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
        pSprite_BonusCredits.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
        pSprite_BonusMeterStars.QueueFade(fTime, 1.0f, 0.0f, 0.0f);

        pSprite_CreditText.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
        pSprite_StarSilverText.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
        pSprite_StarGoldText.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
      }
    }

    /// Determine the status of the bonus
    public bool DoingCommunityChestBonus() { return bDoingCommunityChestBonus; }

    /// Toggles the Interior Pick Card Visibility for Play and Editor
    public void ToggleVisibility()
    {
      // Changes the current fade levels directly and also sets the card target level for the next
      // PerformBonusIntro.
      bMakePickemPrizesVisible = !bMakePickemPrizesVisible;
      if (bMakePickemPrizesVisible)
      {
        for (int i = 0; i < pList_CardSprites.Size(); i++)
        {
          // When visible, cards are set to 0.25 and prizes to 0.75 so each prize can be read
          // through its card.
          pList_CardSprites.At(i).SetFadeLevel(0.25f);
        }
        for (int i = 0; i < pList_PrizeSprites.Size(); i++)
        {
          pList_PrizeSprites.At(i).SetFadeLevel(0.75f);
        }
      }
      else
      {
        for (int i = 0; i < pList_CardSprites.Size(); i++)
        {
          // When hidden, cards are fully opaque and prizes fully transparent, which is the normal
          // pick layout.
          pList_CardSprites.At(i).SetFadeLevel(1.0f);
        }
        //Fade out other prizes and cards
        for (int i = 0; i < pList_PrizeSprites.Size(); i++)
        {
          pList_PrizeSprites.At(i).SetFadeLevel(0.0f);
        }
      }
    }
  }

}
