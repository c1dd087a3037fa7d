/*
 * Prepares this five-reel game's own state before its assets load, then sets up its math model and
 * queues its asset-bundle loading. InitPreAssetVariables sets line and bet counts around the base
 * setup, picks an ambient track, and fills the screen positions, prize tables and selection flags
 * for the Mad Hatter, Queen of Hearts and free-spins intro features. Positions are fractions of
 * the screen; the Mad Hatter buttons show this by dividing pixel x values by 1280. InitMathModel
 * maps symbol ids to image indices and hands that map to the math model before the model builds
 * its variables, weight tables and pick tables.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	/// <summary>
	/// Slot engine game class for the 'Alice in Wonderland 2 (Alice's Mad Tea Party)' slot game in the tablet OBDEREL library.
	/// </summary>
	public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
	{
		//
		// Public member functions
		//

		//
		// InitPreAssetVariables()
		//
		public override void InitPreAssetVariables()
		{
			m_iNumberOfPaylines = 30;
			// The payline count is set before the base setup runs, and the bet count below is
			// copied from it only after the base returns, so the bet count takes whatever payline
			// value stands at that point.
			base.InitPreAssetVariables();
			animatingSymbolCount = AMTP_SYMBOL_COUNT;
			m_iFeatureBet = 20;
			m_iNumberOfPaycharts = 12;
			// The integer overload of Random.Range excludes its upper bound, so the track index is
			// 0 or 1.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			
			// randomize the music.
			iCurrentAmbientMusicTrack = UnityEngine.Random.Range(0,2);
			
			// 'Top left assets'
			pRect_TopLeftTeapotRespin		= new PhantomRect(0.2734375f, 0.016666668f, 0.18515626f, 0.23472223f);
			pRect_TopLeftTeapotFree			= new PhantomRect(0.1328125f, 0.016666668f, 0.18515626f, 0.23472223f);
			
			// Coordinates for the Mad Hatter, which appear while running him.
			for( int i = 0; i < 10; i++ ){
				// Buttons sit 79 pixels apart from x = 331.5 on a 1280-wide screen: button 0 is at
				// about 0.259 and button 9 at (331.5 + 711) / 1280 ≈ 0.814, all at one height.
				pPoints_MadHatterButtonCoords[i] = new PhantomPoint( (331.5f + (79.0f * (float)i))/1280.0f, 0.17986111f );
			}
			pPoints_MadHatterCupCakeCoords[0] = new PhantomPoint(0.25742188f, 0.060416665f);
			pPoints_MadHatterCupCakeCoords[1] = new PhantomPoint(0.28554687f, 0.06736111f );
			pPoints_MadHatterCupCakeCoords[2] = new PhantomPoint(0.31523436f, 0.060416665f);
			pPoints_MadHatterCupCakeCoords[3] = new PhantomPoint(0.48710936f, 0.059027776f);
			pPoints_MadHatterCupCakeCoords[4] = new PhantomPoint(0.5222656f,  0.05625f    );
			pPoints_MadHatterCupCakeCoords[5] = new PhantomPoint(0.70625f,    0.050694443f);
			pPoints_MadHatterCupCakeCoords[6] = new PhantomPoint(0.7421875f,  0.03125f    );
			
			// The prize list gets seven 0 entries, then 1, 1 and 2, ten in all, one for each
			// button position and selection flag. The value list gets ten zeros.
			pList_MadHatterPrizes = new PhantomArrayList<int>();
			pList_MadHatterPrizeValues = new PhantomArrayList<long>();
			for(int i=0;i<7;i++){
				pList_MadHatterPrizes.Add(0);
				pList_MadHatterPrizeValues.Add(0);
			}
			pList_MadHatterPrizes.Add(1);
			pList_MadHatterPrizes.Add(1);
			pList_MadHatterPrizes.Add(2);
			
			pList_MadHatterPrizeValues.Add(0);
			pList_MadHatterPrizeValues.Add(0);
			pList_MadHatterPrizeValues.Add(0);
			
			for( int i = 0; i < 10; i++ ){
				bHasMadHatterPrizeBeenSelected[i] = false;
			}

			
			//
			// QUEEN OF HEART PRIZES START
			//
			pPoints_QueenCardCoords[0] = new PhantomPoint( 0.033203125f, 0.14097223f );
			pPoints_QueenCardCoords[1] = new PhantomPoint( 0.17382812f, 0.14097223f );
			pPoints_QueenCardCoords[2] = new PhantomPoint( 0.31523436f, 0.14097223f );
			pPoints_QueenCardCoords[3] = new PhantomPoint( 0.45507812f, 0.14097223f );
			
			pPoints_QueenCardTurnCoords[0] = new PhantomPoint( 0.2328125f,   0.13819444f);
			pPoints_QueenCardTurnCoords[1] = new PhantomPoint( 0.3734375f,   0.13819444f);
			pPoints_QueenCardTurnCoords[2] = new PhantomPoint( 0.51484376f,  0.13819444f);
			pPoints_QueenCardTurnCoords[3] = new PhantomPoint( 0.6546875f,   0.13819444f);
			
			pPoints_QueenCardFlagCoords[0] = new PhantomPoint(0.26757812f, 0.13819444f);
			pPoints_QueenCardFlagCoords[1] = new PhantomPoint(0.40820312f, 0.13819444f);
			pPoints_QueenCardFlagCoords[2] = new PhantomPoint(0.54960936f, 0.13819444f);
			pPoints_QueenCardFlagCoords[3] = new PhantomPoint(0.6894531f,  0.13819444f);
			
			pPoints_QueenCardFontCoords[0] = new PhantomPoint(0.28867188f, 0.072222225f);
			pPoints_QueenCardFontCoords[1] = new PhantomPoint(0.42929688f, 0.072222225f);
			pPoints_QueenCardFontCoords[2] = new PhantomPoint(0.57070315f, 0.072222225f);
			pPoints_QueenCardFontCoords[3] = new PhantomPoint(0.71054685f, 0.072222225f);
			
			pPoints_QueenCardFontGreyCoords[0] = new PhantomPoint(0.22890624f, 0.097222224f);
			pPoints_QueenCardFontGreyCoords[1] = new PhantomPoint(0.36953124f, 0.097222224f);
			pPoints_QueenCardFontGreyCoords[2] = new PhantomPoint(0.5109375f,  0.097222224f);
			pPoints_QueenCardFontGreyCoords[3] = new PhantomPoint(0.6507813f,  0.097222224f);
			
			// Three prizes of 50 and one of 250 give four entries, one for each card position set
			// above, and the suit list holds suits 0 to 3 in card order.
			for(int i=0;i<3;i++){
				pList_QueenPrizes.Add(50);
			}
			pList_QueenPrizes.Add(250);
			
			pList_QueenCardSuit.Add(0);
			pList_QueenCardSuit.Add(1);
			pList_QueenCardSuit.Add(2);
			pList_QueenCardSuit.Add(3);
			
			// Builds a 5 by 4 grid of wild-overlay flags, all cleared, one inner array per outer
			// index.
			for( int i = 0; i < 5; i ++ ){
				bQueenWildOverlayPositions[i] = new bool[4];
				for( int j = 0; j < 4; j++){
					bQueenWildOverlayPositions[i][j] = false;
				}
			}
				
			//
			// QUEEN OF HEART PRIZES END
			//
			
			//
			// FREESPINS INTRO START
			//
			
			// Coordinate of the center of the slot.
			pPoint_FSCurtainsOnScreen		= SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType);
			
			// Calulates the coordinates of the offscreen assets.
			pPoint_FSCurtainsOffScreen		= new PhantomPoint(pPoint_FSCurtainsOnScreen.x, 	pPoint_FSCurtainsOnScreen.y - 0.8333333f );
			// The credits-won panel keeps the same 0.2778 y offset from the curtains both on and
			// off screen, so the two stay aligned while moving between the two positions.
			pPoint_FSCreditsWonOnScreen		= new PhantomPoint(pPoint_FSCurtainsOnScreen.x, 	pPoint_FSCurtainsOnScreen.y - 0.2777778f );
			pPoint_FSCreditsWonOffScreen	= new PhantomPoint(pPoint_FSCurtainsOffScreen.x, 	pPoint_FSCurtainsOffScreen.y - 0.2777778f );
			pPoint_FSTallyFrameOnScreen		= new PhantomPoint(pPoint_FSCurtainsOnScreen.x, 	pPoint_FSCurtainsOnScreen.y + 0.06944445f );
			// The tally frame's off-screen point is taken from the on-screen curtain centre,
			// 0.9028 the other way in y, not from the curtains' off-screen point.
			pPoint_FSTallyFrameOffScreen	= new PhantomPoint(pPoint_FSCurtainsOnScreen.x, 	pPoint_FSCurtainsOnScreen.y + 0.9027778f );
			
			// Nine idle positions are added in a fixed order, so list indices correspond to these
			// entries.
			pList_IdleCoords.Add(new PhantomPoint(0.50078124f,  0.1388889f ));
			pList_IdleCoords.Add(new PhantomPoint(0.0625f,      0.16736111f));
			pList_IdleCoords.Add(new PhantomPoint(0.346875f,    0.16736111f));
			pList_IdleCoords.Add(new PhantomPoint(0.9375f,      0.16736111f));
			pList_IdleCoords.Add(new PhantomPoint(0.93789065f,  0.13472222f));
			pList_IdleCoords.Add(new PhantomPoint(0.77382815f,  0.13472222f));
			pList_IdleCoords.Add(new PhantomPoint(0.031640626f, 0.13472222f));
			pList_IdleCoords.Add(new PhantomPoint(0.3703125f,   0.22569445f));
			pList_IdleCoords.Add(new PhantomPoint(0.21484375f,  0.2013889f ));
			
			//
			// FREESPINS INTRO END
			//
		} // InitPreAssetVariables
		
		//
		// InitMathModel()
		//
		public override void InitMathModel()
		{		
			// Set up symbol and symbol bitmap info
			int[] piSymbolsToImageIndices = new int[248];

			// Symbol ids 8 to 18 map to images 1 to 11 and id 42 to image 12. Any other id in the
			// 248-entry array keeps the default 0 and so shares image 0 with symbol 0.
			piSymbolsToImageIndices[8]		= 1;
			piSymbolsToImageIndices[9]		= 2;
			piSymbolsToImageIndices[10]		= 3;
			piSymbolsToImageIndices[11]		= 4;
			piSymbolsToImageIndices[12]		= 5;
			piSymbolsToImageIndices[13]		= 6;
			piSymbolsToImageIndices[14]		= 7;
			piSymbolsToImageIndices[15]		= 8;
			piSymbolsToImageIndices[16]		= 9;
			piSymbolsToImageIndices[17]		= 10;
			piSymbolsToImageIndices[18]		= 11;
			piSymbolsToImageIndices[0]		= 0;
			piSymbolsToImageIndices[42]		= 12;
			
			// Initialize the math model
			mathModel.SetSymbolImageIndices( piSymbolsToImageIndices );
			// The image map is passed in first, then the model builds its variables, weight
			// tables, free-spin picks and respin picks in that order.
			mathModel.InitMathVars();
			mathModel.InitWeightTables();
			mathModel.InitFSPicks();
			mathModel.InitReSpinPicks();
		} // InitMathModel


		//
		// AddInitAssetBundlesMethods()
		//
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
            // The base methods are queued first, so this game's InitAssetBundles coroutine comes
            // after them in the init queue.
            InitCoroutineQueue.Add(InitAssetBundles(), 164);
		} // AddInitAssetBundlesMethods
	}
}
