/*
 * Runs the game's two pick bonuses as per-frame state machines. The Mad Hatter bonus lays ten
 * teacups over shuffled prize ids (0 cupcake, 1 diamond, 2 rabbit). HandleMadHatterTeacupInput
 * records a pick and sets eMadHatterSubgameState; UpdateMadHatterBonus then animates it, raises
 * the multiplier on cupcakes and moves to payout once a diamond or rabbit is found. The Queen
 * bonus shuffles four cards' suits and prizes, waits for a pick in HandleQueenInput, reveals it in
 * UpdateQueenBonus and flags reel cells showing the picked suit's symbol in
 * bQueenWildOverlayPositions. Both bonuses finish by setting m_i64BonusWinAmount and
 * iLastActiveBonus and calling CheckPayoutStatus; with bInstaSpinsEnabled most animation is
 * skipped and picks are made at random.
 */
using UnityEngine;
using URandom = UnityEngine.Random;
 
namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty 
{
	public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// Shuffles the ten prize ids, then rebuilds every teacup, prize, grey and CHEAT sprite at
		/// the ten button coordinates. All of them start hidden except the CHEAT copy, which starts
		/// at fade 0.7. pList_MadHatterPrizeValues is rebuilt alongside, one entry per slot for ids
		/// 0 to 2, so index i of the values list matches slot i.
		/// </summary>
		private void SetupPrizesAndTeacupPickemAssets()
		{
			pList_MadHatterPrizes.Shuffle();
			pList_MadHatterPrizeValues.Clear();
			for (var i = 0; i < 10; i++)
			{
				// Each cup gets one of the four teacup tile maps at random, regardless of the
				// prize under it.
				pSprites_MadHatterTeacups[i] = new PhantomSprite(GetRandomTeacupTileMap());
				pSprites_MadHatterTeacups[i].SetMidPosition(pPoints_MadHatterButtonCoords[i]);
				pSprites_MadHatterTeacups[i].SetFadeLevel(0.0f);
				pSprites_MadHatterPrizes[i] = new PhantomSprite(GetPickemTileMapFromList(i));
				pSprites_MadHatterPrizes[i].SetMidPosition(pPoints_MadHatterButtonCoords[i]);
				pSprites_MadHatterPrizes[i].SetFadeLevel(0.0f);
				pSprites_MadHatterPrizesGrey[i] = new PhantomSprite(GetGreyPickemTextureFromList(i));
				pSprites_MadHatterPrizesGrey[i].SetMidPosition(pPoints_MadHatterButtonCoords[i]);
				pSprites_MadHatterPrizesGrey[i].SetFadeLevel(0.0f);
				pSprites_MadHatterPrizesCHEAT[i] = new PhantomSprite(GetGreyPickemTextureFromList(i));
				pSprites_MadHatterPrizesCHEAT[i].SetMidPosition(pPoints_MadHatterButtonCoords[i]);
				pSprites_MadHatterPrizesCHEAT[i].SetFadeLevel(0.7f);
				// Each prize kind sits at its own vertical offset from the button point. Cupcakes
				// are worth 0 because they raise the multiplier instead; diamonds and rabbits get
				// a value in bet-per-line units.
				if (pList_MadHatterPrizes[i] == 0)
				{
					pSprites_MadHatterPrizes[i].SetMidPositionXY(pPoints_MadHatterButtonCoords[i].x, pPoints_MadHatterButtonCoords[i].y + 0.020833334f);
					pSprites_MadHatterPrizesGrey[i].SetMidPosition(pPoints_MadHatterButtonCoords[i].x, pPoints_MadHatterButtonCoords[i].y + 0.020833334f);
					pSprites_MadHatterPrizesCHEAT[i].SetMidPosition(pPoints_MadHatterButtonCoords[i].x, pPoints_MadHatterButtonCoords[i].y + 0.020833334f);
					pList_MadHatterPrizeValues.Add(0L);
				}
				else if (pList_MadHatterPrizes[i] == 1)
				{
					pSprites_MadHatterPrizes[i].SetMidPosition(pPoints_MadHatterButtonCoords[i].x, pPoints_MadHatterButtonCoords[i].y + 0.031944446f);
					pSprites_MadHatterPrizesGrey[i].SetMidPosition(pPoints_MadHatterButtonCoords[i].x, pPoints_MadHatterButtonCoords[i].y + 0.031944446f);
					pSprites_MadHatterPrizesCHEAT[i].SetMidPosition(pPoints_MadHatterButtonCoords[i].x, pPoints_MadHatterButtonCoords[i].y + 0.031944446f);
					pList_MadHatterPrizeValues.Add(GetJewelValue());
					// The label shows value times bet per line in pennies: a value of 20 at 25 per
					// line formats 500 pennies. The second argument turns true once the bet per
					// line reaches 100.
					pSprites_MadHatterPickFont[i].SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pList_MadHatterPrizeValues[i] * m_iBetPerLine, m_iBetPerLine >= 100L, true, 1));
					pSprites_MadHatterPickFontGrey[i].SetText(pSprites_MadHatterPickFont[i].GetText());
				}
				else if (pList_MadHatterPrizes[i] == 2)
				{
					pSprites_MadHatterPrizes[i].SetMidPosition(pPoints_MadHatterButtonCoords[i].x, pPoints_MadHatterButtonCoords[i].y - 0.045833334f);
					pSprites_MadHatterPrizesGrey[i].SetMidPosition(pPoints_MadHatterButtonCoords[i].x, pPoints_MadHatterButtonCoords[i].y - 0.045833334f);
					pSprites_MadHatterPrizesCHEAT[i].SetMidPosition(pPoints_MadHatterButtonCoords[i].x, pPoints_MadHatterButtonCoords[i].y - 0.045833334f);
					pList_MadHatterPrizeValues.Add(GetRabbitValue());
					pSprites_MadHatterPickFont[i].SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pList_MadHatterPrizeValues[i] * m_iBetPerLine, m_iBetPerLine >= 100L, true, 1));
					pSprites_MadHatterPickFontGrey[i].SetText(pSprites_MadHatterPickFont[i].GetText());
				}
				// Clears the picked flag so every cup can be chosen in this round.
				bHasMadHatterPrizeBeenSelected[i] = false;
			}
		}

		/// <summary>
		/// Maps slot iSpot's prize id to its coloured tile map; an id other than 0, 1 or 2 gives
		/// null.
		/// </summary>
		private PhantomTileMap GetPickemTileMapFromList(int iSpot)
		{
			if (pList_MadHatterPrizes[iSpot] == 0)
			{
				return pTileMap_MadHatterCupcakes;
			}
			if (pList_MadHatterPrizes[iSpot] == 1)
			{
				return pTileMap_MadHatterDiamond;
			}
			if (pList_MadHatterPrizes[iSpot] == 2)
			{
				return pTileMap_MadHatterRabbit;
			}
			return null;
		}

		/// <summary>
		/// Grey counterpart of GetPickemTileMapFromList, used for the unpicked reveal and the CHEAT
		/// copy; unknown ids give null.
		/// </summary>
		private PhantomTexture GetGreyPickemTextureFromList(int iSpot)
		{
			if (pList_MadHatterPrizes[iSpot] == 0)
			{
				return pTexture_MadHatterCupcakeGrey;
			}
			if (pList_MadHatterPrizes[iSpot] == 1)
			{
				return pTexture_MadHatterDiamondGrey;
			}
			if (pList_MadHatterPrizes[iSpot] == 2)
			{
				return pTexture_MadHatterRabbitGrey;
			}
			return null;
		}

		private PhantomTileMap GetRandomTeacupTileMap()
		{
			// Unity's integer Range excludes its upper bound, so index is 0 to 3.
			var index = URandom.Range(0, 4);
			return pTileMaps_MadHatterTeacups[index];
		}

		/// <summary>
		/// Called each frame while the Mad Hatter bonus runs. Each branch handles one state and
		/// usually hands off by setting eMadHatterSubgameState, so a pick is processed on the call
		/// after HandleMadHatterTeacupInput records it. startingTime is the base time for
		/// everything queued in this call.
		/// </summary>
		private void UpdateMadHatterBonus()
		{
			int i;
			var startingTime = PhantomUtil.PhantomGetTimeMS();
			if (eMadHatterSubgameState == eMadHatterSubgameStates.eMadHatterWait)
			{
				// The idle prompt fires whenever the 10 second idle timer runs out. With
				// insta-spins this branch runs every frame to make the next pick.
				if (bInstaSpinsEnabled || pSprite_MadHatterIdleDummyTimer.ActionsComplete())
				{
					// A coin flip chooses between the hatter's idle animation (frames 17 to 27)
					// and the spoken prompt.
					var num = URandom.Range(0, 2);
					if (!bInstaSpinsEnabled)
					{
						if (num == 0)
						{
							pSprite_MadHatterMan.QueueTileMapAnimation(startingTime, 17, 27, 16.0f);
						}
						else
						{
							pSample_MHGoOnPickATeacup.Play();
						}
						pSprite_MadHatterIdleDummyTimer.QueueDummyAction(startingTime, 10000.0f);
					}
					// Picks a random cup not yet selected and sends it through the same handler a
					// click uses; Range(0, 9) gives 0 to 8.
					if (bInstaSpinsEnabled)
					{
						var buttonEvent = new ButtonEvent();
						while (true)
						{
							buttonEvent.eventID = URandom.Range(0, 9);
							if (!bHasMadHatterPrizeBeenSelected[buttonEvent.eventID])
							{
								break;
							}
						}
						HandleMadHatterTeacupInput(buttonEvent);
					}
				}
				// Restarts the sign highlight pulse, 1.5 s in and 1.5 s out, each time the
				// previous pulse finishes.
				if (pSprite_MadHatterPickATeacupSignHighlight.ActionsComplete() && pSprite_MadHatterPickATeacupSign.ActionsComplete() && !bInstaSpinsEnabled)
				{
					pSprite_MadHatterPickATeacupSignHighlight.QueueFade(startingTime, 0.0f, 1.0f, 1500.0f);
					startingTime += 1500.0f;
					pSprite_MadHatterPickATeacupSignHighlight.QueueFade(startingTime, 1.0f, 0.0f, 1500.0f);
					startingTime += 1500.0f;
				}
			}
			else if (eMadHatterSubgameState == eMadHatterSubgameStates.eMadHatterCupcakes)
			{
				// The cupcake flies on a skewed arc from its cup to the next cupcake spot, indexed
				// by the count before it is raised. Cups 5 to 9 flip the skew so their arc bends
				// the other way.
				var fSkew = 0.25f;
				if (!bInstaSpinsEnabled)
				{
					if (iMadHatterLastButtonPicked > 4)
					{
						fSkew *= -1f;
					}
					pSprites_MadHatterPrizes[iMadHatterLastButtonPicked].QueueSkewedParabolaHorizontal(startingTime, pPoints_MadHatterButtonCoords[iMadHatterLastButtonPicked], pPoints_MadHatterCupCakeCoords[iMadHatterNumberOfCupcakesPicked], fSkew, 1400.0f);
					// Each cupcake count has its own 26-frame run in the tile map: the first
					// cupcake uses frames 0 to 25, the third (count 2) uses 52 to 77.
					pSprites_MadHatterPrizes[iMadHatterLastButtonPicked].QueueTileMapAnimation(startingTime, 0 + iMadHatterNumberOfCupcakesPicked * 26, 25 + iMadHatterNumberOfCupcakesPicked * 26, 16.0f);
					// Holds off the next pick for the 1.4 s flight, because
					// HandleMadHatterTeacupInput waits on this timer.
					pSprite_MadHatterDummyTimer.QueueDummyAction(startingTime, 1400.0f);
				}
				iMadHatterNumberOfCupcakesPicked++;
				// One keep-picking sprite is made per cupcake and kept in
				// pList_MadHatterKeepPicking until the win state clears the list.
				var phantomSprite = new PhantomSprite(pTexture_MadHatterKeepPicking);
				if (!bInstaSpinsEnabled)
				{
					phantomSprite.SetMidPosition(pPoints_MadHatterButtonCoords[iMadHatterLastButtonPicked].x, pPoints_MadHatterButtonCoords[iMadHatterLastButtonPicked].y + 0.023611112f);
					phantomSprite.SetScale(0.87f);
				}
				// Records which cup gave the second cupcake.
				if (iMadHatterNumberOfCupcakesPicked == 2)
				{
					iMadHatterCupcakeDoubleRenderTracker = iMadHatterLastButtonPicked;
				}
				// Multiplier steps: three cupcakes give 3, five give 5 and seven give 10. Each new
				// multiplier sprite animates and the previous one is reset to tile 0. A random
				// comment plays at three and at six cupcakes.
				if (iMadHatterNumberOfCupcakesPicked == 3)
				{
					if (!bInstaSpinsEnabled)
					{
						pSprites_MadHatterMultiplier[0].QueueTileMapAnimation(startingTime, 0, 6, 16.0f);
					}
					iMadHatterMultiplier = 3;
					PlayRandomMadHatterComment();
				}
				else if (iMadHatterNumberOfCupcakesPicked == 5)
				{
					if (!bInstaSpinsEnabled)
					{
						pSprites_MadHatterMultiplier[1].QueueTileMapAnimation(startingTime, 0, 6, 16.0f);
						pSprites_MadHatterMultiplier[0].SetCurrentTile(0);
					}
					iMadHatterMultiplier = 5;
				}
				else if (iMadHatterNumberOfCupcakesPicked == 6)
				{
					PlayRandomMadHatterComment();
				}
				else if (iMadHatterNumberOfCupcakesPicked == 7)
				{
					if (!bInstaSpinsEnabled)
					{
						pSprites_MadHatterMultiplier[2].QueueTileMapAnimation(startingTime, 0, 6, 16.0f);
						pSprites_MadHatterMultiplier[1].SetCurrentTile(0);
					}
					iMadHatterMultiplier = 10;
				}
				// Goes back to waiting for the next pick unless this was the seventh cupcake.
				eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterWait;
				// The seventh cupcake ends the picking. After a 3 s pause every rabbit cup is
				// revealed and marked picked. iMadHatterLastButtonPicked ends on the last rabbit
				// slot, so the rabbit state pays that slot's value.
				if (iMadHatterNumberOfCupcakesPicked == 7)
				{
					if (!bInstaSpinsEnabled)
					{
						phantomSprite.SetFadeLevel(0.0f);
					}
					startingTime += 3000.0f;
					for (i = 0; i < 10; i++)
					{
						if (pList_MadHatterPrizes[i] == 2)
						{
							iMadHatterLastButtonPicked = i;
							bHasMadHatterPrizeBeenSelected[i] = true;
							if (!bInstaSpinsEnabled)
							{
								pSprites_MadHatterPrizes[i].QueueFade(startingTime, 0.0f, 1.0f, 100.0f);
								pSprites_MadHatterTeacups[i].QueueFade(startingTime, 1.0f, 0.0f, 250.0f);
							}
						}
					}
					eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterRabbit;
					if (!bInstaSpinsEnabled)
					{
						// The rabbit state waits on this timer, so it starts only after the 3 s
						// reveal delay.
						pSprite_MadHatterDummyTimer.QueueDummyAction(startingTime, 1.0f);
					}
				}
				// With insta-spins the next pick is made at once, redrawing until an unpicked cup
				// comes up.
				if (bInstaSpinsEnabled && eMadHatterSubgameState == eMadHatterSubgameStates.eMadHatterWait)
				{
					var buttonEvent2 = new ButtonEvent();
					buttonEvent2.eventID = URandom.Range(0, 10);
					while (bHasMadHatterPrizeBeenSelected[buttonEvent2.eventID])
					{
						buttonEvent2.eventID = URandom.Range(0, 10);
					}
					HandleMadHatterTeacupInput(buttonEvent2);
				}
				pList_MadHatterKeepPicking.Add(phantomSprite);
			}
			else if (eMadHatterSubgameState == eMadHatterSubgameStates.eMadHatterDiamond)
			{
				// Turning off the teacup palette stops further clicks once a paying prize is
				// found.
				pPalette_MadHatterTeacups.SetActive(false);
				if (!bInstaSpinsEnabled)
				{
					pSprites_MadHatterPrizes[iMadHatterLastButtonPicked].QueueTileMapAnimation(startingTime, 0, 8, 16.0f);
					pSprite_MadHatterDummyTimer.QueueDummyAction(startingTime, 500.0f);
					pSprite_MadHatterBackdrop.QueueFadeOutSound(startingTime, 250.0f, pSample_MHMusic, false);
					pSprite_MadHatterBackdrop.QueuePlaySound(startingTime, pSample_MHMinorPooper);
				}
				// The win before the multiplier is the slot value times bet per line, in pennies;
				// the cupcake multiplier is applied in the win state.
				m_i64BonusWinAmount = pList_MadHatterPrizeValues[iMadHatterLastButtonPicked] * m_iBetPerLine;
				eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterPayout;
				// Insta-spins skip the payout reveal and go straight to the win state.
				if (bInstaSpinsEnabled)
				{
					eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterWin;
				}
			}
			else if (eMadHatterSubgameState == eMadHatterSubgameStates.eMadHatterRabbit)
			{
				pPalette_MadHatterTeacups.SetActive(false);
				// Waits for any cupcake flight or seventh-cupcake delay to finish before the
				// rabbit plays.
				if (pSprite_MadHatterDummyTimer.ActionsComplete())
				{
					if (!bInstaSpinsEnabled)
					{
						pSprites_MadHatterPrizes[iMadHatterLastButtonPicked].QueueTileMapAnimation(startingTime, 0, 12, 16.0f);
						pSprite_MadHatterBackdrop.QueueFadeOutSound(startingTime, 250.0f, pSample_MHMusic, false);
						pSprite_MadHatterBackdrop.QueuePlaySound(startingTime, pSample_MHMarchHarePooper);
						pSprite_MadHatterDummyTimer.QueueDummyAction(startingTime, 750.0f);
						// Sound sequence from now: the march hare sound at 0, the tag at 1.5 s and
						// the found-rabbit line at 2.5 s.
						startingTime += 1500.0f;
						pSprite_MadHatterBackdrop.QueuePlaySound(startingTime, pSample_MHPooperTag, false);
						startingTime += 1000.0f;
						pSprite_MadHatterBackdrop.QueuePlaySound(startingTime, pSample_MHFoundTheWhiteRabbit, false);
					}
					m_i64BonusWinAmount = pList_MadHatterPrizeValues[iMadHatterLastButtonPicked] * m_iBetPerLine;
					eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterPayout;
					if (bInstaSpinsEnabled)
					{
						eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterWin;
					}
				}
			}
			else if (eMadHatterSubgameState == eMadHatterSubgameStates.eMadHatterPayout)
			{
				// Reveals the whole board once the pick's animation timer is done.
				if (pSprite_MadHatterDummyTimer.ActionsComplete())
				{
					var bFirstGreyCashSpot = true;
					for (i = 0; i < 10; i++)
					{
						if (pList_MadHatterPrizes[i] == 1)
						{
							if (!bInstaSpinsEnabled)
							{
								pSprites_MadHatterPickFont[i].SetFadeLevel(1.0f);
								if (bHasMadHatterPrizeBeenSelected[i])
								{
									// Holds the win state back 3 s after a diamond pick or 6.05 s
									// after a rabbit pick, so its label and sounds can play out.
									pSprite_MadHatterDummyTimer.QueueDummyAction(startingTime, 3000.0f);
								}
							}
						}
						else if (pList_MadHatterPrizes[i] == 2 && !bInstaSpinsEnabled)
						{
							pSprites_MadHatterPickFont[i].SetFadeLevel(1.0f);
							if (bHasMadHatterPrizeBeenSelected[i])
							{
								pSprite_MadHatterDummyTimer.QueueDummyAction(startingTime, 6050.0f);
							}
						}
						// Every unpicked cup shows its grey prize, and unpicked cash prizes also
						// show a grey label.
						if (!bHasMadHatterPrizeBeenSelected[i] && !bInstaSpinsEnabled)
						{
							pSprites_MadHatterPrizesGrey[i].SetFadeLevel(1.0f);
							pSprites_MadHatterTeacups[i].SetFadeLevel(0.0f);
							pSprites_MadHatterPickFont[i].SetFadeLevel(0.0f);
							if (pList_MadHatterPrizes[i] == 2 || pList_MadHatterPrizes[i] == 1)
							{
								var midPosition = pSprites_MadHatterPickFontGrey[i].GetMidPosition();
								// Among unpicked cash spots, the first shifts its grey label one
								// way by the offset and every later one shifts it the other way.
								if (bFirstGreyCashSpot)
								{
									bFirstGreyCashSpot = false;
									midPosition.y -= 0.027777778f;
								}
								else
								{
									midPosition.y += 0.027777778f;
								}
								pSprites_MadHatterPickFontGrey[i].SetMidPosition(midPosition);
								pSprites_MadHatterPickFontGrey[i].SetFadeLevel(1.0f);
							}
						}
					}
					if (!bInstaSpinsEnabled)
					{
						pSprite_MadHatterPickATeacupSign.QueueFade(startingTime, 1.0f, 0.0f, 500.0f);
						// Stops the highlight pulse; the wait branch that restarts it no longer
						// runs after this point.
						pSprite_MadHatterPickATeacupSignHighlight.ClearActionsQueue();
						pSprite_MadHatterPickATeacupSignHighlight.SetFadeLevel(0.0f);
					}
					eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterWin;
				}
			}
			else if (eMadHatterSubgameState == eMadHatterSubgameStates.eMadHatterWin && pSprite_MadHatterIntro.ActionsComplete() && pSprite_MadHatterDummyTimer.ActionsComplete())
			{
				if (!bInstaSpinsEnabled)
				{
					pSprite_MadHatterMan.QueueFade(startingTime, 1.0f, 0.0f, 500.0f);
					pSprite_MadHatterTablecloth.QueueFade(startingTime, 1.0f, 0.0f, 500.0f);
					pSprite_MadHatterBackdrop.QueueFade(startingTime, 1.0f, 0.0f, 500.0f);
					for (i = 0; i < 10; i++)
					{
						pSprites_MadHatterTeacups[i].QueueFadeFromCurrent(startingTime, 0.0f, 500.0f);
						pSprites_MadHatterPrizes[i].QueueFadeFromCurrent(startingTime, 0.0f, 500.0f);
						pSprites_MadHatterPrizesGrey[i].QueueFadeFromCurrent(startingTime, 0.0f, 500.0f);
						pSprites_MadHatterPickFontGrey[i].QueueFadeFromCurrent(startingTime, 0.0f, 500.0f);
						pSprites_MadHatterPickFont[i].QueueFadeFromCurrent(startingTime, 0.0f, 500.0f);
					}
					for (i = 0; i < 3; i++)
					{
						pSprites_MadHatterMultiplier[i].QueueFadeFromCurrent(startingTime, 0.0f, 500.0f);
					}
				}
				pList_MadHatterKeepPicking.Clear();
				// Applies the cupcake multiplier: a diamond worth 500 pennies after three cupcakes
				// pays 1500. iLastActiveBonus 1 marks this bonus before CheckPayoutStatus runs.
				m_i64BonusWinAmount *= iMadHatterMultiplier;
				iLastActiveBonus = 1;
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Chooses one of seven comments (indices 0 to 6) and queues it on the backdrop one second
		/// from now.
		/// </summary>
		private void PlayRandomMadHatterComment()
		{
			var num = URandom.Range(0, 7);
			var startingTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_MadHatterBackdrop.QueuePlaySound(startingTime + 1000.0f, pSample_MHComments[num]);
		}

		/// <summary>
		/// Accepts a pick only in the wait state once the flight and sound timers are idle, or at
		/// once with insta-spins, where e.eventID names the cup. Clicking a cup that is already
		/// picked does nothing.
		/// </summary>
		private void HandleMadHatterTeacupInput(ButtonEvent e)
		{
			int i;
			var startingTime = PhantomUtil.PhantomGetTimeMS();
			if (eMadHatterSubgameState == eMadHatterSubgameStates.eMadHatterWait && ((pSprite_MadHatterDummyTimer.ActionsComplete() && pSprite_DummySoundController.ActionsComplete()) || bInstaSpinsEnabled))
			{
				for (i = 0; i < 10; i++)
				{
					if ((pButtons_MadHatterTeacups[i].WasClicked() || (bInstaSpinsEnabled && i == e.eventID)) && !bHasMadHatterPrizeBeenSelected[i])
					{
						if (!bInstaSpinsEnabled)
						{
							pSprite_MadHatterIdleDummyTimer.ClearActionsQueue();
							pSprite_MadHatterIdleDummyTimer.QueueDummyAction(startingTime, 10000.0f);
						}
						pSample_MHTouchItem.Play();
						bHasMadHatterPrizeBeenSelected[i] = true;
						iMadHatterLastButtonPicked = i;
						if (!bInstaSpinsEnabled)
						{
							pSprites_MadHatterTeacups[i].QueueFade(startingTime, 1.0f, 0.0f, 250.0f);
							pSprite_MadHatterCupDisappearFX.SetMidPosition(pPoints_MadHatterButtonCoords[i]);
							// The burst effect snaps visible over the cup, animates frames 0 to 8
							// and is hidden again 562.5 ms later.
							pSprite_MadHatterCupDisappearFX.QueueFade(startingTime, 0.0f, 1.0f, 0.0f);
							pSprite_MadHatterCupDisappearFX.QueueTileMapAnimation(startingTime, 0, 8, 16.0f);
							pSprites_MadHatterPrizes[i].QueueFade(startingTime, 0.0f, 1.0f, 100.0f);
							startingTime += 562.5f;
							pSprite_MadHatterCupDisappearFX.QueueFade(startingTime, 1.0f, 0.0f, 0.0f);
						}
						// The prize id chooses the next state, which UpdateMadHatterBonus handles
						// on its next call.
						switch (pList_MadHatterPrizes[i])
						{
						case 0:
							eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterCupcakes;
							break;
						case 1:
							eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterDiamond;
							break;
						case 2:
							eMadHatterSubgameState = eMadHatterSubgameStates.eMadHatterRabbit;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Queues the Queen bonus as a BONUS task with unique id 2, shown after iMaxCharDelay, with
		/// payline info and a specific-symbols line, outside the payout task queue.
		/// </summary>
		private void AddQueenBonusRoundToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			var theInfo = new BonusInformation();
			theInfo.eTaskType = BonusRoundTasks.BONUS;
			theInfo.iUniqueID = 2;
			theInfo.fTimeToShowTriggered = iMaxCharDelay;
			theInfo.fTimeToTransitionOutOf = 0f;
			theInfo.m_bUsePayoutTaskQueue = false;
			theInfo.bNeedsToShowPaylineInfo = true;
			theInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(theInfo, theQueue);
		}
		
		/// <summary>
		/// Timeline from now: white flash over 0.5 s, backdrop at 0.5 s, queen and cards at 1 s,
		/// sign and voice at 4.75 s, loop music at 7.1 s. Picking opens when the dummy timer ends
		/// at 5.25 s, and the first idle voice comes at 15.25 s.
		/// </summary>
		private void InitQueenBonus()
		{
			var startingTime = PhantomUtil.PhantomGetTimeMS();
			ShuffleQueenPrizes();
			StopStoryboardMusic();
			pSample_QueenIntroMusic.Play();
			if (!bInstaSpinsEnabled)
			{
				pSprite_QueenBackdrop.QueuePlaySound(startingTime + 7100.0f, pSample_QueenLoopMusic, true);
				pSprite_WhiteBackdrop.QueueFade(startingTime, 0.0f, 1.0f, 500.0f);
				FadeOutIdleAnims(startingTime);
				startingTime += 500.0f;
				pSprite_WhiteBackdrop.QueueFade(startingTime, 1.0f, 0.0f, 500.0f);
				pSprite_QueenBackdrop.QueueFade(startingTime, 0.0f, 1.0f, 0.0f);
				startingTime += 500.0f;
				pSprite_QueenQueen.QueueFade(startingTime, 0.0f, 1.0f, 0.0f);
				pSprite_QueenQueen.QueueTileMapAnimation(startingTime, 0, 19, fIdleFrameRate);
				pSprite_QueenBackdrop.QueuePlaySound(startingTime, pSample_QueenSoldierMarchIn);
				for (var i = 0; i < 4; i++)
				{
					pSprites_QueenCards[i].QueueFade(startingTime, 0.0f, 1.0f, 0.0f);
					pSprites_QueenCards[i].QueueTileMapAnimation(startingTime, 0, 29, 8.0f);
					pSprites_QueenCards[i].SetMidPosition(pPoints_QueenCardCoords[i]);
				}
				startingTime += 3750.0f;
				pSprite_QueenPickACardSign.QueueFade(startingTime, 0.0f, 1.0f, 500.0f);
				pSprite_QueenPickACardSign.QueuePlaySound(startingTime, pSample_QueenOffWithTheirHeads);
				startingTime += 500.0f;
				pSprite_QueenDummyTimer.QueueDummyAction(startingTime, 1.0f);
				pSprite_QueenDummyTimerIdle.QueueDummyAction(startingTime + 10000.0f, 1.0f);
			}
			// The start state moves on once pSprite_QueenDummyTimer has no pending actions.
			eQueenSubgameState = eQueenSubgameStates.eQueenStart;
		}
		
		/// <summary>
		/// Suits and prizes are shuffled separately, a random 25 to 99 times, so the two orders are
		/// independent.
		/// </summary>
		private void ShuffleQueenPrizes()
		{
			var num = URandom.Range(25, 100);
			for (var i = 0; i < num; i++)
			{
				pList_QueenCardSuit.Shuffle();
				pList_QueenPrizes.Shuffle();
			}
			for (var i = 0; i < 4; i++)
			{
				// Sets the CHEAT tile per suit as 14 * suit + 55; suit 3 gives tile 97.
				pSprites_QueenCardsCHEAT[i].SetCurrentTile(14 * pList_QueenCardSuit[i] + 55);
			}
		}

		/// <summary>
		/// Steps through Start, Wait, Anim, End and Payout, each waiting on pSprite_QueenDummyTimer
		/// wherever the previous step queued a delay.
		/// </summary>
		private void UpdateQueenBonus()
		{
			var startingTime = PhantomUtil.PhantomGetTimeMS();
			if (eQueenSubgameState == eQueenSubgameStates.eQueenStart)
			{
				if (pSprite_QueenDummyTimer.ActionsComplete())
				{
					// Enables and shows the card buttons only once the intro timeline has
					// finished.
					pPalette_QueenCards.SetActive(true);
					pPalette_QueenCards.SetVisible(true);
					eQueenSubgameState = eQueenSubgameStates.eQueenWait;
				}
			}
			else
			{
				if (eQueenSubgameState == eQueenSubgameStates.eQueenWait)
				{
					// Restarts the sign pulse each time it finishes. With insta-spins this is
					// where the random pick is made, with Range(0, 3) giving cards 0 to 2.
					if (pSprite_QueenPickACardSignHighlight.ActionsComplete())
					{
						if (!bInstaSpinsEnabled)
						{
							pSprite_QueenPickACardSignHighlight.QueueFade(startingTime, 0.0f, 1.0f, 1500.0f);
							startingTime += 1500.0f;
							pSprite_QueenPickACardSignHighlight.QueueFade(startingTime, 1.0f, 0.0f, 1500.0f);
							startingTime += 1500.0f;
						}
						if (bInstaSpinsEnabled)
						{
							var buttonEvent = new ButtonEvent();
							buttonEvent.eventID = URandom.Range(0, 3);
							HandleQueenInput(buttonEvent);
						}
					}
					// Every 10 s of idling plays a random voice line: one time in three from
					// pSamples_QueenCardAhem, otherwise from pSamples_QueenCardHere. That can be
					// followed 1.5 s later by pSamples_QueenCardNoMe and 1.5 s after that by
					// pSamples_QueenShhh.
					if (pSprite_QueenDummyTimerIdle.ActionsComplete())
					{
						if (!bInstaSpinsEnabled)
						{
							pSprite_QueenDummyTimerIdle.QueueDummyAction(startingTime, 10000.0f);
						}
						var num = URandom.Range(0, 3);
						if (num == 0)
						{
							num = URandom.Range(0, 3);
							pSamples_QueenCardAhem[num].Play();
						}
						else
						{
							num = URandom.Range(0, 4);
							pSamples_QueenCardHere[num].Play();
							num = URandom.Range(0, 2);
							if (num == 0)
							{
								startingTime += 1500.0f;
								num = URandom.Range(0, 5);
								if (!bInstaSpinsEnabled)
								{
									pSprite_QueenDummyTimerIdle.QueuePlaySound(startingTime, pSamples_QueenCardNoMe[num]);
								}
								num = URandom.Range(0, 2);
								if (num == 0)
								{
									startingTime += 1500.0f;
									num = URandom.Range(0, 4);
									if (!bInstaSpinsEnabled)
									{
										pSprite_QueenDummyTimerIdle.QueuePlaySound(startingTime, pSamples_QueenShhh[num]);
									}
								}
							}
						}
					}
				}
				else if (eQueenSubgameState == eQueenSubgameStates.eQueenAnim)
				{
					// Reveals the picked card with a shared turn (frames 40 to 48), then suit
					// frames starting at 49 and 56 plus 14 per suit. Suit 2, for example, uses 77
					// to 82, then 84 to 90. The prize label appears about 1.83 s after the start.
					if (!bInstaSpinsEnabled)
					{
						pSprites_QueenCards[iQueenCardSelectionTracker].QueueTileMapAnimation(startingTime, 40, 48, fIdleFrameRate);
						startingTime += 750.0f;
					}
					var iSuitFrameOffset = 14 * pList_QueenCardSuit[iQueenCardSelectionTracker];
					if (!bInstaSpinsEnabled)
					{
						pSprites_QueenCards[iQueenCardSelectionTracker].QueueTileMapAnimation(startingTime, 49 + iSuitFrameOffset, 54 + iSuitFrameOffset, fIdleFrameRate);
						pSprites_QueenCards[iQueenCardSelectionTracker].QueuePlaySound(startingTime, pSample_QueenSoldierArmSwish);
						startingTime += 500.0f;
						pSprites_QueenCards[iQueenCardSelectionTracker].QueueTileMapAnimation(startingTime, 56 + iSuitFrameOffset, 62 + iSuitFrameOffset, fIdleFrameRate);
						pSprites_QueenCards[iQueenCardSelectionTracker].QueuePlaySound(startingTime, pSample_QueenSoldierArmRaiseFlag);
						startingTime += 583.3334f;
						pSprites_QueenCards[iQueenCardSelectionTracker].QueuePlaySound(startingTime, pSample_QueenZing);
						pSprite_QueenFont.QueueFade(startingTime, 0.0f, 1.0f, 0.0f);
						pSprite_QueenFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pList_QueenPrizes[iQueenCardSelectionTracker] * m_iBetPerLine, m_iBetPerLine >= 100L, true, 1));
						pSprite_QueenFont.SetMidPosition(pPoints_QueenCardFontCoords[iQueenCardSelectionTracker]);
					}
					// The suit 2 line gets 4.7 s before the tag music instead of 3.8 s, and a
					// different follow-up line.
					var iSuit = pList_QueenCardSuit[iQueenCardSelectionTracker];
					if (!bInstaSpinsEnabled)
					{
						pSprites_QueenCards[iQueenCardSelectionTracker].QueuePlaySound(startingTime, pSamples_QueenSymbolIsNowWild[iSuit]);
						if (iSuit == 2)
						{
							startingTime += 4700.0f;
						}
						else
						{
							startingTime += 3800.0f;
						}
						pSprites_QueenCards[iQueenCardSelectionTracker].QueuePlaySound(startingTime, pSample_QueenTagMusic);
						if (iSuit == 2)
						{
							pSprites_QueenCards[iQueenCardSelectionTracker].QueuePlaySound(startingTime + 1000.0f, pSample_QueenYouMakeMeProud);
						}
						else
						{
							pSprites_QueenCards[iQueenCardSelectionTracker].QueuePlaySound(startingTime + 1000.0f, pSample_QueenExcellent);
						}
						pSprite_QueenDummyTimer.QueueDummyAction(startingTime, 1.0f);
					}
					// Moves on at once; the end state then waits for the dummy timer queued above.
					eQueenSubgameState = eQueenSubgameStates.eQueenEnd;
				}
				else if (eQueenSubgameState == eQueenSubgameStates.eQueenEnd)
				{
					if (pSprite_QueenDummyTimer.ActionsComplete())
					{
						// Flags the picked suit's symbol cells before the other cards are turned.
						SetUpWildPositionArray();
						if (!bInstaSpinsEnabled)
						{
							// The other three cards turn to their suits (frames 49 to 55 plus the
							// suit offset). Their grey prize labels appear 583 ms later, and
							// payout follows 3 s after that.
							for (var i = 0; i < 4; i++)
							{
								if (iQueenCardSelectionTracker != i)
								{
									var iSuitFrameOffset = 14 * pList_QueenCardSuit[i];
									pSprites_QueenCards[i].QueueTileMapAnimation(startingTime, 49 + iSuitFrameOffset, 55 + iSuitFrameOffset, fIdleFrameRate);
								}
							}
							startingTime += 583.3334f;
							for (var i = 0; i < 4; i++)
							{
								if (iQueenCardSelectionTracker != i)
								{
									pSprites_QueenFontGrey[i].QueueFade(startingTime, 0.0f, 1.0f, 0.0f);
									pSprites_QueenFontGrey[i].SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pList_QueenPrizes[i] * m_iBetPerLine, m_iBetPerLine >= 100L, true, 1));
								}
							}
							startingTime += 3000.0f;
							pSprite_QueenDummyTimer.QueueDummyAction(startingTime, 1.0f);
						}
						eQueenSubgameState = eQueenSubgameStates.eQueenPayout;
					}
				}
				else if (eQueenSubgameState == eQueenSubgameStates.eQueenPayout && pSprite_QueenDummyTimer.ActionsComplete())
				{
					if (!bInstaSpinsEnabled)
					{
						pSprite_QueenBackdrop.SetFadeLevel(0.0f);
						pSprite_QueenQueen.SetFadeLevel(0.0f);
						for (var i = 0; i < 4; i++)
						{
							if (iQueenCardSelectionTracker != i)
							{
								pSprites_QueenCards[i].SetFadeLevel(0.0f);
								pSprites_QueenFontGrey[i].QueueFade(startingTime, 1.0f, 0.0f, 0.0f);
							}
						}
					}
					// Pays the picked card's prize times bet per line, so a prize of 40 at 25 per
					// line is 1000 pennies. iLastActiveBonus is set to 2 before CheckPayoutStatus
					// runs.
					m_i64BonusWinAmount = pList_QueenPrizes[iQueenCardSelectionTracker] * m_iBetPerLine;
					iLastActiveBonus = 2;
					CheckPayoutStatus();
				}
			}
		}

		/// <summary>
		/// Takes a pick only in the wait state after the intro timer is done; the card is chosen by
		/// a click or, with insta-spins, by e.eventID.
		/// </summary>
		private void HandleQueenInput(ButtonEvent e)
		{
			int i;
			var startingTime = PhantomUtil.PhantomGetTimeMS();
			if (eQueenSubgameState == eQueenSubgameStates.eQueenWait && pSprite_QueenDummyTimer.ActionsComplete())
			{
				for (i = 0; i < 4; i++)
				{
					if (pButtons_QueenCards[i].WasClicked() || (bInstaSpinsEnabled && e.eventID == i))
					{
						// Hiding the palette blocks further picks. Clearing the backdrop's queue
						// drops actions still pending there, such as the delayed loop music from
						// InitQueenBonus.
						pPalette_QueenCards.SetActive(false);
						pPalette_QueenCards.SetVisible(false);
						iQueenCardSelectionTracker = i;
						if (!bInstaSpinsEnabled)
						{
							pSprite_QueenPickACardSign.QueueFade(startingTime, 1.0f, 0.0f, 500.0f);
							pSprite_QueenPickACardSignHighlight.ClearActionsQueue();
							pSprite_QueenPickACardSignHighlight.SetFadeLevel(0.0f);
						}
						pSample_QueenEnding.Play();
						pSprite_QueenBackdrop.ClearActionsQueue();
						pSample_QueenLoopMusic.Stop();
						eQueenSubgameState = eQueenSubgameStates.eQueenAnim;
					}
				}
			}
		}
		
		/// <summary>
		/// For each reel, checks rows 1 to 3 and flags each cell whose symbol image index equals
		/// the picked suit's symbol. Entries are only ever set true here.
		/// </summary>
		private void SetUpWildPositionArray()
		{
			var iReel = 0;
			int i;
			while (iReel < m_iNumberOfReels)
			{
				for (i = 1; i < 4; i++)
				{
					if (GetSymbolImageIndex(iReel, i) == GetSymbolEquivalent(pList_QueenCardSuit[iQueenCardSelectionTracker]))
					{
						bQueenWildOverlayPositions[iReel][i] = true;
					}
				}
				iReel++;
			}
		}

		/// <summary>
		/// Maps card suit 0 to 3 to a symbol image index: 0 gives 10, 1 gives 11, 2 gives 9, 3
		/// gives 8; any other value gives -1.
		/// </summary>
		private int GetSymbolEquivalent(int symbol)
		{
			switch (symbol)
			{
			case 0:
				return 10;
			case 1:
				return 11;
			case 2:
				return 9;
			case 3:
				return 8;
			default:
				return -1;
			}
		}
	}
}
