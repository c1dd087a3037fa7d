/// <summary>
/// Represent a Hydra reelset where the payline shapes may not have a same length as the set of reels.
/// </summary>
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Payline shapes here can be shorter than the reel count, so each shape is read from a column
	/// offset chosen by its payline index.
	/// </summary>
	public class HydraColossalReelSet : HydraReelSet
	{
		public delegate int DelegateGetColossalReelMultiplierForPayout(int iPaylineIndex);

		/// <summary>
		/// Payline indices that are multiples of this value are regular lines read from reel 0;
		/// every other index is a colossal line that starts at reel LEFT_PAYLINES_OFFSET.
		/// </summary>
		private const int NUM_REGULAR_PAYLINES = 4;
		/// <summary>
		/// Column added to every reel index of a colossal payline, so shape entry 0 of a colossal
		/// line reads reel 5.
		/// </summary>
		private const int LEFT_PAYLINES_OFFSET = 5;
		/// <summary>
		/// Colossal lines are drawn at half the regular thickness, 4.5 against 9.0.
		/// </summary>
		private const float VERTICAL_PAYLINE_WIDTH = 4.5f;
		private const float REGULAR_PAYLINE_WIDTH = 9.0f;

		public DelegateGetColossalReelMultiplierForPayout getColossalReelMultiplierForPayout = null;
		
		public HydraSymbol pHiddenScatterSymbol;
		
		protected bool bIgnoreScatterPayout;
		protected bool bSortLinesNumerically;
		
		public HydraColossalReelSet() : base()
		{
			// A symbol index of -1 means no hidden scatter is set; SetScatterPayout only uses this
			// field when its index is not -1.
			pHiddenScatterSymbol = new HydraSymbol(-1, null, 0.0f, 0.0f);
			bIgnoreScatterPayout = false;
		}
		
		public override void DoPaylinePayouts()
		{
			for (int i = 0; i < pActivePaylinesShapes.Length; i++)
			{
				PhantomArrayList<HydraSymbol> pList_PaylineSymbols;
				pList_PaylineSymbols = new PhantomArrayList<HydraSymbol>();
				
				//Skip the left portion of colossal reels if needed
				int iSymbolOffset = 0;
				// With NUM_REGULAR_PAYLINES at 4, lines 0, 4 and 8 start at reel 0, while lines
				// 1-3 and 5-7 start at reel 5.
				if ((i % NUM_REGULAR_PAYLINES) != 0)
				{
					iSymbolOffset = LEFT_PAYLINES_OFFSET;
				}
					
				for (int j = 0; j < pActivePaylinesShapes[i].Length; j++)
				{
					pList_PaylineSymbols.Add(GetHydraSymbolImage( (j + iSymbolOffset), pActivePaylinesShapes[i][j]));
				}
				
				SetPaylinePayout(pList_PaylineSymbols, i);
			}
			
			// Runs after every line is paid so cycling shows regular lines before colossal ones
			// unless numeric sorting is on.
			pCurrentWinningLines = ReSortWinningLines(pCurrentWinningLines);
				
		}
				
		public override void Init()
		{
			base.Init();
			
			// Turn on colossal logic in the payline controller
			pCurrentWinningLinesTracker.SetUseColossalPaylineLogic(true);
			pDummyPaylinesTracker.SetUseColossalPaylineLogic(true);
		}

		public override void SetPaylinesToCycle(float delay)
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			bCyclePaylines = true;
			fPaylineCycleDelay = delay;
			iCurrentWinningLineIndex = 0;
			bShownAllWinningPaylines = false;

			float fPaylineCycleTimerDelay = fPaylineCycleDelay;

			if (pCurrentWinningLines.Size() > 0)
			{
				WinningLineInfo winningLineInfo = pCurrentWinningLines[iCurrentWinningLineIndex];

				// Thickness must be set before CreatePayline so the first line is built at the
				// width of its own kind.
				if ((winningLineInfo.paylineIndex % NUM_REGULAR_PAYLINES) != 0)
				{
					paylineRenderer.SetPaylineThickness(VERTICAL_PAYLINE_WIDTH);
				}
				else
				{
					paylineRenderer.SetPaylineThickness(REGULAR_PAYLINE_WIDTH);
				}

				paylineRenderer.Reset();
				paylineRenderer.CreatePayline(winningLineInfo);

				winningLineInfo.SetAllWinningSymbolsToAnimate();

				SetMessageText(winningLineInfo.text, winningLineInfo.payboxColor);

				if (!bUseConstantPaylineCycleRate)
				{
					fPaylineCycleTimerDelay = winningLineInfo.GetLongestAnimationInPayline();
				}

				// The scatter result uses paylineIndex -1, so it stays on screen twice as long as
				// a normal line.
				float fDelay = (winningLineInfo.paylineIndex == -1) ? (fPaylineCycleTimerDelay * 2.0f) : fPaylineCycleTimerDelay;

				pSprite_PaylineCycleTimer.ClearActionsQueue();

				pSprite_PaylineCycleTimer.QueueDummyAction(fCurrentTime, fDelay);
			}
				
			// Evaluated even with no winning lines; the index check keeps the broadcast from
			// reading an empty list.
			if (bBroadcastLineInfo && (iCurrentWinningLineIndex < pCurrentWinningLines.Size()))
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
		}
		
		public override void UpdatePaylineCycle()
		{
			// Sets the thickness for the line the base cycle is about to show next, since the base
			// method creates that line after this check.
			if (bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete() && 
				iCurrentWinningLineIndex >= 0 && pCurrentWinningLines.Size() > 0 &&
				(iCurrentWinningLineIndex + 1) < pCurrentWinningLines.Size())
			{
				WinningLineInfo futureWinningLineInfo = pCurrentWinningLines[iCurrentWinningLineIndex + 1];

				if ((futureWinningLineInfo.paylineIndex % NUM_REGULAR_PAYLINES) != 0)
				{
					paylineRenderer.SetPaylineThickness(VERTICAL_PAYLINE_WIDTH);
				}
				else
				{
					paylineRenderer.SetPaylineThickness(REGULAR_PAYLINE_WIDTH);
				}
			}
						
			//Perform the normal cycle logic
			base.UpdatePaylineCycle();
		}
		
		public override void SetPaylinePayout(PhantomArrayList<HydraSymbol> paylineSymbols, int payline)
		{
			// Three candidate pays are worked out (all wilds, first symbol with wild substitution,
			// mixed "any symbol" run) and only the largest one is paid.
			int iRunningSymbolMultiplier = 1;
			WinningLineInfo pResult = new WinningLineInfo();
			long iResultCount = 0;
			int normalBalanceWildCount = 1;
			int wildCount = 0;
			int iWinningDifferentSymbolsInARow = 1;
			bool bPayingOutForSpecificSymbol = false;

			//Start with the first symbol, and assume 1 wild at most
			HydraSymbol symToCheck = paylineSymbols[0];
			HydraSymbol symToCheckDifferentSymbols = paylineSymbols[0];
			HydraSymbol symWithWinningPay = paylineSymbols[0];
			
			// wildCount only grows while the checked symbol is still the leading wild, so it
			// counts the leading run of wilds.
			if (symToCheck.SymbolIsWild())
			{
				wildCount = 1;
			}
							
			// Check to see if the first symbol is really a wild, or a tall symbol that is treated as a wild.
			for (int k = 1; k < paylineSymbols.Size(); k++)
			{
				if (paylineSymbols[k].GetIndex() == symToCheck.GetIndex() ||
					symToCheck.SymbolIsTallSymbol(paylineSymbols.At(k).GetIndex()))
				{
					normalBalanceWildCount++;
					
					if (symToCheck.SymbolIsWild())
					{
						wildCount++;
					}
				}
				// Checks to see if the current symbol is a wild, and a certain symbol is counting as the wild
				else if (paylineSymbols[k].SymbolIsWild() && symToCheck.WildsCountAsThis())
				{
					normalBalanceWildCount++;
					
					if (symToCheck.SymbolIsWild())
					{
						wildCount++;
					}
				}
				else if (symToCheck.SymbolIsWild() && paylineSymbols[k].WildsCountAsThis())
				{
					// A leading wild takes on the first later symbol that wilds may stand for, and
					// counting continues as that symbol.
					symToCheck = paylineSymbols[k];
					normalBalanceWildCount++;
				}
				else
				{
					break;
				}
			}
			
			// this is a completely separate check from the 'Count' above.
			// here we are checking to see if the reels match different symbols, we only need to count the
			// number of different symbols that show up on the reels regardless of wild symbols or how
			// many symbols show up next to each other.
			for (int k = 1; k < paylineSymbols.Size(); k++)
			{				
				if (symToCheckDifferentSymbols.SymbolCountsAsSymbol(paylineSymbols[k].GetIndex()) ||
					 paylineSymbols[k].SymbolIsWild())
				{						
					iWinningDifferentSymbolsInARow++;
				}
				else if (symToCheckDifferentSymbols.SymbolIsWild() && paylineSymbols[k].WildsCountAsThis())
				{
					iWinningDifferentSymbolsInARow++;
					symToCheckDifferentSymbols = paylineSymbols[k];
				}
				else
				{
					break;
				}
			}

			long iPayWithWildCount = 0,
				iPayWithSymbol = 0,
				iPayWithDifferentSymbolsInARow = 0;

			int iPayWithWildCountMultiplier = 1,
				iPayWithSymbolMultiplier = 1,
				iPayWithDifferentSymbolsInARowMultiplier = 1;

			if (symToCheck.IsScatterSymbol() == false)
			{
				// When the whole line is wild the multiplier stays 1 unless the symbol asks for a
				// multiplier on top of max pay.
				if (paylineSymbols.Size() == wildCount && paylineSymbols[0].GetUsesMultiplierWithMaxPay() == false)
				{
					iPayWithWildCountMultiplier = 1;
				}
				else
				{
					iPayWithWildCountMultiplier = GetWildOnlyMultiplier(paylineSymbols, wildCount);
				}
					
				if (paylineSymbols.Size() == normalBalanceWildCount && symToCheck.GetUsesMultiplierWithMaxPay() == false)
				{
					iPayWithSymbolMultiplier = 1;
				}
				else
				{
					iPayWithSymbolMultiplier = GetMultiplierForPayline(paylineSymbols, normalBalanceWildCount);
				}
					
				if (paylineSymbols.Size() == iWinningDifferentSymbolsInARow && symToCheckDifferentSymbols.GetUsesMultiplierWithMaxPay() == false)
				{
					iPayWithDifferentSymbolsInARowMultiplier = 1;
				}
				else
				{
					iPayWithDifferentSymbolsInARowMultiplier = GetMultiplierForPayline(paylineSymbols, iWinningDifferentSymbolsInARow);
				}

				iPayWithDifferentSymbolsInARow = symToCheckDifferentSymbols.GetAnySymbolPay(iWinningDifferentSymbolsInARow) *
												iPayWithDifferentSymbolsInARowMultiplier;
				
				// A wild never earns the symbol pay here; its pay comes through the wild-count
				// branch instead.
				if (symToCheck.SymbolIsWild() == false)
				{
					iPayWithSymbol = symToCheck.GetSymbolPay(normalBalanceWildCount) * iPayWithSymbolMultiplier;
				}

				if (wildCount > 0)
				{
					iPayWithWildCount = paylineSymbols[0].GetSymbolPay(wildCount) * iPayWithWildCountMultiplier;
				}

				//Result owed to player for winning line
				//(Determine the best line to give the player)
				if (iPayWithWildCount > iPayWithSymbol && iPayWithWildCount > iPayWithDifferentSymbolsInARow)
				{
					iRunningSymbolMultiplier = iPayWithWildCountMultiplier;
					iResultCount = iPayWithWildCount;
					pResult.AddWinningSymbol(paylineSymbols[0].GetIndex());
					pResult.SetWinningHydraSymbol(paylineSymbols[0]);
					pResult.winningSymbolCount = wildCount;
					symWithWinningPay = paylineSymbols[0];
				}
				else if (iPayWithSymbol > 0 && iPayWithSymbol > iPayWithDifferentSymbolsInARow)
				{
					iRunningSymbolMultiplier = iPayWithSymbolMultiplier;
					iResultCount = iPayWithSymbol;
					pResult.AddWinningSymbol(symToCheck.GetIndex());
					pResult.SetWinningHydraSymbol(symToCheck);
					pResult.winningSymbolCount = normalBalanceWildCount;
					symWithWinningPay = symToCheck;
				}
				else if (iPayWithDifferentSymbolsInARow > 0)
				{
					iRunningSymbolMultiplier = iPayWithDifferentSymbolsInARowMultiplier;
					iResultCount = iPayWithDifferentSymbolsInARow;
					pResult.AddWinningSymbol(symToCheckDifferentSymbols.GetIndex());
					pResult.SetWinningHydraSymbol(symToCheckDifferentSymbols);
					pResult.winningSymbolCount = iWinningDifferentSymbolsInARow;
					symWithWinningPay = symToCheckDifferentSymbols;
					// Marks that the mixed-symbol run won, which suppresses the extra wild event
					// below.
					bPayingOutForSpecificSymbol = true;
				}
			}

			if (iResultCount > 0)
			{
				// Grab the multiplier for this payline
				int iMultiplier = 1;

				// Regular lines use the shared multiplier; colossal lines ask the attached
				// delegate, which must be set before any colossal line can win.
				if ((payline % NUM_REGULAR_PAYLINES) == 0)
				{
					iMultiplier = GetMultiplierForPayout();
				}
				else
				{
					iMultiplier = GetColossalReelMultiplierForPayout(payline);
				}

				pResult.iReelSet = iReelSetID;
				pResult.SetSymbolsInPayline(paylineSymbols);
				pResult.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
				pResult.paylineIndex = payline;
				// Example: pay 20, multiplier 2, bet per line 5 gives 200 credits.
				pResult.creditsWon = iResultCount * iMultiplier * m_iBetPerLine;
				// The line number shown to the player is 1-based.
				pResult.text = GetLinePayTextForPayline(payline + 1, pResult.creditsWon, iRunningSymbolMultiplier * iMultiplier);
				pResult.payboxColor = GetPaylineColor(pResult);

				//Broadcast a scorepaid event if we're not calculating a freespin offset.
				if (bCalculatingFreeSpinWinOffset == false)
				{
					// When the wild-only pay ties the symbol pay, an extra line-pay event is sent
					// for the wild run as well.
					if (bPayingOutForSpecificSymbol == false && iPayWithWildCount == iPayWithSymbol && wildCount > 0)
					{
						SlotEventDispatcher.Broadcast(new SlotEventLinePay(paylineSymbols[0].GetSymbolRank(), wildCount, true));
					}

					SlotEventDispatcher.Broadcast(new SlotEventLinePay(symWithWinningPay.GetSymbolRank(), pResult.winningSymbolCount, true));
				}

				AddWinningLine(pResult);
			}
		}

		public void AttachGetColossalReelMultiplierForPayoutDelegate(DelegateGetColossalReelMultiplierForPayout delegateMethod)
		{
			getColossalReelMultiplierForPayout = delegateMethod;	
		}

		protected virtual int GetColossalReelMultiplierForPayout(int iPaylineID)
		{
			// Throws if no delegate has been attached via
			// AttachGetColossalReelMultiplierForPayoutDelegate.
			return getColossalReelMultiplierForPayout(iPaylineID);
		}

		/// <summary>
		/// Sets the thickness of the paylines.
		/// </summary>
		/// <param name="fThickness">Thickness of the payline.</param>
		public void SetPaylineThickness(float fThickness)
		{
			paylineRenderer.SetPaylineThickness(fThickness);
		}

		/// <summary>
		/// Sets whether the winning lines are sorted numerically.
		/// </summary>
		/// <param name="bSortNumerically">If set to <c>true</c> b sort numerically.</param>
		public void SetSortLinesNumerically(bool bSortNumerically)
		{
			bSortLinesNumerically = bSortNumerically;
		}

		/// <summary>
		/// Sets the width of the paybox.
		/// </summary>
		/// <param name="fWidth">Font width.</param>
		public void SetDrawWithinWidthForMessageFont(float fWidth)
		{
			SetMessageDrawWithinWidth(fWidth);
		}

		/// <summary>
		/// Resorts the winning paylines. Unless 'bSortLinesNumerically' is toggled on,
		/// the regular paylines are placed before the colossal paylines.
		/// </summary>
		/// <returns>The re sort winning lines.</returns>
		/// <param name="pList_Lines">Winning lines to sort.</param>
		public override PhantomArrayList<WinningLineInfo> ReSortWinningLines(
		  PhantomArrayList<WinningLineInfo> pList_Lines)
		{
			if (bSortLinesNumerically)
			{
				return base.ReSortWinningLines(pList_Lines);
			}


			// A stable split: regular lines first, then colossal lines, each keeping its incoming
			// order.
			PhantomArrayList<WinningLineInfo> pList_Result = new PhantomArrayList<WinningLineInfo>();

			for (int i = 0; i < pList_Lines.Size(); i++)
			{
				if ((pList_Lines.At(i).paylineIndex % NUM_REGULAR_PAYLINES) == 0)
				{
					pList_Result.Add(pList_Lines.At(i));
				}
			}

			for (int i = 0; i < pList_Lines.Size(); i++)
			{
				if ((pList_Lines.At(i).paylineIndex % NUM_REGULAR_PAYLINES) != 0)
				{
					pList_Result.Add(pList_Lines.At(i));
				}
			}

			return pList_Result;
		}
		
		/// <summary>
		/// Scans the reels for a scatter symbol, pays for every instance of a scatter symbol.
		/// Calls the scatter event.
		/// </summary>
		/// <param name="totalBet">Number of credits bet.</param>
		/// <param name="doingFreeSpins">If set to <c>true</c> the scatter is worth free rounds.</param>
		public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
		{
			if (bIgnoreScatterPayout == true)
			{
				return;
			}
			
			// Index -1 means no scatter found yet; the first scatter seen fixes which symbol's
			// rules and pay apply.
			HydraSymbol scatterSymbol = new HydraSymbol(-1, null, 0.0f, 0.0f);
			HydraSymbol pHydraSymbol;
			
			int numScatters = 0;
			PhantomArrayList<HydraSymbol> pList_ScatterSymbols;
			pList_ScatterSymbols = new PhantomArrayList<HydraSymbol>();
			
			bool bFound = false;
			bool bCancelSearch = false;
			for (int i = 0; i < GetNumberOfReels(); i++)
			{
				bFound = false;
				
				// Rows 1 to iVisibleRowCount are the visible ones; row 0 is skipped.
				for (int j = 1; j < pListReels[i].iVisibleRowCount + 1; j++)
				{
					pHydraSymbol = GetHydraSymbolImage(i, j);
					
					if (pHydraSymbol.IsScatterSymbol() == true)
					{
						if (scatterSymbol.GetIndex() == -1)
						{
							scatterSymbol = GetHydraSymbolImage(i, j);
						}
						
						// Adjacency is only enforced by symbols that require it; once the search
						// is cancelled, later scatters are no longer collected.
						if (scatterSymbol.ScatterPayMustBeAdjacent() == false || bCancelSearch == false)
						{
							pList_ScatterSymbols.Add(GetHydraSymbolImage(i,j));

							if (bFound == false)
							{
								bFound = true;
								numScatters++;	
							}
							else if (scatterSymbol.CountOneScatterPerReel() == false)
							{
								numScatters++;		
							}
						}
						else
						{
							//Break out of the search for scatters
							break;
						}
					}
				}
				
				// The hidden scatter is used once and then cleared, so it only stands in for the
				// first reel with no visible scatter.
				if (nHiddenScatterSymbols > 0 &&
					scatterSymbol.GetIndex() == -1 &&
					pHiddenScatterSymbol.GetIndex() != -1)
				{
					scatterSymbol = pHiddenScatterSymbol.Clone(false);
					pHiddenScatterSymbol = new HydraSymbol(-1, null, 0.0f, 0.0f);
				}
				
				if (scatterSymbol.GetIndex() != -1)
				{
					// For adjacent-only scatters the scan stops at the first reel without one.
					if (scatterSymbol.ScatterPayMustBeAdjacent() == true && (bFound == false || bCancelSearch == true))
					{
						break;
					}
				}
				else if (i == 0)
				{
					// Cancel the search if the first reel does not contain a scatter, scatters must be adjacent in this case.
					bCancelSearch = true;
				}
			}
			
			// Pay for scatters if a scatter symbol was found.
			if (scatterSymbol.GetIndex() != -1)
			{							
				// Hidden scatters count toward the pay; the pay is scaled by total bet, not by bet
				// per line.
				long iScatterValue = scatterSymbol.GetSymbolPay(numScatters + nHiddenScatterSymbols) * totalBet * GetMultiplierForPayout();
				if (iScatterValue > 0)
				{
					WinningLineInfo result = new WinningLineInfo();
				
					result.SetWinningHydraSymbol(scatterSymbol);
					result.SetSymbolsInPayline(pList_ScatterSymbols);
					result.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					result.paylineIndex = -1;
					result.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f); // Default pink
					result.creditsWon = iScatterValue;
					result.winningSymbolCount = pList_ScatterSymbols.Size();
					result.ClearWinningSymbols();
                    result.AddWinningSymbol(scatterSymbol.GetIndex());

					// Mark all symbols of this index as symbols of interest
					for (int iReel = 0; iReel < pListReels.Size(); ++iReel)
					{
						for (int iRow = 1; iRow <= pListReels[iReel].iVisibleRowCount; ++iRow)
						{
							if (GetSymbolImageIndex(iReel, iRow) == scatterSymbol.GetIndex())
							{
								result.AddSymbolOfInterest(iReel, iRow);
							}
						}
					}

					result.text = GetLinePayTextForPayline(-1, iScatterValue, GetMultiplierForPayout());
					
					AddWinningLine(result);
					
					SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numScatters, doingFreeSpins, result.creditsWon));
				}
			}
		}

		/// <summary>
		/// Allows you to set a hidden scatter symbol,
		/// which counts towards giving more scatter symbols that are visible.
		/// </summary>
		public virtual void SetScatterSymbolImage(HydraSymbol pScatterSymbol)
		{
			pHiddenScatterSymbol = pScatterSymbol;
		}

		/// <summary>
		/// Keeps scatter from paying after free spins are finished.     
		/// </summary>
		/// <param name="bIgnore">Ignore Scatter payout if set to <c>true</c> b ignore.</param>
		public virtual void IgnoreScatterPayoutAfterFreeSpins(bool bIgnore)
		{
			bIgnoreScatterPayout = bIgnore;
		}
		
	}	
}
