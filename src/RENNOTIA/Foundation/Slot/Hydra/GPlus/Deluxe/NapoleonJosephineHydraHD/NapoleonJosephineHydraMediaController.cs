namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
	/// <summary>
	/// This class specifies the whole art pipeline for the NJ Hydra game. Implement this class to 
	/// apply art to as many of the display aspects of the game as is necessary. Implementatino of
	/// this class is the main programming element of your Hydra game, as this is the interface 
	/// exposed to the designers.
	/// </summary>
	public class NapoleonJosephineHydraMediaController : HydraMediaController
	{
		#region Fields
		
		/// <summary>
		/// An array of PhantomRects defining the position each of the reels. This is set via the
		/// ReelRects property.
		/// </summary>
		protected PhantomRect[] reelRects;
		
		/// <summary>
		/// A single PhantomRect defining the position of the entire reelset. This is automatically 
		/// set when reelRects is set.
		/// </summary>
		protected PhantomRect combinedReelRect;
		
		/// <summary>
		/// This is the same thing as combinedReelRect, except instead of having a point in the
		/// center of the top of the slot machine, that point is at the center of the bottom. This
		/// is often used to animate a scaling effect that starts at the bottom of the slot machine.
		/// </summary>
		protected PhantomRect combinedReelRect0Scale;
		
		/// <summary>
		/// This sprite is used for PhantomSounds (vs. sound clips).
		/// </summary>
		private PhantomSprite pSprite_Sounds;
		
		/// <summary>
		/// This MathLoader is at our disposal if we need to do math within the Game Media Controller
		/// class.
		/// </summary>
		private MathLoader pMathLoader;
		
		/// <summary>
		/// This array of PhantomSprites should at any point contain sprites that represent the cheats
		/// that the player has chosen to do. These sprites should appear in positions specified by 
		/// the artist that represent the cheated math values souped up bit from the math file. 
		/// 
		/// These sprites are not automatically drawn.
		/// </summary>
		protected PhantomSprite[] pSpriteCurrentCheatedBonusSpins;
		
		/// <summary>
		/// Additional buttons next to slot to make room for all 9 napoleons. Updated via a sprite so 
		/// that we can integrate them with some animations for mobile.
		/// </summary>
		private PhantomSprite pSprite_GPlusDeluxeControlSprite;
		
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public NapoleonJosephineHydraMediaController()
			: base()
		{
			// Created here so UpdateAllSprites can update it without a null check. No setter
			// exists, so subclasses always get this same instance through SoundSprite.
			pSprite_Sounds = new PhantomSprite();
		} // end NapoleonJosephineHydraMediaController()
		
		#endregion
		#region Properties
		
		/// <summary>
		/// The sprite used for PhantomSounds.
		/// </summary>
		protected PhantomSprite SoundSprite
		{
			get { return pSprite_Sounds; }
		}
		
		/// <summary>
		/// This is a supplied MathLoader which can be used for any math needs in the Media Controller.
		/// </summary>
		public MathLoader MathLoader
		{
			// Nothing in this class assigns it, so it stays null until a caller sets it.
			get { return pMathLoader; }
			set { pMathLoader = value; }
		} // End MathLoader
		
		
		/// <summary>
		/// Additional buttons next to slot to make room for all 9 napoleons. Updated via a sprite so 
		/// that we can integrate them with some animations for mobile.
		/// </summary>
		public PhantomSprite GPlusDeluxeControlSprite
		{
			// Outside code can assign the sprite, but only this class and subclasses can read it
			// back.
			protected get { return pSprite_GPlusDeluxeControlSprite; }
			set { pSprite_GPlusDeluxeControlSprite = value; }
		} // End GPlusDeluxeControlSprite
		
		
		#endregion
		#region Methods
		
		/// <summary>
		/// This class applies a set of reel rects (defined by PhantomRect) to the Media Display. The
		/// definition of these rects will determine the basic layout and conditions (within the slot
		/// machine) for positioning information provided by GetCompositionInfoForBaseGameSymbol and 
		/// GetCompositionInfoForFreeSpinSymbol. This property should only be set up once, before the
		/// Media Controller can display anything.
		/// </summary>
		public PhantomRect[] ReelRects
		{
			set
			{
				// The array is kept by reference. Changing its elements later does not refresh the
				// two combined rects, so set the property again after any change.
				reelRects = value;
				// This assumes equal-width reels laid side by side from reel 0. Width is the first
				// reel's width times the count, and height comes from the last reel. Example: 5
				// reels at x=40 with w=100 give w=500. An empty array throws here.
				combinedReelRect = new PhantomRect(reelRects[0].x, reelRects[0].y, reelRects[0].w * reelRects.Length, reelRects[reelRects.Length - 1].h);
				// This is a zero-size rect at the horizontal centre and at y+h. Example: x=40,
				// w=500, y=20, h=300 gives the point (290, 320).
				combinedReelRect0Scale = new PhantomRect(combinedReelRect.x + combinedReelRect.w / 2f, combinedReelRect.y + combinedReelRect.h, 0.0f, 0.0f);
			}
		} // End ReelRects
		
		/// <summary>
		/// Receives the asset map of the game; classes extending this one decide how to apply it.
		/// </summary>
		public virtual AssetMap NJAssetMap
		{
			// The base setter discards the value; only overrides can keep or use it.
			set { /* should be up to people extending this class to duplicate the assetmap */ }
		} // end NJAssetMap
		
		/// <summary>
		/// This method returns a HydraSymbolCompositionInfo containing the sprite composition of
		/// iSymbolIndex in the base game.
		/// </summary>
		public virtual HydraSymbolCompositionInfo GetCompositionInfoForBaseGameSymbol(int iSymbolIndex)
		{
			// NOTE: This doesn't actually correct the problem (which makes the symbol seem offset in result reveal), 
			// but it allows the game to at least run without error.
			PhantomTileMap pTileMap = new PhantomTileMap(pAssetMap_HydraBase.pTexture_coloredBox, 0.1f, 0.1f, 1.0f, 1.0f, 1, 1, 0, 1.0f, 1.0f);
			// A new tile map and composition are built on every call, so callers never share an
			// instance. iSymbolIndex has no effect on this base art.
			AnimatingTileMap pAnimatingTileMap = new AnimatingTileMap(pTileMap, pTileMap,
															0,
															0, 
															0, 
															16, 
															false,
															0.0f, 
															0, 
															0);
			
			HydraSymbolCompositionInfo pHydraSymbolCompositionInfo = new HydraSymbolCompositionInfo(pAnimatingTileMap, 0.1f, 0.1f);
			
			return pHydraSymbolCompositionInfo;
		} // end GetCompositionInfoForBaseGameSymbol
		
		/// <summary>
		/// This method returns a HydraSymbolCompositionInfo containing the sprite composition of
		/// iSymbolIndex in the bonus game.
		/// </summary>
		public virtual HydraSymbolCompositionInfo GetCompositionInfoForFreeSpinSymbol(int iSymbolIndex)
		{
			// NOTE: This doesn't actually correct the problem (which makes the symbol seem offset in result reveal), 
			// but it allows the game to at least run without error.
			PhantomTileMap pTileMap = new PhantomTileMap(pAssetMap_HydraBase.pTexture_coloredBox, 0.1f, 0.1f, 1.0f, 1.0f, 1, 1, 0, 1.0f, 1.0f);
			AnimatingTileMap pAnimatingTileMap = new AnimatingTileMap(pTileMap, pTileMap,
															0,
															0, 
															0, 
															16, 
															false,
															0.0f, 
															0, 
															0);
			
			HydraSymbolCompositionInfo pHydraSymbolCompositionInfo = new HydraSymbolCompositionInfo(pAnimatingTileMap, 0.1f, 0.1f);
			
			return pHydraSymbolCompositionInfo;
		} // end GetCompositionInfoForFreeSpinSymbol
		
		/// <summary>
		/// This property returns the reelplate texture that may be used when drawing reel reveals
		/// (i.e. the final introduction to seeing reel order). 
		/// </summary>
		public virtual PhantomTexture ReelplateTexture
		{
			// This is the same texture as the base symbol art, so the reelplate and the symbols
			// look alike until overridden.
			get {return pAssetMap_HydraBase.pTexture_coloredBox; }
		} // end ReelplateTexture
		
		/// <summary>
		/// This method creates a new Paychart Display, to which the UI core will apply 
		/// paychart information. In the sample code, this method creates a reference 
		/// implementation of a Paychart using standard Phantom classes.
		/// </summary>
		/// <param name="_nPaycharts">The number of paycharts to display. Guaranteed to be at least 1.</param>
		/// <param name="_backgroundTexture">The paychart background texture specified by the design</param>
		/// <param name="_drawRect">The area where the Paychart should be drawn. This is a specific area of the monitor that the UI core has decided Paycharts should be displayed.</param>
		/// <returns>A HydraPaychart that implements all the paychart drawing functions of Hydra</returns>
		public virtual HydraPaychart CreatePaychart(int _nPaycharts, PhantomTexture _backgroundTexture, PhantomRect _drawRect)
		{
			// The parameters are ignored, and an empty paychart is returned whatever the count or
			// area.
			return new HydraPaychart ( );
		} // end CreatePaychart
		
		/// <summary>
		/// This method clears the special rows of Napoleons that are added to the slot machine during
		/// the expanding napoleon bonus.
		/// </summary>
		public virtual void ClearExpandingNapoleons ( )
		{
		} // end ClearExpandingNapoleons
		
		
		/// <summary>
		/// Does a reveal of the expanding napoleons.
		/// </summary>
		/// <param name="_napoleonCountOnReelset"> How many napoleons are on each reel.</param>
		/// <param name="_positions"> The onscreen positions for symbols on reels from top to bottom.</param>
		/// <param name="_fStartTime">Start times</param>
		/// <returns>The time application determines when the reveal will finish</returns>
		public virtual float DoExpandingNapoleonBonus ( int [ ] _napoleonCountOnReelset, PhantomPoint[] _positions, float _fStartTime )
		{
			// Nothing is played here, and 0 is returned as the finish time.
			return 0.0f;
		} // end DoExpandingNapoleonBonus
		
		
		/// <summary>
		/// This method renders information to the symbol overlay layer of the game. It is guaranteed
		/// to be called in a time between the begin symbol overlay and end symbol overlay calls to
		/// the rendering device.
		/// </summary>
		public virtual void RenderSymbolOverlayLayer()
		{
		} // end RenderSymbolOverlayLayer
		
		/// <summary>
		/// This method renders information to the overlay on top of the game, but under the boundaries.
		/// It is guaranteed to be called in a time between the begin foreground and end foreground
		/// calls to the rendering device.
		/// 
		/// By default nothing is drawn to the foreground unless this method is overridden.
		/// </summary>
		public virtual void RenderGameOverlay()
		{
		} // end RenderGameOverlay
		
		/// <summary>
		/// This method starts sounds action for free-spin intro animation.
		/// </summary>
		public virtual void PlayFSIntro()
		{
		}
		
		/// <summary>
		/// This method stops sounds action for free-spin intro animation.
		/// </summary>
		public virtual void StopFSIntro()
		{
		}
		
		/// <summary>
		/// This method calls setup on all the Hydra Sprites
		/// </summary>
		public override void UpdateAllSprites()
		{
			// Overrides should call this method so the sound sprite keeps updating along with the
			// base sprites.
			base.UpdateAllSprites();
			pSprite_Sounds.Update();
		}
		
		/// <summary>
		/// Implement this method to initialize a collection of celebrations that can be run during
		/// the course of the Napoleon Josephine HD game.
		/// </summary>
		public virtual void SetupCelebrations(HydraSlotCelebrations _celebrations)
		{
		} // end SetupCelebrations
		
		
		/// <summary>
		/// Play an animation that fades in a 'hit' half way up the side of a Josephine symbol after a
		/// reveal is completed.
		/// </summary>
		/// <param name="_iReel"> The reel to place this animation on.</param>
		/// <param name="_fTimeToPlay"> The length of time the animation takes. (Both fade in and out.)</param>
		/// <param name="_symbolMidPos"> Middle of the symbol position (on screen) that the animation is being drawn over</param>
		public virtual void PlayJosephineHitAnimation( int _iReel, float _fTimeToPlay, PhantomPoint _symbolMidPos )
		{
		} // end PlayJosephineHitAnimation
		
		/// <summary>
		/// Fades out all josephine hit animations over a bit of time during the commencement
		/// of another reveal of reels.
		/// </summary>
		public virtual void FadeOutJosephineHitAnimations()
		{
		} // end FadeOutJosephineHitAnimations
		
		
		/// <summary>
		/// This method lazily plays the trigger animation, using symbolMidPositions to properly arranage
		/// the animation relative to the placement of Josephines.
		/// </summary>
		/// <param name="_fTime"> Play the animation for some length of time</param>
		/// <param name="_symbolMidPositions"> The middle positions of the symbols that will be 'hit' and annoatated</param>
		public virtual void PlayTriggerAnimation( float _fTime, PhantomPoint[] _symbolMidPositions )
		{
		} // end PlayTriggerAnimation
		
		/// <summary>
		/// Fades out a trigger animation
		/// </summary>
		public virtual void FadeTriggerAnimation()
		{
		} // end FadeTriggerAnimation
		
		/// <summary>
		/// Plays a sound to indicate that Freespins are ending
		/// </summary>
		/// <param name="_fTime"> Length of Sound Effect Play </param>
		public virtual void PlayFSOutroSound( float _fTime )
		{
		} // end PlayFSOutroSound
		
		
		/// <summary>
		/// This method is responsible for applying an animation to the wild art's symbol (in the cases where
		/// the wild is in the bonus circle next reveal.
		/// </summary>
		/// <param name="_pSymbol"> The particular symbol art object</param>
		/// <param name="_iReel"> The reel number where this symbol is being revealed</param>
		/// <param name="_iRow"> The row in the reel where this symbol is being revealed</param>
		public virtual void AffixWildAnimToSymbol ( HydraSymbol _pSymbol, int _iReel, int _iRow )
		{
		} // end AffixWildAnimToSymbol
		
		
		/// <summary>
		/// Tells the slot machine to stop animating wilds.
		/// </summary>
		public virtual void ClearWildAnimsFromSymbols ( )
		{
		} // end ClearWildAnimsFromSymbols
		
		
		/// <summary>
		/// Adds an animating sprite to the overlay list, which is drawn on top of all napoleons, but
		/// after the trigger animation.
		/// </summary>
		/// <param name="_pSprite"> Reference to the Sprite object</param>
		public virtual void AddJosephineTextSpriteAsOverlay ( PhantomSprite _pSprite )
		{
		} // end AddJosephineTextSpriteAsOverlay
		
		/// <summary>
		/// Sets up a PhantomText to display with a specific position (though, when cheated, the font will
		/// automatically be scaled to a percentage of the size set for it here and will only appear there.)
		/// </summary>
		/// <param name="iReel"> If this cheat is the Napoleon of Doom, iReel will be the specified reel.
		/// Otherwise, iReel will be -1 and this should be ignored.
		/// </param>
		public virtual void SetBonusSpinCheatText( int iReel, string str_CheatedBonusSpins )
		{
		} // end SetBonusSpinCheatText
		
		
		/// <summary>
		/// This method may be used to place the additional controls panel that appears next to the slot
		/// title to accommodate all 9 napoleons.
		/// </summary>
		public virtual void InitializeCheatButtonSprites()
		{
		} // end InitializeCheatButtonSprites
		
		/// <summary>
		/// Call this to repostion and resize napoleons on the fly.
		/// </summary>
		public virtual void UpdateNapoleonScalesAndPositions()
		{
		} // end UpdateNapoleonScalesAndPositions
		
		
		/// <summary>
		/// Notifies the application whenever any new wild symbols appear on screen, which will have been reduced
		/// to a shortcut for only the art components applied to that symbol.
		/// </summary>
		/// <param name="wildSymbols"> The list of new wild symbols</param>
		public virtual void UpdateWildSymbols ( PhantomArrayList<HydraSymbol> wildSymbols )
		{
		} // end UpdateWildSymbols
		
		#endregion
	} // end NapoleonJosephineHydraMediaController	
} // end RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
