/*
 * Builds the highlight for one winning payline. It tells the winstack which symbols to scale,
 * hides each winning symbol behind a clone with shadow, outline and optional void sprites, then
 * starts the scaling. For picture pays the winstack gets only every fourth symbol, starting at
 * index 3. Jackpot-cat wins and picture-wild wins also flash a popup sprite at a meter position.
 * Call InitPopupFlash and InitMeterPosition before CreatePayline, and call RenderPopupFlash each
 * frame to draw the flash.
 */
using System.Linq;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra
{
	public class OMGKittensHydraSymbolScalingPaylineRenderer : HydraSymbolScalingPaylineRenderer
	{
		protected	PhantomSprite		pSprite_WinStackPopupFlash		= new PhantomSprite();
		/// <summary>
		/// Index 0 places the flash for jackpot-cat wins and index 1 places it for picture wilds.
		/// </summary>
		protected 	PhantomPoint[]		pPoints_MeterPositions			= new PhantomPoint[3];

	    public OMGKittensHydraSymbolScalingPaylineRenderer ( ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack
	    													 , float fMaxScale , float fScaleDuration , PhantomPoint pMinScalePoint
	    													 , PhantomTexture shadowTexture , PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture , PhantomPoint maxShadowOffset )
		    												: base( globalScaleFunc , winstack , fMaxScale , fScaleDuration , pMinScalePoint , shadowTexture, outlineTexture, symbolVoidTexture , maxShadowOffset )
	    {
	    	
	    }
	    
	    public	void	CreatePayline( WinningLineInfo payline, bool bIsPicturePay )
		{
			int						ii;
			// Both flash checks share this start time. If both apply, the sprite ends up at meter
			// position 1 and the two fade sequences overlap.
			float					fFlashTime		= PhantomUtil.PhantomGetTimeMS();
			HydraSymbol				pSymbol;
			HydraSymbol				pSymbolClone;
			PhantomSprite			pSprite;
			WinningLineInfo			temp_Payline;
			PhantomArrayList<HydraSymbol> temp_Symbols = new PhantomArrayList<HydraSymbol>();

			// Set the symbols that need to be scaled - HydraWinstack doesn't auto apply the scales
			if ( pWinstack != null )
			{
				if(bIsPicturePay == false)
				{
					pWinstack.SetPaylineToDisplay( payline );
				}
				else
				{
					temp_Payline = payline.Clone();
					// With 12 symbols in the payline this runs 3 times and picks indices 3, 7 and
					// 11.
					for(ii = 0 ; ii < payline.GetSymbolsInPayline().Size()/4 ; ii++) // only look at middle symbol of picture win, since shadows/outlines only visible from behind
					{
						temp_Symbols.Add(payline.GetSymbolsInPayline()[3 + ii*4]);
					}
					temp_Payline.SetSymbolsInPayline(temp_Symbols);
					pWinstack.SetPaylineToDisplay( temp_Payline );
				}
			}
			
			// The clones are built from the full, unfiltered symbol list, even for picture pays.
			pSymbols_SymbolBases				= payline.GetSymbolsInPayline();
			
			if ( pSymbols_SymbolBases == null )
			{
				return;
			}
			
			// Go through and create the clones, shadows and outlines
			for ( ii = 0 ; ii < pSymbols_SymbolBases.Size() ; ++ii )
			{
				// Only the first winningSymbolCount entries get clones. With 5 symbols and a count
				// of 3, only indices 0 to 2 are cloned and hidden.
				if ( ii < payline.winningSymbolCount )
				{
					pSymbol = pSymbols_SymbolBases[ii];
					
					pSymbolClone = pSymbol.Clone( false );
					
					// Set the clones to animate
					if ( pSymbol.GetAnimatingTileMap().IsAnimating() || bShouldAllClonedSymbolsAnimate )
					{
						pSymbolClone.StartAnimation( WinningLineTypes.NORMAL_PAYLINE );
					}
					
					pSymbols_SymbolClones.Add( pSymbolClone );
	
					// Hide the original symbol
					pSymbol.SetVisibility( false );
					
					// Create the shadow
					pSprite = CreateShadowSprite( pSymbol );
					pSprites_SymbolShadows.Add( pSprite );
					
					// Create the outline
					pSprite = CreateOutlineSprite( pSymbol );
					pSprites_SymbolOutlines.Add( pSprite );
					
					// Create the void
					pSprite = CreateVoidSprite( pSymbol );
					// A void sprite can be null, so the void list can end up shorter than the
					// clone list.
					if(pSprite != null)
					{
						pSprites_SymbolVoids.Add( pSprite );
					}
				}
			}
		
			BeginWinningSymbolScaling( 0 );
			
			if( payline.winningLineType == WinningLineTypes.JACKPOT_CAT_WIN ) //either grand ballet "JACKPOT" or mainstreet "FEED_ME"
			{
				pSprite_WinStackPopupFlash.SetMidPosition(pPoints_MeterPositions[0]);
				QueueTopFlash(fFlashTime);
			}
			if(payline.IsWinningSymbolType(HydraSymbolTypes.PICTURE_WILD_TYPE)) // mainstreet wild
			{
				pSprite_WinStackPopupFlash.SetMidPosition(pPoints_MeterPositions[1]);
				QueueTopFlash(fFlashTime);
			}
		}

		public	void	InitPopupFlash( PhantomTexture pTexture_PopupFlash )
		{
			pSprite_WinStackPopupFlash.CreateFromPhantomTexture(pTexture_PopupFlash);
			pSprite_WinStackPopupFlash.SetFadeLevel(0.0f);
		}
		
		public	void	InitMeterPosition( PhantomPoint [] pPoints_MeterPositionInput )
		{
			 // Keeps the caller's array itself rather than a copy, replacing the default
			 // three-element array.
			 pPoints_MeterPositions = pPoints_MeterPositionInput;
		}
		
		public	void	RenderPopupFlash()
		{
			pSprite_WinStackPopupFlash.Update();
			pSprite_WinStackPopupFlash.Draw();
		}
		
		private void	QueueTopFlash( float fTime )
		{
				// Queues three fade-in and fade-out pairs of 200 ms each, 1200 ms in total, ending
				// fully transparent.
				pSprite_WinStackPopupFlash.QueueFade ( fTime , 0.0f ,  1.0f , 200 );
				fTime += 200.0f;
				pSprite_WinStackPopupFlash.QueueFade ( fTime , 1.0f ,  0.0f , 200 );
				fTime += 200.0f;
				
				pSprite_WinStackPopupFlash.QueueFade ( fTime , 0.0f ,  1.0f ,  200 );
				fTime += 200.0f;
				pSprite_WinStackPopupFlash.QueueFade ( fTime , 1.0f ,  0.0f , 200 );
				fTime += 200.0f;
				
				pSprite_WinStackPopupFlash.QueueFade ( fTime , 0.0f ,  1.0f ,  200 );
				fTime += 200.0f;
				pSprite_WinStackPopupFlash.QueueFade ( fTime , 1.0f ,  0.0f , 200 );
		}

		public	float	GetSymbolScale()
		{
			// Returns the current scale of the winning-symbol scale sprite.
			return pSprite_WinningSymbolScale.GetScale(); 
		}
		
		public	HydraWinstack	GetHydraWinStack()
		{
			return pWinstack;
		}
	}
}
