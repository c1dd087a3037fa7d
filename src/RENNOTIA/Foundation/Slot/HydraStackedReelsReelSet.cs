/*
 * Runs a reel set in which some reels are stacked, each made of several sub-reels that are spun,
 * stopped and cheated one by one. Reels are flagged through SetReelIsStacked after
 * SetNumberOfReels has sized the flag array; each stacked branch casts the reel to
 * HydraStackedSlotReel and loops over its sub-reels. A sub-reel's stop comes from the math model,
 * the stored reel stops or a cheat stop. Stopping staggers the sub-reels by a set delay. Cheat
 * stops are kept per reel as one entry per sub-reel, with -1 meaning none.
 */
using System;
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot 
{
	public class HydraStackedReelsReelSet : HydraReelSet 
	{
		#region Reel Specialties

		/// <summary>
		/// One flag per reel; unflagged reels take the base class paths.
		/// </summary>
		private bool[] bIsStackedReel;
		/// <summary>
		/// Extra delay per sub-reel when a stacked reel stops: with a delay of 1000 and three
		/// sub-reels they stop at 1000, 1050 and 1100.
		/// </summary>
		private float fStopDelayBetweenStackedReels = 50.0f;

		public HydraStackedReelsReelSet() : base()
		{}

		// Called after all reels have been set
		public override void SetNumberOfReels( int nReels )
		{
			base.SetNumberOfReels( nReels );
			// Reallocating clears earlier flags, so SetReelIsStacked must be called after this.
			bIsStackedReel = new bool[nReels];
		}

		public void SetReelIsStacked( int reel )
		{
			bIsStackedReel[reel] = true;
		}

		public bool IsReelStacked( int reel ) 
		{
			return bIsStackedReel[reel];
		}

		public void StopStackedReel( int iReelID, int iSubReel, float fDelay ) 
		{
			(pListReels[iReelID] as HydraStackedSlotReel).StopStackedReel( iSubReel, fDelay );
		}

		// NOTE: This function should match the base version except for all the slot reel related stuff
		public override void SpinAllReels( float firstReelSpinDuration, PhantomMathModel mathModel ) 
		{
			if (GetIsActive())
			{
				// main differences between game cubes is the animation and this loop
				float spinStartTime = PhantomUtil.PhantomGetTimeMS();
				bOKToStopSpinning = false;
				for ( int reel=0; reel<pListReels.Size(); reel++ )
				{
					// Insta-spin puts each reel straight at its stop with SetReelPosition instead
					// of starting a spin.
					if (m_bInstaSpinsEnabled)
					{
						if (IsReelStacked(reel))
						{
							for ( int subreel=0; subreel < (pListReels[reel] as HydraStackedSlotReel).GetNumberOfStackedReels(); subreel++ )
							{
								// call base version of SpinReel() as opposed to "middle" SpinReel() which does most of the work for this derived version
								HydraSlotReel pReel = (pListReels[reel] as HydraStackedSlotReel).GetSubReel(subreel);
								if (bEvaluatePayoutsInMathModel)
								{
									// When payouts are evaluated in the math model, the stops are
									// already in iReelStops, indexed by the sub-reel's own
									// slot-reel ID rather than by reel.
									pReel.SetReelPosition( iReelStops[pReel.GetSlotReelID()] );
								}
								else
								{
									pReel.SetReelPosition( mathModel.GetNextReelStop( iReelSetID, reel ) );
								}
							}
						}
						else
						{
							pListReels[reel].SetReelPosition( mathModel.GetNextReelStop( iReelSetID, reel ) );
						}
					}
					else
					{
						// For a plain reel this is the stop unless a cheat overrides it; for a
						// stacked reel it is replaced for each sub-reel below.
						int nextStop = mathModel.GetNextReelStop( iReelSetID, reel );
						if ( bCheatNextSpin ) 
						{
							nextStop = iCheatReelStops[reel][0];
						}
						if ( IsReelStacked( reel ) ) 
						{
							for ( int subreel=0; subreel < (pListReels[reel] as HydraStackedSlotReel).GetNumberOfStackedReels(); subreel++ )
							{
								HydraSlotReel pReel = (pListReels[reel] as HydraStackedSlotReel).GetSubReel(subreel);
								if (bEvaluatePayoutsInMathModel)
								{
									nextStop = iReelStops[pReel.GetSlotReelID()];
								}
								else
								{
									nextStop = mathModel.GetNextReelStop( iReelSetID, reel );
								}
								if ( bCheatNextSpin )
								{
									// A cheat stop wins over both sources and is read per
									// sub-reel, matching the arrays sized in InitCheatVariables.
									nextStop = iCheatReelStops[reel][subreel];
								}
								pReel.SpinReel( spinStartTime, GetReelSpinDuration( reel ), nextStop, iSpinDirection );
							}
						}
						else
						{
							pListReels[reel].SpinReel( spinStartTime, GetReelSpinDuration( reel ), nextStop, iSpinDirection );
						}
					}
				}
				
				ResetCheatVariables();

				// A positive duration also schedules the first unlocked reel to stop.
				if (firstReelSpinDuration > 0)
				{
					StopFirstReel( firstReelSpinDuration );
				}
			}
		}

		public override HydraSymbol GetHydraSymbolImage( int reel, int row ) 
		{
			// main differences between game cubes is the drawing of more than 1 symbol (rows are now drawn backwards)
			if ( IsReelStacked(reel) && !pListReels[reel].IsDoneSpinning() ) 
			{ 
				int iSubReel = (pListReels[reel] as HydraStackedSlotReel).GetWhichRowToUseOnStackedReel(row);
				// Sub-reel row-1 is used, so row 0 must not reach this point.
				HydraSlotReel pReel = (pListReels[reel] as HydraStackedSlotReel).GetSubReel(row-1); // NOTE: row should always be > 0
				int iStop;
				if (!pReel.GetIsReelLocked())
				{
					// Reads the symbol the sub-reel will land on, e.g. final stop 18, row offset 3
					// and 20 stops give strip entry 1; a clone is returned.
					iStop = pReel.iReelStrip[( pReel.iFinalReelStop + iSubReel ) % ( pReel.GetNumberOfStops() )];
					return pReel.pListSymbols[iStop].Clone(false);
				}
				else
				{
					return pListReels[reel].GetReelSymbol(row);
				}
			}
			
			return base.GetHydraSymbolImage( reel, row );
		}
			
		/// <summary>
		/// Stops only the first reel that is not locked, then returns. For a stacked reel each
		/// unlocked sub-reel gets a staggered delay; a locked sub-reel adds nothing to the stagger.
		/// </summary>
		protected virtual void StopFirstReel( float firstReelSpinDuration ) 
		{
			// only zipping one reel, the first one found that can be stopped
			for ( int reel = 0; reel < pListReels.Size(); reel++ ) 
			{
				// Stop the reels that are stacked first
				if ( bIsStackedReel[reel] && ( (pListReels.At(reel) as HydraStackedSlotReel).GetIsReelLocked() == false ))
				{
					int subReel;
					float stopSubReelDelay = 0;
					for ( subReel = 0; subReel < (pListReels[reel] as HydraStackedSlotReel).GetNumberOfStackedReels(); subReel++ )
					{
						HydraSlotReel pReel = (pListReels.At(reel) as HydraStackedSlotReel).GetSubReel(subReel);
						if(pReel.GetIsReelLocked() == false)
						{						
							pReel.Stop( firstReelSpinDuration+stopSubReelDelay );
							stopSubReelDelay += fStopDelayBetweenStackedReels;
						}
					}
					break;
				}
				else if (pListReels.At(reel).GetIsReelLocked() == false) 
				{
					pListReels.At(reel).Stop( firstReelSpinDuration );
					break;
				}
			}
		}

		#region cheating

		public override void CheatShiftReel( int reel, int symbolsToShift, float fLastYPosition)
		{
			if( IsReelStacked( reel ) )
			{
				PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();
				for(int n = 0; n < (pListReels.At(reel) as HydraStackedSlotReel).GetNumberOfStackedReels(); n++)
				{
					PhantomRect rect = (pListReels.At(reel) as HydraStackedSlotReel).GetSubReel(n).GetClipRect();
					if(rect.Contains(mousePos))
					{
						float y = mousePos.y - fLastYPosition;
						
						// Moves under 0.025 either way are ignored; otherwise the step count is
						// the truncated quotient, so a drag of 0.06 shifts 2 stops.
						if(y >= 0.025f || y <= -0.025f)
						{
							int ssteMove = (int)(y / 0.025f);
							HydraSlotReel aReel = GetSubSlotReel(reel,n);
							int val = aReel.GetReelPositionWithOffset(ssteMove);
							aReel.SetReelPosition(val);
							
							// After a shift, every reel's current position becomes its cheat stop,
							// not just the shifted reel's.
							for ( int iReelID = 0; iReelID < pListReels.Size(); iReelID++ )
							{
								SetCheatReelStopToCurrentReelPosition( iReelID );
							}
						}
					}
				}				
			}
			else
			{
				base.CheatShiftReel( reel, symbolsToShift, fLastYPosition);
			}
		}
		
		protected override void InitCheatVariables()
		{
			base.InitCheatVariables();
			// Relies on the outer iCheatReelStops array and nReels from the base class, and on the
			// stacked flags already being set.
			for ( int reel = 0; reel <nReels; reel++ )
			{
				int iStackedReels = 1;
				if (bIsStackedReel[reel])
				{
					iStackedReels = ((pListReels.At(reel) as HydraStackedSlotReel).GetNumberOfStackedReels());					
				}
				iCheatReelStops[reel] = new int[iStackedReels];
				for ( int iSubReel = 0; iSubReel < iStackedReels; iSubReel++ )
				{
					// -1 marks a sub-reel with no cheat stop.
					iCheatReelStops[reel][iSubReel] = -1;
				}
			}
		}
		
		public override void SetReelsToCheatCurrentReelPositions() 
		{
			bCheatNextSpin = true;
			for ( int reel = 0; reel < pListReels.Size(); reel++ ) 
			{
				if (IsReelStacked(reel))
				{
					for ( int subreel=0; subreel < (pListReels.At(reel) as HydraStackedSlotReel).GetNumberOfStackedReels(); subreel++ )
					{
						HydraSlotReel pReel = (pListReels.At(reel) as HydraStackedSlotReel).GetSubReel(subreel);
						iCheatReelStops[reel][subreel] = pReel.GetReelPosition();
						// Each sub-reel's stop is passed to the stacked reel itself, not to the
						// sub-reel.
						if ( iCheatReelStops[reel][subreel]!=-1 )
						{
							(pListReels.At(reel) as HydraStackedSlotReel).SetReelToCheat( iCheatReelStops[reel][subreel] );
						}
					}
				}
				else
				{
					iCheatReelStops[reel][0] = pListReels.At(reel).GetReelPosition();
					if ( iCheatReelStops[reel][0]!=-1 )
					{
						pListReels.At(reel).SetReelToCheat( iCheatReelStops[reel][0] );
					}
				}
			}
			// When payouts are evaluated in the math model, the model is told the cheat stops too.
			if (bEvaluatePayoutsInMathModel)
			{
				TellMathModelCheatStops();
			}
		}

		public override void SetReelsToCheat() 
		{
			bCheatNextSpin = true;
			for ( int reel=0; reel<pListReels.Size(); reel++ ) 
			{
				if (IsReelStacked(reel))
				{
					for ( int subreel=0; subreel < (pListReels.At(reel) as HydraStackedSlotReel).GetNumberOfStackedReels(); subreel++ )
					{
						GetSubSlotReel(reel,subreel).SetReelToCheat( iCheatReelStops[reel][subreel] );
					}
				}
				else if ( iCheatReelStops[reel][0]!=-1 ) 
				{
					pListReels.At(reel).SetReelToCheat( iCheatReelStops[reel][0] );
				}
			}
			if (bEvaluatePayoutsInMathModel)
			{
				TellMathModelCheatStops();
			}
		}

		protected override void SetCheatReelStopToCurrentReelPosition( int reel ) 
		{
			if (IsReelStacked(reel))
			{
				for ( int subreel=0; subreel < (pListReels.At(reel) as HydraStackedSlotReel).GetNumberOfStackedReels(); subreel++ )
				{
					HydraSlotReel pReel = (pListReels.At(reel) as HydraStackedSlotReel).GetSubReel(subreel);
					iCheatReelStops[reel][subreel] = pReel.GetReelPosition();
				}
			}
			else
			{
				base.SetCheatReelStopToCurrentReelPosition(reel);
			}
		}
		#endregion

		protected HydraSlotReel GetSubSlotReel( int reel, int subReel )
		{
			return (pListReels.At(reel) as HydraStackedSlotReel).GetSubReel(subReel);
		}

		public override void StopReel(int iReelID, float delay ) 
		{
			// Unlike StopFirstReel, this also stops locked sub-reels, and every sub-reel adds to
			// the stagger.
			if (bIsStackedReel[iReelID])
			{
				int subReel;
				float stopSubReelDelay = 0;
				for ( subReel = 0; subReel < (pListReels.At(iReelID) as HydraStackedSlotReel).GetNumberOfStackedReels(); subReel++ )
				{
					HydraSlotReel pReel = (pListReels.At(iReelID) as HydraStackedSlotReel).GetSubReel(subReel);
					pReel.Stop( delay+stopSubReelDelay );
					stopSubReelDelay += fStopDelayBetweenStackedReels;
				}
			}
			else
			{
				base.StopReel(iReelID, delay);
			}
		}

		#region basic getters and setters
		/// <summary>
		/// Changes the stagger used by StopReel and StopFirstReel from its default of 50.
		/// </summary>
		public virtual void SetDelayBetweenStackedReels(float fStopDelay)
		{
			fStopDelayBetweenStackedReels = fStopDelay;
		}
		#endregion
		
		#endregion
	}					
}
