using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD
{
	public class HydraDoubleMoneyBurstSlotCelebrationsHD : HydraSlotCelebrations   
    {
		// Protected assets
        protected PhantomSprite				pSprite_BigWin;   
		protected PhantomSprite				pSprite_BigWinTallyFont;   
		protected PhantomSprite				pSprite_BigWinOutro;   
        protected PhantomSample				pSample_Bangup;
        protected PhantomSample				pSample_Stinger;
        protected PhantomSample				pSample_BigWin;
		protected PhantomArrayList<PhantomRect>	pList_DoubleMoneyBurstCelebrationCoords;
		/// <summary>
		/// Indexed by celebration level, so levels must stay in the range 0 to 8.
		/// </summary>
		protected PhantomRect[]				pRects_CelebrationCountupRects = new PhantomRect[9];
		// Protected data
		protected int						iBangupIndex;
		protected bool						bDoesBangupSyncWithFreeSpinMusic;
		protected string					sEncouragementText = "Good Luck!";
        protected bool						bDisplayEncouragementText;            
		protected bool						bDisplayingBigWin;
		protected bool						bPlayingPayoutSound;

		public HydraDoubleMoneyBurstSlotCelebrationsHD(bool showingCash) : base(showingCash) {}

		/// <summary>
		/// Determines whether a counter loop sound  meets the requirements to play
		/// </summary>
		/// <returns>True, if the counter loop sound is eligible</returns>
		protected override bool IsCounterLoop (int celebrationLevel)
		{
			// Every celebration level is eligible for the counter loop.
			return true;
		}

		/// <summary>
		/// Initializes the variables.
		/// </summary>
		protected override void InitVariables () 
		{
			base.InitVariables();
			// Init celebration count to float numbers
			for ( int i = 0; i < 9; i++ )
			{
				// Every slot holds a rect so that Center() in StartBigWinAnimation has a value for
				// levels never passed to AddMainAreaCelebrationCountup.
				pRects_CelebrationCountupRects[i] = new PhantomRect(1.0f, 1.0f, 1.0f, 1.0f);
			}
		}

		/// <summary>
		/// Initializes the outdersection specific threshold levels - override 
		/// </summary>
		protected override void InitThresholdLevels () {

			// Set Payout Result Level Thresholds by bet multiple
			fThresholds[1] = 50f;
			// 3e19 is above long.MaxValue (about 9.2e18), so no multiple of long amounts reaches
			// levels 2 to 4. Only level 1 applies: a bet of 100 reaches the 50x multiple at a win
			// of 5000.
			fThresholds[2] = 30000000000000000000.0f;
			fThresholds[3] = 30000000000000000000.0f;
			fThresholds[4] = 30000000000000000000.0f;
		}

		/// <summary>
		/// Gets the bangup.  Bangups are used for the the background payout audio
		/// </summary>
		/// <returns>The bangup.</returns>
		/// <param name="nCelebrationLevel">N celebration level.</param>
		protected override PhantomSample GetCounterLoop (int iCelebrationLevel)
		{
			// The same sample is used for every level; this is null until SetBangup is called.
			if ( pSample_Bangup != null ) return pSample_Bangup;
			else return null;
		}

		/// <summary>
		/// Gets the stinger. A stinger is played once at the start of a payout result
		/// </summary>
		/// <returns>The stinger.</returns>
		/// <param name="iCelebrationLevel">Celebration level.</param>
		protected override PhantomSample GetStinger ( int iCelebrationLevel )
		{
			if ( pSample_Stinger != null ) return pSample_Stinger;
			else return null;
		}

		/// <summary>
		/// Length of time in Milliseconds the loop takes to return to the first frame
		/// </summary>
		/// <returns></returns>
		protected override float GetCounterLoopBeatTime(int celebrationLevel)
		{
			return 0;
		}

		/// <summary>
		/// Sets the bangup.  Bangups are used for the the background payout audio
		/// </summary>
		/// <param name="pBangUp">P bang up.</param>
		public void SetBangup (PhantomSample pBangUp) { pSample_Bangup = pBangUp; }

		/// <summary>
		/// Sets the stinger. A stinger is played once at the start of a payout result
		/// </summary>
		/// <param name="pStinger">P stinger.</param>
		public void SetStinger (PhantomSample pStinger) { pSample_Stinger = pStinger; }

		/// <summary>
		/// Sets the sounds that are played when the user wins over 200x their bet.
		/// <param name="pBigWin">The final sound played at the end of the celebration.  
		///						  It is normally a big win noise with a stinger in the manner of angel chorus or fanfare
		///						  and a continuation of the background noise from before - a door opening, for example. 
		/// </summary>
		public void SetBigWinSounds(PhantomSample pBigWin)
		{
			// A null argument is ignored and the earlier sound is kept. StartBigWinAnimation plays
			// this sample without checking, so it must be set before the first level-1 win.
			if ( pBigWin != null ) pSample_BigWin = pBigWin;
		}
		/// <summary>
		/// if true, display randomly selected encouragement text when a user has made no
		/// winnings during the spin
		/// <param name="bDisplayEncouragementTextInput">bool text or no text</param>
		/// </summary>
		public void SetDisplayEncouragementText ( bool bDisplayEncouragementTextInput )
		{
			bDisplayEncouragementText = bDisplayEncouragementTextInput;
		}

		/// <summary>
		/// if bDisplayEncouragementText is true, encouragement text is displayed if the user has made
		/// no winnings during the spin
		/// <param name="sEncouragementTextInput">show different text</param>
		/// </summary>
		public void SetEncouragementText ( string sEncouragementTextInput )
		{
			sEncouragementText = sEncouragementTextInput;
		}

		/// <summary>
		/// This will return the appropriate celebration level based on the win level
		/// </summary>
		/// <param name="betAmount">The amount the user has bet in total during the spin</param>
		/// <param name="winAmount">The amount the user has won during the spin</param>
		/// <returns></returns>
		public virtual int GetPayoutLevel(long betAmount, long winAmount)
		{
			return GetPayoutThreshold(betAmount, winAmount);
		}

		/// <summary>
		/// Draws the animations related to the main area of the slot.  
		/// </summary>
		protected override void HandleMainAreaCelebrations ()
		{
			// Don't draw if we're handling free spins
			if ( m_bDoingFreeSpins == false ) 
			{ 		
				// During free spins the whole base main-area celebration is skipped.
				base.HandleMainAreaCelebrations ();
			}
		}

		/// <summary>
		/// Start textures for main area over the slot
		/// </summary>
		protected override void HandleMainAreaTextures ()
		{	
			// Only level 1 starts the big win; other levels show nothing here.
			if ( iCurrentCelebrationLevel == 1 ) StartBigWinAnimation();
		}

		/// <summary>
		/// Starts the player balance counting up sound
		/// </summary>
		protected override void PlayPayingOutSound (bool m_bDoingFreeSpins)
		{
			// The flag pairs start and stop so the base sound starts once; repeat calls are
			// ignored until StopCreditCounterLoop runs.
			if(bPlayingPayoutSound == false) {
				base.PlayPayingOutSound(m_bDoingFreeSpins);
				bPlayingPayoutSound = true;
			}
		}
		/// <summary>
		/// Stops the player balance counting up sound
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			// Without an earlier start this does nothing, so the base stop is never called twice.
			if(bPlayingPayoutSound) {
				base.StopCreditCounterLoop();
				bPlayingPayoutSound = false;
			}
		}

		/// <summary>
		/// Start the tally bars animating for the main area celebration.  
		/// </summary>
		public virtual float StartBigWinAnimation()
		{
			float startTime = PhantomUtil.PhantomGetTimeMS();

			// Don't activate a win animation if we are already playing a main area celebration
			if ( bDisplayingBigWin )
			{
				// Returns the current time with nothing queued, so a repeat call does not restart
				// the sound or the animation.
				return startTime;
			}

			PhantomPoint drawPoint = new PhantomPoint(0.5f, 0.5f);

			// Activate the big win animation and sound
			pSample_BigWin.Play();
			pSprite_BigWin.SetMidPosition(drawPoint);
			pSprite_BigWin.QueueStartAnimation(startTime);

			// Queue the win count to fade in near the end of the big win particle animation
			startTime += 3000f;
			pSprite_BigWinTallyFont.QueueFade( startTime, 0.0f, 1.0f, 1.0f);
			if (pSprite_CelebrationCountup != null) 
			{
				pSprite_CelebrationCountup.ClearActionsQueue();
				// Uses the rect for the current level, which AddMainAreaCelebrationCountup must
				// have set for the countup to land in place.
				pSprite_CelebrationCountup.SetMidPosition( pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center() );
				pSprite_CelebrationCountup.QueueFade(startTime, 0f, 1.0f, 250);
			}
			// Set only after everything is queued; it blocks repeats until
			// StopMainAreaCelebrations clears it.
			bDisplayingBigWin = true;

			return startTime;
		}

		/// <summary>
		/// Stop the tally bars and end the main area celebration.  
		/// </summary>
		protected override void StopMainAreaCelebrations() 
		{
			// Don't attempt to stop celebration if they aren't occuring.
			if ( bDisplayingBigWin == false )
			{
				return;
			}

			float startTime = PhantomUtil.PhantomGetTimeMS();

			// Stop the sound
			if ( pSample_BigWin != null && pSample_BigWin.IsPlaying() )
			{
				pSample_BigWin.Stop();
			}

			// End the big win animation
			pSprite_BigWin.ClearActionsQueue();
			pSprite_BigWin.QueueStopAnimation(startTime);	
			// Particles are killed 250 ms after the animation stops; the outro starts at the same
			// moment as the stop.
			pSprite_BigWin.QueueKillParticles(startTime + 250);

			// Start the big win outro
			pSprite_BigWinOutro.QueueStartAnimation( startTime );

			pSprite_BigWinTallyFont.QueueFade( startTime, 1.0f, 0.0f, 500.0f);

			// The countup fades out only once the 500 ms tally fade has finished.
			startTime += 500.0f;
			if (pSprite_CelebrationCountup != null) 
			{
				pSprite_CelebrationCountup.QueueFade(startTime, 1.0f, 0f, 250);
			}
			// Cleared so the next level-1 win can start the animation again.
			bDisplayingBigWin = false;
		}


		/// <summary>
		/// Checks if the actual looping bangup sound requried for the big wins sounds in sync with the free spins sound.
		/// If you are planning to have these not be totally synchronized, or have the sound start earlier than 
		/// the free spins sound, return false.
		/// </summary>
		/// <returns></returns>
		public bool GetDoesBangupSyncWithFreeSpinMusic()
		{
			return false;
		}

		/// <summary>
		/// How long is the pain sound fading in for the big win celebration, made public so the base game can wait podifferently
		/// for this and starting the free spins bangup
		/// </summary>
		public float GetBangupFadeInDurationForCelebrationLevel()
		{
				// Levels 1 and 2 fade in over 13 s and level 3 over 39 s; level 0 and any level
				// above 3 use 9 s.
				if ( iCurrentCelebrationLevel == 1)
			{
				return 13000f;
			}
			else if ( iCurrentCelebrationLevel == 2 )
			{
				return 13000f;
			}
		//For all Big Wins, we stop payout after the 39 seconds of so of the celebration.
			else if ( iCurrentCelebrationLevel == 3 )
			{
				return 39000f;
			}
			else
			{
				return 9000f;
			}
		}

		/// <summary>
		/// Returns the last frame for the Nuclear Wins
		/// </summary>
		public int GetBigWinLastFrame()
		{
			return 0;
		}

		/// <summary>
		/// Saves the list of coordinates for double money burst meter animations
		/// </summary>
		/// <param name="pList_CoordInput"></param>
		public virtual void InitDoubleMoneyBurstCelebrationCoords(PhantomArrayList<PhantomRect> pList_CoordInput)
		{
			pList_DoubleMoneyBurstCelebrationCoords = pList_CoordInput;
		}

		/// <summary>
		/// Adds a tallymeter
		/// </summary>
		/// <param name="pParticle_BigWin">animate the tallybars</param>
		/// <param name="pBigWinFontRect">location for the total win text</param>
		/// <param name="pFontTally">Font for the total win</param>
		/// <param name="pParticle_BigWinOutro">Animate the tallybars away</param>
		/// <returns></returns>
		public void AddTallyMeter(NewPhantomParticleSystem pParticle_BigWin, PhantomRect pBigWinFontRect,
			PhantomFont pFontTally, NewPhantomParticleSystem pParticle_BigWinOutro)
		{
			// Load up the sprite for the particle system animation
			pSprite_BigWin = new PhantomSprite();
			// AddTallyMeter must run before Update or DrawMainAreaCelebrations, which use these
			// three sprites without null checks.
			pSprite_BigWin.CreateFromParticleSystem(pParticle_BigWin);
			pSprite_BigWin.SetMidPosition(0.5f, 0.5f);

			// Load up the total win counter text
			pSprite_BigWinTallyFont = new PhantomSprite(string.Empty, pFontTally);
			pSprite_BigWinTallyFont.SetMidPosition( pBigWinFontRect.Center());
			pSprite_BigWinTallyFont.SetDrawWithinWidth( pBigWinFontRect.w );
			// The tally starts invisible; only the fade queued in StartBigWinAnimation shows it.
			pSprite_BigWinTallyFont.SetFadeLevel(0.0f);

			// Track the outro animations
			pSprite_BigWinOutro = new PhantomSprite();
			pSprite_BigWinOutro.CreateFromParticleSystem( pParticle_BigWinOutro );
			pSprite_BigWinOutro.SetMidPosition(0.5f, 0.5f);
		}

		public void AddMainAreaTileMap( PhantomTileMap pTileMap, int celebrationLevel, PhantomRect pRect )
		{
			// The level indexes the base main-area arrays; the sprite starts fully faded out.
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition( pRect_MainAreaTexture[celebrationLevel].Center() );                 
            pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel( 0.0f );
		}

		public void AddMainAreaAnimatingTileMap( AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect )
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pAnimTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition( pRect_MainAreaTexture[celebrationLevel].Center() );                 
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel( 0.0f );
		}

		public void AddMainAreaCelebrationCountup(int iCelebrationLevel, PhantomRect pRectPosition)
		{
			pRects_CelebrationCountupRects[iCelebrationLevel] = pRectPosition;
		}

		/// <summary>
		/// Draws the animations related to the main area of the slot.  
		/// </summary>
		public override void DrawMainAreaCelebrations() 
		{
			pSprite_BigWin.Draw();
			pSprite_BigWinOutro.Draw();
			pSprite_BigWinTallyFont.Draw();
		}

		/// <summary>
		/// Draws the animations related to the background area of the slot.  
		/// </summary>
		public virtual void DrawBackGroundCelebrations() 
		{
			// The background layer draws only the win amount, and only once it exists.
			if (pSprite_WinAmount != null) {
				pSprite_WinAmount.Draw();
			}
		}

		/// <summary>
		/// Where displayable transitions are handled - override 
		/// </summary>
		public override void Update () {
			base.Update ();
			pSprite_BigWinTallyFont.Update ();
			pSprite_BigWin.Update ();
			pSprite_BigWinOutro.Update ();
		}

		/// <summary>
		/// Redraws the win amount text on the basic win amount font.    
		/// </summary>
		protected override void UpdateWinAmount() 
		{
			// Get the new win amount as a string
			base.UpdateWinAmount();
			// The third flag is true when m_iBetPerLine is 100 or more.
			string newString = HydraUtil.GetMoneyStringFromPennies(m_Accumulator_winAmount.GetCurrentValue(), 
				true, m_iBetPerLine >= 100, true, 1 );

			// Set the text as is
			if (pSprite_BigWinTallyFont != null) {
				// The null check lets win amounts update before AddTallyMeter has created the
				// tally sprite.
				pSprite_BigWinTallyFont.SetText(newString);
			}
		}
	}
}
