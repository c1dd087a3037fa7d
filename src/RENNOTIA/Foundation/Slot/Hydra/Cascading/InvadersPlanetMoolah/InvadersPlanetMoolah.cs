/*
 * Runs the big-win presentation and the reel math for a cascading slot game. The celebrations
 * class is given its sprites, font and sounds through its Set and Add methods. StartBigWin and
 * StopBigWin then queue timed fades, moves and animations on those sprites, which Update advances
 * and DrawWinMeterCelebrations renders each frame. The math class loads reel probabilities into
 * two slots, main and free, and draws cascade symbols, full-reel-wild decisions and bonus triggers
 * from per-reel weight tables. Reel-set indexes and symbol IDs come from the constants class at
 * the end.
 */
using UnityEngine;
using System;

using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Cascading;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	public class InvadersPlanetMoolahCelebrations : HydraCascadingCelebrations
	{
		protected PhantomSprite	pSprite_BigWinText;
		protected PhantomSprite pSprite_BigWinMeter;
		protected PhantomSprite	pSprite_WinMeterText;
		protected PhantomSprite	pSprite_ScreenDarkener;

		protected PhantomSample	pSample_BaseBangup;
		protected PhantomSample	pSample_BaseStinger;
		protected PhantomSample	pSample_BigWinMusic;
		protected PhantomSample	pSample_BigWinBangup;
		protected PhantomSample	pSample_BigWinStinger;

		public InvadersPlanetMoolahCelebrations(bool showingCash)
			: base(showingCash)
		{
			
		}
		
		/// <summary>
		/// Only level 1 gets a reachable threshold of 25. Slot 2 holds 1E+24, so in practice the
		/// big win fires from level 1 alone.
		/// </summary>
		protected override void InitThresholdLevels()
		{
			fThresholds[1] = 25.0f;
			
			// Push the top level out of reach.
			fThresholds[2] = 1E+24f;
		}
		
		/// <summary>
		/// Every celebration level uses the counter loop, whatever level is asked for.
		/// </summary>
		protected override bool IsCounterLoop(int celebrationLevel)
		{
			return true;
		}
		
		/// <summary>
		/// Builds the meter text sprite with empty text, centred in the rect and kept within its
		/// width. It starts fully faded; UpdateWinAmount fills in the text and StartBigWin fades it
		/// in.
		/// </summary>
		public void SetWinMeterFont( PhantomFont pFont, PhantomRect pRect )
		{
			pSprite_WinMeterText = new PhantomSprite();
			pSprite_WinMeterText.CreateFromText(string.Empty, pFont);
			pSprite_WinMeterText.SetMidPosition( pRect.Center() );
			pSprite_WinMeterText.SetDrawWithinWidth( pRect.w );
			pSprite_WinMeterText.SetFadeLevel( 0.0f );
		}
		
		public void SetBangup( PhantomSample pSample )
		{
			pSample_BaseBangup = pSample;
		}
		
		public void SetStinger( PhantomSample pSample )
		{
			pSample_BaseStinger = pSample;
		}		
		
		/// <summary>
		/// The same stinger is returned for every level, set by SetStinger.
		/// </summary>
		protected override PhantomSample GetStinger( int iCelebrationLevel )
		{
			return pSample_BaseStinger;
		}
		
		protected override float GetCounterLoopBeatTime( int celebrationLevel )
		{
			return 0.0f;
		}
		
		/// <summary>
		/// The same bangup is returned for every level, set by SetBangup.
		/// </summary>
		protected override PhantomSample GetCounterLoop( int iCelebrationLevel )
		{
			return pSample_BaseBangup;
		}		
		
		/// <summary>
		/// StartBigWin and StopBigWin call this sprite with no null check, so AddBigWinGraphic,
		/// AddBigWinMeter, AddScreenDarkener and SetWinMeterFont must all run before a big win
		/// starts.
		/// </summary>
		public void AddBigWinGraphic( AnimatingTileMap pAnimTileMap, PhantomRect pRect )
		{
			pSprite_BigWinText = new PhantomSprite();
			pSprite_BigWinText.CreateFromAnimatingTileMap( pAnimTileMap );
			pSprite_BigWinText.SetMidPosition( pRect.Center() );
			pSprite_BigWinText.SetFadeLevel( 0.0f );
		}
		
		public void AddBigWinMeter( AnimatingTileMap pAnimTileMap, PhantomRect pRect )
		{
			pSprite_BigWinMeter = new PhantomSprite();
			pSprite_BigWinMeter.CreateFromAnimatingTileMap( pAnimTileMap );
			pSprite_BigWinMeter.SetMidPosition( pRect.Center() );
			pSprite_BigWinMeter.SetFadeLevel( 0.0f );
		}
		
		public void AddScreenDarkener( PhantomTexture pTexture )
		{
			pSprite_ScreenDarkener = new PhantomSprite();
			pSprite_ScreenDarkener.CreateFromPhantomTexture( pTexture );
			// The darkener is centred at (0.5, 0.5), scaled by 15 and tinted opaque black. It
			// starts invisible, and StartBigWin only fades it up to 0.5.
			pSprite_ScreenDarkener.SetMidPosition( new PhantomPoint(0.5f, 0.5f) );
			pSprite_ScreenDarkener.SetScale( 15.0f );
			pSprite_ScreenDarkener.SetColor( new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f) );
			pSprite_ScreenDarkener.SetFadeLevel( 0.0f );
		}
		
		public void AddBigWinSamples( PhantomSample pBangupSample, PhantomSample pStingerSample, PhantomSample pMusicSample )
		{
			pSample_BigWinMusic 	= pMusicSample;
			pSample_BigWinBangup	= pBangupSample;
			pSample_BigWinStinger	= pStingerSample;
		}
		
		/// <summary>
		/// Fires when the base rule says so, or when GetPayoutThreshold puts the cascade's total
		/// winnings against the total bet at level 1 or higher.
		/// </summary>
		public override bool CheckIfShouldFireBigWin()
		{
			bool bShouldUpdate = base.CheckIfShouldFireBigWin();

			int iPayoutThreshold = GetPayoutThreshold( GetTotalBetAmount() , lTotalWinningsInCascade );			

			if (iPayoutThreshold >= 1)
			{
				bShouldUpdate = true;
			}
			
			return bShouldUpdate;
		}
		
		/// <summary>
		/// Queues a timeline starting at now, t. At t the win amount hides, the award animation
		/// starts, and the darkener fades from 0 to 0.5 over 250 ms. At t+250 the title and meter
		/// appear and animate, and the meter text fades in over 250 ms from t+750. The title then
		/// hides after its animation length, taken as end frame / 16 seconds. For example, end
		/// frame 48 gives 3000 ms, so the title hides at t+3250.
		/// </summary>
		public override void StartBigWin()
		{
			base.StartBigWin();
			
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			
			if (pSprite_WinAmount != null)
			{
				pSprite_WinAmount.QueueFade( fCurTime, 1.0f, 0.0f, 0.0f );
			}
			
			if (pMainAreaAward_Sprite[1] != null)
			{
				pMainAreaAward_Sprite[1].QueueStartAnimation( fCurTime );
			}
			
			pSprite_ScreenDarkener.QueueFade( fCurTime, 0.0f, 0.5f, 250.0f );
			fCurTime += 250.0f;
			
			pSprite_BigWinText.QueueFade( fCurTime, 0.0f, 1.0f, 0.0f );
			pSprite_BigWinText.QueueStartAnimation( fCurTime );

			pSprite_BigWinMeter.QueueFade( fCurTime, 0.0f, 1.0f, 0.0f );
			pSprite_BigWinMeter.QueueStartAnimation( fCurTime );
			
			pSprite_WinMeterText.QueueFade( fCurTime + 500, 0.0f, 1.0f, 250.0f );
			
			fCurTime += 1000.0f * (((float)pSprite_BigWinText.GetAnimatingTileMap().GetEndFrame()) / 16.0f);
			
			pSprite_BigWinText.QueueFade( fCurTime, 1.0f, 0.0f, 0.0f );
		}		

		/// <summary>
		/// The counter loop starts only if the loop and both big-win sounds exist; it is passed 125
		/// as its third argument. The bangup is then moved to the music's current playback position
		/// so the two stay in step.
		/// </summary>
		public override void StartBigWinSamples()
		{
			if (pSample_BigWinMusic != null)
			{
				pSample_BigWinMusic.Loop();
			}
			
			if ( (m_pSlotCounterLoop != null) && (pSample_BigWinBangup != null) && (pSample_BigWinStinger != null) )
			{
				m_pSlotCounterLoop.Start( pSample_BigWinBangup, pSample_BigWinStinger, 125 );
			}
			
			if ( (pSample_BigWinMusic != null) && (pSample_BigWinBangup != null) )
			{
				pSample_BigWinBangup.SetCurrentPosMS( pSample_BigWinMusic.GetCurrentPosMS() );
			}
		}
		
		public override void StopBigWinSamples()
		{
			if (pSample_BigWinMusic != null)
			{
				pSample_BigWinMusic.Stop();
			}
			m_pSlotCounterLoop.Stop();
		}

		/// <summary>
		/// Clearing each sprite's queue first drops any steps StartBigWin left pending, such as the
		/// title's timed fade-out. Fades start from the current fade level so nothing jumps.
		/// </summary>
		public override void StopBigWin()
		{
			base.StopBigWin();
			
			float fCurTime = PhantomUtil.PhantomGetTimeMS();
			
			PhantomPoint pBigPos = pSprite_BigWinMeter.GetMidPosition();
			// Both meter sprites shift by 0.19736843 on y over 500 ms. At t+300 they vanish and
			// are moved back to their saved positions, so a later StartBigWin finds them where
			// they started.
			PhantomPoint pBigPosAdjusted = new PhantomPoint( pBigPos.x, pBigPos.y + 0.19736843f );
			
			PhantomPoint pWinPos = pSprite_WinMeterText.GetMidPosition();
			PhantomPoint pWinPosAdjusted = new PhantomPoint( pWinPos.x, pWinPos.y + 0.19736843f );
			
			// Clear everything.
			pSprite_ScreenDarkener.QueueFade( fCurTime, pSprite_ScreenDarkener.GetFadeLevel(), 0.0f, 250.0f) ;

			if (pMainAreaAward_Sprite[1] != null)
			{
				pMainAreaAward_Sprite[1].QueueStopAnimation( fCurTime );
			}
			
			pSprite_BigWinText.ClearActionsQueue();
			pSprite_BigWinText.QueueFade( fCurTime, pSprite_BigWinText.GetFadeLevel(), 0.0f, 0.0f );
			pSprite_BigWinText.QueueStopAnimation( fCurTime );
			
			pSprite_BigWinMeter.ClearActionsQueue();
			pSprite_BigWinMeter.QueueMove( fCurTime, pBigPos, pBigPosAdjusted, 500.0f );
			
			pSprite_WinMeterText.ClearActionsQueue();
			pSprite_WinMeterText.QueueMove( fCurTime, pWinPos, pWinPosAdjusted, 500.0f );
			
			// Show the normal win celebrations.
			fCurTime += 300.0f;
			
			if (pSprite_WinAmount != null)
			{
				pSprite_WinAmount.QueueFade( fCurTime, 0.0f, 1.0f, 250.0f );
			}
			
			pSprite_BigWinMeter.QueueFade( fCurTime, pSprite_BigWinMeter.GetFadeLevel(), 0.0f, 0.0f );
			pSprite_BigWinMeter.QueueMove( fCurTime, pBigPosAdjusted, pBigPos, 250.0f );
			
			pSprite_WinMeterText.QueueFade( fCurTime, pSprite_WinMeterText.GetFadeLevel(), 0.0f, 0.0f );
			pSprite_WinMeterText.QueueMove( fCurTime, pWinPosAdjusted, pWinPos, 500.0f );
		}		
		
		/// <summary>
		/// After the base update, the meter text shows the accumulator's current value as a credits
		/// string. It uses the penny denomination and passes whether bet per line is under 100
		/// along with the bet per line itself.
		/// </summary>
		protected override void UpdateWinAmount()
		{
			base.UpdateWinAmount( );
			
			if (pSprite_WinMeterText != null)
			{
				pSprite_WinMeterText.SetText( PhantomSlotUtil.GetCreditsString( m_Accumulator_winAmount.GetCurrentValue(), SlotMachineDenominations.PENNY, true, false, (m_iBetPerLine < 100), m_iBetPerLine) );
			}
		}
		
		// No actual celebrations for the main area.
		protected override void HandleMainAreaCelebrations()
		{
		}
		
		/// <summary>
		/// Each extra sprite is advanced only if its setup method has been called; unset sprites
		/// are skipped.
		/// </summary>
		public override void Update()
		{			
			base.Update();

			if (pSprite_ScreenDarkener != null)
			{
				pSprite_ScreenDarkener.Update();
			}
			
			if (pSprite_BigWinMeter != null)
			{
				pSprite_BigWinMeter.Update();
			}
			
			if (pSprite_BigWinText != null)
			{
				pSprite_BigWinText.Update();
			}

			if (pSprite_WinMeterText != null)
			{
				pSprite_WinMeterText.Update();
			}
		}
		
		/// <summary>
		/// The darkener is drawn first, then the meter, title and meter text. The base celebrations
		/// are drawn last.
		/// </summary>
		public override void DrawWinMeterCelebrations()
		{
			if (pSprite_ScreenDarkener != null)
			{
				pSprite_ScreenDarkener.Draw();
			}
			
			if (pSprite_BigWinMeter != null)
			{
				pSprite_BigWinMeter.Draw();
			}

			if (pSprite_BigWinText != null)
			{
				pSprite_BigWinText.Draw();
			}
			
			if (pSprite_WinMeterText != null)
			{
				pSprite_WinMeterText.Draw();
			}

			base.DrawWinMeterCelebrations();			
		}
	};
	
	/// <summary>
	/// Reel probabilities live in iReelProbs, where index 0 is the main set and index 1 is the
	/// free-spin set, matching REELSET_MAIN and REELSET_FREE.
	/// </summary>
	public abstract class InvadersPlanetMoolahMathClass : HydraCascadingMathClass
	{
		public const int	REEL_COUNT = 5;	
		public const int	MAIN_FULL_REEL_WILD_HEIGHT = 7;
		public const int	FREE_FULL_REEL_WILD_HEIGHT = 8;
	
		// Added WTs for Cascade Game for now.
		protected	PhantomWeightTable[]	pwtMainCascadeReelArray;
		/// <summary>
		/// Like the main table, this array is indexed by reel number and gives one weight table per
		/// reel.
		/// </summary>
		protected	PhantomWeightTable[]	pwtFreeCascadeReelArray;
		/// <summary>
		/// Each reel's table yields ID 1 when that reel should turn fully wild; see
		/// GetShouldWeDoFullReelWild.
		/// </summary>
		protected 	PhantomWeightTable[]	pwtMainFullReelWildFeatureArray;
		protected 	PhantomWeightTable[]	pwtFreeFullReelWildFeatureArray;
		
		// How often should we get a free games trigger.
		protected	PhantomWeightTable		pwtMysterBonusTrigger;

		/// <summary>
		/// Only the outer two-slot array is made here; CreateReelProbs and CreateFreeSpinReelProbs
		/// fill the slots.
		/// </summary>
		public InvadersPlanetMoolahMathClass()
		{
			// Reel set two is for free spins.
			iReelProbs = new int[ 2 ][][];
		}
		
		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}		

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}
		
		/// <summary>
		/// Values are copied into the existing inner arrays rather than replacing them, so any
		/// caller holding arrays from GetReelProbsForSet sees the new values. The existing arrays
		/// must be at least as large as the loaded ones.
		/// </summary>
		protected override void SetReelProbs( bool bDoingFreeSpins )
		{
			if (bDoingFreeSpins)
			{
				int[][] iFreeReelProbs = mathLoader.GetReelProbs("Free");
				for (int c = 0; c < iFreeReelProbs.Length; c++)
				{
					for (int d = 0; d < iFreeReelProbs[c].Length; d++)
					{
						iReelProbs[1][c][d] = iFreeReelProbs[c][d];
					}
				}
			}
			else
			{
				int[][] iMainReelProbs = mathLoader.GetReelProbs("Main");
				for (int c = 0; c < iMainReelProbs.Length; c++)
				{
					for (int d = 0 ; d < iMainReelProbs[c].Length; d++)
					{
						iReelProbs[0][c][d] = iMainReelProbs[c][d];
					}
				}
			}
		}		
		
		/// <summary>
		/// Pays for the game's 14 symbols come from pay array 0. The caller's table is then filled
		/// for MAX_SYMBOL_COUNT symbols across m_iNumberOfReels reels, so it must be at least that
		/// size.
		/// </summary>
		public override void InitSymbolPays( int[][] slotGameSymbolPays )
		{
			int[][] symbolPays;

			symbolPays = mathLoader.GetSymbolPayArray( 0 );
			for ( int j = 0; j < InvadersPlanetMoolahSlotEnums.SYMBOL_COUNT; ++j )
			{
				AddSymbolPay( j, symbolPays[ j ] );
			}

			for ( int j = 0; j < MAX_SYMBOL_COUNT; ++j )
			{
				for ( int k = 0; k < m_iNumberOfReels; ++k )
				{
					slotGameSymbolPays[ j ][ k ] = GetSymbolPay( j, k );
				}
			}
		}
		
		public virtual int[][] GetReelProbsForSet( int iSet )
		{
			return iReelProbs[iSet];
		}
		
		/// <summary>
		/// Draws a random symbol ID from the given reel's cascade table. An unknown reel set
		/// returns -1.
		/// </summary>
		public int GetNextCascadeSymbol( int iReelSet, int iReel )
		{
			if (iReelSet == InvadersPlanetMoolahSlotEnums.REELSET_MAIN)
			{
				return pwtMainCascadeReelArray[iReel].GetRandomID();
			}
			else if (iReelSet == InvadersPlanetMoolahSlotEnums.REELSET_FREE)
			{
				return pwtFreeCascadeReelArray[iReel].GetRandomID();
			}
			
			return (-1);
		}
		
		/// <summary>
		/// An unknown reel set never triggers a full-reel wild.
		/// </summary>
		public bool GetShouldWeDoFullReelWild( int iReelSet, int iReel )
		{
			if (iReelSet == InvadersPlanetMoolahSlotEnums.REELSET_MAIN)
			{
				return (pwtMainFullReelWildFeatureArray[iReel].GetRandomID() == 1);
			}
			else if (iReelSet == InvadersPlanetMoolahSlotEnums.REELSET_FREE)
			{
				return (pwtFreeFullReelWildFeatureArray[iReel].GetRandomID() == 1);
			}
			
			return false;
		}		
		
		/// <summary>
		/// The bonus triggers when the weight table draws ID 1.
		/// </summary>
		public bool GetShouldWeDoRandomFreeSpins()
		{
			return (pwtMysterBonusTrigger.GetRandomID() == 1);
		}
		
		/// <summary>
		/// Gives the reel its set's cascade weight table for that reel number. An unknown set ID
		/// leaves the reel unchanged.
		/// </summary>
		public override void AttachMathToReel( int iSetID, int iReelNumber, HydraSlotReel reel )
		{
			if (iSetID == InvadersPlanetMoolahSlotEnums.REELSET_MAIN)
			{
				(reel as HydraCascadingSlotReel).AttachCascadeSymbolWeightTable( pwtMainCascadeReelArray[ iReelNumber ] );
			}
			else if (iSetID == InvadersPlanetMoolahSlotEnums.REELSET_FREE)
			{
				(reel as HydraCascadingSlotReel).AttachCascadeSymbolWeightTable( pwtFreeCascadeReelArray[ iReelNumber ] );
			}
		}		
		
		/// <summary>
		/// The symbol ID is ignored, and a new array is built on every call.
		/// </summary>
		public int[] GetAnySymbolPay( int iSymbolID )
		{
			// Only five of a kind pays, regardless of the symbol.
			return new int[]{ 0, 0, 0, 0, 10 };
		}
	}	
	
	/// <summary>
	/// The reel-set IDs double as indexes into the math class's iReelProbs and select its cascade
	/// tables.
	/// </summary>
	public class InvadersPlanetMoolahSlotEnums
	{
		public const int REELSET_MAIN = 0;
		public const int REELSET_FREE = 1;
		
		public const int REELSET_COUNT = 2;
		
		// Symbol IDs from the Math sheet.
		public const int SYMBOL_WILD_COW			= 0;
		public const int SYMBOL_A_BUBBA				= 1;
		public const int SYMBOL_B_GRANDPA			= 2;
		public const int SYMBOL_C_SHERRIF			= 3;
		public const int SYMBOL_D_OUTHOUSE			= 4;
		public const int SYMBOL_E_JUG				= 5;
		public const int SYMBOL_F_BATHING_PIG		= 6;
		public const int SYMBOL_G_BARN				= 7;
		public const int SYMBOL_H_TRACTOR			= 8;
		public const int SYMBOL_I_TRUCK				= 9;
		public const int SYMBOL_J_ROOSTER			= 10;
		public const int SYMBOL_K_LICENSE_PLATE		= 11;
		public const int SYMBOL_L_TELEVISION		= 12;

		public const int SYMBOL_M_HAYSTACK			= 13;
		
		/// <summary>
		/// Equals the number of symbol IDs, 0 through 13, and is the loop bound in InitSymbolPays.
		/// </summary>
		public const int SYMBOL_COUNT				= 14;		
	}
}
