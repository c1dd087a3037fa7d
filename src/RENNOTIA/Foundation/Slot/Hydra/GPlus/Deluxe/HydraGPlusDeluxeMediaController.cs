#pragma warning disable 1591

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Media layer for the deluxe slot: owns reel frame, free-spin overlays, tally and anticipation
	/// sprites. Subclasses fill in the virtual Do* hooks, which do nothing here and return 0 as
	/// their duration.
	/// </summary>
	public class HydraGPlusDeluxeMediaController : HydraMediaController
    {
	
		/// <summary>
		/// Indexed by reel id. SetRectForReel pads gaps with empty rects, so an entry can exist
		/// without ever having been set.
		/// </summary>
		protected PhantomArrayList<PhantomRect> pList_ReelRects = new PhantomArrayList<PhantomRect>();

        protected PhantomSprite pSprite_ReelFrame;
        protected PhantomSprite pSprite_ClickToContinue;
        protected PhantomSprite pSprite_Retrigger;
        protected PhantomSprite pSprite_RetriggerGlow;
        protected PhantomSprite pSprite_FreeSpinsRetriggerFont;
        protected PhantomSprite pSprite_FreeSpinsAwardedFont;
        protected PhantomSprite pSprite_FreeSpinsAwarded;
        protected PhantomSprite pSprite_TallyFont;
        protected PhantomSprite pSprite_TallyPanel;
        protected PhantomSprite pSprite_ReelAnticipation;
        protected PhantomSprite[] pSprites_AnticipationHit;

        protected PhantomTexture pTexture_AlternateBaseReelFrame;
        protected PhantomTexture pTexture_AlternateFreeSpinsReelFrame;

        private int nReels;

        private float fAnticipationXScale;
        private float fAnticipationYScale;

        //Asset maps
        protected HydraGPlusDeluxeSoundAssetMap pAssetMap_GPDSounds;

        // Rects for input mapping layer.
        private PhantomRect pRect_ReelFrame;
        private PhantomRect pRect_ReelPlate;
        private PhantomRect pRect_PreviousButton;
        private PhantomRect pRect_ReturnToGameButton;
        private PhantomRect pRect_NextButton;
        private PhantomRect pRect_HelpScreens;    
	
	    private PhantomSample pSample_Anticipation;
		
        /// <summary>
        /// InitRects runs here so the rect properties are non-null before InitializeMediaController
        /// creates the sprites.
        /// </summary>
        public HydraGPlusDeluxeMediaController(int _nReels) {
            nReels = _nReels;
            InitRects();
        }

        #region Properties

        public PhantomRect ReelFrameRect
        {
            get { return pRect_ReelFrame; }
            set { pRect_ReelFrame = value; }
        }

        public PhantomRect ReelPlateRect
        {
            get { return pRect_ReelPlate; }
            set { pRect_ReelPlate = value; }
        }

        public PhantomRect PreviousButtonRect
        {
            get { return pRect_PreviousButton; }
            set { pRect_PreviousButton = value; }
        }
        public PhantomRect ReturnToGameButtonRect
        {
            get { return pRect_ReturnToGameButton; }
            set { pRect_ReturnToGameButton = value; }
        }

        public PhantomRect NextButtonRect
        {
            get { return pRect_NextButton; }
            set { pRect_NextButton = value; }
        }

        public PhantomRect HelpScreensRect
        {
            get { return pRect_HelpScreens; }
            set { pRect_HelpScreens = value; }
        }

        protected int NumReels
        {
            get { return nReels; }
        }

        public PhantomTexture AlternateBaseReelFrameTexture
        {
            set { 
                pTexture_AlternateBaseReelFrame = value;
                // Assigning the base frame applies it at once, which reads the reel rects. All
                // reels must be set through SetRectForReel before this setter, or GetRectForReel
                // may fail or give a wrong frame position.
                if (pTexture_AlternateBaseReelFrame != null) {
                    SetReelframeTexture(pTexture_AlternateBaseReelFrame);
                }
            }
        }

        public PhantomTexture AlternateFreeSpinsFrameTexture
        {
            set { 
                // Stored only. It is shown when SwitchReelFramesToFreeSpinsFrame is called.
                pTexture_AlternateFreeSpinsReelFrame = value;
            }
        }

        public float AnticipationXScale
        {
            get { return fAnticipationXScale;  }
            set { fAnticipationXScale = value; }
        }

        public float AnticipationYScale
        {
            get { return fAnticipationYScale; }
            set { fAnticipationYScale = value; }
        }
        
        public PhantomTexture ReelFrameTexture {
            get;
            private set;
        }

        #endregion

        #region GPD asset maps

        public virtual AssetMap GPDAssetMap {
            set { }
        }

        public virtual AssetMap GPDBrandAssetMap {
            set { }
        }

        public HydraGPlusDeluxeSoundAssetMap GPDSoundAssetMap {
            set { pAssetMap_GPDSounds = value; }
        }

        #endregion

        #region HydraMediaController overrides

        public override void InitializeMediaController() {

            pSprite_ReelFrame = new PhantomSprite();

            // Init big win overlay sprites
            pSprite_Retrigger = new PhantomSprite();
            pSprite_RetriggerGlow = new PhantomSprite();
            pSprite_FreeSpinsRetriggerFont = new PhantomSprite();
            pSprite_FreeSpinsAwardedFont = new PhantomSprite();
            pSprite_FreeSpinsAwarded = new PhantomSprite();
            pSprite_ClickToContinue = new PhantomSprite();
            pSprite_TallyFont = new PhantomSprite();
            pSprite_TallyPanel = new PhantomSprite();

            // Initialize the animation sprites
            pSprite_ReelAnticipation = new PhantomSprite();
            // One hit sprite per reel, sized from the reel count given to the constructor. This
            // must run before UpdateAllSprites or the render methods, which use these sprites
            // without null checks.
            pSprites_AnticipationHit = new PhantomSprite[NumReels];
            for(int i=0; i<pSprites_AnticipationHit.Length; ++i) {
                pSprites_AnticipationHit[i] = new PhantomSprite();
            }
            
        }


        private void InitRects() {
            pRect_ReelFrame = new PhantomRect();
            pRect_ReelPlate = new PhantomRect();
            pRect_PreviousButton = new PhantomRect();
            pRect_ReturnToGameButton = new PhantomRect();
            pRect_NextButton = new PhantomRect();
            pRect_HelpScreens = new PhantomRect();
        }

        public virtual HydraSlotCelebrations InitCelebrations(bool _bUsingInGameDashboard, PhantomSprite _scalingSprite, bool _bUseAsCash) {
            return new HydraGPlusDeluxeSlotCelebrations( _bUseAsCash );
        }

        public override void UpdateAllSprites() {
        
            // update big win overlay sprites
            pSprite_ClickToContinue.Update();
            pSprite_Retrigger.Update();
			pSprite_FreeSpinsRetriggerFont.Update();
            pSprite_FreeSpinsAwardedFont.Update();
            pSprite_RetriggerGlow.Update();
            pSprite_FreeSpinsAwarded.Update();
            pSprite_TallyPanel.Update();
            pSprite_TallyFont.Update();

            // The anticipation sprite is a class member sprite
            pSprite_ReelAnticipation.Update();

            pSprite_ReelFrame.Update();
            // Loops over every hit sprite, whether or not an anticipation is active on that reel.
            for(int i=0; i<pSprites_AnticipationHit.Length; ++i) {
                pSprites_AnticipationHit[i].Update();
            }

        }

        public virtual void RenderReelplateLayer() {
            pSprite_ReelFrame.Draw();
        }

        public virtual void RenderAnticipationLayer() {

            pSprite_ReelAnticipation.Draw();

            // Hit sprites are drawn after the shared anticipation sprite, so they appear on top of
            // it.
            for(int i=0; i<pSprites_AnticipationHit.Length; ++i) {
                pSprites_AnticipationHit[i].Draw();
            }
                       
        }

        public virtual void RenderGameOverlay() {
            //Render winning messages.
            pSprite_ClickToContinue.Draw();
            // Draw order sets layering: the tally panel is drawn before the tally font so the text
            // sits above the panel.
            pSprite_Retrigger.Draw();
            pSprite_FreeSpinsRetriggerFont.Draw();
            pSprite_FreeSpinsAwardedFont.Draw();
            pSprite_RetriggerGlow.Draw();
            pSprite_FreeSpinsAwarded.Draw();
            pSprite_TallyPanel.Draw();
            pSprite_TallyFont.Draw();
        }

        public virtual float DoRetrigger(float _fStartTime, int _nRespins) { return 0f; }

        public virtual float DoClickToStartInitial(float _fStartTime, int _nFreeSpins) { return 0f; }
        public virtual void DoClicktoStartClicked(float _fStartTime) { }
        public virtual float DoClickToStartMouseButtonUp(float _fStartTime) { return 0f; }

        public virtual float DoFSTransOut(float _fStartTime, float _fTotalScaleDuration, string _sFSWinnings) { return 0f; }
        public virtual float DoEndFSTransOut(float _fStartTime) { return 0f; }

        /// <summary>
        /// Render a reel anticipation
        /// </summary>
        /// <param name="_iSetId">Set ID</param>
        /// <param name="_iReelId">Reel to show</param>
        public virtual void DoReelAnticipation(int _iSetId, int _iReelId) { }
        public virtual void StopReelAnticipation() { }

        /// <summary>
        /// Checks that we want to show an anticipation on this reel
        /// </summary>
        /// <param name="_iReelId"></param>
        /// <returns>True if eligible</returns>
        protected bool IsReelEligibleToShowAnticipation(int _iReelId) {
            // No anticipations on the bonus reels
            return ( _iReelId < NumReels );
        }

        public virtual void DoAnticipationHit(float _fStartTime, int _iSetId, int _iReelId) { }
        public virtual void StopAllAnticipations() { }
		
        public virtual PhantomSample TriggeredBell {
            get { return null; }
        }
		
		public PhantomSample AnticipationSound {
            get { return pSample_Anticipation;  }
            set { pSample_Anticipation = value; }
		}
		
		
        public virtual void StopAllAnticipationSounds() { }
		
        public virtual void DoControlSpriteDependentUpdates(float _xScale, float _yScale, float _globalScale, PhantomPoint _controlSpriteMidPosition, float _offsetY) {

            // The mid point is cloned, and cloned again for each sprite, so shifting it for the
            // tally font moves neither the caller's point nor the frame and panel positions.
            PhantomPoint midPoint = _controlSpriteMidPosition.Clone();

             // Set the scale to match the background
            pSprite_ReelFrame.SetXScale(_xScale);
            pSprite_ReelFrame.SetYScale(_yScale);
            pSprite_ReelFrame.SetScale(_globalScale);

            pSprite_ReelFrame.SetMidPosition(midPoint.Clone());

            pSprite_TallyPanel.SetXScale(_xScale);
            pSprite_TallyPanel.SetYScale(_yScale);
            pSprite_TallyPanel.SetScale(_globalScale);
            pSprite_TallyPanel.SetMidPosition(midPoint.Clone());

            pSprite_TallyFont.SetXScale(_xScale);
            pSprite_TallyFont.SetYScale(_yScale);
            pSprite_TallyFont.SetScale(_globalScale);
            // Only the tally font is shifted down by the offset; the frame and panel stay centred
            // on the control sprite.
            midPoint.y += _offsetY;
            pSprite_TallyFont.SetMidPosition(midPoint);
       
        }

        public virtual void SwitchReelFramesToFreeSpinsFrame() {
			SwitchTexture(pTexture_AlternateFreeSpinsReelFrame);
		}
		
		private void SwitchTexture(PhantomTexture _pTexture) {
			// Skips rebuilding when the frame already uses this texture, so repeated switch calls
			// are cheap. A null texture, meaning no alternate frame was set, leaves the current
			// frame unchanged.
			if (_pTexture != null && !object.ReferenceEquals(pSprite_ReelFrame.GetPhantomTexture(), _pTexture)) {
                pSprite_ReelFrame.CreateFromPhantomTexture(_pTexture);
            }		
		}
		
		public virtual void SwitchReelFramesToBaseFrame() {
			SwitchTexture(pTexture_AlternateBaseReelFrame);
        }

        public void SetRectForReel(int iReelId, PhantomRect pRect) {
            // Pads with empty rects up to and including iReelId, then stores the rect at index
            // iReelId. Calling twice for one reel, or out of order, replaces that reel's rect.
            // Example: size 1, id 3 pads indexes 1 to 3, then stores at 3.
            while (pList_ReelRects.Size() <= iReelId) {
                pList_ReelRects.PushBack( new PhantomRect());
            }
            // A clone is stored, so later changes to the caller's rect do not move the reel.
            pList_ReelRects.ReplaceAt(iReelId, pRect.Clone());
        }

        public PhantomRect GetRectForReel(int iReelId) {
            return pList_ReelRects.At(iReelId);
        }

        #endregion

        #region Reel frame

        /// <summary>
        /// Derives reelframe dimensions from GetRectForReel, so the rects of all reels have to be set through SetRectForReel first. Otherwise this method does not produce reliable results.
        /// </summary>
        /// <param name="reelframeTexture">Texture tu set</param>
        protected void SetReelframeTexture(PhantomTexture reelframeTexture) {

            // PhantomRect is a value type, so rectfirst is a copy and the stored rect for reel 0
            // keeps its width and height.
            PhantomRect rectfirst = GetRectForReel(0);
            PhantomRect rectLast = GetRectForReel(NumReels - 1);

            // The width and height run from the first reel's origin to the far right and bottom
            // edges of the last reel. Example: first reel at x 0, last reel at x 400 with w 100
            // gives w 500.
            rectfirst.w = rectLast.x + rectLast.w - rectfirst.x;
            rectfirst.h = rectLast.y + rectLast.h - rectfirst.y;

			ReelFrameTexture = reelframeTexture;
            pSprite_ReelFrame.CreateFromPhantomTexture(reelframeTexture);
            // Full opacity, so a frame faded out earlier shows again.
            pSprite_ReelFrame.SetFadeLevel(1.0f);
            pSprite_ReelFrame.SetMidPosition(rectfirst.Center());

        }

        #endregion Reel frame

        #region Dashboard
        /// <summary>
        /// Used to get the coordinates to draw the dashboard credit value. Can be ignored for cash games.
        /// As this affects all games, returns default since we don't need it in cash games
        /// </summary>
        /// <returns>Returns the rect for the coords.</returns>
        /// <param name="iCoordIndex">Index of the coord. For example: if this is the first credit area, should be 0.</param>
        public virtual PhantomRect GetCoordRect(int iCoordIndex) {
            return new PhantomRect();
        }

        public virtual PhantomRect GetBrandCoordRect(int iCoordIndex) {
            return new PhantomRect();
        }
        /// <summary>
        /// Used to get the symbol size. Must be overridden.
        /// </summary>
        /// <returns>The size of the symbol</returns>
        public virtual PhantomRect GetSymbolSize() {
            return new PhantomRect();
        }

        public virtual void InitDashboard(HydraDashboard _pDashboard) { }
        public virtual void InitPaycharts(HydraPaychart _pPaychart) { }
        public virtual void InitDashboardMessage(HydraReelSet _pSet) { }
        public virtual void PlayBonusTrigger(int _nTrigger) {}
        #endregion Dashboard

        public virtual HydraPaylineRenderer CreatePaylineRenderer(PhantomSprite _scalingSprite) {
            // Builds the base renderer, not the deluxe one. A subclass wanting bonus symbols
            // skipped must override this.
            return new HydraPaylineRenderer(pAssetMap_HydraBase.paylineDrawable, pAssetMap_HydraBase.payboxDrawable, _scalingSprite);
        }
        
        public virtual void DoReelAnticipationVisuals(int _iReelId) {}
		
		public virtual void ResetAnticipationSoundToDefault() {}
        
    }
}
