/// <summary>
/// Place to control a set of reels that spin as one unit
/// </summary>
namespace RENNOTIA.Foundation.Slot
{
	public class HydraLinkedReelSet : HydraReelSet
	{
		private int iNextReelStop;
		
		public HydraLinkedReelSet() : base()
		{
		}

		/// <summary>
		/// Stops the reel. Sets a delay, after which the reel will stop.
		/// </summary>
		/// <param name="iReelID">Which reel to stop.</param>
		/// <param name="delay">The delay in ms to stop the reel.</param>
		public override void StopReel(int iReelID, float delay)
		{
			// Every reel in the set stops together, so iReelID is ignored.
			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).Stop(delay);
			}
		}

		/// <summary>
		/// Randomizes the reel stops.
		/// </summary>
		public override void RandomizeReels()
		{
			// Only reel 0 is randomized and the others copy its position, so the set always shows
			// a single shared stop.
			pListReels.At(0).RandomizePosition();
			
			for (int i = 1; i <  pListReels.Size(); i++)
			{
				pListReels.At(i).SetReelPosition( pListReels.At( 0 ).GetReelPosition() );
			}
		}

		/// <summary>
		/// Shift Reel by [symbolsToShift]
		/// WARNING: DO NOT USE THIS FUNCTION AFTER YOU SPIN!
		/// </summary>
		/// <param name="reel" >Which reel to shift</param>
		/// <param name="symbolsToShift" >How far to shift reel</param>
        public override void CheatShiftReel(int reel, int symbolsToShift, float fLastYPosition)
		{
			// The shift is measured from the given reel, and then every reel is moved to that same
			// stop.
			int reelStop = pListReels[reel].GetReelPositionWithOffset(symbolsToShift);
			
			for (int i = 0; i < pListReels.Size() ; i++)
			{				
				pListReels.At(i).SetReelPosition(reelStop);
			}

			for (int j = 0; j < pListReels.Size(); j++)
			{
				SetCheatReelStopToCurrentReelPosition(j);
			}	
		}

		/// <summary>
		/// Spins the reel, using the MathModel to determine the next reel stop
		/// </summary>
		/// <param name="iReelID">Which reel to spin.</param>
		/// <param name="fTimeToStartSpinning" >The time in ms when the reel should start spinning.</param>
		/// <param name="mathModel">Math model to use to determine the reel stop.</param>     
		public override void SpinReel(int iReelID, float fTimeToStartSpinning, PhantomMathModel mathModel)
		{
			if (bIsActive == true)
			{
				bOKToStopSpinning = false;
				
				// Uses the stop chosen by the last SpinAllReels call; mathModel is not consulted
				// here.
				pListReels.At(iReelID).SpinReel(fTimeToStartSpinning, 
				                           GetReelSpinDuration(iReelID),
				                           iNextReelStop, 
				                           iSpinDirection);
			}
		}

		/// <summary>
		/// Spins the reels, evaluating the math model only once, to determine the next reel stop.
		/// </summary>
		/// <param name="firstReelSpinDuration">The time to stop the first reel.</param>     
		/// <param name="mathModel">Math model to use.</param>     
		public override void SpinAllReels(float firstReelSpinDuration, PhantomMathModel mathModel)
		{			
			// The math model is asked once, for reel 0, and that stop is used by every reel.
			iNextReelStop = mathModel.GetNextReelStop(iReelSetID, 0);

			if (bIsActive == true)
			{
				bOKToStopSpinning = false;
				
				for (int i = 0; i < pListReels.Size(); i++)
				{
					int reelStopToUse = iNextReelStop;

					if (bCheatNextSpin == true)
					{						
						// Cheat stops are read per reel, so in a cheat spin the reels can stop
						// apart.
						reelStopToUse = iCheatReelStops[i][0];
					}
					
					if (m_bInstaSpinsEnabled == true)
					{
						pListReels[i].SetReelPosition(reelStopToUse);
					}
					else
					{
						pListReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS(), 
					                           GetReelSpinDuration(i), 
					                           reelStopToUse, 
					                           ReelSpinDirections.FORWARDS);	
					}
					
				}

				// Cheat state is cleared after one use so it only affects this spin.
				ResetCheatVariables();
				
				if (firstReelSpinDuration > 0.0f)
				{
					for (int j = 0; j < pListReels.Size(); j++)
					{
						if (pListReels.At(j).GetIsReelLocked() == false)
						{
							pListReels.At(j).Stop(firstReelSpinDuration);							
						}
					}
				}
			}
		}
}
}
