/*
 * Builds the visual and input setup for this slot game. InitReelSets creates two five-reel sets
 * from the math model's reel probabilities; set 0 is made active and visible and set 1 is hidden.
 * InitPhantomSprites creates or prepares every sprite for the Cheshire Cat, Alice, Caterpillar,
 * Queen and Mad Hatter sequences and places each one at an indexed point from cl_AliceCommon;
 * almost all of them start fully faded out. InitButtons builds two pick palettes, one for the
 * Queen's soldiers and one for the Mad Hatter's teacups, and leaves both inactive. The button and
 * sprite coordinate indices line up, so a button covers the sprite it reveals.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror;


namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
    public partial class AliceEnchantedMirrorSlotGame : HydraReelSlotGame
    {
		/// <summary>
		/// Builds one five-reel set and appends it to pListReelSets. The base InitReelSet runs
		/// first, then the set is configured, filled with reels, given a renderer and initialised.
		/// reelProbs is indexed by reel, so it needs at least five rows.
		/// </summary>
		protected override void InitReelSet( int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs )
		{
			base.InitReelSet( iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs );
			
			HydraReelSet reelSet = new HydraReelSet();
			int iReelID = 0;
			// Only set 0 starts live. The same flag later controls activity, visibility and
			// line-info broadcasting, so set 1 stays hidden and silent until something else
			// changes it.
			bool isActive = (iSetID == 0);
			
			reelSet.SetNumberOfReels( 5 );
			// Both delegates point back at this game, so reel landings and payout multipliers for
			// either set are handled by the same two methods.
			reelSet.AttachHandleReelLandedEventDelegate( new HydraReelSet.DelegateHandleReelLandedEvent( this.HandleReelLandedEvent ) );
			reelSet.AttachGetMultiplierForPayoutDelegate( new HydraReelSet.DelegateGetMultiplierForPayout( this.GetMultiplierForPayout ) );
			reelSet.SetReelSetID( iSetID );
			reelSet.AttachPaylineShapes( paylines );
			reelSet.AttachPaylineColors( paylineColors );
			reelSet.SetBetPerLine( betPerLine );
			// The line bet count comes from the game's current m_iPaylinesBetCount when the set is
			// built.
			reelSet.SetPaylinesBetCount( m_iPaylinesBetCount );
			reelSet.SetShouldAnimateAllWinningSymbolsAtOnce( true );
			
			for( iReelID = 0; iReelID < 5; iReelID++ )
			{
				// Each reel gets its own probability row, reelProbs[iReelID], and the screen
				// rectangle for its column from GetRectForReel.
				AliceEnchantedMirrorSlotReel tempReel = new AliceEnchantedMirrorSlotReel( iReelID, symbols, reelProbs[ iReelID ], 3, GetRectForReel( iSetID, iReelID ) );

				// Reels in set 0 draw cascading symbols from the main list, and reels in set 1
				// from the free list. The initial symbols passed to the constructor are the same
				// array for both sets.
				tempReel.SetMasterListOfCascadingSymbols( (iSetID == 0) ? pSymbols_MainCascade : pSymbols_FreeCascade );
				tempReel.SetReelSetID( iSetID );
				// The as cast gives null if mathModel is some other type, so each reel then
				// receives a null model.
				tempReel.SetMathModel( mathModel as AliceEnchantedMirrorMathModel );
				
				tempReel.SetEffects( assetMap_Mirror.pAnim_SymbolDissolve, assetMap_Mirror.pSample_ReelSymbolsPoof, assetMap_Mirror.pSample_EnchantedMirrorsAppear );
				tempReel.SetGetNextReelDropSampleDelegate( new AliceEnchantedMirrorSlotReel.GetNextReelDropSample( assetMap_Mirror.GetNextReelDropSound ) );
				tempReel.SetReelStopSound( assetMap_Common.pSample_REEL_STOP_01 );
				
				tempReel.SetStandardReelSpinSpeed( 0.002f );
				tempReel.SetSlowDownAmount( 0.00156f );
				// All five reels share this one sample, so setting its volume on every pass has
				// the same effect as setting it once: every reel's slow-down sound plays at 0.3.
				assetMap_Common.pSample_SpinDownShort.SetVolume(0.3f);
				tempReel.SetReelSlowDownSound( assetMap_Common.pSample_SpinDownShort );
				// The insta-spin flag is copied from the game onto each reel at build time.
				tempReel.bInstaSpinsEnabled = bInstaSpinsEnabled;
				
				reelSet.Add( tempReel );
			}
			
			// GetPaylineRenderer makes a new renderer on each call, so the two sets never share
			// payline drawing state.
			reelSet.AttachPaylineRenderer( GetPaylineRenderer() );
			
			reelSet.SetIsActive( isActive );
			reelSet.SetIsVisible( isActive );
			reelSet.SetDoBroadcastLineInfo( isActive );

			// Init runs only after the reels, delegates, paylines and renderer are attached, so
			// whatever it sets up can see the complete configuration.
			reelSet.Init();
			
			// InitReelSets builds set 0 before set 1, so set 0 is appended to the list first.
			pListReelSets.Add( reelSet );
		}
		
		private HydraPaylineRenderer GetPaylineRenderer()
		{
			// Uses the shared payline and paybox drawables from the base asset map. Lines are
			// drawn 8 units thick and paybox display is turned off.
			HydraPaylineRenderer paylineRenderer = new HydraPaylineRenderer( assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable );

			paylineRenderer.SetPaylineThickness( 8 );
			paylineRenderer.SetDisplayPayboxes( false );
			
			return paylineRenderer;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			// Both sets use the main symbol list and the same payline shapes and colours; only the
			// reel probabilities differ, taken from set 0 or set 1. If mathModel is not an
			// AliceEnchantedMirrorMathModel, the as cast yields null and GetReelProbsForSet throws
			// a NullReferenceException.
			InitReelSet( 0, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), (mathModel as AliceEnchantedMirrorMathModel).GetReelProbsForSet( 0 ) );
			InitReelSet( 1, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), (mathModel as AliceEnchantedMirrorMathModel).GetReelProbsForSet( 1 ) );
		}

		/// <summary>
		/// Maps a reel index to its screen rectangle. iSetID is not read, so both reel sets occupy
		/// the same columns.
		/// </summary>
		protected PhantomRect GetRectForReel( int iSetID, int iReelID )
		{
			// The coordinate index counts down as the reel index rises: reel 0 uses 17, reel 2
			// uses 15 and reel 4 uses 13. Any other index falls to the default 1x1 rectangle at
			// the origin.
			switch( iReelID )
			{
				case 0 : return cl_AliceCommon.GetNewRect( 17 );
				case 1 : return cl_AliceCommon.GetNewRect( 16 );
				case 2 : return cl_AliceCommon.GetNewRect( 15 );
				case 3 : return cl_AliceCommon.GetNewRect( 14 );
				case 4 : return cl_AliceCommon.GetNewRect( 13 );
				default : return new PhantomRect( 0, 0, 1, 1 );
			}
		}

        public override void InitPhantomSprites()
        {
			// The base sprites are set up first, then the pickem and idle animation objects are
			// built with the same asset maps and insta-spin flag.
			base.InitPhantomSprites();



			pMirrorPickem = new AliceEnchantedMirrorPickem( assetMap_Mirror, assetMap_Common, mathModel as AliceEnchantedMirrorMathModel, bInstaSpinsEnabled );
			// The pickem formats its money text through this game's GetMoneyStringForMirrorPickem
			// delegate instead of doing its own formatting.
			pMirrorPickem.SetGetMoneyStringDelegate( new AliceEnchantedMirrorPickem.GetMoneyString( this.GetMoneyStringForMirrorPickem ) );
			
			pIdleAnims = new AliceCommonIdleAnim( assetMap_Common, bInstaSpinsEnabled );

			
			// Free-spin sprites are set up before the feature sprites below. i, j and k are shared
			// loop counters, reused by every loop that follows.
			InitFreeSpinSprites();
			
			int i = 0;
			int j = 0;
			int k = 0;
			
			// CHESIRE CAT //
			pSprite_CheshireCatBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_CheshireCatBackground );
			// The single sprites in this method are used without being created here, so they must
			// already exist. Every feature background is centred on coordinate index 19 and starts
			// hidden.
			pSprite_CheshireCatBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( 19 ) );
			pSprite_CheshireCatBackground.SetFadeLevel( 0f );
			
			pSprite_CheshireCatLickAndFly.CreateFromTileMap( assetMap_Common.pTileMap_CatLicking );
			pSprite_CheshireCatLickAndFly.SetMidPosition( cl_AliceCommon.GetMidPoint( 43 ) );
			pSprite_CheshireCatLickAndFly.SetFadeLevel( 0f );
			
			pSprite_CheshireCatStanding.CreateFromTileMap( assetMap_Common.pTileMap_CatShrug );
			pSprite_CheshireCatStanding.SetMidPosition( cl_AliceCommon.GetMidPoint( 44 ) );
			pSprite_CheshireCatStanding.SetFadeLevel( 0f );
			
			// Builds a 5 by 4 grid for the tail-whip and wild sprites, so both outer arrays need
			// at least five slots. These sprites get no position here.
			for( i = 0; i < 5; i++ )
			{
				pSprites_CheshireCatTailWhip[i] = new PhantomSprite[4];
				pSprites_CheshireCatWilds[i] = new PhantomSprite[4];
				
				for( j = 0; j < 4; j++ )
				{
					pSprites_CheshireCatTailWhip[i][j] = new PhantomSprite();
					pSprites_CheshireCatTailWhip[i][j].CreateFromTileMap( assetMap_Common.pTileMap_CatTail );
					pSprites_CheshireCatTailWhip[i][j].SetFadeLevel( 0 );
					// Only the four tail-whip sprites in group 0 are mirrored horizontally. The
					// other four groups keep their original facing.
					if(i==0){pSprites_CheshireCatTailWhip[i][j].SetHorizontalFlip( true );}
					
					pSprites_CheshireCatWilds[i][j] = new PhantomSprite();
					pSprites_CheshireCatWilds[i][j].CreateFromTileMap( assetMap_Common.pTileMap_CheshireWild );
					pSprites_CheshireCatWilds[i][j].SetFadeLevel( 0 );
				}
			}


			
			// ALICE FEATURE / ALICE WILDS //
			pSprite_AliceBonus.CreateFromTileMap( assetMap_Common.pTileMap_AliceBonus );
			pSprite_AliceBonus.SetMidPosition( cl_AliceCommon.GetMidPoint( 45 ) );
			pSprite_AliceBonus.SetFadeLevel( 0f );
			
			pSprite_AliceWildsBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_AliceBonusBackground );
			pSprite_AliceWildsBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( 19 ) );
			pSprite_AliceWildsBackground.SetFadeLevel( 0f );
			
			pSprite_WhiteFlash.CreateFromPhantomTexture( assetMap_Mirror.pTexture_BonusBackgroundFade );
			pSprite_WhiteFlash.SetMidPosition( cl_AliceCommon.GetMidPoint( 19 ) );
			pSprite_WhiteFlash.SetFadeLevel( 0f );
			
			pSprite_AliceExit.CreateFromTileMap( assetMap_Common.pTileMap_AliceExit );
			pSprite_AliceExit.SetMidPosition( cl_AliceCommon.GetMidPoint( 45 ) );
			pSprite_AliceExit.SetFadeLevel( 0f );
			
			// Each full-reel wild sprite starts hidden and gets no position here.
			for( i = 0; i < pSprites_AliceFullReelWilds.Length; i++ )
			{
				pSprites_AliceFullReelWilds[i] = new PhantomSprite();
				pSprites_AliceFullReelWilds[i].CreateFromTileMap( assetMap_Common.pTileMap_AliceWildHit );
				pSprites_AliceFullReelWilds[i].SetFadeLevel( 0f );
			}

			// One overlay per reel, centred on that reel's rectangle in set 0. Unlike the other
			// sprites it starts fully visible at fade 1.0. An index past 4 would get the default
			// 1x1 rectangle from GetRectForReel.
			for( i = 0; i < pSprites_ReelOverlay.Length; i++ )
			{
				pSprites_ReelOverlay[i] = new PhantomSprite();
				pSprites_ReelOverlay[i].CreateFromPhantomTexture( assetMap_Common.pTexture_ReelOverlay );
				pSprites_ReelOverlay[i].SetMidPosition( GetRectForReel( 0, i ).Center() );
				pSprites_ReelOverlay[i].SetFadeLevel( 1.0f );
			}
			
			// These sprites are created with no texture or tile map and are only faded out.
			for( k = 0; k < pSprites_AliceFeatureMusicController.Length; k++ )
			{
				pSprites_AliceFeatureMusicController[k] = new PhantomSprite();
				pSprites_AliceFeatureMusicController[k].SetFadeLevel( 0f );
			}

			// CATERPILLAR //
			pSprite_CaterpillarBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_CaterpillarBackground );
			pSprite_CaterpillarBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( 19 ) );
			pSprite_CaterpillarBackground.SetFadeLevel( 0f );

			pSprite_CaterpillarWalk.CreateFromTileMap( assetMap_Common.pTileMap_CaterpillarIntro );
			// The caterpillar walk, smoke, multiplier and exit sprites each sit at their own index
			// from 100 to 103.
			pSprite_CaterpillarWalk.SetMidPosition( cl_AliceCommon.GetMidPoint( 100 ) );
			pSprite_CaterpillarWalk.SetFadeLevel( 0f );
			
			pSprite_CaterpillarSmoke.CreateFromTileMap( assetMap_Common.pTileMap_CaterpillarSmokes );
			pSprite_CaterpillarSmoke.SetMidPosition( cl_AliceCommon.GetMidPoint( 101 ) );
			pSprite_CaterpillarSmoke.SetFadeLevel( 0f );
			
			pSprite_CaterpillarMultiplier.CreateFromTileMap( assetMap_Common.pTileMap_CaterpillarMultiplier );
			pSprite_CaterpillarMultiplier.SetMidPosition( cl_AliceCommon.GetMidPoint( 103 ) );
			pSprite_CaterpillarMultiplier.SetFadeLevel( 0f );
			
			pSprite_CaterpillarExit.CreateFromTileMap( assetMap_Common.pTileMap_CaterpillarExit );
			pSprite_CaterpillarExit.SetMidPosition( cl_AliceCommon.GetMidPoint( 102 ) );
			pSprite_CaterpillarExit.SetFadeLevel( 0f );



			// QUEEN OF HEART FEATURE //
			pSprite_QueenBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_QueenofHeartsBackground );
			pSprite_QueenBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( 19 ) );
			pSprite_QueenBackground.SetFadeLevel( 0f );
			
			// The Queen enters at index 104. The pick-a-card prompt at 106 shares its index with
			// the Mad Hatter's pick-a-teacup prompt.
			pSprite_QueenWalk.CreateFromTileMap( assetMap_Common.pTileMap_QueenEnters );
			pSprite_QueenWalk.SetMidPosition( cl_AliceCommon.GetMidPoint( 104 ) );
			pSprite_QueenWalk.SetFadeLevel( 0f );
			
			pSprite_QueenPickACard.CreateFromPhantomTexture( assetMap_Common.pTexture_PickACard );
			pSprite_QueenPickACard.SetMidPosition( cl_AliceCommon.GetMidPoint( 106 ) );
			pSprite_QueenPickACard.SetFadeLevel( 0f );
			
			// Every row of the crown-wild grid has four sprites. The number of rows follows the
			// outer array's length.
			for( i = 0; i < pSprites_QueenWild.Length; i++ )
			{
				pSprites_QueenWild[i] = new PhantomSprite[4];
				
				for( j = 0; j < pSprites_QueenWild[i].Length; j++ )
				{
					pSprites_QueenWild[i][j] = new PhantomSprite();
					pSprites_QueenWild[i][j].CreateFromPhantomTexture( assetMap_Common.pTexture_CrownWild );
					pSprites_QueenWild[i][j].SetFadeLevel( 0f );
				}
			}
					
			// Card n's sprites follow a stride of six coordinate indices. For example, card 2 uses
			// 119 for highlight and walk, 120 for reveal start, 121 for grey, 122 for grey text,
			// 123 for flag and 124 for flag text. The explicit writes to slots 0 to 3 mean each
			// card array needs at least four entries.
			for( k = 0; k < pSprites_QueenCardsHighlight.Length; k++ )
			{
				pSprites_QueenCardsHighlight[k] = new PhantomSprite();
				pSprites_QueenCardsHighlight[k].CreateFromPhantomTexture( assetMap_Common.pTexture_CardHighlight );
				pSprites_QueenCardsHighlight[k].SetFadeLevel( 0f );
			}
			
			pSprites_QueenCardsHighlight[0].SetMidPosition( cl_AliceCommon.GetMidPoint( 107 ) );
			pSprites_QueenCardsHighlight[1].SetMidPosition( cl_AliceCommon.GetMidPoint( 113 ) );
			pSprites_QueenCardsHighlight[2].SetMidPosition( cl_AliceCommon.GetMidPoint( 119 ) );
			pSprites_QueenCardsHighlight[3].SetMidPosition( cl_AliceCommon.GetMidPoint( 125 ) );

			for( k = 0; k < pSprites_QueenCardsWalk.Length; k++ )
			{
				pSprites_QueenCardsWalk[k] = new PhantomSprite();
				pSprites_QueenCardsWalk[k].CreateFromTileMap( assetMap_Common.pTileMap_CardWalk );
				pSprites_QueenCardsWalk[k].SetFadeLevel( 0f );
			}

			pSprites_QueenCardsWalk[0].SetMidPosition( cl_AliceCommon.GetMidPoint( 107 ) );
			pSprites_QueenCardsWalk[1].SetMidPosition( cl_AliceCommon.GetMidPoint( 113 ) );
			pSprites_QueenCardsWalk[2].SetMidPosition( cl_AliceCommon.GetMidPoint( 119 ) );
			pSprites_QueenCardsWalk[3].SetMidPosition( cl_AliceCommon.GetMidPoint( 125 ) );

			for( k = 0; k < pSprites_QueenCardsRevealStart.Length; k++ )
			{
				pSprites_QueenCardsRevealStart[k] = new PhantomSprite();
				pSprites_QueenCardsRevealStart[k].CreateFromTileMap( assetMap_Common.pTileMap_CardRevealStart );
				pSprites_QueenCardsRevealStart[k].SetFadeLevel( 0f );
			}

			pSprites_QueenCardsRevealStart[0].SetMidPosition( cl_AliceCommon.GetMidPoint( 108 ) );			
			pSprites_QueenCardsRevealStart[1].SetMidPosition( cl_AliceCommon.GetMidPoint( 114 ) );
			pSprites_QueenCardsRevealStart[2].SetMidPosition( cl_AliceCommon.GetMidPoint( 120 ) );
			pSprites_QueenCardsRevealStart[3].SetMidPosition( cl_AliceCommon.GetMidPoint( 126 ) );

			for( k = 0; k < pSprites_QueenCardsRevealFlag.Length; k++ )
			{
				pSprites_QueenCardsRevealFlag[k] = new PhantomSprite();
				// Card k's flag sprite uses flag tile map k, so pTileMaps_CardsFlag needs at least
				// as many entries as this array.
				pSprites_QueenCardsRevealFlag[k].CreateFromTileMap( assetMap_Mirror.pTileMaps_CardsFlag[k] );
				pSprites_QueenCardsRevealFlag[k].SetFadeLevel( 0f );
			}

			pSprites_QueenCardsRevealFlag[0].SetMidPosition( cl_AliceCommon.GetMidPoint( 111 ) );
			pSprites_QueenCardsRevealFlag[1].SetMidPosition( cl_AliceCommon.GetMidPoint( 117 ) );
			pSprites_QueenCardsRevealFlag[2].SetMidPosition( cl_AliceCommon.GetMidPoint( 123 ) );
			pSprites_QueenCardsRevealFlag[3].SetMidPosition( cl_AliceCommon.GetMidPoint( 129 ) );

			for( k = 0; k < pSprites_CHEATQueenCardsRevealFlag.Length; k++ )
			{
				pSprites_CHEATQueenCardsRevealFlag[k] = new PhantomSprite();
				pSprites_CHEATQueenCardsRevealFlag[k].CreateFromTileMap( assetMap_Mirror.pTileMaps_CardsFlag[k] );
				// These CHEAT flag sprites share tile maps and positions with the normal flags,
				// but start at fade 0.7 instead of 0.
				pSprites_CHEATQueenCardsRevealFlag[k].SetFadeLevel( 0.7f );
			}

			pSprites_CHEATQueenCardsRevealFlag[0].SetMidPosition( cl_AliceCommon.GetMidPoint( 111 ) );
			pSprites_CHEATQueenCardsRevealFlag[1].SetMidPosition( cl_AliceCommon.GetMidPoint( 117 ) );
			pSprites_CHEATQueenCardsRevealFlag[2].SetMidPosition( cl_AliceCommon.GetMidPoint( 123 ) );
			pSprites_CHEATQueenCardsRevealFlag[3].SetMidPosition( cl_AliceCommon.GetMidPoint( 129 ) );
			
			for( k = 0; k < pSprites_QueenCardsRevealGrey.Length; k++ )
			{
				pSprites_QueenCardsRevealGrey[k] = new PhantomSprite();
				// The grey reveal for card k uses turn tile map k, so pTileMaps_CardsTurn needs at
				// least as many entries as this array.
				pSprites_QueenCardsRevealGrey[k].CreateFromTileMap( assetMap_Mirror.pTileMaps_CardsTurn[k] );
				pSprites_QueenCardsRevealGrey[k].SetFadeLevel( 0f );
			}

			pSprites_QueenCardsRevealGrey[0].SetMidPosition( cl_AliceCommon.GetMidPoint( 109 ) );
			pSprites_QueenCardsRevealGrey[1].SetMidPosition( cl_AliceCommon.GetMidPoint( 115 ) );
			pSprites_QueenCardsRevealGrey[2].SetMidPosition( cl_AliceCommon.GetMidPoint( 121 ) );
			pSprites_QueenCardsRevealGrey[3].SetMidPosition( cl_AliceCommon.GetMidPoint( 127 ) );


			for( k = 0; k < pSprites_QueenCardsRevealFlagFont.Length; k++ )
			{
				pSprites_QueenCardsRevealFlagFont[k] = new PhantomSprite();
				// Text sprites start with empty text and hidden, using the card font; the grey
				// variant below uses the grey card font.
				pSprites_QueenCardsRevealFlagFont[k].CreateFromText( string.Empty, assetMap_Common.pFont_CardFont );
				pSprites_QueenCardsRevealFlagFont[k].SetFadeLevel( 0 );
			}

			pSprites_QueenCardsRevealFlagFont[0].SetMidPosition( cl_AliceCommon.GetMidPoint( 112 ) );
			pSprites_QueenCardsRevealFlagFont[1].SetMidPosition( cl_AliceCommon.GetMidPoint( 118 ) );
			pSprites_QueenCardsRevealFlagFont[2].SetMidPosition( cl_AliceCommon.GetMidPoint( 124 ) );
			pSprites_QueenCardsRevealFlagFont[3].SetMidPosition( cl_AliceCommon.GetMidPoint( 130 ) );

			// Each label's draw width is the width of the rectangle at the same index as its
			// centre point, so the text stays inside its card slot.
			pSprites_QueenCardsRevealFlagFont[0].SetDrawWithinWidth( cl_AliceCommon.GetRect( 112 ).w );
			pSprites_QueenCardsRevealFlagFont[1].SetDrawWithinWidth( cl_AliceCommon.GetRect( 118 ).w );
			pSprites_QueenCardsRevealFlagFont[2].SetDrawWithinWidth( cl_AliceCommon.GetRect( 124 ).w );
			pSprites_QueenCardsRevealFlagFont[3].SetDrawWithinWidth( cl_AliceCommon.GetRect( 130 ).w );
			

			for( k = 0; k < pSprites_CHEATQueenCardsRevealFlagFont.Length; k++ )
			{
				pSprites_CHEATQueenCardsRevealFlagFont[k] = new PhantomSprite();
				pSprites_CHEATQueenCardsRevealFlagFont[k].CreateFromText( string.Empty, assetMap_Common.pFont_CardFont );
				// The CHEAT labels match the flag labels in font, position and width, but start at
				// fade 0.7.
				pSprites_CHEATQueenCardsRevealFlagFont[k].SetFadeLevel( 0.7f );
			}

			pSprites_CHEATQueenCardsRevealFlagFont[0].SetMidPosition( cl_AliceCommon.GetMidPoint( 112 ) );
			pSprites_CHEATQueenCardsRevealFlagFont[1].SetMidPosition( cl_AliceCommon.GetMidPoint( 118 ) );
			pSprites_CHEATQueenCardsRevealFlagFont[2].SetMidPosition( cl_AliceCommon.GetMidPoint( 124 ) );
			pSprites_CHEATQueenCardsRevealFlagFont[3].SetMidPosition( cl_AliceCommon.GetMidPoint( 130 ) );

			pSprites_CHEATQueenCardsRevealFlagFont[0].SetDrawWithinWidth( cl_AliceCommon.GetRect( 112 ).w );
			pSprites_CHEATQueenCardsRevealFlagFont[1].SetDrawWithinWidth( cl_AliceCommon.GetRect( 118 ).w );
			pSprites_CHEATQueenCardsRevealFlagFont[2].SetDrawWithinWidth( cl_AliceCommon.GetRect( 124 ).w );
			pSprites_CHEATQueenCardsRevealFlagFont[3].SetDrawWithinWidth( cl_AliceCommon.GetRect( 130 ).w );
			

			for( k = 0; k < pSprites_QueenCardsRevealGreyFont.Length; k++ )
			{
				pSprites_QueenCardsRevealGreyFont[k] = new PhantomSprite();
				// Grey labels use the grey card font and sit at the grey-text indices, 110 plus
				// six per card.
				pSprites_QueenCardsRevealGreyFont[k].CreateFromText( string.Empty, assetMap_Common.pFont_CardFontGrey );
				pSprites_QueenCardsRevealGreyFont[k].SetFadeLevel( 0 );
			}

			pSprites_QueenCardsRevealGreyFont[0].SetMidPosition( cl_AliceCommon.GetMidPoint( 110 ) );
			pSprites_QueenCardsRevealGreyFont[1].SetMidPosition( cl_AliceCommon.GetMidPoint( 116 ) );
			pSprites_QueenCardsRevealGreyFont[2].SetMidPosition( cl_AliceCommon.GetMidPoint( 122 ) );
			pSprites_QueenCardsRevealGreyFont[3].SetMidPosition( cl_AliceCommon.GetMidPoint( 128 ) );
			
			pSprites_QueenCardsRevealGreyFont[0].SetDrawWithinWidth( cl_AliceCommon.GetRect( 110 ).w );
			pSprites_QueenCardsRevealGreyFont[1].SetDrawWithinWidth( cl_AliceCommon.GetRect( 116 ).w );
			pSprites_QueenCardsRevealGreyFont[2].SetDrawWithinWidth( cl_AliceCommon.GetRect( 122 ).w );
			pSprites_QueenCardsRevealGreyFont[3].SetDrawWithinWidth( cl_AliceCommon.GetRect( 128 ).w );



			// MAD HATTER BONUS //
			PhantomArrayList<PhantomTileMap> fullListCups = new PhantomArrayList<PhantomTileMap>();
			// Holds three copies of each of the four cup tile maps, twelve entries in all. After
			// Shuffle, only the first ten are used, so two entries are dropped. Since at most two
			// copies of one design can be dropped, each design shows on one to three cups.
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[0] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[1] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[2] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[3] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[0] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[1] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[2] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[3] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[0] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[1] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[2] );
			fullListCups.Add( assetMap_Common.pTileMaps_Cup[3] );
			fullListCups.Shuffle();
			
			// Ten teacups are hard-coded, so every Mad Hatter per-pick array must hold at least
			// ten sprites. Each pick k gets sprites at three points: cup and disappear effect at
			// the teacup coordinate, rabbit at the rabbit coordinate, and the rest at the prize
			// coordinate.
			for( k = 0; k < 10; k++ )
			{
				pSprites_MadHatterCups[k] = new PhantomSprite();
				// Cup k's tile map comes from shuffled slot k, so the cup designs are placed in a
				// different order from the list built above.
				pSprites_MadHatterCups[k].CreateFromTileMap( fullListCups.At( k ) );
				pSprites_MadHatterCups[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForTeacup( k ) ) );
				pSprites_MadHatterCups[k].SetFadeLevel( 0f );

				pSprites_MadHatterCupDisappearFX[k] = new PhantomSprite();
				pSprites_MadHatterCupDisappearFX[k].CreateFromTileMap( assetMap_Common.pTileMap_CupDisappearFX );
				pSprites_MadHatterCupDisappearFX[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForTeacup( k ) ) );
				pSprites_MadHatterCupDisappearFX[k].SetFadeLevel( 0f );
				
				pSprites_MadHatterDiamonds[k] = new PhantomSprite();
				pSprites_MadHatterDiamonds[k].CreateFromTileMap( assetMap_Common.pTileMap_HatterBonusDiamond );
				pSprites_MadHatterDiamonds[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
				pSprites_MadHatterDiamonds[k].SetFadeLevel( 0 );
				
				pSprites_MadHatterPrizeFont[k] = new PhantomSprite();
				pSprites_MadHatterPrizeFont[k].CreateFromText( string.Empty, assetMap_Common.pFont_HatterPickFont );
				pSprites_MadHatterPrizeFont[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
				pSprites_MadHatterPrizeFont[k].SetFadeLevel( 0 );
				
				pSprites_MadHatterRabbits[k] = new PhantomSprite();
				pSprites_MadHatterRabbits[k].CreateFromTileMap( assetMap_Common.pTileMap_HatterBonusRabbit );
				pSprites_MadHatterRabbits[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForRabbit( k ) ) );
				pSprites_MadHatterRabbits[k].SetFadeLevel( 0 );
				
				pSprites_MadHatterPrizesGrey[k] = new PhantomSprite();
				pSprites_MadHatterPrizesGrey[k].CreateFromPhantomTexture( assetMap_Common.pTexture_CakeGrey );
				pSprites_MadHatterPrizesGrey[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
				pSprites_MadHatterPrizesGrey[k].SetFadeLevel( 0 );
				
				
				// Built from the same grey cake texture and prize position as the grey prize
				// sprite. It starts hidden like the others.
				pSprites_CHEATMadHatterPrizes[k] = new PhantomSprite();
				pSprites_CHEATMadHatterPrizes[k].CreateFromPhantomTexture( assetMap_Common.pTexture_CakeGrey );
				pSprites_CHEATMadHatterPrizes[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
				pSprites_CHEATMadHatterPrizes[k].SetFadeLevel( 0f );
				
				
				pSprites_MadHatterKeepPicking[k] = new PhantomSprite();
				pSprites_MadHatterKeepPicking[k].CreateFromPhantomTexture( assetMap_Common.pTexture_KeepPicking );
				pSprites_MadHatterKeepPicking[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
				pSprites_MadHatterKeepPicking[k].SetFadeLevel( 0 );
			}
			
			// Seven cake sprites come one-to-one from the first seven cake tile maps. No position
			// is set here.
			for( k = 0; k < 7; k++ )
			{
				pSprites_MadHatterCakes[k] = new PhantomSprite();
				pSprites_MadHatterCakes[k].CreateFromTileMap( assetMap_Common.pTileMaps_Cake[k] );
				pSprites_MadHatterCakes[k].SetFadeLevel( 0 );
			}
			
			// Three multiplier sprites, each with its own tile map and multiplier coordinate.
			for( k = 0; k < 3; k++ )
			{
				pSprites_MadHatterMultipliers[k] = new PhantomSprite();
				pSprites_MadHatterMultipliers[k].CreateFromTileMap( assetMap_Common.pTileMaps_HatterMultiplier[k] );
				pSprites_MadHatterMultipliers[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForMultiplier( k ) ) );
				pSprites_MadHatterMultipliers[k].SetFadeLevel( 0 );
			}
			
			pSprite_MadHatterBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_MadHatterBackground );
			pSprite_MadHatterBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( 19 ) );
			pSprite_MadHatterBackground.SetFadeLevel( 0f );
			
			// The table and intro animation share coordinate index 48. The four Hatter pose
			// sprites below all share index 99, so only one pose should be faded in at a time.
			pSprite_MadHatterTable.CreateFromPhantomTexture( assetMap_Common.pTexture_HatterBonusIntroTable );
			pSprite_MadHatterTable.SetMidPosition( cl_AliceCommon.GetMidPoint( 48 ) );
			pSprite_MadHatterTable.SetFadeLevel( 0f );

			pSprite_MadHatterIntro.CreateFromTileMap( assetMap_Common.pTileMap_HatterBonusIntro );
			pSprite_MadHatterIntro.SetMidPosition( cl_AliceCommon.GetMidPoint( 48 ) );
			pSprite_MadHatterIntro.SetFadeLevel( 0f );

			pSprite_MadHatterClapping.CreateFromTileMap( assetMap_Common.pTileMap_HatterClapping );
			pSprite_MadHatterClapping.SetMidPosition( cl_AliceCommon.GetMidPoint( 99 ) );
			pSprite_MadHatterClapping.SetFadeLevel( 0f );

			pSprite_MadHatterCoversFace.CreateFromTileMap( assetMap_Common.pTileMap_HatterCoversFace );
			pSprite_MadHatterCoversFace.SetMidPosition( cl_AliceCommon.GetMidPoint( 99 ) );
			pSprite_MadHatterCoversFace.SetFadeLevel( 0f );

			pSprite_MadHatterBlinks.CreateFromTileMap( assetMap_Common.pTileMap_HatterBlinks );
			pSprite_MadHatterBlinks.SetMidPosition( cl_AliceCommon.GetMidPoint( 99 ) );
			pSprite_MadHatterBlinks.SetFadeLevel( 0f );

			pSprite_MadHatterArmOut.CreateFromPhantomTexture( assetMap_Common.pTexture_HatterArmOut );
			pSprite_MadHatterArmOut.SetMidPosition( cl_AliceCommon.GetMidPoint( 99 ) );
			pSprite_MadHatterArmOut.SetFadeLevel( 0f );

			pSprite_MadHatterPickATeacup.CreateFromPhantomTexture( assetMap_Common.pTexture_PickATeacup );
			pSprite_MadHatterPickATeacup.SetMidPosition( cl_AliceCommon.GetMidPoint( 106 ) );
			pSprite_MadHatterPickATeacup.SetFadeLevel( 0f );	
        }

		public override void InitButtons()
		{
			base.InitButtons();
			
			// n is a shared loop counter for both palettes.
			int n = 0;

			pButtonPalette_QueenSoldiers = new HydraPhantomButtonPalette();
			for( n = 0; n < pButtons_QueenSoldiers.Length; n++ )
			{
				// Each soldier button's rectangle and centre come from the same reveal index, so
				// button n covers card n's reveal-start sprite. The four null arguments mean the
				// button has no drawable art of its own.
				pButtons_QueenSoldiers[n] = new HydraPhantomButton( cl_AliceCommon.GetRect( GetQueenSoldiersRevealCoordIndex(n) ), cl_AliceCommon.GetMidPoint( GetQueenSoldiersRevealCoordIndex(n) ), null, null, null, null );
				pButtons_QueenSoldiers[n].SetEnabled( true );
				// The event ID is the button's index, which is how the one shared handler tells
				// the buttons apart.
				pButtons_QueenSoldiers[n].SetEventID( n );
				pButtons_QueenSoldiers[n].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent( HandleQueenSoldierPicked );
				pButtonPalette_QueenSoldiers.AddButton( pButtons_QueenSoldiers[n], false );
				
				// Each pass sets the palette inactive, so after the loop it is inactive with all
				// its buttons added. Picks cannot arrive until it is turned on.
				pButtonPalette_QueenSoldiers.SetActive( false );
			}

			pButtonPalette_MadHatterTeacups = new HydraPhantomButtonPalette();
			for( n = 0; n < pButtons_MadHatterTeacups.Length; n++ )
			{
				// Teacup button n uses the same coordinate index as teacup sprite n, so hits line
				// up with the cup drawn there.
				pButtons_MadHatterTeacups[n] = new HydraPhantomButton( cl_AliceCommon.GetRect( GetMadHatterCoordIndexForTeacup(n) ), cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForTeacup(n) ), null, null, null, null );
				pButtons_MadHatterTeacups[n].SetEnabled( true );
				pButtons_MadHatterTeacups[n].SetEventID( n );
				pButtons_MadHatterTeacups[n].buttonEventHandler = new HydraPhantomButton.HandleButtonEvent( HandleMadHatterTeacupPicked );
				pButtonPalette_MadHatterTeacups.AddButton( pButtons_MadHatterTeacups[n], false );
				
				// Like the soldier palette, the teacup palette ends this method inactive.
				pButtonPalette_MadHatterTeacups.SetActive( false );
			}
		}		
		
		/// <summary>
		/// Gives the reveal coordinate index for soldiers 0 to 3: 108, 114, 120 and 126, six apart,
		/// matching each card's reveal-start sprite. Any other ID returns -1.
		/// </summary>
		private int GetQueenSoldiersRevealCoordIndex( int iSoldierID )
		{
			switch( iSoldierID )
			{
				case 0 : return 108;
				case 1 : return 114;
				case 2 : return 120;
				case 3 : return 126;
				default : return -1;
			}
		}
	}
}
