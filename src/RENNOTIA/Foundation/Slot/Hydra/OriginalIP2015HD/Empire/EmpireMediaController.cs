/*
 * Provides a base set of overridable presentation hooks for the game: the render layers and the
 * free-spin, anticipation and pay-animation calls are empty here, and the timing and geometry
 * queries return fixed defaults. The class keeps only a small amount of state: an attached asset
 * map, the reel-set midpoint, a normal tint colour, the free-spins flag and the current game
 * state. InitializeMediaController sets the tint before calling InitPhantomSprites, so overrides
 * of that hook see it already initialised.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	public class EmpireMediaController : HydraMediaController
	{
		/// <summary>
		/// Signature for looking up a point from a reel and row; nothing here assigns the public
		/// field of this type, so callers must set it before invoking it.
		/// </summary>
		public delegate PhantomPoint MidPositionLink(int reel, int row);
		
		protected OriginalIP2015AssetMapHD assetMap_OIPBase;
		
		public MidPositionLink GetSymbolMidPosition;
		public bool m_bDoingFreeSpins;
		
		protected PhantomPoint pPoint_WorldMid = new PhantomPoint(0.5f, 0.5f);
		/// <summary>
		/// Starts at the origin and is replaced only through SetReelSetMidPoint.
		/// </summary>
		protected PhantomPoint pPoint_ReelSetMid = new PhantomPoint(0f, 0f);
		protected PhantomColor pColor_Normal = new PhantomColor();
		
		/// <summary>
		/// Starts as PLACING_BETS; within this class only SetGameState changes it.
		/// </summary>
		protected GameStates m_eGameState = GameStates.PLACING_BETS;
		
		public EmpireMediaController() : base()
		{
		}
		
		public virtual void AttachOIPBaseAssetMap(OriginalIP2015AssetMapHD pAssetMap)
		{
			assetMap_OIPBase = pAssetMap;
		}
		
		public virtual void SetReelSetMidPoint(PhantomPoint pPoint_Mid)
		{
			pPoint_ReelSetMid = pPoint_Mid;
		}
		
		public virtual void InitPaycharts(HydraPaychart m_pPaychartObject)
		{
		}
		
		public virtual void InitCelebrations(HydraSlotCelebrationsManager pSlotCelebrationManager)
		{
		}
		
		public override void InitializeMediaController()
		{
			// Opaque white: all four components are 1.
			pColor_Normal.Init(1f, 1f, 1f, 1f);
			
			InitPhantomSprites();
		}
		
		public virtual void InitPhantomSprites()
		{
		}
		
		protected virtual void SetUpReelBasedParticles(PhantomSprite[] pSprites_Particles, NewPhantomParticleSystem[] pParts_Particles)
		{
		}
		
		protected virtual void SetUpReelBasedAE(PhantomSprite[] pSprites_ae, AnimatingAEComposition[] ae_Particles)
		{
		}
		
		public virtual void RenderReelPlateLayer()
		{
		}
		
		public virtual void RenderPreSymbolLayer()
		{
		}
		
		public virtual void RenderSymbolsLayer()
		{
		}
		
		public virtual void RenderSymbolOverlayLayer()
		{
		}
		
		public virtual void RenderGameOverlay()
		{
		}
		
		public virtual void RenderDashboard()
		{
		}
		
		public virtual void RenderCelebrations()
		{
		}
		
		public virtual void RenderCelebrationsOverlayLayer()
		{
		}
		
		public virtual void RenderChangeBetWarningInterface()
		{
		}
		
		public virtual void PlayFreeSpinsTriggered(int iNumFreeSpins, int iNumReels)
		{
		}
		
		public virtual void DrawBonusPayAE(WinningLineInfo myInfo, int[] iSymbolTypes)
		{
		}
		
		public virtual void SetTallyAmount(long lWinAmount, SlotMachineDenominations m_eCurrentDenomination, bool bShowAsCash, bool bUseAbbreviation, bool bUsingCurrentDenomination, long lBetPerLine)
		{
		}
		
		public void SetGameState(GameStates newState)
		{
			m_eGameState = newState;
		}
		
		/// <summary>
		/// The default answer is that no pay particles are drawing.
		/// </summary>
		public virtual bool PayParticlesDrawing()
		{
			return false;
		}
		
		public virtual void ResetAllPayParticles()
		{
		}
		
		public virtual void SetWaveformFade(float fAmbiance, float fSpin)
		{
		}
		
		public virtual void PlayFreeSpinsIntro(int iNumFreeSpins)
		{
		}
		
		public virtual void PlayFreeSpinsIntroEnd(int iNumFreeSpins)
		{
		}
		
		public virtual void PlayFreeSpinsOutro()
		{
		}
		
		public virtual void PlayFreeSpinsOutroEnd()
		{
		}
		
		public virtual void PlayRetrigger(int iNumFreeSpins, int iNumReels)
		{
		}
		
		public virtual void PlayAnticipation(int iReel, PhantomPoint pPoint_ReelMid)
		{
		}
		
		public virtual void StopAnticipations()
		{
		}
		
		/// <summary>
		/// Placeholder timing: both this and the intro duration return a fixed 10 until a subclass
		/// overrides them.
		/// </summary>
		public virtual float GetAnticipationTime()
		{
			return 10f;
		}
		
		public virtual float GetFreeSpinsIntroDuration()
		{
			return 10f;
		}
		
		public virtual void PlayBonusTrigs(int reel, bool bContainsCookie, bool bContainsLucious, PhantomPoint pPoint_ThreeTall, int m_nBonusTriggerSoundsPlayed, int iNumPiecesOnReel)
		{
		}
		
		public virtual void DrawCookiePayAEAtLocation(int iHeightOfThreeTall, int iReel, PhantomPoint pPoint_MidPoint)
		{
		}
		
		public virtual void DrawLuciousPayAEAtLocation(int iHeightOfThreeTall, int iReel, PhantomPoint pPoint_MidPoint)
		{
		}
		
		public virtual void ResetSpinBasedVariables()
		{
		}
		
		public virtual void ResetCookiePayParticles(int iReel)
		{
		}
		
		public virtual void ResetLuciousPayParticles(int iReel)
		{
		}
		
		/// <summary>
		/// Returns zero unless overridden, so any width-based layout gets no size from this class.
		/// </summary>
		protected virtual float GetWidthOfLargestSymbol()
		{
			return 0f;
		}
		
		public virtual PhantomRect GetSymbolCoord()
		{
			// The default rectangles are 0.01 in every field, and GetReelRect ignores its reel
			// index in this class.
			return new PhantomRect(0.01f, 0.01f, 0.01f, 0.01f);
		}
		
		public virtual PhantomRect GetReelRect(int iReel)
		{
			return new PhantomRect(0.01f, 0.01f, 0.01f, 0.01f);
		}
	}
}
