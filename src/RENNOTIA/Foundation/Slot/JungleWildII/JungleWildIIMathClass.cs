/*
 * Abstract slot math base that keeps saved stop positions and wild flags for seven reels and
 * leaves reel probabilities and pays to subclasses. Positions for reels 0–3 are captured from the
 * live reels, and RandomizeFreeSpinReels later applies them to reels flagged wild.
 */
using System;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.JungleWildII
{
	public abstract class JungleWildIIMathClass : PhantomMathModel 
	{
		protected enum BonusMethodTypes { 
							FourSymbolsMatchANDThreeScatteredBonus,
							FourSymbolsMatchWithoutScatteredBonus,
							ThreeScatteredBonusONLY,
							COUNT };	
							
		protected enum WildPositions { 
							OneAndTwo,
							OneAndThree,
							OneAndFour,
							OneAndFive,
							TwoAndThree,
							TwoAndFour,
							TwoAndFive,
							ThreeAndFour,
							ThreeAndFive,
							FourAndFive,
							COUNT };	
													
		/// <summary>
		/// One weight table per bonus method, indexed by casting BonusMethodTypes to int.
		/// </summary>
		protected PhantomWeightTable[] pwtWildPositions = new PhantomWeightTable[(int)BonusMethodTypes.COUNT];
		protected bool[] bWildReels = new bool[7];
		protected int[] iReelPositions = new int[7];

		public abstract void InitReelProbs(SlotReel[] slotReels);
		public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels, int iFSMethodType);
		public abstract void SetFreeSpinReelProbs(SlotReel[] slotReels, int iFSMethodType, bool bInitFreeSpins);
		public abstract void InitSymbolPays(int[,] symbolPays);			
		
		protected void SetFourMatchingSymbolsSavedReels(SlotReel[] slotReels)
		{
			// Only reels 0–3 are saved; slotReels must hold at least four reels.
			for (int iReel = 0; iReel < 4; iReel++)
				iReelPositions[iReel] = slotReels[iReel].GetReelPosition();
		}
		
		protected void RandomizeFreeSpinReels(SlotReel[] slotReels, int iFreeSpinMethodType)
		{
			for (int iReel = 0; iReel < 7; iReel++)  
			{ 
				// Reels 4–6 always get a fresh stop; reels 0–3 keep saved stops except in the
				// scatter-only bonus.
				if ((iReel > 3) 
				|| (iFreeSpinMethodType == (int)BonusMethodTypes.ThreeScatteredBonusONLY))
					iReelPositions[iReel] = UnityEngine.Random.Range(0, slotReels[iReel].GetNumberOfStops()); 
				
				if (bWildReels[iReel])
				{	
					slotReels[iReel].SetReelPosition(iReelPositions[iReel]);
					// Clearing the flag stops a later call from reapplying the position unless the
					// reel is flagged again.
					bWildReels[iReel] = false;
				}
			} 			
		}		
	}
}
