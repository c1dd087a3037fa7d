namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
	/// <summary>
	/// Encapsulates the paytable calculations particular to the Napoleon Josephine game.
	/// </summary>
	public class NapoleonJosephineReelSet : HydraReelSet
	{
		#region fields
			
		/// <summary>
		/// A list of all the symbol indices that pay out in reverse order on the board.
		/// </summary>
		private int [ ] symbolIndicesWithReversePays;
		
		#endregion
		
		#region constructors
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public NapoleonJosephineReelSet ( int [ ]  _symbolIndicesWithReversePays ) : base ( )
		{
			// The array is held by reference, and every reverse-pay lookup searches it. It must
			// not be null, or DoesSymbolHaveReversePayout throws.
			symbolIndicesWithReversePays = _symbolIndicesWithReversePays;
		} // end NapoleonJosephineReelSet
		
		#endregion
		
		#region methods
		
		/// <summary>
        /// This method goes through each payline alerts the UI of whats happening should any slot event call for it.
        /// </summary>
        public override void DoPaylinePayouts()
        {
            // Any-way-pay games skip both forward and reverse line evaluation, and the winning
            // lines are not re-sorted.
            if (bIsAnyWayPay)
            {
                DoAnywayPayPayouts();
                return;
            }

            for (int paylineIndex = 0; paylineIndex < pActivePaylinesShapes.Length; paylineIndex++)
            {
                // Only the first m_iPaylinesBetCount shapes are evaluated; the remaining shapes
                // fall through without work.
                if (paylineIndex < m_iPaylinesBetCount)
                {
                    // Do forward payout
                    int reelIndex;
                    PhantomArrayList<HydraSymbol> paylineSymbols = new PhantomArrayList<HydraSymbol>();
                    for (reelIndex = 0; reelIndex < pActivePaylinesShapes[paylineIndex].Length; reelIndex++)
                    {
                        // The shape entry for a reel is the row read on that reel.
                        paylineSymbols.Add(GetHydraSymbolImage(reelIndex, pActivePaylinesShapes[paylineIndex][reelIndex]));
                    }
                    // The forward win must be recorded before the reverse one. The reverse check
                    // reads the last winning line to avoid paying the same full line twice.
                    SetPaylinePayout(paylineSymbols, paylineIndex);

                    // Do reverse payout
                    paylineSymbols = new PhantomArrayList<HydraSymbol>();
                    // The reels are walked from last to first, so for 5 reels the list order is 4,
                    // 3, 2, 1, 0. This relies on every shape having an entry for each of the
                    // GetNumberOfReels() reels.
                    for (reelIndex = (GetNumberOfReels() - 1); reelIndex > -1; reelIndex--)
                    {
                        paylineSymbols.Add(GetHydraSymbolImage(reelIndex, pActivePaylinesShapes[paylineIndex][reelIndex]));
                    }
                    SetReversePayout(paylineSymbols, paylineIndex);
				}
			}
			
			// Switch around the positions of winning paylines now that we've added the reversed repays.
			pCurrentWinningLines = ReSortWinningLines(pCurrentWinningLines);
		
		} // end DoPaylinePayouts
		
		
		/// <summary>
		/// Evaluate reverse pays for a particular payline (and add them to the global list of paylines).
		/// </summary>
		/// <param name="paylineSymbols"> All the information about the symbols on this payline.</param>
		/// <param name="payline"> The index of this payline.</param>
		private void SetReversePayout(PhantomArrayList<HydraSymbol> paylineSymbols, int payline)
		{
		    PhantomArrayList<HydraSymbol> symsOnThisPayline = paylineSymbols;
		    int i;
	        // Index -1 marks that no candidate has been found yet for each kind of run.
	        HydraSymbol bestSymbol = new HydraSymbol(-1, null, 0.0f, 0.0f);
	        HydraSymbol bestWild = new HydraSymbol(-1, null, 0.0f, 0.0f);
	        HydraSymbol bestUnderWildSymbol = new HydraSymbol(-1, null, 0.0f, 0.0f);
	        bool symbolCheck = true;
	        bool wildCheck = true;
	        bool anyCheck = false;
			
			// How many of reel0 symbol are there?  May be wild, may be scatter.
	        int sCount = 0;
	        // All counts are positions from the start of the list, which is the rightmost reel.
	        int wCount = 0;
	        int aCount = 0;
			
			// Iterate through all the symbols and check if we have a match for
			// any pays or anypays.
	        for (i = 0; i < (symsOnThisPayline.Size()); ++i)
	        {
				// Pull out the current hydra symbol.
	            HydraSymbol currSymbol = symsOnThisPayline.At(i);
				
				// Try to work off of the symbol's pay.
	            if (symbolCheck)
	            {
					// We're starting a symbol pay run.
	                if (bestSymbol.GetIndex() != -1)
	                {
	                    // A run continues on the same symbol or on a part of the same tall symbol.
	                    if (currSymbol.GetIndex() == bestSymbol.GetIndex() || bestSymbol.SymbolIsTallSymbol(currSymbol.GetIndex()))
	                    {
	                        sCount++;
	                    }
	                    else if (currSymbol.SymbolIsWild() && bestSymbol.WildsCountAsThis())
	                    {
	                        // A wild extends the run only when the paying symbol accepts wilds.
	                        sCount++;
	                    }
	                    else
	                    {
	                        // Once the run breaks, symbolCheck stays false, so only an unbroken
	                        // run from the start of the list counts.
	                        symbolCheck = false;
	                    }
	                }
	                else // Starting pay run with bestSymbol.
	                {
	                    // Wilds ahead of the first real symbol do not start a symbol run. They are
	                    // counted in later through sCount = i + 1.
	                    if (!(currSymbol.SymbolIsWild()))
	                    {
	                        if (!(currSymbol.IsScatterSymbol()))
	                        {
	                            if (currSymbol.HasNormalPay())
	                            {
                                    // The symbol check runs before the wild check in each
                                    // iteration, so wCount holds only the wilds at earlier
                                    // positions. Leading wilds are allowed only if this symbol
                                    // accepts them.
                                    if ((wCount == 0) || (currSymbol.WildsCountAsThis()))
	                                {
	                                    // This includes the leading wilds. Example: W W A gives
	                                    // sCount = 3 at i = 2.
	                                    sCount = (i + 1);
	                                    bestSymbol = symsOnThisPayline.At(i);
	                                }
	                                else
	                                {
	                                    symbolCheck = false;
	                                }
	                            }
	                            else
	                            {
	                                symbolCheck = false;
	                            }
	                        }
	                        else
	                        {
	                            // A scatter cannot start or continue a line pay in this direction.
	                            symbolCheck = false;
	                        }
	                    }
	                }
	            }
				// Try to run off of a wild pay.
	            if (wildCheck)
	            {
	                if (bestWild.GetIndex() != -1) // Currently paying wilds
	                {
				
		                if (currSymbol.SymbolIsWild())
		                {
		                    // The wild run continues on the same wild, on any wild when the first
		                    // wild counts wilds as itself, or on a part of a tall wild.
		                    if ((currSymbol.GetIndex() == bestWild.GetIndex()) 
		                	    || (bestWild.WildsCountAsThis()) 
		                	    || (bestWild.SymbolIsTallSymbol(currSymbol.GetIndex())))
		                	{
		                    wCount++;
		                	}
		                	else
		                	{
		                    wildCheck = false;
		                	}
		                }
		                else
		                {
		                    wildCheck = false;
		                }
	                }
	                else
	                {
	                    if (currSymbol.SymbolIsWild())
	                    {
                            // This is reached only at the first position, because a non-wild there
                            // turns wildCheck off. The value is therefore always 1.
                            wCount = (i + 1);
	                        bestWild = symsOnThisPayline.At(i);
	                    }
	                    else
	                    {
	                        wildCheck = false;
	                    }
	                }
	            }
				// Try to Run off of an anycheck
	            if (anyCheck)
	            {
	                if (bestUnderWildSymbol.GetIndex() != -1)
	                {
	                    if (bestUnderWildSymbol.SymbolCountsAsSymbol(currSymbol.GetIndex()))
	                    {
	                        aCount++;
	                    }
	                    else if (currSymbol.SymbolIsWild() && bestUnderWildSymbol.WildsCountAsThis())
	                    {
	                            aCount++;
	                    }
	                    else
	                    {
	                        anyCheck = false;
	                    }
	                }
	                else
	                {
	                    if ((!(currSymbol.SymbolIsWild()) || currSymbol.IsAnyPaySymbol()))
	                    {
	                        if (!(currSymbol.IsScatterSymbol()))
	                        {
	                            if (currSymbol.HasAnyPay())
	                            {
	                                if ((wCount == 0) || (currSymbol.WildsCountAsThis()) || (bestWild.SymbolCountsAsSymbol(currSymbol.GetIndex())))
	                                {
	                                    aCount = (i + 1);
	                                    bestUnderWildSymbol = symsOnThisPayline.At(i);
	                                }
	                                else
	                                {
	                                    anyCheck = false;
	                                }
	                            }
	                            else
	                            {
	                                anyCheck = false;
	                            }
	                        }
	                        else
	                        {
	                            anyCheck = false;
	                        }
	                    }
	                }
	            }
				
				// If all of our pay checks are off, then we've found all the best pays for this payline.
				// so we should bail out
	            if (!symbolCheck && !wildCheck && !anyCheck)
	            {
	                // No run can grow any further, so the rest of the line is skipped.
	                break;
	            }
	        }
		
			// We've got our best results, now create wins off of our findings.
	        long symPay = 0;
	        long wildPay = 0;
	        long anyPay = 0;
	
	        // A multiplier of 1 applies unless a multiplier is fetched below.
	        int symOccurances = 1;
	        int wildOccurances = 1;
	        int anyOccurances = 1;
	
			// Did we have any symbol pays
	        if (bestSymbol.GetSymbolPay(sCount) > 0)
	        {
				// Do we get multiplier credit?
	            if ((sCount != symsOnThisPayline.Size()) || (bestSymbol.GetUsesMultiplierWithMaxPay()))
	            {
		            // A run covering the whole line gets the payline multiplier only if the symbol
		            // uses a multiplier with max pay. Example: 5 of 5 reels with the flag off
		            // keeps the multiplier at 1.
		            symOccurances = GetMultiplierForPayline(symsOnThisPayline, sCount);
		        }
	
	            // Example: a pay of 50 with a multiplier of 2 gives 100.
	            symPay = bestSymbol.GetSymbolPay(sCount) * symOccurances;
	        }
	
			// Did we have any wild pays
	        if (bestWild.GetWildOnlySymbolPay(wCount) > 0)
	        {
				// Do we get Multiplier.
	            if ((wCount != symsOnThisPayline.Size()) || (bestWild.GetUsesMultiplierWithMaxPay()))
	            {
		            wildOccurances = GetWildOnlyMultiplier(symsOnThisPayline, wCount);
		        }
	            wildPay = bestWild.GetWildOnlySymbolPay(wCount) * wildOccurances;
	        }
	        if (bestUnderWildSymbol.GetAnySymbolPay(aCount) > 0)
	        {
	            if ((aCount != symsOnThisPayline.Size()) || (bestUnderWildSymbol.GetUsesMultiplierWithMaxPay()))
	            {
		            anyOccurances = GetMultiplierForPayline(symsOnThisPayline, aCount);
		        }
		        
	            anyPay = bestUnderWildSymbol.GetAnySymbolPay(aCount) * anyOccurances;
	        }
			
			// Which of the three was the highest payout?
	        if ((anyPay > 0) && (anyPay >= symPay) && (anyPay >= wildPay))
	        {
	            // Any pay wins ties against both the symbol pay and the wild pay.
	            CreateNewReversedPayline(bestUnderWildSymbol, aCount, anyOccurances, anyPay, symsOnThisPayline, payline);
	            if (bCalculatingFreeSpinWinOffset == false)
	            {
	                // No events are sent while the free-spin win offset is being calculated; the
	                // win is still recorded.
	                SlotEventDispatcher.Broadcast(new SlotEventLinePay(bestUnderWildSymbol.GetAnyPaySymbolRank(), aCount, true));
					
					// Do we bother showing the wild only animation? If they're equal...
	                if ((wildPay == anyPay) && (wCount > 0))
	                {
	                    // When the wild-only pay ties, its run is also announced so its animation
	                    // plays.
	                    SlotEventDispatcher.Broadcast(new SlotEventLinePay(bestWild.GetSymbolRank(), wCount, true));
	                }
	            }
	        }
	        else if ((symPay > 0) && (symPay >= anyPay) && (symPay >= wildPay)
	        	     && DoesSymbolHaveReversePayout(bestSymbol.GetIndex()) 
	                 && DoesPreviousPaylineAllowAReversePayOfThisSymbol(bestSymbol.GetIndex(), payline))
	        {
	            // The symbol pay wins ties against the wild pay. It is paid only for symbols on
	            // the reverse list, and only if it does not repeat a full-line forward win.
	            CreateNewReversedPayline(bestSymbol, sCount, symOccurances, symPay, symsOnThisPayline, payline);
	            if (bCalculatingFreeSpinWinOffset == false)
	            {
	                SlotEventDispatcher.Broadcast(new SlotEventLinePay(bestSymbol.GetSymbolRank(), sCount, true));
					
					// Do we show a wild animation? Where it ties the symbol pay.
	                if ((wildPay == symPay) && (wCount > 0))
	                {
	                    SlotEventDispatcher.Broadcast(new SlotEventLinePay(bestWild.GetSymbolRank(), wCount, true));
	                }
	            }
	        }
			// Was it just wild?
	        else if ((wildPay > 0) && (wildPay >= symPay) && (wildPay >= anyPay)
	         	 && DoesSymbolHaveReversePayout ( bestWild.GetIndex( ) )
	             && DoesPreviousPaylineAllowAReversePayOfThisSymbol ( bestWild.GetIndex( ), payline ) )
	        {
	            // This is reached only when the wild pay strictly beats the any pay. The same
	            // reverse-list and repeat checks apply.
	            CreateNewReversedPayline(bestWild, wCount, wildOccurances, wildPay, symsOnThisPayline, payline);
	            if (bCalculatingFreeSpinWinOffset == false)
	            {
	                SlotEventDispatcher.Broadcast(new SlotEventLinePay(bestWild.GetSymbolRank(), wCount, true));
	            }
	        }
	
		} // end SetReversePayout
		
		private bool DoesPreviousPaylineAllowAReversePayOfThisSymbol ( int _iSymbolIndex, int _iPaylineIndex )
		{
			// When this payline had a forward win, that win is the last line in the list, because
			// it is added just before the reverse check.
			WinningLineInfo pWinningLIneInfo = GetLastWinningLine ( );
			
			if ( pWinningLIneInfo == null )
			{
				return true;
			}
			
			// A win on another payline cannot overlap this one.
			if ( pWinningLIneInfo.paylineIndex != _iPaylineIndex )
			{
				return true;
			}
			
			// The reverse pay is refused only when the same symbol already paid on every reel
			// forward, since that covers the same positions. Example: 5 A forward on payline 3
			// blocks a reverse A on payline 3. A forward 3 A does not.
			return ! ( pWinningLIneInfo.GetWinningHydraSymbol ( ).GetIndex ( ) == _iSymbolIndex
					   && pWinningLIneInfo.winningSymbolCount == GetNumberOfReels ( ) );
		} // end DoesPreviousPaylineAllowAReversePayOfThisSymbol
		
		private void CreateNewReversedPayline(HydraSymbol pPayingSymbol, 
								  	int iSymbolCount, int iMultiplier, 
								  	long lCreditsWon, 
								  	PhantomArrayList<HydraSymbol> pList_PaylineSymbols, 
								  	int iPaylineIndex)
		{
			// Create a new winningLineInfo and reverse our paytables into it.
			WinningLineInfo pWinningLineInfo = new WinningLineInfo();
			
			// The symbols are stored in reverse reel order, matching isBackwardPayline.
			pWinningLineInfo.SetSymbolsInPayline(pList_PaylineSymbols);
							
			pWinningLineInfo.AddWinningSymbol(pPayingSymbol.GetIndex());
			pWinningLineInfo.SetWinningHydraSymbol(pPayingSymbol);
			pWinningLineInfo.winningSymbolCount = iSymbolCount;
			pWinningLineInfo.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
			pWinningLineInfo.paylineIndex = iPaylineIndex;
			
			// Indicate its reversed, so things are referred to as backwards in the UI through the callback.
			pWinningLineInfo.isBackwardPayline = true;
			
			// Identify a winning multiplier 
			int iRealMultiplier = 1;
		
		    // This second multiplier stacks on top of the per-run multiplier passed in.
		    if (PaylineUsesMultiplierForPayout(pList_PaylineSymbols, iPaylineIndex))
		    {
		        iRealMultiplier = GetMultiplierForPayout();
		    }
		
			// Assign our winning values to the winning line and produce and add a text to it.
			pWinningLineInfo.creditsWon = (lCreditsWon * iRealMultiplier) * m_iBetPerLine;
		    // Example for creditsWon above: 100 credits with a real multiplier of 2 and a bet per
		    // line of 5 gives 1000. The shown multiplier is both multipliers combined.
		    pWinningLineInfo.iPaylineMultiplier = iMultiplier * iRealMultiplier;
		    // Paylines are shown numbered from 1.
		    pWinningLineInfo.text = GetLinePayTextForPayline(iPaylineIndex + 1, pWinningLineInfo.creditsWon, pWinningLineInfo.iPaylineMultiplier);
		
			// Finally, check if the compositing library is actually 
			// doing anything before we add data to it.
			if (paylineRenderer != null)
			{
			    // A colour is assigned only when a payline renderer exists.
			    pWinningLineInfo.payboxColor = GetPaylineColor (pWinningLineInfo);
			}
		
			// Tell the game about our newly added reversed payline
		    AddWinningLine(pWinningLineInfo);
		} // end CreateNewReversedPayline 
		
		
		/// <summary>
		/// Checks the (potentially totally phony) dummy paylines or the normal win lines to return the
		/// last winning line in the list.
		/// </summary>
		/// <returns> Null if there were no lines to find or the last win line on the UI thread</returns>
		private WinningLineInfo GetLastWinningLine ( )
		{
			// While the free-spin offset is calculated, the dummy list is read instead of the
			// current winning lines.
			PhantomArrayList<WinningLineInfo> pList = bCalculatingFreeSpinWinOffset ? pListDummyPaylines : pCurrentWinningLines;
			
			if ( pList == null )
			{
				return null;
			}
			
			if ( pList.Size ( ) == 0 )
			{
				return null;
			}
			
			// This shouldn't ever be null, but I'll check anyway
			if ( pList.Last ( ) == null )
			{
				return null;
			}
			
			return pList.Last ( );
		} // end GetLastWinningLine
		
		
		/// <summary>
		/// Helper function returns a TRUE if _iIndex matches a symbol that pays out in both reverse and forward directions.
		/// </summary>
		private bool DoesSymbolHaveReversePayout ( int _iIndex )
		{
			int i;
			bool result = false;
			// This is a linear search; an empty array returns false for every index.
			for ( i = 0; i < symbolIndicesWithReversePays.Length; i++ )
			{
				if ( symbolIndicesWithReversePays[i] == _iIndex )
				{
					result = true;
					break;
				}
			}
			
			return result;
		} // end DoesSymbolHaveReversePayout
		
		#endregion
	} // end NapoleonJosephineReelSet
} // end RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
