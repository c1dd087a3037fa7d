/*
 * Runs the presentation and flow layer of a five-reel slot game. A coroutine loads its textures,
 * fonts, sounds and particle effects from an asset bundle. The Init methods then turn those assets
 * into drawables, texts and dashboard buttons, and each frame runs through HandleInput,
 * UpdateGameState and Draw. A spin result enters through SetSlotToPayout and goes to a big-win
 * display, a five-of-a-kind animation or StartCountup, each of which adds the win to
 * m_i64CreditsToPayout. The paying-out updaters then move those credits into m_iCredits, or into
 * the free-spin total, at a pace that PlayPayingOutSound sets. The public static flags are shared
 * by every instance and OnDestroy puts them back to their defaults; m_iMaxRepeatPlayState decides
 * which of the max-bet, play and repeat-bet buttons is live.
 */
using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation.Slot
{
	public abstract class OBDERELFiveReelSlotGame : FiveReelSlotGame
	{
		
		/// <summary>
		/// Passed to bundle.Init together with the bundle file name in InitAssetBundles.
		/// </summary>
		public static int OBDERELFiveReelSlotGameBundleVersion = 1;
		/// <summary>
		/// Static, so every game instance shares it. When it is false and a paychart is open, Draw
		/// skips all the reel and dashboard layers and only ticks the skittle renderer and the
		/// highlighter. OnDestroy sets it back to true.
		/// </summary>
		public static bool drawSlotInPaycharts = true; 
		/// <summary>
		/// When true, Draw and HandleInput switch DrawUtils to helpScreenSubRegion around paychart
		/// drawing and paychart hit-testing, then restore the previous region. That way the
		/// paychart rects below are read inside the sub-region.
		/// </summary>
		public static bool useHelpScreenSubRegion = false;
		/// <summary>
		/// The default covers the full 0..1 range on both axes, so turning on the sub-region
		/// without changing this rect has no visible effect.
		/// </summary>
		public static PhantomRect helpScreenSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		/// <summary>
		/// When true, RenderPaycharts shows a paychart button's highlight whenever the mouse is
		/// over it. When false, the highlight shows only while the left mouse button is held over
		/// it.
		/// </summary>
		public static bool CONFIG_bUseHelpscreenButtonMouseOverHighlights = false;
		/// <summary>
		/// When false, RenderDashboardInformationText draws no denomination label and the denom
		/// button is neither drawn nor updated.
		/// </summary>
		public static bool drawDenom = true;
		/// <summary>
		/// Replaces the denomination table lookup with the single largeOneCent texture and hides
		/// the denom button, the same as drawDenom being false.
		/// </summary>
		public static bool denomFixedAtOneCent = false;
		
		/// <summary>
		/// Only gates the DrawMessageCenterText call. RenderDashboardInformationText still sets the
		/// message text and its position every frame.
		/// </summary>
		public static bool CONFIG_drawingRetailMessageText = true;
		/// <summary>
		/// Gates the drawing of the credits, bet, win, lines-played and credits-per-line texts.
		/// Their strings are still rebuilt every frame, so turning the flag back on shows current
		/// values at once.
		/// </summary>
		public static bool CONFIG_ShowRetailDashboardText = true;
		/// <summary>
		/// Gates drawing and updating of the dashboard and case buttons and of the play-button
		/// particle effect. It also forms part of the enabled state set in RenderReelPlateButtons
		/// and SetCaseButtonsEnabled.
		/// </summary>
		public static bool CONFIG_ShowRetailDashboardButtons = true;
		/// <summary>
		/// Gates only the frame-by-frame win animation drawn in RenderCreditAndBetInformation. Its
		/// frame counter does not advance while the flag is false.
		/// </summary>
		public static bool CONFIG_ShowRetailWinAnimation = true;
		/// <summary>
		/// Hides only the amount text over the big-win image. The image, the coin spray and the
		/// payout-music fade-in still run.
		/// </summary>
		public static bool CONFIG_ShowBigWinText = true;
		
		/// <summary>
		/// Normalized screen point where InitPhantomSprites centers the five-of-a-kind sprite.
		/// </summary>
		protected PhantomPoint fiveOfAKindAnimCoord = new PhantomPoint(0.5f, 0.075f); 
		
		/// <summary>
		/// Every payglass image in RenderPaycharts is stretched into this one rect, whatever the
		/// chart index.
		/// </summary>
		protected PhantomRect paychartDrawRect = new PhantomRect(0.1f, 0.11666667f, 0.8f, 0.7111111f);
		/// <summary>
		/// Where the paychart button strip image is drawn. It is cut from
		/// paychartButtonPanelDrawable with paychartButtonPanelUVRect.
		/// </summary>
		protected PhantomRect paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.75416666f, 0.32734376f, 0.06111111f);
		protected PhantomRect paychartPrevButtonMODrawRect = new PhantomRect(0.3453125f, 0.7638889f, 0.0375f, 0.030555556f);
		/// <summary>
		/// The Bounding rects are the hit areas. HandleInput uses them for clicks and
		/// RenderPaycharts uses them for highlights, so moving one moves both. The MO draw rects
		/// are where the highlight images are placed.
		/// </summary>
		protected PhantomRect paychartPrevButtonBoundingRect = new PhantomRect(0.3078125f, 0.73333335f, 0.075f, 0.06111111f);
		protected PhantomRect paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.7638889f, 0.0375f, 0.030555556f);
		
		protected PhantomRect paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.11484375f, 0.033333335f);
		protected PhantomRect paychartReturnButtonBoundingRect = new PhantomRect(0.4421875f, 0.7291666f, 0.11484375f, 0.06666667f);
		protected PhantomRect paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7625f, 0.11484375f, 0.033333335f);
		
		protected PhantomRect paychartNextButtonMODrawRect = new PhantomRect(0.61640626f, 0.7638889f, 0.0375f, 0.030555556f);
		protected PhantomRect paychartNextButtonBoundingRect = new PhantomRect(0.61640626f, 0.73333335f, 0.075f, 0.06111111f);
		protected PhantomRect paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.7638889f, 0.0375f, 0.030555556f);

		/// <summary>
		/// UV rects into the HelpInterface texture that paychartButtonPanelDrawable wraps. Each MO
		/// UV rect pairs with the MO draw rect of the same button.
		/// </summary>
		protected PhantomRect paychartButtonPanelUVRect = new PhantomRect(0.000000f, 0.0078125f, 0.8183594f, 0.3437500f);
		protected PhantomRect paychartPrevButtonMOUVRect = new PhantomRect(0.9042969f, 0.0078125f, 0.09375f, 0.171875f);
		protected PhantomRect paychartPrevButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.3828125f, 0.09375f, 0.171875f);
		protected PhantomRect paychartReturnButtonMOUVRect = new PhantomRect(0.00390625f, 0.375f, 0.28710938f, 0.1953125f);
		protected PhantomRect paychartReturnButtonDisabledUVRect = new PhantomRect(0.296875f, 0.375f, 0.28710938f, 0.1953125f);
		protected PhantomRect paychartNextButtonMOUVRect = new PhantomRect(0.9042969f, 0.1953125f, 0.09375f, 0.171875f);
		protected PhantomRect paychartNextButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.5703125f, 0.09375f, 0.171875f);
		
		/// <summary>
		/// Screen rect that every winAnimUVRects frame is drawn into.
		/// </summary>
		protected PhantomRect winAnimDrawRect = new PhantomRect(0.64023435f, 0.7097222f, 0.140625f, 0.14027777f);

		/// <summary>
		/// Built from a center point rather than a corner, so the big-win image stays centered at x
		/// 0.5 whatever its width.
		/// </summary>
		protected PhantomRect bigWinDrawRect = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.10694444f, 0.4f, 0.17777778f);
		
		/// <summary>
		/// Thirteen animation frames cut from the atlas. RenderCreditAndBetInformation wraps
		/// currentWinAnimFrame at the literal 13 and divides by 12 for the fade-in, so adding
		/// frames means changing both numbers.
		/// </summary>
		protected PhantomRect[] winAnimUVRects = new PhantomRect[] {
			new PhantomRect( 0.46435547f, 0.69628906f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.6411133f, 0.69628906f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.8178711f, 0.69628906f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.110839844f, 0.796875f, 0.17578125f, 0.09863281f ),
            new PhantomRect( 0.28759766f,   0.796875f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.46435547f, 0.796875f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.6411133f,    0.796875f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.8178711f,    0.796875f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.110839844f, 0.89746094f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.28759766f,   0.89746094f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.46435547f, 0.89746094f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.6411133f,    0.89746094f, 0.17578125f, 0.09863281f ),
			new PhantomRect( 0.8178711f,    0.89746094f, 0.17578125f, 0.09863281f )
		};
		
		/// <summary>
		/// denomDrawRects, denomUVRects and denomValues are parallel arrays: entry i of the first
		/// two draws the label for denomValues[i]. Start and RenderDashboardInformationText both
		/// loop to a fixed 17, so all three arrays must keep exactly 17 entries.
		/// </summary>
		protected PhantomRect[] denomDrawRects = new PhantomRect[] {
			new PhantomRect( 0.3125f, 0.73055553f, 0.0359375f, 0.048611112f ),
			new PhantomRect( 0.3109375f, 0.73055553f, 0.0390625f, 0.048611112f ),
			new PhantomRect( 0.31054688f, 0.73055553f, 0.03984375f, 0.048611112f ),
			new PhantomRect( 0.31054688f, 0.73055553f, 0.03984375f, 0.048611112f ),
			new PhantomRect( 0.30390626f, 0.73055553f, 0.053125f, 0.048611112f ),
			new PhantomRect( 0.30390626f, 0.73055553f, 0.053125f, 0.048611112f ),
			new PhantomRect( 0.3035156f, 0.73055553f, 0.05390625f, 0.048611112f ),
			new PhantomRect( 0.30429688f, 0.73055553f, 0.05234375f, 0.048611112f ),
			new PhantomRect( 0.3046875f, 0.73055553f, 0.0515625f, 0.048611112f ),
			new PhantomRect( 0.31289062f, 0.7291667f,0.03515625f, 0.05138889f ),
			new PhantomRect( 0.31054688f, 0.7291667f,0.03984375f, 0.05138889f ),
			new PhantomRect( 0.31015626f, 0.7291667f,0.040625f, 0.05138889f ),
			new PhantomRect( 0.30390626f, 0.7291667f,0.053125f, 0.05138889f ),
			new PhantomRect( 0.3046875f, 0.7291667f, 0.0515625f, 0.05138889f ),
			new PhantomRect( 0.30390626f, 0.7291667f,0.053125f, 0.05138889f ),
			new PhantomRect( 0.30390626f, 0.7291667f,0.053125f, 0.05138889f ),
			new PhantomRect( 0.3046875f, 0.7291667f, 0.0515625f, 0.05138889f )
		};
		
		protected PhantomRect[] denomUVRects = new PhantomRect[] {
			new PhantomRect(0.0009765625f, 0.5888672f, 0.044921875f, 0.034179688f),
			new PhantomRect(0.046875f, 0.5888672f, 0.048828125f, 0.034179688f),
			new PhantomRect(0.09765625f, 0.5888672f, 0.049804688f, 0.034179688f),
			new PhantomRect(0.1484375f, 0.5888672f, 0.049804688f, 0.034179688f),
			new PhantomRect(0.19921875f, 0.5888672f, 0.06640625f, 0.034179688f),
			new PhantomRect(0.26660156f, 0.5888672f, 0.06640625f, 0.034179688f),
			new PhantomRect(0.33496094f  ,0.5888672f , 0.06738281f, 0.034179688f),
			new PhantomRect(0.40429688f  ,0.5888672f , 0.06542969f, 0.034179688f),
			new PhantomRect(0.47070312f  ,0.5888672f , 0.064453125f, 0.034179688f),
			new PhantomRect(0.5361328f   ,0.5878906f , 0.043945312f, 0.036132812f),
			new PhantomRect(0.5810547f   ,0.5878906f , 0.049804688f, 0.036132812f),
			new PhantomRect(0.63183594f  ,0.5878906f , 0.05078125f , 0.036132812f),
			new PhantomRect(0.68359375f  ,0.5878906f , 0.06640625f , 0.036132812f),
			new PhantomRect(0.75097656f  ,0.5878906f , 0.064453125f, 0.036132812f),
			new PhantomRect(0.81640625f  ,0.5878906f , 0.06640625f , 0.036132812f),
			new PhantomRect(0.88378906f  ,0.5878906f , 0.06640625f , 0.036132812f),
			new PhantomRect(0.7890625f   ,0.55078125f, 0.064453125f, 0.036132812f)
		};
		
		/// <summary>
		/// RenderDashboardInformationText searches this array from the front and stops at the first
		/// match. PENNY appears at several indexes, so a penny denomination always draws with the
		/// index 0 rects.
		/// </summary>
		protected SlotMachineDenominations[] denomValues = new SlotMachineDenominations[] {
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.TWO_CENTS,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.NICKEL,
			SlotMachineDenominations.DIME,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.QUARTER,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.DOLLAR,
			SlotMachineDenominations.PENNY,
			SlotMachineDenominations.FIVE_DOLLARS,
			SlotMachineDenominations.TEN_DOLLARS,
			SlotMachineDenominations.TWENTY_FIVE_DOLLARS,
			SlotMachineDenominations.FIFTY_DOLLARS,
			SlotMachineDenominations.ONE_HUNDRED_DOLLARS,
			SlotMachineDenominations.PENNY
		};

		/// <summary>
		/// Filled by InitAssetBundles. lineSamples[n-1] holds the sample named "line" plus n, for 1
		/// to 30 lines. The bet-change handlers choose from it by the number of paylines bet.
		/// </summary>
		protected PhantomSample[] lineSamples  =new PhantomSample[30];
		/// <summary>
		/// Nine looping reel-spin samples. m_iNumberOfReelSpinSamples, set to 9 in
		/// InitPreAssetVariables, bounds the random pick in SetAllReelsToSpin.
		/// </summary>
		protected PhantomSample[] reelSpinSamples = new PhantomSample[9];
		/// <summary>
		/// bangSamples and stingerSamples are indexed together by tempIndex - 1 in
		/// PlayPayingOutSound, whose tempIndex runs 1..19, which matches the 19 slots.
		/// </summary>
		protected PhantomSample[] bangSamples = new PhantomSample[19];
		protected PhantomSample[] stingerSamples = new PhantomSample[19];
		/// <summary>
		/// Indexed by GetBetPerLineRestrictedIndex in DoBetOneCredit and DoBetOneLessCredit, so
		/// that index has to stay within 0..4.
		/// </summary>
		protected PhantomSample[] linemechSamples = new PhantomSample[5];

		/// <summary>
		/// When true, RenderPaycharts hands the whole job to the base class and none of the
		/// payglass or button-panel drawing here runs.
		/// </summary>
		protected bool useBaseClassFunctionality = false;
		
		protected UnityEngine.Texture2D 	bigWinTexture;
		protected PhantomParticleSystem 	playButtonParticleSystem;
		protected PhantomParticleSystem 	pCoinSprayParticleSystem;
		protected PhantomSprite 		   	playButtonParticleSprite;
		protected PhantomSprite 		   	pCoinSpray;

		protected float				m_fFreeSpinsMusicFadeInTimer;//so that free spins music can fade in		
		/// <summary>
		/// Set by PlayPayingOutSound. It is cleared either by the one-time volume restore in
		/// UpdateMusicFreeSpinsPayingOutState or by AwardRemainingCredits, so the restore happens
		/// at most once per countup.
		/// </summary>
		protected bool					m_bShouldDoFreeSpinMusicFadeIn;
		/// <summary>
		/// These three fields are a snapshot taken in PlayPayingOutSound. They hold the start time,
		/// the credits (or free-spin total) at that moment, and the whole win. The paying-out
		/// updaters move the counter from the start value to start plus win across
		/// m_fFreeSpinsMusicFadeInDelay milliseconds.
		/// </summary>
		protected float				m_fCreditCounterStartTime;
		protected long					m_iCreditCounterStartValue;
		protected long					m_iCreditCounterWinValue;

		protected UnityEngine.Texture2D anticipationTexture;
	    protected UnityEngine.Texture2D fiveOfAKindTexture;
	    protected UnityEngine.Texture2D largeOneCentTexture;
	    protected UnityEngine.Texture2D paychartButtonPanelTexture;
	    protected UnityEngine.Texture2D payInfoFontTexture;
	    protected UnityEngine.Texture2D payInfoFont2Texture;
	    protected UnityEngine.Texture2D slotCaseTexture;
	    protected UnityEngine.Texture2D texture2dCanvas_CreditsBetFont;
	    protected UnityEngine.Texture2D obderelAtlasTexture;
	    protected UnityEngine.Texture2D obderelInnerPayboxTexture;
	    protected UnityEngine.Texture2D obderelMessageCenterFontTexture;
	    protected UnityEngine.Texture2D obderelMessageStrokeFontTexture;
	    protected UnityEngine.Texture2D obderelOuterPayboxTexture;
	    protected UnityEngine.Texture2D obderelPaylineAnimation1Texture;
	    protected UnityEngine.Texture2D obderelPaylineAnimation2Texture;
	    protected UnityEngine.Texture2D obderelPaylineSurroundTexture;
	    protected UnityEngine.Texture2D obderelPaylineTexture;
	    protected UnityEngine.Texture2D obderelSkittlesTexture;
		protected UnityEngine.Texture2D winMeterLargeTexture;
		protected PhantomTileMap fiveOfAKindTileMap;
		protected PhantomTileMap obderelPaylineAnimationTileMap;
		protected PhantomTileMap anticipationTileMap;
		protected AnimatingTileMap anticipationAnimatingTileMap;
		/// <summary>
		/// Set by DoReelAnticipation. While it is true, RenderGameOverlay draws the anticipation
		/// animation at row 2 of anticipationReel. HandleReelLandedEvent and DoSkillStop clear it.
		/// </summary>
		protected bool bDoingAnticipation;
		protected int anticipationReel;
	    
	    protected PhantomSprite fiveOfAKindSprite;
	    		
        /// <summary>
        /// Case buttons built in InitButtons from rects that SlotUtilityFunctions gives for
        /// m_eSlotType, all drawn from obderelAtlas.
        /// </summary>
        protected PhantomButton collectButton;
        protected PhantomButton creditsPerLineMinusButton;
        protected PhantomButton creditsPerLinePlusButton;
        protected PhantomButton linesPlayedMinusButton;
        protected PhantomButton linesPlayedPlusButton;
        /// <summary>
        /// obderelMaxBetButton, obderelPlayButton and obderelRepeatBetButton share one handler and
        /// the Space key. SetCaseButtonsEnabled keeps only one of them visible and enabled, chosen
        /// by m_iMaxRepeatPlayState.
        /// </summary>
        protected PhantomButton obderelMaxBetButton;
        protected PhantomButton obderelPlayButton;
        protected PhantomButton obderelRepeatBetButton;
        protected PhantomButton winAreaCreditsOrCashToggleButton;
        
        /// <summary>
        /// Dashboard buttons drawn by RenderReelPlateButtons and updated by UpdateReelPlateButtons.
        /// Both skip them while free spins run or when CONFIG_ShowRetailDashboardButtons is false.
        /// </summary>
        protected OBDERELBigDashboardButton menuButton;
		protected OBDERELBigDashboardButton denomButton;
		
		protected OBDERELSmallDashboardButton decreaseBetButton;
		protected OBDERELSmallDashboardButton increaseBetButton;
		
		protected PhantomSample anticipationSound;
		protected PhantomSample bigWinSound;
		protected PhantomSample fiveOfAKindSample;

		/// <summary>
		/// Points at one of the lineSamples entries and is reassigned each time the payline count
		/// changes, just before it is played.
		/// </summary>
		protected PhantomSample m_pLineBetSound;
		protected PhantomSample m_pMenuButtonSound;
		protected PhantomSample m_pMenuExitButtonSound;
		protected PhantomSample m_pMenuNextButtonSound;
		protected PhantomSample m_pMenuPreviousButtonSound;
		protected PhantomSample m_pBetPerLineSound;
		protected PhantomSample m_pDenomSound;
		protected PhantomSample maxBetSample;

		/// <summary>
		/// Created empty in InitAssetBundles, then replaced by SetAllReelsToSpin with a random
		/// reelSpinSamples entry. It fades out when all reels stop or when anticipation starts.
		/// </summary>
		protected PhantomSample spinMusic;
		/// <summary>
		/// Started by PlayPayingOutSound with a bang and an optional stinger, ticked in UpdateSlot
		/// and stopped by StopCreditCounterLoop. It is muted during a big win until
		/// RenderGameOverlay fades it back in.
		/// </summary>
		protected OBDERELSlotCounterLoop payoutMusic;

		protected PhantomTexture obderelAtlas;
		protected PhantomTexture largeOneCent;
		protected PhantomTexture obderelInnerPaybox;
		protected PhantomTexture obderelOuterPaybox;
		protected PhantomTexture obderelPayline;
	    protected PhantomTexture obderelPaylineSurround;
	    protected PhantomTexture obderelSkittles;
		protected PhantomTexture paychartButtonPanelDrawable;
		protected PhantomTexture bigWinDrawable;
		
		protected PhantomFont obderelDashboardCreditsFont;
	    protected PhantomFont winMeterLargeFont;
	    protected PhantomFont winMeterMediumFont;
	    protected PhantomFont winMeterSmallFont;
	    protected PhantomFont skittlesFont;
	    protected PhantomFont payInfoFont;
	    protected PhantomFont payInfoFont2;
	    protected PhantomFont obderelLinesPlayedFont;
	    protected PhantomText obderelLinesPlayedText;
		
		protected PhantomFont obderelCreditsPerLineFont;
		protected PhantomText obderelCreditsPerLineText;
		
		protected UnityEngine.Texture2D fontWinMeterFontS;
		protected UnityEngine.Texture2D fontWinMeterFontM;
		protected UnityEngine.Texture2D fontWinMeterFontL;

		protected PhantomFont obderelMessageStrokeFont;
		protected PhantomFont obderelMessageCenterFont;
		protected PhantomText obderelMessageCenterText;
		protected PhantomText obderelMessageStrokeText;

		protected PhantomText creditsText;
		protected PhantomText betText;
		protected PhantomText winText;
		protected PhantomText freeSpinsRemainingText;
		protected PhantomText bigWinText;

		/// <summary>
		/// Win animation state. StartCountup arms it for wins over 100 and
		/// RenderCreditAndBetInformation advances the frame every 77 ms. bWinAnimFirstLoop fades
		/// the frames in until the first wrap.
		/// </summary>
		protected int currentWinAnimFrame;
		protected float lastWinAnimUpdateTime;
		protected bool bShowingWinAnimation;
		protected bool bWinAnimFirstLoop;

		/// <summary>
		/// bigWinTimer holds the time in ms when BigWinHelperMethod started the big-win sound.
		/// bigWinSoundDone makes the payout-music fade-in after GetBigWinSoundDuration happen once.
		/// </summary>
		protected bool bShowingBigWin;
		protected float bigWinTimer;
		protected bool bigWinSoundDone;
		/// <summary>
		/// When true, RenderGameOverlay skips the built-in big-win image and text but still runs
		/// the coin spray and the payout-music timing.
		/// </summary>
		protected bool bUsesCustomBigWin;

		/// <summary>
		/// Set by SetFreeSpinWinOffset and cleared by ClearFreeSpinWinOffset. While set, UpdateGame
		/// adds iFreeSpinWinOffset to the free-spin win it broadcasts.
		/// </summary>
		protected bool bHasFreeSpinWinOffset;
		protected long iFreeSpinWinOffset;
		
		/// <summary>
		/// Created in InitAllOtherAssets, so every use checks it for null.
		/// </summary>
		protected OBDERELSkittleRenderer skittleRenderer;
		
		protected PhantomTexture slotCaseDrawable;
		
		/// <summary>
		/// Spin music plays in SetAllReelsToSpin only while this is true and free spins are not
		/// running.
		/// </summary>
		public bool storyboardOn = true;
		
		/// <summary>
		/// Read and written through the highlighter property so that the free-spin mode carries
		/// over when the highlighter is replaced.
		/// </summary>
		private OBDERELPaylineHighlighter m_highlighter;
		/// <summary>
		/// Created when InitAssetBundles starts. GetAssetBundle returns null before that, and
		/// FlushAllTextures calls Flush on it without a null check.
		/// </summary>
		private PhantomAssetBundle bundle = null;
		
		protected PhantomSample mousePressSample;
		protected PhantomSample mouseReleaseSample;
		protected PhantomSample mouseOverSample;

		/// <summary>
		/// 0 shows the max-bet button, 1 the play button and 2 the repeat-bet button. It starts at
		/// 0; bet and payline changes set it to 1, and DoPlayRepeatBet and DoMaxBet set it to 2.
		/// </summary>
		protected int m_iMaxRepeatPlayState;
		/// <summary>
		/// Filled by InitCoords for m_eSlotType and used as both rects of the textureless
		/// cash/credits toggle button.
		/// </summary>
		protected PhantomRect winAreaCashCreditsToggleRect;
		/// <summary>
		/// Forwards every change of the free-spin flag to the highlighter so that paylines draw in
		/// the matching mode.
		/// </summary>
		protected override bool m_bDoingFreeSpins 
		{
			get
			{
				return base.m_bDoingFreeSpins;
			}
			set
			{
				base.m_bDoingFreeSpins = value;
				// The highlighter is null until InitAllOtherAssets. A value set before then
				// reaches only the base field, and the highlighter setter copies modes only from a
				// previous highlighter.
				if(highlighter != null)
				{
					highlighter.FreeSpinsMode = value;
				}
			}
		}
		
		/// <summary>
		/// The setter carries FreeSpinsMode from the old highlighter to its replacement.
		/// </summary>
		protected OBDERELPaylineHighlighter highlighter
		{
			get
			{
				return m_highlighter;
			}
			set
			{
				// Copying happens only when both the old and the new highlighter exist. Setting
				// null drops the highlighter without a copy.
				if(value != null && m_highlighter != null)
				{
					value.FreeSpinsMode = m_highlighter.FreeSpinsMode;
				}
				m_highlighter = value;
			}
		}
		
		/// <summary>
		/// Runs the base Awake, then overrides the payline cycle time.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			
			// UpdatePaylineLayer waits at least this many milliseconds on each winning line before
			// it calls AdvanceWinningLines.
			m_fPaylineCycleRate = 2000.0f;
		}
		
		/// <summary>
		/// Returns null until the InitAssetBundles coroutine has started.
		/// </summary>
		public PhantomAssetBundle GetAssetBundle()
		{
			return bundle;
		}
		
		/// <summary>
		/// Seeds the win-animation clock and shifts the denomination labels up.
		/// </summary>
		public override void Start()
		{
			base.Start();
			
			// Without this seed, the first check in RenderCreditAndBetInformation would measure
			// from time 0 and step a frame at once.
			lastWinAnimUpdateTime    = PhantomUtil.PhantomGetTimeMS();
			
			int i;
			// Moves every denomination draw rect up by 0.005 of screen height. For example, y
			// 0.73055553 becomes 0.72555553. The arrays are instance fields, so each instance
			// applies the shift once, when Start runs.
			for(i=0; i<17; i++)
			{
				denomDrawRects[i].y -= 0.005f;
			}
			
			// Starts with no free-spin win offset, so UpdateGame broadcasts the plain free-spin
			// win.
			bHasFreeSpinWinOffset = false;
			iFreeSpinWinOffset = 0;
		}
		
		/// <summary>
		/// Releases the skittle renderer and restores every static drawing flag.
		/// </summary>
		public override void OnDestroy()
		{
			base.OnDestroy();
			
			// skittleRenderer is null if InitAllOtherAssets never ran.
			if(skittleRenderer != null)
			{
				skittleRenderer.OnDestroy();
			}
			
			OBDERELFiveReelSlotGame.drawSlotInPaycharts = true; //reset static on slot game destroy
			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = false;
			OBDERELFiveReelSlotGame.helpScreenSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			OBDERELFiveReelSlotGame.drawDenom = true;
			OBDERELFiveReelSlotGame.denomFixedAtOneCent = false;
			// The CONFIG flags are also put back to their declared defaults, so a derived game
			// that changed them does not pass those values on to the next game.
			CONFIG_bUseHelpscreenButtonMouseOverHighlights = false;
			CONFIG_drawingRetailMessageText = true;
			CONFIG_ShowRetailDashboardText = true;
			CONFIG_ShowRetailDashboardButtons = true;
			CONFIG_ShowRetailWinAnimation = true;
			CONFIG_ShowBigWinText = true;
		}
		
		/// <summary>
		/// Runs InitCoords here so that winAreaCashCreditsToggleRect is filled before InitButtons
		/// uses it.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			InitCoords();
			// Matches the nine reelSpinSamples slots. SetAllReelsToSpin uses it as the exclusive
			// upper bound of its random pick.
			m_iNumberOfReelSpinSamples = 9;
		}
		
		/// <summary>
		/// Asks SlotUtilityFunctions for the cash/credits toggle rect of this slot layout.
		/// </summary>
		public override void InitCoords()
		{
			base.InitCoords();
			SlotUtilityFunctions.GetWinAreaCashCreditsToggleRect(out winAreaCashCreditsToggleRect, m_eSlotType);
		}
		
		/// <summary>
		/// Queues the bundle-loading coroutine with InitCoroutineQueue after the base class's
		/// loaders.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitAssetBundles(), 120);
		}
		
		/// <summary>
		/// Loads all of this class's assets one at a time. After each load it calls
		/// InitCoroutineQueue.Increment and yields a frame, so the work is spread across frames and
		/// progress can be counted. It waits for the bundle, loads textures, then sounds and sample
		/// arrays, then particle systems, then unloads the bundle and ends the coroutine. The Init
		/// methods that build drawables, fonts and sprites read the fields filled here.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("OBDERELFiveReelSlotGame.unity3d", OBDERELFiveReelSlotGameBundleVersion, string.Empty);
			
			// Polls once per frame until the bundle reports ReadyForLoad. No asset is loaded
			// before that.
			do
			{
				yield return null;
			}
			while(!bundle.ReadyForLoad());
			
			// These sample objects are created before any load because LoadSound is called on them
			// further down. maxBetSample is created separately, just before its use.
			anticipationSound = new PhantomSample();
			bigWinSound = new PhantomSample();
			fiveOfAKindSample = new PhantomSample();
			m_pDenomSound = new PhantomSample();
			m_pMenuButtonSound = new PhantomSample();
			m_pMenuExitButtonSound = new PhantomSample();
			m_pMenuNextButtonSound = new PhantomSample();
			m_pMenuPreviousButtonSound = new PhantomSample();
			mouseOverSample = new PhantomSample();
			mousePressSample = new PhantomSample();
			mouseReleaseSample = new PhantomSample();
			spinMusic = new PhantomSample();
			payoutMusic = new OBDERELSlotCounterLoop();
			
			// The three wide layouts load a widescreen case, case buttons and atlas from the
			// "BundleAssets/Gfx/" path. The other layouts load their versions by name alone.
			if(m_eSlotType == SlotTypes.OBDEREL_5X3_WIDE_CASE || m_eSlotType == SlotTypes.OBDEREL_COLOSSAL_REELS || m_eSlotType == SlotTypes.OBDEREL_5X3_WRAP_AROUND)
			{
				// Loaded only when case drawing is on. InitPhantomTextures and
				// RenderReelPlateLayer check the same flag before they touch slotCaseTexture.
				if(SlotGame.CONFIG_drawCaseTexture)
				{
					slotCaseTexture = (Texture2D)bundle.Load("OBDEREL_SlotCaseWide", "BundleAssets/Gfx/");
				}
				
				InitCoroutineQueue.Increment();
				yield return null;
				caseButtonsTexture = (Texture2D)bundle.Load("5x4_Widescreen_CaseButtonAssets", "BundleAssets/Gfx/");
				
				InitCoroutineQueue.Increment();
				yield return null;
				
				obderelAtlasTexture = (Texture2D)bundle.Load("OBDERELBaseAtlas_Widescreen", "BundleAssets/Gfx/");
				InitCoroutineQueue.Increment();
				yield return null;
			}
			else
			{
				// Here the slot case texture is loaded whether or not CONFIG_drawCaseTexture is
				// set. Only its wrapping and drawing depend on that flag.
				caseButtonsTexture = (UnityEngine.Texture2D)bundle.Load("CaseButtons");
				InitCoroutineQueue.Increment();
				yield return null;

				slotCaseTexture    = (UnityEngine.Texture2D)bundle.Load("OBDEREL_SlotCase");
				InitCoroutineQueue.Increment();
				yield return null;

				obderelAtlasTexture    = (UnityEngine.Texture2D)bundle.Load("OBDERELBaseAtlas");
				InitCoroutineQueue.Increment();
				yield return null;
			}
			
			anticipationTexture       = (UnityEngine.Texture2D)bundle.Load("ReelAnticipation");
			InitCoroutineQueue.Increment();
			yield return null;

			bigWinTexture      = (UnityEngine.Texture2D)bundle.Load("BigWin");
			InitCoroutineQueue.Increment();
			yield return null;

			fiveOfAKindTexture = (UnityEngine.Texture2D)bundle.Load("FiveOfaKind");
			InitCoroutineQueue.Increment();
			yield return null;

			largeOneCentTexture  = (UnityEngine.Texture2D)bundle.Load("GI_Base_Denoms_Large");
			InitCoroutineQueue.Increment();
			yield return null;

			maxBetSample = new PhantomSample();

			paychartButtonPanelTexture  = (UnityEngine.Texture2D)bundle.Load("HelpInterface");
			InitCoroutineQueue.Increment();
			yield return null;

			payInfoFontTexture   = (UnityEngine.Texture2D)bundle.Load("PayInfoFont");
			InitCoroutineQueue.Increment();
			yield return null;

			payInfoFont2Texture  = (UnityEngine.Texture2D)bundle.Load("SkittleFont");
			InitCoroutineQueue.Increment();
			yield return null;

			winMeterLargeTexture = (UnityEngine.Texture2D)bundle.Load("WinMeterLarge");
			InitCoroutineQueue.Increment();
			yield return null;

			obderelInnerPayboxTexture      = (UnityEngine.Texture2D)bundle.Load("OBDERELOverlayInner");
			InitCoroutineQueue.Increment();
			yield return null;

			obderelMessageCenterFontTexture = (UnityEngine.Texture2D)bundle.Load("Message_Font_White");
			InitCoroutineQueue.Increment();
			yield return null;

			obderelMessageStrokeFontTexture = (UnityEngine.Texture2D)bundle.Load("Message_Font_Stroke");
			InitCoroutineQueue.Increment();
			yield return null;

			obderelOuterPayboxTexture      = (UnityEngine.Texture2D)bundle.Load("OBDERELOverlayOuter");
			InitCoroutineQueue.Increment();
			yield return null;

			obderelPaylineAnimation1Texture = (UnityEngine.Texture2D)bundle.Load("PayboxAnim.000");
			InitCoroutineQueue.Increment();
			yield return null;

			obderelPaylineAnimation2Texture = (UnityEngine.Texture2D)bundle.Load("PayboxAnim.001");
			InitCoroutineQueue.Increment();
			yield return null;

			obderelPaylineSurroundTexture = (UnityEngine.Texture2D)bundle.Load("OBDERELPaylineSurround");
			InitCoroutineQueue.Increment();
			yield return null;

			obderelPaylineTexture          = (UnityEngine.Texture2D)bundle.Load("PaylineColors");
			InitCoroutineQueue.Increment();
			yield return null;

			// The skittles texture loads only when skittles are drawn, but Increment and the yield
			// run in either case.
			if(SlotGame.CONFIG_drawSkittles)
			{
				obderelSkittlesTexture = (UnityEngine.Texture2D)bundle.Load("Skittles_30");
			}
			InitCoroutineQueue.Increment();
			yield return null;
			
			fontWinMeterFontS = (UnityEngine.Texture2D)bundle.Load("Canvas_WinMeterSmall", "BundleAssets/Fonts/");
			InitCoroutineQueue.Increment();
			yield return null;

			fontWinMeterFontM = (UnityEngine.Texture2D)bundle.Load("Canvas_WinMeterMedium", "BundleAssets/Fonts/");
			InitCoroutineQueue.Increment();
			yield return null;

			fontWinMeterFontL = (UnityEngine.Texture2D)bundle.Load("WinMeterLarge_New");
			InitCoroutineQueue.Increment();
			yield return null;

			texture2dCanvas_CreditsBetFont = (UnityEngine.Texture2D)bundle.Load("Canvas_CreditsBetFont", "BundleAssets/Fonts/");
			InitCoroutineQueue.Increment();
			yield return null;
			
			anticipationSound.LoadSound(bundle, "anticipation");
			InitCoroutineQueue.Increment();
			yield return null;

			bigWinSound.LoadSound(bundle, "BigWin2");
			InitCoroutineQueue.Increment();
			yield return null;

			fiveOfAKindSample.LoadSound(bundle, "SymbolTransition");
			InitCoroutineQueue.Increment();
			yield return null;

			m_pDenomSound.LoadSound(bundle, "denom");
			InitCoroutineQueue.Increment();
			yield return null;

			m_pMenuButtonSound.LoadSound(bundle, "help");
			InitCoroutineQueue.Increment();
			yield return null;

			m_pMenuExitButtonSound.LoadSound(bundle, "helpexit");
			InitCoroutineQueue.Increment();
			yield return null;

			m_pMenuNextButtonSound.LoadSound(bundle, "helpforward");
			InitCoroutineQueue.Increment();
			yield return null;

			m_pMenuPreviousButtonSound.LoadSound(bundle, "helpback");
			InitCoroutineQueue.Increment();
			yield return null;

			maxBetSample.LoadSound(bundle, "maxbet");
			InitCoroutineQueue.Increment();
			yield return null;

			mouseOverSample.LoadSound(bundle, "MouseOver");
			InitCoroutineQueue.Increment();
			yield return null;

			mousePressSample.LoadSound(bundle, "MousePress");
			InitCoroutineQueue.Increment();
			yield return null;

			mouseReleaseSample.LoadSound(bundle, "MouseRelease");
			InitCoroutineQueue.Increment();
			yield return null;

			// Names are built from looper + 1: indexes 0..8 load "line01".."line09" and 9..29 load
			// "line10".."line30". So lineSamples[n - 1] always holds the sample for n lines.
			for(int looper = 0; looper < 9; looper++)
			{
				lineSamples[looper] = new PhantomSample();
				lineSamples[looper].LoadSound(bundle, "line0" + (looper+1).ToString());
				InitCoroutineQueue.Increment();
				yield return null;
			}

			for(int looper = 9; looper < 30; looper++)
			{
				lineSamples[looper] = new PhantomSample();
				lineSamples[looper].LoadSound(bundle, "line" + (looper+1).ToString());
				InitCoroutineQueue.Increment();
				yield return null;
			}

			// Indexes 0..8 load "reelspin1".."reelspin9".
			for(int looper = 0; looper < 9; looper++)
			{
				reelSpinSamples[looper] = new PhantomSample();
				reelSpinSamples[looper].LoadSound(bundle, "reelspin" + (looper+1).ToString(),1); //magic number 1 for looping
				InitCoroutineQueue.Increment();
				yield return null;
			}

			// Each pass loads one bang sample and creates one stinger sample, with an Increment
			// and a yield after each, so this loop yields 38 times.
			for(int looper = 0; looper < 19; looper++)
			{
				bangSamples[looper] = new PhantomSample();
				bangSamples[looper].LoadSound(bundle, "bang" + (looper+1).ToString());
				InitCoroutineQueue.Increment();
				yield return null;

				stingerSamples[looper] = new PhantomSample();
				// Stinger slots 0..2 stay as empty sample objects. PlayPayingOutSound passes null
				// instead of a stinger for tempIndex 1..3, which are exactly those slots, so only
				// loaded stingers are ever played.
				if(looper > 2) //magic number 2
					stingerSamples[looper].LoadSound(bundle, "stinger" + (looper+1).ToString());
			
				InitCoroutineQueue.Increment();
				yield return null;
			}

			// Indexes 0..4 load "linemech1".."linemech5".
			for(int looper = 0; looper < 5; looper++)
			{
				linemechSamples[looper] = new PhantomSample();
				linemechSamples[looper].LoadSound(bundle, "linemech" + (looper+1).ToString());
				InitCoroutineQueue.Increment();
				yield return null;
			}
			
			// The particle systems are loaded from effect files in the same bundle.
			// InitPhantomSprites wraps them in sprites.
			pCoinSprayParticleSystem = new PhantomParticleSystem();
			pCoinSprayParticleSystem.LoadFromEFXFile(bundle, "CoinSpray");
			InitCoroutineQueue.Increment();
			yield return null;
			
			playButtonParticleSystem = new PhantomParticleSystem();
			playButtonParticleSystem.LoadFromEFXFile(bundle, "PlayButton");
			InitCoroutineQueue.Increment();
			yield return null;
			
			// The bundle is unloaded before the coroutine ends. The loaded objects stay referenced
			// from the fields above.
			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		/// <summary>
		/// Wraps the loaded textures in PhantomTexture drawables. This needs InitAssetBundles to
		/// have filled the texture fields.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			
			bigWinDrawable					= new PhantomTexture(bigWinTexture);

			largeOneCent = new PhantomTexture(largeOneCentTexture,
				0.1f,
				0.17777778f);

			paychartButtonPanelDrawable = new PhantomTexture(paychartButtonPanelTexture);
			
			// slotCaseDrawable exists only when case drawing is on, matching the check in
			// RenderReelPlateLayer.
			if(SlotGame.CONFIG_drawCaseTexture)
			{
				slotCaseDrawable                = new PhantomTexture(slotCaseTexture, 1.0f, 1.0f);
			}

			obderelAtlas                        = new PhantomTexture(obderelAtlasTexture, 1.0f, 1.0f);
			obderelInnerPaybox                  = new PhantomTexture(obderelInnerPayboxTexture, 0.1140625f, 0.18611111f);
			obderelOuterPaybox                  = new PhantomTexture(obderelOuterPayboxTexture, 0.1140625f, 0.18611111f);
			obderelPayline           = new PhantomTexture(obderelPaylineTexture);
			obderelPaylineSurround              = new PhantomTexture(obderelPaylineSurroundTexture, 0.0140625f, 0.025f);
			
			// obderelSkittles stays null when skittles are off, and InitAllOtherAssets passes it
			// on as is along with the same flag.
			if(SlotGame.CONFIG_drawSkittles)
			{
				obderelSkittles = new PhantomTexture(obderelSkittlesTexture);
			}
		}
		
		/// <summary>
		/// Builds the anticipation, five-of-a-kind and payline-animation tile maps from the loaded
		/// textures.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
		
			anticipationTileMap	   = new PhantomTileMap( anticipationTexture, 0.1578125f, 0.625f, 202, 341, 5, 3, 0, 1024.0f, 1024.0f );
			
			fiveOfAKindTileMap        = new PhantomTileMap( fiveOfAKindTexture, 0.3625f, 0.11388889f, 464, 64, 2, 14, 0, 1024.0f, 1024.0f );
			obderelPaylineAnimationTileMap = new PhantomTileMap( obderelPaylineAnimation1Texture, 0.14921875f, 0.24583334f, 128, 128, 8, 8, 0, 1024.0f, 1024.0f );
			// Appends the second payline animation texture to the same tile map, so its frames
			// follow on from those of the first texture.
			obderelPaylineAnimationTileMap.AddTexture( obderelPaylineAnimation2Texture, 8, 4, 1024.0f, 512.0f );
		}
		
		/// <summary>
		/// anticipationTileMap must already exist from InitPhantomTileMaps.
		/// InitAnimatingTileMapsOnFocus later rebinds the same tile map.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			
			anticipationAnimatingTileMap = new AnimatingTileMap(null, anticipationTileMap, -1, 0, 13, 24, true, 0 , 0, 0);
		}
		
		/// <summary>
		/// Builds every bitmap font. Each AddCharacter call maps one character to a rect in its
		/// source texture, and characters never added to a font have no glyph in it.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			
			obderelCreditsPerLineFont         = new PhantomFont( obderelAtlasTexture, 1024.0f, 1024.0f );
			obderelCreditsPerLineFont.AddCharacter( '0', new PhantomRect(0.0009765625f, 0.27441406f, 0.022460938f, 0.016601562f) );
			obderelCreditsPerLineFont.AddCharacter( '1', new PhantomRect(0.025390625f, 0.27441406f, 0.0146484375f, 0.016601562f) );
			obderelCreditsPerLineFont.AddCharacter( '2', new PhantomRect(0.049804688f, 0.27441406f, 0.022460938f, 0.016601562f) );
			obderelCreditsPerLineFont.AddCharacter( '3', new PhantomRect(0.07421875f, 0.27441406f, 0.021484375f, 0.016601562f) );
			obderelCreditsPerLineFont.AddCharacter( '4', new PhantomRect(0.09863281f, 0.27441406f, 0.022460938f, 0.016601562f) );
			obderelCreditsPerLineFont.AddCharacter( '5', new PhantomRect(0.123046875f, 0.27441406f, 0.021484375f, 0.016601562f) );
			obderelCreditsPerLineFont.AddCharacter( '6', new PhantomRect(0.14746094f, 0.27441406f, 0.0234375f, 0.016601562f) );
			obderelCreditsPerLineFont.AddCharacter( '7', new PhantomRect(0.171875f, 0.27441406f, 0.020507812f, 0.016601562f) );
			obderelCreditsPerLineFont.AddCharacter( '8', new PhantomRect(0.19628906f, 0.27441406f, 0.022460938f, 0.016601562f) );
			obderelCreditsPerLineFont.AddCharacter( '9', new PhantomRect(0.22070312f, 0.27441406f, 0.022460938f, 0.016601562f) );

			obderelLinesPlayedFont            = new PhantomFont( obderelAtlasTexture, 1024.0f, 1024.0f );
			obderelLinesPlayedFont.AddCharacter( '0', new PhantomRect(0.0009765625f, 0.2529297f, 0.0234375f, 0.01953125f) );
			obderelLinesPlayedFont.AddCharacter( '1', new PhantomRect(0.026367188f, 0.2529297f, 0.015625f, 0.01953125f) );
			obderelLinesPlayedFont.AddCharacter( '2', new PhantomRect(0.051757812f, 0.2529297f, 0.024414062f, 0.01953125f) );
			obderelLinesPlayedFont.AddCharacter( '3', new PhantomRect(0.07714844f, 0.2529297f, 0.022460938f, 0.01953125f) );
			obderelLinesPlayedFont.AddCharacter( '4', new PhantomRect(0.10253906f, 0.2529297f, 0.0234375f, 0.01953125f) );
			obderelLinesPlayedFont.AddCharacter( '5', new PhantomRect(0.12792969f, 0.2529297f, 0.0234375f, 0.01953125f) );
			obderelLinesPlayedFont.AddCharacter( '6', new PhantomRect(0.15332031f, 0.2529297f, 0.0234375f, 0.01953125f) );
			obderelLinesPlayedFont.AddCharacter( '7', new PhantomRect(0.17871094f, 0.2529297f, 0.022460938f, 0.01953125f) );
			obderelLinesPlayedFont.AddCharacter( '8', new PhantomRect(0.20410156f, 0.2529297f, 0.022460938f, 0.01953125f) );
			obderelLinesPlayedFont.AddCharacter( '9', new PhantomRect(0.22949219f, 0.2529297f, 0.0234375f, 0.01953125f) );

			// The win-meter fonts register glyphs with a number rather than a UV rect. Within each
			// font every digit, '+' and 'x' get the same number, and all three fonts are set for a
			// 1280 by 720 screen.
			winMeterLargeFont = new PhantomFont( fontWinMeterFontL, 54, 128, 15, 1024.0f, 128.0f );
			winMeterLargeFont.SetPixelPerScreenDimensions( 1280, 720 );
			winMeterLargeFont.AddCharacter( '$', 37 );
			winMeterLargeFont.AddCharacter( '.', 25 );
			winMeterLargeFont.AddCharacter( '0', 51 );
			winMeterLargeFont.AddCharacter( '1', 51 );
			winMeterLargeFont.AddCharacter( '2', 51 );
			winMeterLargeFont.AddCharacter( '3', 51 );
			winMeterLargeFont.AddCharacter( '4', 51 );
			winMeterLargeFont.AddCharacter( '5', 51 );
			winMeterLargeFont.AddCharacter( '6', 51 );
			winMeterLargeFont.AddCharacter( '7', 51 );
			winMeterLargeFont.AddCharacter( '8', 51 );
			winMeterLargeFont.AddCharacter( '9', 51 );
			winMeterLargeFont.AddCharacter( '+', 51 );
			winMeterLargeFont.AddCharacter( 'x', 51 );
			winMeterLargeFont.AddCharacter( ',', 26 );

			winMeterMediumFont = new PhantomFont( fontWinMeterFontM, 42, 78, 15, 1024.0f, 128.0f );
			winMeterMediumFont.SetPixelPerScreenDimensions( 1280, 720 );
			winMeterMediumFont.AddCharacter( '$', 29 );
			winMeterMediumFont.AddCharacter( '.', 22 );
			winMeterMediumFont.AddCharacter( '0', 41 );
			winMeterMediumFont.AddCharacter( '1', 41 );
			winMeterMediumFont.AddCharacter( '2', 41 );
			winMeterMediumFont.AddCharacter( '3', 41 );
			winMeterMediumFont.AddCharacter( '4', 41 );
			winMeterMediumFont.AddCharacter( '5', 41 );
			winMeterMediumFont.AddCharacter( '6', 41 );
			winMeterMediumFont.AddCharacter( '7', 41 );
			winMeterMediumFont.AddCharacter( '8', 41 );
			winMeterMediumFont.AddCharacter( '9', 41 );
			winMeterMediumFont.AddCharacter( '+', 41 );
			winMeterMediumFont.AddCharacter( 'x', 41 );
			winMeterMediumFont.AddCharacter( ',', 23 );

			winMeterSmallFont = new PhantomFont( fontWinMeterFontS, 30, 78, 15, 512.0f, 128.0f );
			winMeterSmallFont.SetPixelPerScreenDimensions( 1280, 720 );
			winMeterSmallFont.AddCharacter( '$', 21 );
			winMeterSmallFont.AddCharacter( '.', 14 );
			winMeterSmallFont.AddCharacter( '0', 28 );
			winMeterSmallFont.AddCharacter( '1', 28 );
			winMeterSmallFont.AddCharacter( '2', 28 );
			winMeterSmallFont.AddCharacter( '3', 28 );
			winMeterSmallFont.AddCharacter( '4', 28 );
			winMeterSmallFont.AddCharacter( '5', 28 );
			winMeterSmallFont.AddCharacter( '6', 28 );
			winMeterSmallFont.AddCharacter( '7', 28 );
			winMeterSmallFont.AddCharacter( '8', 28 );
			winMeterSmallFont.AddCharacter( '9', 28 );
			winMeterSmallFont.AddCharacter( '+', 28 );
			winMeterSmallFont.AddCharacter( 'x', 28 );
			winMeterSmallFont.AddCharacter( ',', 16 );

			// Digit glyphs cut from obderelAtlas, the texture that also holds the buttons.
			skittlesFont                  = new PhantomFont( obderelAtlasTexture, 1024.0f, 1024.0f );
			skittlesFont.AddCharacter( '0', new PhantomRect(0.5029297f, 0.3486328f, 0.009765625f, 0.0126953125f) );
			skittlesFont.AddCharacter( '1', new PhantomRect(0.51464844f, 0.3486328f, 0.0078125f, 0.0126953125f) );
			skittlesFont.AddCharacter( '2', new PhantomRect(0.5263672f, 0.3486328f, 0.009765625f, 0.0126953125f) );
			skittlesFont.AddCharacter( '3', new PhantomRect(0.53808594f, 0.3486328f, 0.0107421875f, 0.0126953125f) );
			skittlesFont.AddCharacter( '4', new PhantomRect(0.5498047f, 0.3486328f, 0.0107421875f, 0.0126953125f) );
			skittlesFont.AddCharacter( '5', new PhantomRect(0.56152344f, 0.3486328f, 0.009765625f, 0.0126953125f) );
			skittlesFont.AddCharacter( '6', new PhantomRect(0.5732422f, 0.3486328f, 0.0107421875f, 0.0126953125f) );
			skittlesFont.AddCharacter( '7', new PhantomRect(0.58496094f, 0.3486328f, 0.0107421875f, 0.0126953125f) );
			skittlesFont.AddCharacter( '8', new PhantomRect(0.5966797f, 0.3486328f, 0.0107421875f, 0.0126953125f) );
			skittlesFont.AddCharacter( '9', new PhantomRect(0.60839844f, 0.3486328f, 0.009765625f, 0.0126953125f) );

			// Digit, comma, period and dollar glyphs cut from a separate texture. payInfoFont2
			// below has the same character set on a different texture.
			payInfoFont                   = new PhantomFont( payInfoFontTexture, 256.0f, 32.0f );
			payInfoFont.AddCharacter( '0', new PhantomRect(0.000000f, 0.000000f, 0.0703125f, 1.000000f) );
			payInfoFont.AddCharacter( '1', new PhantomRect(0.0703125f, 0.000000f, 0.046875f, 1.000000f) );
			payInfoFont.AddCharacter( '2', new PhantomRect(0.140625f, 0.000000f, 0.06640625f, 1.000000f) );
			payInfoFont.AddCharacter( '3', new PhantomRect(0.2109375f, 0.000000f, 0.06640625f, 1.000000f) );
			payInfoFont.AddCharacter( '4', new PhantomRect(0.28125f, 0.000000f, 0.06640625f, 1.000000f) );
			payInfoFont.AddCharacter( '5', new PhantomRect(0.3515625f, 0.000000f, 0.06640625f, 1.000000f) );
			payInfoFont.AddCharacter( '6', new PhantomRect(0.421875f, 0.000000f, 0.0625f, 1.000000f) );
			payInfoFont.AddCharacter( '7', new PhantomRect(0.4921875f, 0.000000f, 0.06640625f, 1.000000f) );
			payInfoFont.AddCharacter( '8', new PhantomRect(0.5625f, 0.000000f, 0.06640625f, 1.000000f) );
			payInfoFont.AddCharacter( '9', new PhantomRect(0.6328125f, 0.000000f, 0.06640625f, 1.000000f) );
			payInfoFont.AddCharacter( ',', new PhantomRect(0.703125f, 0.000000f, 0.02734375f, 1.000000f) );
			payInfoFont.AddCharacter( '.', new PhantomRect(0.7734375f, 0.000000f, 0.0234375f, 1.000000f) );
			payInfoFont.AddCharacter( '$', new PhantomRect(0.84375f, 0.000000f, 0.0390625f, 1.000000f) );

			payInfoFont2                  = new PhantomFont( payInfoFont2Texture, 256.0f, 32.0f );
			payInfoFont2.AddCharacter( '0', new PhantomRect(0.000000f, 0.000000f, 0.04296875f, 1.000000f) );
			payInfoFont2.AddCharacter( '1', new PhantomRect(0.05078125f, 0.000000f, 0.03515625f, 1.000000f) );
			payInfoFont2.AddCharacter( '2', new PhantomRect(0.1015625f, 0.000000f, 0.04296875f, 1.000000f) );
			payInfoFont2.AddCharacter( '3', new PhantomRect(0.15234375f, 0.000000f, 0.046875f, 1.000000f) );
			payInfoFont2.AddCharacter( '4', new PhantomRect(0.203125f, 0.000000f, 0.046875f, 1.000000f) );
			payInfoFont2.AddCharacter( '5', new PhantomRect(0.25390625f, 0.000000f, 0.04296875f, 1.000000f) );
			payInfoFont2.AddCharacter( '6', new PhantomRect(0.3046875f, 0.000000f, 0.046875f, 1.000000f) );
			payInfoFont2.AddCharacter( '7', new PhantomRect(0.35546875f, 0.000000f, 0.046875f, 1.000000f) );
			payInfoFont2.AddCharacter( '8', new PhantomRect(0.40625f, 0.000000f, 0.046875f, 1.000000f) );
			payInfoFont2.AddCharacter( '9', new PhantomRect(0.45703125f, 0.000000f, 0.04296875f, 1.000000f) );
			payInfoFont2.AddCharacter( ',', new PhantomRect(0.5078125f, 0.000000f, 0.03125f, 1.000000f) );
			payInfoFont2.AddCharacter( '.', new PhantomRect(0.55859375f, 0.000000f, 0.03125f, 1.000000f) );
			payInfoFont2.AddCharacter( '$', new PhantomRect(0.609375f, 0.000000f, 0.04296875f, 1.000000f) );

			// The stroke and center fonts are built with the same glyph grid, screen size and
			// overlap. Text drawn in one lies exactly over the same text in the other, and
			// DrawMessageCenterText depends on that.
			obderelMessageStrokeFont               = new PhantomFont( obderelMessageStrokeFontTexture, 1024.0f, 96.0f );
			obderelMessageStrokeFont.SetPixelPerScreenDimensions( 1280, 720 );
			obderelMessageStrokeFont.SetOverlap( 12, 0 );
			obderelMessageStrokeFont.AddCharacter( '!', new PhantomRect(0.0000f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '\"',new PhantomRect(0.0264f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '#', new PhantomRect(0.0518f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '$', new PhantomRect(0.0752f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '%', new PhantomRect(0.1016f,    0.0000f,  0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '&', new PhantomRect(0.1299f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '\'',new PhantomRect(0.1572f,    0.0000f,  0.0166f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '(', new PhantomRect(0.1738f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( ')', new PhantomRect(0.1973f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '*', new PhantomRect(0.2207f,    0.0000f,  0.0205f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '+', new PhantomRect(0.2412f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( ',', new PhantomRect(0.2646f,    0.0000f,  0.0205f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '-', new PhantomRect(0.2852f,    0.0000f,  0.0195f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '.', new PhantomRect(0.3047f,    0.0000f,  0.0186f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '/', new PhantomRect(0.3232f,    0.0000f,  0.0205f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '0', new PhantomRect(0.3438f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '1', new PhantomRect(0.3691f,    0.0000f,  0.0225f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '2', new PhantomRect(0.3916f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '3', new PhantomRect(0.4180f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '4', new PhantomRect(0.4443f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '5', new PhantomRect(0.4717f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '6', new PhantomRect(0.4990f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '7', new PhantomRect(0.5254f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '8', new PhantomRect(0.5527f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '9', new PhantomRect(0.5791f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( ':', new PhantomRect(0.6045f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( ';', new PhantomRect(0.6279f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '<', new PhantomRect(0.6514f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '=', new PhantomRect(0.6768f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '>', new PhantomRect(0.7021f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '?', new PhantomRect(0.7285f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '@', new PhantomRect(0.7539f,    0.0000f,  0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'A', new PhantomRect(0.7822f,    0.0000f,  0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'B', new PhantomRect(0.8105f,    0.0000f,  0.0293f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'C', new PhantomRect(0.8398f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'D', new PhantomRect(0.8672f,    0.0000f,  0.0293f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'E', new PhantomRect(0.8965f,    0.0000f,  0.0293f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'F', new PhantomRect(0.9258f,    0.0000f,  0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'G', new PhantomRect(0.9541f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'H', new PhantomRect(0.0000f,    0.33333334f,0.0303f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'I', new PhantomRect(0.0303f,    0.33333334f,0.0234f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'J', new PhantomRect(0.0537f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'K', new PhantomRect(0.0811f,    0.33333334f,0.0303f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'L', new PhantomRect(0.1113f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'M', new PhantomRect(0.1367f,    0.33333334f,0.0332f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'N', new PhantomRect(0.1699f,    0.33333334f,0.0313f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'O', new PhantomRect(0.2012f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'P', new PhantomRect(0.2295f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'Q', new PhantomRect(0.2578f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'R', new PhantomRect(0.2861f,    0.33333334f,0.0303f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'S', new PhantomRect(0.3164f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'T', new PhantomRect(0.3438f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'U', new PhantomRect(0.3711f,    0.33333334f,0.0303f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'V', new PhantomRect(0.4014f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'W', new PhantomRect(0.4297f,    0.33333334f,0.0332f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'X', new PhantomRect(0.4629f,    0.33333334f,0.0332f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'Y', new PhantomRect(0.4961f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'Z', new PhantomRect(0.5244f,    0.33333334f,0.0293f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '[', new PhantomRect(0.5537f,    0.33333334f,0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '\\',new PhantomRect(0.5801f,    0.33333334f,0.0166f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( ']', new PhantomRect(0.5967f,    0.33333334f,0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '^', new PhantomRect(0.6230f,    0.33333334f,0.0234f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '+', new PhantomRect(0.6465f,    0.33333334f,0.0234f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '`', new PhantomRect(0.6699f,    0.33333334f,0.0166f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'a', new PhantomRect(0.6865f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'b', new PhantomRect(0.7119f,    0.33333334f,0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'c', new PhantomRect(0.7383f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'd', new PhantomRect(0.7637f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'e', new PhantomRect(0.7920f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'f', new PhantomRect(0.8174f,    0.33333334f,0.0244f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'g', new PhantomRect(0.8418f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'h', new PhantomRect(0.8691f,    0.33333334f,0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'i', new PhantomRect(0.8955f,    0.33333334f,0.0215f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'j', new PhantomRect(0.9170f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'k', new PhantomRect(0.9424f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'l', new PhantomRect(0.9697f,    0.33333334f,0.0215f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'm', new PhantomRect(0.0000f,    0.6666667f,0.0322f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'n', new PhantomRect(0.0322f,    0.6666667f,0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'o', new PhantomRect(0.0586f,    0.6666667f,0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'p', new PhantomRect(0.0840f,    0.6666667f,0.0273f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'q', new PhantomRect(0.1113f,    0.6666667f,0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'r', new PhantomRect(0.1377f,    0.6666667f,0.0244f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 's', new PhantomRect(0.1621f,    0.6666667f,0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 't', new PhantomRect(0.1875f,    0.6666667f,0.0215f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'u', new PhantomRect(0.2090f,    0.6666667f,0.0264f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'v', new PhantomRect(0.2354f,    0.6666667f,0.0244f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'w', new PhantomRect(0.2598f,    0.6666667f,0.0303f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'x', new PhantomRect(0.2900f,    0.6666667f,0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'y', new PhantomRect(0.3184f,    0.6666667f,0.0283f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( 'z', new PhantomRect(0.3467f,    0.6666667f,0.0254f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '{', new PhantomRect(0.3721f,    0.6666667f,0.0225f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '|', new PhantomRect(0.3945f,    0.6666667f,0.0186f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '}', new PhantomRect(0.4131f,    0.6666667f,0.0225f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( '~', new PhantomRect(0.4355f,    0.6666667f,0.5635f,     0.28126666f) );
			obderelMessageStrokeFont.AddCharacter( ' ', new PhantomRect(0.5550f,    0.6666667f,0.0203f,     0.28126666f) );

			// Same glyph layout as obderelMessageStrokeFont, on the white texture. SetMessageText
			// colors this one only.
			obderelMessageCenterFont               = new PhantomFont( obderelMessageCenterFontTexture, 1024.0f, 96.0f );
			obderelMessageCenterFont.SetPixelPerScreenDimensions( 1280, 720 );
			obderelMessageCenterFont.SetOverlap( 12, 0 );
			obderelMessageCenterFont.AddCharacter( '!', new PhantomRect(0.0000f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '\"',new PhantomRect(0.0264f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '#', new PhantomRect(0.0518f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '$', new PhantomRect(0.0752f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '%', new PhantomRect(0.1016f,    0.0000f,  0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '&', new PhantomRect(0.1299f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '\'',new PhantomRect(0.1572f,    0.0000f,  0.0166f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '(', new PhantomRect(0.1738f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( ')', new PhantomRect(0.1973f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '*', new PhantomRect(0.2207f,    0.0000f,  0.0205f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '+', new PhantomRect(0.2412f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( ',', new PhantomRect(0.2646f,    0.0000f,  0.0205f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '-', new PhantomRect(0.2852f,    0.0000f,  0.0195f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '.', new PhantomRect(0.3047f,    0.0000f,  0.0186f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '/', new PhantomRect(0.3232f,    0.0000f,  0.0205f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '0', new PhantomRect(0.3438f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '1', new PhantomRect(0.3691f,    0.0000f,  0.0225f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '2', new PhantomRect(0.3916f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '3', new PhantomRect(0.4180f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '4', new PhantomRect(0.4443f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '5', new PhantomRect(0.4717f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '6', new PhantomRect(0.4990f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '7', new PhantomRect(0.5254f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '8', new PhantomRect(0.5527f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '9', new PhantomRect(0.5791f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( ':', new PhantomRect(0.6045f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( ';', new PhantomRect(0.6279f,    0.0000f,  0.0234f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '<', new PhantomRect(0.6514f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '=', new PhantomRect(0.6768f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '>', new PhantomRect(0.7021f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '?', new PhantomRect(0.7285f,    0.0000f,  0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '@', new PhantomRect(0.7539f,    0.0000f,  0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'A', new PhantomRect(0.7822f,    0.0000f,  0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'B', new PhantomRect(0.8105f,    0.0000f,  0.0293f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'C', new PhantomRect(0.8398f,    0.0000f,  0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'D', new PhantomRect(0.8672f,    0.0000f,  0.0293f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'E', new PhantomRect(0.8965f,    0.0000f,  0.0293f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'F', new PhantomRect(0.9258f,    0.0000f,  0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'G', new PhantomRect(0.9541f,    0.0000f,  0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'H', new PhantomRect(0.0000f,    0.33333334f,0.0303f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'I', new PhantomRect(0.0303f,    0.33333334f,0.0234f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'J', new PhantomRect(0.0537f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'K', new PhantomRect(0.0811f,    0.33333334f,0.0303f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'L', new PhantomRect(0.1113f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'M', new PhantomRect(0.1367f,    0.33333334f,0.0332f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'N', new PhantomRect(0.1699f,    0.33333334f,0.0313f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'O', new PhantomRect(0.2012f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'P', new PhantomRect(0.2295f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'Q', new PhantomRect(0.2578f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'R', new PhantomRect(0.2861f,    0.33333334f,0.0303f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'S', new PhantomRect(0.3164f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'T', new PhantomRect(0.3438f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'U', new PhantomRect(0.3711f,    0.33333334f,0.0303f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'V', new PhantomRect(0.4014f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'W', new PhantomRect(0.4297f,    0.33333334f,0.0332f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'X', new PhantomRect(0.4629f,    0.33333334f,0.0332f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'Y', new PhantomRect(0.4961f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'Z', new PhantomRect(0.5244f,    0.33333334f,0.0293f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '[', new PhantomRect(0.5537f,    0.33333334f,0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '\\',new PhantomRect(0.5801f,    0.33333334f,0.0166f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( ']', new PhantomRect(0.5967f,    0.33333334f,0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '^', new PhantomRect(0.6230f,    0.33333334f,0.0234f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '+', new PhantomRect(0.6465f,    0.33333334f,0.0234f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '`', new PhantomRect(0.6699f,    0.33333334f,0.0166f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'a', new PhantomRect(0.6865f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'b', new PhantomRect(0.7119f,    0.33333334f,0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'c', new PhantomRect(0.7383f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'd', new PhantomRect(0.7637f,    0.33333334f,0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'e', new PhantomRect(0.7920f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'f', new PhantomRect(0.8174f,    0.33333334f,0.0244f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'g', new PhantomRect(0.8418f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'h', new PhantomRect(0.8691f,    0.33333334f,0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'i', new PhantomRect(0.8955f,    0.33333334f,0.0215f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'j', new PhantomRect(0.9170f,    0.33333334f,0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'k', new PhantomRect(0.9424f,    0.33333334f,0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'l', new PhantomRect(0.9697f,    0.33333334f,0.0215f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'm', new PhantomRect(0.0000f,    0.6666667f,0.0322f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'n', new PhantomRect(0.0322f,    0.6666667f,0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'o', new PhantomRect(0.0586f,    0.6666667f,0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'p', new PhantomRect(0.0840f,    0.6666667f,0.0273f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'q', new PhantomRect(0.1113f,    0.6666667f,0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'r', new PhantomRect(0.1377f,    0.6666667f,0.0244f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 's', new PhantomRect(0.1621f,    0.6666667f,0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 't', new PhantomRect(0.1875f,    0.6666667f,0.0215f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'u', new PhantomRect(0.2090f,    0.6666667f,0.0264f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'v', new PhantomRect(0.2354f,    0.6666667f,0.0244f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'w', new PhantomRect(0.2598f,    0.6666667f,0.0303f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'x', new PhantomRect(0.2900f,    0.6666667f,0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'y', new PhantomRect(0.3184f,    0.6666667f,0.0283f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( 'z', new PhantomRect(0.3467f,    0.6666667f,0.0254f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '{', new PhantomRect(0.3721f,    0.6666667f,0.0225f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '|', new PhantomRect(0.3945f,    0.6666667f,0.0186f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '}', new PhantomRect(0.4131f,    0.6666667f,0.0225f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( '~', new PhantomRect(0.4355f,    0.6666667f,0.5635f,     0.28126666f) );
			obderelMessageCenterFont.AddCharacter( ' ', new PhantomRect(0.5355f,    0.6666667f,0.0203f,     0.28126666f) );

			// Used for the credits, bet and free-spins-remaining texts. It has digits, dollar,
			// comma and period only.
			obderelDashboardCreditsFont       = new PhantomFont( texture2dCanvas_CreditsBetFont, 256.0f, 32.0f );
			obderelDashboardCreditsFont.AddCharacter( '0', new PhantomRect(0.000000f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '1', new PhantomRect(0.05859375f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '2', new PhantomRect(0.1171875f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '3', new PhantomRect(0.17578125f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '4', new PhantomRect(0.234375f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '5', new PhantomRect(0.29296875f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '6', new PhantomRect(0.3515625f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '7', new PhantomRect(0.41015625f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '8', new PhantomRect(0.46875f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '9', new PhantomRect(0.52734375f, 0.000000f, 0.0546875f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '$', new PhantomRect(0.5859375f, 0.000000f, 0.03515625f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( ',', new PhantomRect(0.64453125f, 0.000000f, 0.02734375f, 1.000000f) );
			obderelDashboardCreditsFont.AddCharacter( '.', new PhantomRect(0.703125f, 0.000000f, 0.0234375f, 1.000000f) );
		}
		
		/// <summary>
		/// Creates each PhantomText with its font and a normalized anchor point.
		/// InitPhantomTextsOnFocus reattaches the same fonts later.
		/// </summary>
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
			
			betText = new PhantomText( obderelDashboardCreditsFont );
			betText.SetCenterAligned();
			betText.SetMiddleAligned();
			betText.SetAnchorPosition( new PhantomPoint(0.57421875f,0.80277777f) );

			// RenderGameOverlay scales this text horizontally so that long amounts fit the big-win
			// image.
			bigWinText = new PhantomText( winMeterLargeFont );
			bigWinText.SetMiddleAligned();
			bigWinText.SetCenterAligned();
			bigWinText.SetAnchorPosition( 0.50039065f, 0.07777778f );

			creditsText = new PhantomText( obderelDashboardCreditsFont );
			creditsText.SetCenterAligned();
			creditsText.SetMiddleAligned();
			creditsText.SetAnchorPosition( new PhantomPoint(0.4375f,0.80277777f) );

			freeSpinsRemainingText = new PhantomText( obderelDashboardCreditsFont );
			freeSpinsRemainingText.SetCenterAligned();
			freeSpinsRemainingText.SetMiddleAligned();
			freeSpinsRemainingText.SetAnchorPosition( new PhantomPoint(0.290625f,0.7875f) );

			winText = new PhantomText( winMeterSmallFont );
			winText.SetCenterAligned();
			winText.SetMiddleAligned();
			winText.SetAnchorPosition( new PhantomPoint(0.71054685f,0.7777778f) );

			// No alignment is set here, so the credits-per-line and lines-played texts use
			// PhantomText's default alignment at their anchors.
			obderelCreditsPerLineText    = new PhantomText( obderelCreditsPerLineFont );
			obderelCreditsPerLineText.SetAnchorPosition( 0.59453124f, 0.9284722f );

			obderelLinesPlayedText       = new PhantomText( obderelLinesPlayedFont );
			obderelLinesPlayedText.SetAnchorPosition( 0.40234375f, 0.93333334f );

			// The center and stroke texts share one anchor. SetMessagePosition always moves both
			// together so the stroke stays behind the letters.
			obderelMessageCenterText = new PhantomText( obderelMessageCenterFont );
			obderelMessageCenterText.SetAnchorPosition( new PhantomPoint(0.5f, 0.745f) );

			obderelMessageStrokeText = new PhantomText( obderelMessageStrokeFont );
			obderelMessageStrokeText.SetAnchorPosition( new PhantomPoint(0.5f, 0.745f) );
		}
		
		/// <summary>
		/// Builds the five-of-a-kind sprite and the two particle sprites. The particle systems from
		/// InitAssetBundles must already be loaded.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			fiveOfAKindSprite            = new PhantomSprite( fiveOfAKindTileMap );
 			fiveOfAKindSprite.SetMidPosition( fiveOfAKindAnimCoord );
 			// The sprite stays hidden until StartFiveOfAKindAnim.
 			fiveOfAKindSprite.SetVisible( false );

 			pCoinSpray              = new PhantomSprite( pCoinSprayParticleSystem );
 			pCoinSpray.SetMidPosition( 0.5f, 0.43055555f );

 			playButtonParticleSprite = new PhantomSprite( playButtonParticleSystem );
 			
 			PhantomRect playrect;
 			PhantomRect useless;
			// Only the first rect returned is needed; the other four outputs all go into the same
			// throwaway variable.
			SlotUtilityFunctions.GetOBDERELPlayButtonRects( out playrect, out useless, out useless, out useless, out useless, m_eSlotType);
			// Centers the play-button particle effect on the play button for this slot layout.
			playButtonParticleSprite.SetMidPosition( playrect.Center() );
		}
		
		/// <summary>
		/// Creates the dashboard and case buttons. It needs obderelAtlas from InitPhantomTextures
		/// and the mouse samples from InitAssetBundles.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();
			
			denomButton = new OBDERELBigDashboardButton( obderelAtlas,
				new PhantomPoint( 0.33046874f, 0.77708334f),
				new PhantomRect( 0.305859f, 0.75069445f, 0.0515625f, 0.06388889f ),
				new PhantomRect( 0.2783203f, 0.30371094f, 0.05859375f, 0.03515625f ) );
			denomButton.buttonEventHandler = new OBDERELBigDashboardButton.HandleButtonEvent(HandleDenomButton);
			denomButton.SetLabelOffset( new PhantomRect(0.0f, 0.025f, 0.0f, 0.0f) );
			denomButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			denomButton.SetKeybind( KeyCode.I );
			
			PhantomRect collectButtonCaseRect;
			PhantomRect collectButtonSunkenCaseRect;
			PhantomRect caseButtonUVRect;
			PhantomRect caseButtonMOUVRect;
			// caseButtonUVRect and caseButtonMOUVRect are reused as outputs for each of the
			// following case buttons, so each button is built right after its own Get call.
			SlotUtilityFunctions.GetOBDERELCollectButtonRects( out collectButtonCaseRect, out collectButtonSunkenCaseRect, out caseButtonUVRect, out caseButtonMOUVRect, m_eSlotType);
			collectButton = new PhantomButton( collectButtonCaseRect, collectButtonSunkenCaseRect, obderelAtlas, caseButtonUVRect, caseButtonMOUVRect );
			collectButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleCashOutButtonEvent);
			collectButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			collectButton.SetKeybind( KeyCode.C );
			
			PhantomRect betPerLineMinusButtonCaseRect;
			PhantomRect betPerLineMinusButtonSunkenCaseRect;
			SlotUtilityFunctions.GetOBDERELCreditsPerLineMinusButtonRects( out betPerLineMinusButtonCaseRect, out betPerLineMinusButtonSunkenCaseRect, out caseButtonUVRect, out caseButtonMOUVRect, m_eSlotType);
			creditsPerLineMinusButton = new PhantomButton( betPerLineMinusButtonCaseRect, betPerLineMinusButtonSunkenCaseRect, obderelAtlas, caseButtonUVRect, caseButtonMOUVRect );
			// The minus buttons have no keybind; the plus buttons are bound to N and L.
			creditsPerLineMinusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleBetPerLineMinusButtonEvent);
			creditsPerLineMinusButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			
			PhantomRect betPerLinePlusButtonCaseRect;
			PhantomRect betPerLinePlusButtonSunkenCaseRect;
			SlotUtilityFunctions.GetOBDERELCreditsPerLinePlusButtonRects( out betPerLinePlusButtonCaseRect, out betPerLinePlusButtonSunkenCaseRect, out caseButtonUVRect, out caseButtonMOUVRect, m_eSlotType);
			creditsPerLinePlusButton = new PhantomButton( betPerLinePlusButtonCaseRect, betPerLinePlusButtonSunkenCaseRect, obderelAtlas, caseButtonUVRect, caseButtonMOUVRect );
			creditsPerLinePlusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleBetPerLineButtonEvent);
			creditsPerLinePlusButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			creditsPerLinePlusButton.SetKeybind( KeyCode.N );
			
			// The small dashboard buttons get neither event sounds nor keybinds.
			decreaseBetButton = new OBDERELSmallDashboardButton( obderelAtlas,
				new PhantomPoint( 0.5328125f, 0.8055556f),
				new PhantomRect( 0.528125f, 0.7916667f, 0.01015625f, 0.027777778f ),
				new PhantomRect( 0.29492188f, 0.34765625f, 0.0126953125f, 0.01953125f ) );
			decreaseBetButton.buttonEventHandler = new OBDERELSmallDashboardButton.HandleButtonEvent(HandleDecreaseBetButton);
			
			increaseBetButton = new OBDERELSmallDashboardButton( obderelAtlas,
				new PhantomPoint( 0.61640626f, 0.8055556f),
				new PhantomRect( 0.6117188f, 0.7888889f, 0.01015625f, 0.027777778f ),
				new PhantomRect( 0.2783203f, 0.34765625f, 0.0126953125f, 0.01953125f ) );
			increaseBetButton.buttonEventHandler = new OBDERELSmallDashboardButton.HandleButtonEvent(HandleIncreaseBetButton);
			
			PhantomRect selectLinesMinusButtonCaseRect;
			PhantomRect selectLinesMinusButtonSunkenCaseRect;
			SlotUtilityFunctions.GetOBDERELLinesPlayedMinusButtonRects( out selectLinesMinusButtonCaseRect, out selectLinesMinusButtonSunkenCaseRect, out caseButtonUVRect, out caseButtonMOUVRect, m_eSlotType);
			linesPlayedMinusButton = new PhantomButton( selectLinesMinusButtonCaseRect, selectLinesMinusButtonSunkenCaseRect, obderelAtlas, caseButtonUVRect, caseButtonMOUVRect );
			linesPlayedMinusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleSelectLinesMinusButtonEvent);
			linesPlayedMinusButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			
			PhantomRect selectLinesPlusButtonCaseRect;
			PhantomRect selectLinesPlusButtonSunkenCaseRect;
			SlotUtilityFunctions.GetOBDERELLinesPlayedPlusButtonRects( out selectLinesPlusButtonCaseRect, out selectLinesPlusButtonSunkenCaseRect, out caseButtonUVRect, out caseButtonMOUVRect, m_eSlotType);
			linesPlayedPlusButton = new PhantomButton( selectLinesPlusButtonCaseRect, selectLinesPlusButtonSunkenCaseRect, obderelAtlas, caseButtonUVRect, caseButtonMOUVRect );
			linesPlayedPlusButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleSelectLinesButtonEvent);
			linesPlayedPlusButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			linesPlayedPlusButton.SetKeybind( KeyCode.L );
			
			menuButton = new OBDERELBigDashboardButton( obderelAtlas,
				new PhantomPoint( 0.25546876f, 0.77708334f),
				new PhantomRect( 0.23085937f, 0.75069445f, 0.0515625f, 0.06388889f ),
				new PhantomRect( 0.27734375f, 0.25390625f, 0.064453125f, 0.044921875f ) );
			menuButton.buttonEventHandler = new OBDERELBigDashboardButton.HandleButtonEvent(HandleMenuButton);
			menuButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			// Period also moves to the next paychart in HandleInput while paycharts are open;
			// there the keypress is handled by HandleInput, not by this button.
			menuButton.SetKeybind( KeyCode.Period );
			
			PhantomRect maxBetButtonCaseRect;
			PhantomRect maxBetButtonSunkenCaseRect;
			PhantomRect maxBetButtonUVRect;
			PhantomRect maxBetButtonMOUVRect;
			PhantomRect maxBetButtonDisabledUVRect;
			SlotUtilityFunctions.GetOBDERELMaxBetButtonRects( out maxBetButtonCaseRect, out maxBetButtonSunkenCaseRect, out maxBetButtonUVRect, out maxBetButtonMOUVRect, out maxBetButtonDisabledUVRect, m_eSlotType);
			obderelMaxBetButton = new PhantomButton( maxBetButtonCaseRect, maxBetButtonSunkenCaseRect, obderelAtlas, maxBetButtonUVRect, maxBetButtonMOUVRect, maxBetButtonDisabledUVRect );
			// All three case play buttons share this handler and Space. SetCaseButtonsEnabled
			// enables at most one at a time, so one press fires once.
			obderelMaxBetButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
			obderelMaxBetButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			obderelMaxBetButton.SetKeybind( KeyCode.Space );
			
			PhantomRect playButtonRect;
			PhantomRect playButtonSunkenRect;
			PhantomRect playButtonUVRect;
			PhantomRect playButtonMOUVRect;
			PhantomRect playButtonDisabledUVRect;
			SlotUtilityFunctions.GetOBDERELPlayButtonRects( out playButtonRect, out playButtonSunkenRect, out playButtonUVRect, out playButtonMOUVRect, out playButtonDisabledUVRect, m_eSlotType);
			obderelPlayButton = new PhantomButton( playButtonRect, playButtonSunkenRect, obderelAtlas, playButtonUVRect, playButtonMOUVRect, playButtonDisabledUVRect );
			obderelPlayButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
			obderelPlayButton.SetKeybind( KeyCode.Space );
			obderelPlayButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			
			PhantomRect repeatBetButtonRect;
			PhantomRect repeatBetButtonSunkenCaseRect;
			PhantomRect repeatBetButtonUVRect;
			PhantomRect repeatBetButtonMOUVRect;
			PhantomRect repeatBetButtonDisabledUVRect;
			SlotUtilityFunctions.GetOBDERELRepeatBetButtonRects( out repeatBetButtonRect, out repeatBetButtonSunkenCaseRect, out repeatBetButtonUVRect, out repeatBetButtonMOUVRect, out repeatBetButtonDisabledUVRect, m_eSlotType);
			obderelRepeatBetButton = new PhantomButton( repeatBetButtonRect, repeatBetButtonSunkenCaseRect, obderelAtlas, repeatBetButtonUVRect, repeatBetButtonMOUVRect, repeatBetButtonDisabledUVRect );
			obderelRepeatBetButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePlayRepeatBetButtonEvent);
			obderelRepeatBetButton.SetEventSounds( mousePressSample, mouseReleaseSample, mouseOverSample );
			obderelRepeatBetButton.SetKeybind( KeyCode.Space );
			
			// Built with no textures, so it is never drawn. It only reacts to clicks in its rect,
			// and UpdateReelPlateButtons updates it only when CONFIG_allowCashCreditsToggle is
			// set.
			winAreaCreditsOrCashToggleButton = new PhantomButton( winAreaCashCreditsToggleRect, winAreaCashCreditsToggleRect, null, null, null, null);
			winAreaCreditsOrCashToggleButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleCreditsOrCashButtonEvent);
		}
		
		/// <summary>
		/// Builds the highlighter, skittle renderer and payline renderer from drawables made
		/// earlier. Each receives the slot layout and payline count.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			
			// Goes through the highlighter setter. Any earlier highlighter's free-spin mode is
			// copied across.
			highlighter = new OBDERELPaylineHighlighter(obderelPaylineSurround , m_eSlotType, m_iNumberOfPaylines);
			skittleRenderer = new OBDERELSkittleRenderer( obderelSkittles, m_eSlotType, m_iNumberOfPaylines, SlotGame.CONFIG_drawSkittles );

			paylineRenderer = new OBDERELPaylineRenderer( obderelPayline, obderelInnerPaybox, obderelOuterPaybox, obderelPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
		}
		
		/// <summary>
		/// Draws the case texture first, so anything the base reel-plate layer draws lands on top
		/// of it.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			if(SlotGame.CONFIG_drawCaseTexture)
			{
				slotCaseDrawable.DrawMid(0.5f, 0.5f, null);
			}
			
			base.RenderReelPlateLayer();
		}
		
		/// <summary>
		/// Ticks the payout music with the pause and focus state. Insta-spins skip it.
		/// </summary>
		public override void UpdateSlot()
		{
			base.UpdateSlot();
			
			if(!bInstaSpinsEnabled)
			{
				if(payoutMusic != null)
				{
					payoutMusic.Update(isPaused, hasFocus);
				}
			}
		}
		
		/// <summary>
		/// Turns a slot action into a game step. Most actions fall back the same way when their Ok
		/// check fails: during SHOWING_PAYOUTS they finish the countup, and during
		/// SHOWING_FIVE_OF_A_KIND they cut the animation short and then finish the countup.
		/// </summary>
		public override void FireAction(SlotActions action)
		{
			switch(action)
			{
				case SlotActions.MAX_BET:
				{
					// Lowest credit balance that allows a max bet. For example, with m_iFeatureBet
					// 0, a max of 5 per line, 30 paylines and m_iLinesPerBet 1, it is 0 + (30 × 5)
					// / 1 = 150. It assumes m_iLinesPerBet is not zero.
					long minimum = m_iFeatureBet * GetMaxBetPerLine() + (m_iNumberOfPaylines * GetMaxBetPerLine()) / m_iLinesPerBet;
					// During free spins, max bet acts like play/repeat bet, and the
					// insufficient-funds message is never sent.
					if(m_bDoingFreeSpins)
					{
						if( OkToFireRepeatBet() )
						{
							DoPlayRepeatBet();
						}
						else if(OkayToDoSkillStop())
						{
							DoSkillStop();
						}
						else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
						{
							AwardRemainingCredits();
						}
						else if(m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
						{
							// StopFiveOfAKindAnim calls PostFiveOfAKind, which adds the win to
							// m_i64CreditsToPayout and moves to SHOWING_PAYOUTS.
							// AwardRemainingCredits then pays that amount at once.
							StopFiveOfAKindAnim();
							AwardRemainingCredits();
						}
					}
					else if( OkToFireMaxBet() )
					{
						DoMaxBet();
					}
					else if(OkayToDoSkillStop())
					{
						DoSkillStop();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
						// Checked after the award, so a win that lifts the balance above the
						// minimum removes the warning.
						if(m_iCredits < minimum)
						{
							SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
						}
					}
					else if(m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					else if(m_iCredits < minimum && m_eGameState == GameStates.PLACING_BETS)
					{
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
					break;
				}
				case SlotActions.PLAY_REPEAT_BET:
				{
					if( OkToFireRepeatBet() )
					{
						DoPlayRepeatBet();
					}
					else if(OkayToDoSkillStop())
					{
						DoSkillStop();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
						// The insufficient-funds message is not sent during free spins, because
						// those spins cost nothing.
						if(m_iCredits < GetTotalBetAmount() && !(m_bDoingFreeSpins))
						{
							SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
						}
					}
					else if(m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					else if(m_iCredits < GetTotalBetAmount() && m_eGameState == GameStates.PLACING_BETS)
					{
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
					break;
				}
				case SlotActions.BET_ONE_CREDIT:
				{
					if( OkToFireBetOneCredit() )
					{
						DoBetOneCredit();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					else if(m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					break;
				}
				case SlotActions.BET_ONE_PAYLINE:
				{
					if( OkToFireBetOnePayline() )
					{
						// Once the previous spin's countup is over, changing the line count first
						// clears its winning lines, symbol animations and win amount, so the old
						// result is not shown over the new bet.
						if( IsCountupAndSpinCompleted() )
						{
							m_eGameState = GameStates.PLACING_BETS;
							ClearWinningLines();
							SetAllSymbolsState(SymbolStates.IDLE);
							m_iWinAmount = 0;
						}
						
						DoBetOnePayline();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					else if(m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					break;
				}
				case SlotActions.BET_ONE_LESS_CREDIT:
				{
					if( OkToFireBetOneLessCredit() )
					{
						DoBetOneLessCredit();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					else if(m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					break;
				}
				case SlotActions.BET_ONE_LESS_PAYLINE:
				{
					if( OkToFireBetOneLessPayline() )
					{
						if( IsCountupAndSpinCompleted() )
						{
							m_eGameState = GameStates.PLACING_BETS;
							ClearWinningLines();
							SetAllSymbolsState(SymbolStates.IDLE);
							m_iWinAmount = 0;
						}
						DoBetOneLessPayline();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					else if(m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					break;
				}
				case SlotActions.SHOW_PREVIOUS_PAYCHART:
				{
					if(OkToShowOrChangePaychart())
					{
						DoShowPreviousPaychart();
					}
					break;
				}
				// SHOW_PAYCHART opens the paycharts at index 0 when they are closed, or steps to
				// the next one when they are open (see DoShowNextPaychart).
				case SlotActions.SHOW_PAYCHART:
				{
					if(OkToShowOrChangePaychart())
					{
						DoShowNextPaychart();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					else if(m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					break;
				}
				case SlotActions.SHOW_NEXT_PAYCHART:
				{
					if(OkToShowOrChangePaychart())
					{
						DoShowNextPaychart();
					}
					break;
				}
				case SlotActions.CLOSE_PAYCHARTS:
				{
					if(OkToShowOrChangePaychart())
					{
						DoClosePaycharts();
					}
					break;
				}
				case SlotActions.SHOW_INSERT_MONEY:
				{
					if(OkToShowInsertMoneyDiaglogue())
					{
						DoShowInsertMoney();
					}
					break;
				}
				case SlotActions.FINISH_PAYOUTS:
				{
					// Runs with no Ok check in any state. AwardRemainingCredits calls
					// CheckPayoutStatus itself when nothing is pending.
					AwardRemainingCredits();
					break;
				}
				case SlotActions.CASH_OUT:
				{
					// When cash-out isn't allowed, the fallbacks below are the same as for the bet
					// actions.
					if(OkToFireCashOut())
					{
						DoCashOut();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					else if(m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
					{
						StopFiveOfAKindAnim();
						AwardRemainingCredits();
					}
					break;
				}
			}
		}
		
		/// <summary>
		/// After the base starts the spin, the repeat-bet button becomes the live case button.
		/// </summary>
		public override void DoPlayRepeatBet()
		{
			base.DoPlayRepeatBet();
			m_iMaxRepeatPlayState = 2;
			if(CONFIG_ShowRetailDashboardButtons)
			{
				playButtonParticleSprite.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );
			}

			// The max-bet sound plays only when the bet is the largest possible. For example, 30
			// lines × 5 per line = 150 equals 30 paylines × max 5, so the sound plays; 29 lines
			// would not.
			if(m_iPaylinesBetCount*m_iBetPerLine==m_iNumberOfPaylines*m_iMaxBetPerLine && !m_bDoingFreeSpins)
			{
				maxBetSample.Play();
			}
		}
		
		/// <summary>
		/// Same follow-up as DoPlayRepeatBet: state 2, play-button particles, and the max-bet sound
		/// when the bet is the maximum.
		/// </summary>
		public override void DoMaxBet()
		{
			base.DoMaxBet();
			m_iMaxRepeatPlayState = 2;
			if(CONFIG_ShowRetailDashboardButtons)
			{
				playButtonParticleSprite.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );
			}

			if(m_iPaylinesBetCount*m_iBetPerLine==m_iNumberOfPaylines*m_iMaxBetPerLine && !m_bDoingFreeSpins)
			{
				maxBetSample.Play();
			}
		}
		
		/// <summary>
		/// Ticks the symbol animations first, then runs the update for the current game state, then
		/// updates the layers that belong to the current render state. During SHOWING_BONUS only
		/// UpdateBonus runs.
		/// </summary>
		public override void UpdateGameState()
		{
			int i=0;
			for(i=0; i<animatingSymbolCount; i++)
			{
				animatingSymbols[i].Update();
			}

			switch(m_eGameState)
			{
				case GameStates.INSERTING_MONEY:
				{
					break;
				}
				case GameStates.PLACING_BETS:
				{
					UpdatePlacingBetsState();
					break;
				}
				case GameStates.SHOWING_PAYOUTS:
				{
					// Free spins pay into the free-spin total instead of the credit balance, so
					// they use their own updater.
					if(m_bDoingFreeSpins)
					{
						UpdateFreeSpinsPayingOutState();
					}
					else
					{
						UpdatePayingOutState();
					}
					break;
				}
				case GameStates.SHOWING_FIVE_OF_A_KIND:
				{
					UpdateFiveOfAKindState();
					break;
				}
				case GameStates.SPINNING_REELS:
				{
					UpdateSpinningReelsState();
					break;
				}
				case GameStates.SHOWING_FREE_SPINS_TRIGGERED:
				{
					UpdateFreeSpinsTriggeredState();
					break;
				}
				case GameStates.TRANSITION_OUT_OF_FREE_SPINS:
				{
					UpdateTransitionOutOfFreeSpinMode();
					break;
				}
				case GameStates.TRANSITION_OUT_OF_BONUS:
				{
					UpdateTransitionOutOfBonusRound();
					break;
				}
				case GameStates.SHOWING_BONUS_TRIGGERED:
				{
					UpdateBonusTriggeredState();
					break;
				}
				default:
					break;
			}
			
			switch(m_eRenderState)
			{
				case RenderStates.SHOWING_REELS:
				{
					UpdateReelPlateLayer();
					UpdatePreSymbolLayer();
					UpdateSymbolsLayer();
					UpdateSavedSymbolsLayer();
					UpdateSymbolOverlayLayer();
					UpdatePaylineLayer();
					UpdatePaylineOverlayLayer();
					UpdateGameLogoAndInfoBanners();
					UpdateGameOverlayLayer();
					break;
				}
				case RenderStates.SHOWING_PAYCHARTS:
				{
					UpdateReelPlateLayer();
					UpdatePreSymbolLayer();
					UpdateSymbolsLayer();
					UpdateSavedSymbolsLayer();
					UpdateSymbolOverlayLayer();
					UpdatePaylineLayer();
					UpdatePaylineOverlayLayer();
					UpdatePaycharts();
					break;
				}
				case RenderStates.SHOWING_BONUS:
				{
					UpdateBonus();
					break;
				}
				default:
					break;
			}
		}
		
		/// <summary>
		/// Ticks the five-of-a-kind sprite. When its queued actions are all done, it moves on to
		/// the countup through PostFiveOfAKind.
		/// </summary>
		public virtual void UpdateFiveOfAKindState()
		{
			fiveOfAKindSprite.Update();

			if(fiveOfAKindSprite.ActionsComplete())
			{
				PostFiveOfAKind();
			}
		}
		
		/// <summary>
		/// Queues the spin's win and moves to SHOWING_PAYOUTS after the five-of-a-kind display.
		/// StopFiveOfAKindAnim also calls it when the animation is cut short. It always ends in
		/// SHOWING_PAYOUTS and starts the payout sound only if credits are pending.
		/// </summary>
		public virtual void PostFiveOfAKind()
		{
			// In free spins with winning lines, the free-spin music is faded out here, before the
			// payout sound starts.
			if(m_bDoingFreeSpins && currentWinningLines.Size() > 0)
			{
				StopFreeSpinMusic();
			}

			fiveOfAKindSprite.SetVisible(false);
			SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), m_iNumberOfPaylines * m_iBetPerLine, (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin() ));
			long winAmount = GetTotalWinAmount();
			
			// Added, not assigned, so credits still pending from earlier are kept.
			m_i64CreditsToPayout += winAmount;

			if( GetTotalWinAmount() > 0 )
			{
				HandleWinningSpin();
			}
			else if(GetTotalWinAmount() == 0)
			{
				HandleLosingSpin();
			}
			
			// Session stats are updated only for paid spins outside free spins.
			if(!m_bDoingFreeSpins)
			{
				UpdateSessionStats(PaidForSpin()); 
			}
			
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			// Starts the payout clock, so the first credit step comes after the 15 ms throttle in
			// the paying-out updaters.
			m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			if(m_i64CreditsToPayout > 0)
			{
				PlayPayingOutSound();
			}
		}
		
		/// <summary>
		/// Enables and draws the menu, denom and small bet buttons.
		/// </summary>
		public virtual void RenderReelPlateButtons()
		{
			// Enabled states are updated only while the reels show. While a paychart is open, the
			// buttons keep their last state.
			if(m_eRenderState == RenderStates.SHOWING_REELS)
			{
				menuButton.SetEnabled( !bInputDisabled && OkToShowOrChangePaychart() && CONFIG_ShowRetailDashboardButtons );
				// The denom button is enabled by the cash-out check, not by a bet check.
				denomButton.SetEnabled( !bInputDisabled && OkToFireCashOut() && CONFIG_ShowRetailDashboardButtons );
				decreaseBetButton.SetEnabled(!bInputDisabled && OkToFireBetOneCredit() && CONFIG_ShowRetailDashboardButtons);
				increaseBetButton.SetEnabled(!bInputDisabled && OkToFireBetOneCredit() && CONFIG_ShowRetailDashboardButtons);
			}
			
			// Outside free spins these buttons are drawn. During free spins they are neither drawn
			// nor shown.
			if(!m_bDoingFreeSpins && CONFIG_ShowRetailDashboardButtons)
			{
				menuButton.Draw();
				if(drawDenom && !denomFixedAtOneCent) //denomButton is buggy when denoms are inactive. taking the simple way out by just disabling it
				{
					denomButton.Draw();
				}
				decreaseBetButton.Draw();
				increaseBetButton.Draw();
			}
		}
		
		/// <summary>
		/// Sets which case buttons are enabled, draws the reel-plate and case buttons, and rebuilds
		/// the lines-played and credits-per-line texts.
		/// </summary>
		public override void RenderSlotCaseButtons()
		{
			if(m_eRenderState == RenderStates.SHOWING_REELS)
			{
				SetCaseButtonsEnabled( !bInputDisabled );
			}

			RenderReelPlateButtons();
			
			if(CONFIG_ShowRetailDashboardButtons)
			{
				collectButton.Draw();
				linesPlayedMinusButton.Draw();
				linesPlayedPlusButton.Draw();
			}
			
			obderelLinesPlayedText.SetText(m_iPaylinesBetCount.ToString());
			
			if(CONFIG_ShowRetailDashboardText)
			{
				obderelLinesPlayedText.Draw();
			}

			if(CONFIG_ShowRetailDashboardButtons)
			{
				creditsPerLineMinusButton.Draw();
				creditsPerLinePlusButton.Draw();
			}
			
			// Shows the bet per line as a plain number, or as a formatted credits/cash string
			// built with the same helper as the other meters.
			if(FiveReelSlotGame.CONFIG_bShouldDisplayBetPerLineAsCredit)
			{
				obderelCreditsPerLineText.SetText(m_iBetPerLine.ToString());
			}
			else
			{
				obderelCreditsPerLineText.SetText( PhantomSlotUtil.GetCreditsString(m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine) );
			}
			if(CONFIG_ShowRetailDashboardText)
			{
				obderelCreditsPerLineText.Draw();
			}

			if(CONFIG_ShowRetailDashboardButtons)
			{
				obderelMaxBetButton.Draw();
				obderelRepeatBetButton.Draw();
				obderelPlayButton.Draw();
			}
		}
		
		/// <summary>
		/// m_iMaxRepeatPlayState picks which of the three Space-bound case buttons is visible and
		/// takes bEnabled. The other two are hidden and disabled. A value outside 0..2 leaves their
		/// earlier states unchanged.
		/// </summary>
		protected virtual void SetCaseButtonsEnabled(bool bEnabled)
		{
			if(m_iMaxRepeatPlayState == 0)
			{
				obderelMaxBetButton.SetEnabled(bEnabled);
				obderelMaxBetButton.SetVisible(true);
				obderelRepeatBetButton.SetEnabled(false);
				obderelRepeatBetButton.SetVisible(false);
				obderelPlayButton.SetEnabled(false);
				obderelPlayButton.SetVisible(false);
			}
			else if(m_iMaxRepeatPlayState == 1)
			{
				obderelMaxBetButton.SetEnabled(false);
				obderelMaxBetButton.SetVisible(false);
				obderelRepeatBetButton.SetEnabled(false);
				obderelRepeatBetButton.SetVisible(false);
				obderelPlayButton.SetEnabled(bEnabled);
				obderelPlayButton.SetVisible(true);
			}
			else if(m_iMaxRepeatPlayState == 2)
			{
				obderelMaxBetButton.SetEnabled(false);
				obderelMaxBetButton.SetVisible(false);
				obderelRepeatBetButton.SetEnabled(bEnabled);
				obderelRepeatBetButton.SetVisible(true);
				obderelPlayButton.SetEnabled(false);
				obderelPlayButton.SetVisible(false);
			}	
			
			// These five buttons ignore bEnabled and read bInputDisabled and the dashboard flag
			// directly.
			collectButton.SetEnabled( !bInputDisabled && CONFIG_ShowRetailDashboardButtons );
			linesPlayedMinusButton.SetEnabled( !bInputDisabled && CONFIG_ShowRetailDashboardButtons );
			linesPlayedPlusButton.SetEnabled( !bInputDisabled && CONFIG_ShowRetailDashboardButtons );
			creditsPerLineMinusButton.SetEnabled( !bInputDisabled && CONFIG_ShowRetailDashboardButtons );
			creditsPerLinePlusButton.SetEnabled( !bInputDisabled && CONFIG_ShowRetailDashboardButtons );
		}
		
		/// <summary>
		/// Draws the credits and bet meters, the win animation and the win meter.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			creditsText.SetText( PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine) );

			if(CONFIG_ShowRetailDashboardText)
			{
				// DrawWithinWidth gets a maximum width of 0.15625 of the screen for credits and
				// 0.046875 for the bet.
				creditsText.DrawWithinWidth(0.15625f);
			}
			
			betText.SetText( PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine) );

			if(CONFIG_ShowRetailDashboardText)
			{
				betText.DrawWithinWidth(0.046875f);
			}
			
			if(bShowingWinAnimation && CONFIG_ShowRetailWinAnimation)
			{
				// Steps one frame every 77 ms, so the 13 frames take about 1 second per loop.
				if( (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime) > 77.0f)
				{
					// Wrapping at 13 keeps the index inside winAnimUVRects and ends the fade-in
					// loop.
					if(++currentWinAnimFrame >= 13)
					{
						currentWinAnimFrame = 0;
						bWinAnimFirstLoop = false;
					}

					lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
				}
				
				if(bWinAnimFirstLoop)
				{
					RenderTransform transform = new RenderTransform();
					// Alpha rises by frame over 12. Frame 0 is invisible, frame 6 is 0.5 and frame
					// 12 is fully opaque.
					transform.color.a		  = ((float)currentWinAnimFrame)/12.0f;
					obderelAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], transform);
				}
				else
				{
					obderelAtlas.Draw(winAnimDrawRect, winAnimUVRects[currentWinAnimFrame], null);
				}
			}

			long winAmount = m_iWinAmount;
			// During free spins the meter shows the running free-spin total rather than the
			// single-spin win.
			if(m_bDoingFreeSpins)
			{
				winAmount = m_i64FreeSpinWinAmount;
			}
			
			string winString = PhantomSlotUtil.GetCreditsString(winAmount, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			
			// Longer strings get smaller fonts. A 3-character string uses the large font, 4 or 5
			// characters the medium one, and 6 or more the small one.
			if(winString.Length < 4)
			{
				winText.SetFont(winMeterLargeFont);
			}
			else if(winString.Length < 6)
			{
				winText.SetFont(winMeterMediumFont);
			}
			else
			{
				winText.SetFont(winMeterSmallFont);
			}
			
			winText.SetText(winString);
			if(CONFIG_ShowRetailDashboardText)
			{
				winText.Draw();
			}
		}
		
		/// <summary>
		/// Draws the denomination label and the center message. The message is chosen by game state
		/// each frame.
		/// </summary>
		public override void RenderDashboardInformationText()
		{
			if(drawDenom)
			{
				if(denomFixedAtOneCent)
				{
					// Drawn at the same center point as the denom button, in place of the table
					// lookup.
					largeOneCent.DrawMid( 0.33046874f, 0.77708334f, null );
				}
				else
				{
					int i;
					// A denomination not in denomValues draws no label.
					for(i=0; i<17; i++)
					{
						if(m_eCurrentDenomination == denomValues[i])
						{
							obderelAtlas.Draw(denomDrawRects[i], denomUVRects[i], null);
							break;
						}
					}
				}
			}
			
			// Checked in order. First the current winning line's own text and color during
			// payouts, then the bonus states, then "Good Luck!" while paid reels spin, then the
			// free-spin message, and otherwise an empty string.
			if(m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text, currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if(m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if(m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if(m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
			{
				SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else if(m_bDoingFreeSpins)
			{
				SetMessageText("Bonus Reels In Play", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}
			else
			{
				SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
			}

			if(m_bDoingFreeSpins)
			{
				// Moves the message slightly left of center while free spins run.
				SetMessagePosition(0.47f, 0.745f);
			}
			else
			{
				SetMessagePosition(0.5f, 0.745f);
			}

			if(CONFIG_drawingRetailMessageText)
			{
				DrawMessageCenterText();
			}
		}
		
		/// <summary>
		/// The stroke text is drawn first so the white center text lies on top of it.
		/// </summary>
		public virtual void DrawMessageCenterText()
		{
			obderelMessageStrokeText.Draw();
			obderelMessageCenterText.Draw();
		}
		
		public override string GetFreeSpinsPaidText( long credits )
		{
			return "Free Spins Pay " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}
		
		public override string GetBonusPaidText( long credits )
		{
			return "Bonus Pay " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}
		
		public override string GetLinePayText( int paylineIndex, long creditsWon )
		{
			return "Line " + paylineIndex + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}
		
		/// <summary>
		/// Both texts get the same string. Only the center text gets the color; the stroke text
		/// keeps its own color.
		/// </summary>
		public virtual void SetMessageText( string text, PhantomColor color)
		{
			obderelMessageStrokeText.SetText(text);
			obderelMessageCenterText.SetText(text);
			obderelMessageCenterText.SetColor(color);
		}
		
		public virtual void SetMessagePosition(float x, float y)
		{
			obderelMessageStrokeText.SetAnchorPosition(x, y);
			obderelMessageCenterText.SetAnchorPosition(x, y);
		}
		
		/// <summary>
		/// Ticks the anticipation animation and draws it centered on row 2 of anticipationReel for
		/// this slot layout.
		/// </summary>
		public virtual void RenderAnticipationTileMap()
		{
			anticipationAnimatingTileMap.Update();
			anticipationAnimatingTileMap.DrawMid( SlotUtilityFunctions.GetSymbolMidPosition(anticipationReel, 2, m_eSlotType), null );
		}
		
		/// <summary>
		/// Draws the anticipation effect, the five-of-a-kind sprite, the big-win display with its
		/// coin spray, and the play-button particles.
		/// </summary>
		public override void RenderGameOverlay()
		{
			if(bDoingAnticipation)
			{
				RenderAnticipationTileMap();
			}
			
			fiveOfAKindSprite.Draw();
			
			// Both checks must pass. A game that turns off big wins through DoesGameUseBigWins
			// draws none of this even if bShowingBigWin was left set.
			if(bShowingBigWin && DoesGameUseBigWins())
			{
				if(!bUsesCustomBigWin)
				{
					string creditsString = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
					
					bigWinDrawable.Draw(bigWinDrawRect, null);
		
					bigWinText.SetText(creditsString);
					if(CONFIG_ShowBigWinText)
					{
						RenderTransform transform = new RenderTransform();
						// Shrinks text wider than 0.2125 of the screen to fit and never enlarges
						// shorter text. For example, a width of 0.25 gives a scale of 0.85 and a
						// width of 0.1 gives 1.
						transform.xScale = Mathf.Min( 1.0f, (0.212500f/bigWinText.GetCurrentTextWidth()) );
						bigWinText.Draw( transform );
					}
				}
				
				pCoinSpray.Update();
				pCoinSpray.Draw();
				
				// StartCountup mutes the payout music during a big win. Once the big-win sound has
				// had its duration, the music fades back in over 500 ms, and only once.
				if(!bigWinSoundDone && ((PhantomUtil.PhantomGetTimeMS() - bigWinTimer) >= GetBigWinSoundDuration()))
				{
					bigWinSoundDone = true;
					payoutMusic.SetFadeIn(500.0f);
				}
			}

			if(CONFIG_ShowRetailDashboardButtons)
			{
				playButtonParticleSprite.Update();
				playButtonParticleSprite.Draw();
			}
		}
		
		/// <summary>
		/// Milliseconds between the start of the big-win sound and the payout-music fade-in.
		/// </summary>
		public virtual float GetBigWinSoundDuration()
		{
			return 7000.0f;
		}
		
		/// <summary>
		/// Draws paylines, payboxes and highlights for the current game state. Insta-spins draw
		/// none of them.
		/// </summary>
		public override void RenderPaylineLayer()
		{
			if(bInstaSpinsEnabled)
			{
				return;
			}
		
			if(m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
			{	
				for(int looper = 0; looper < m_iPaylinesBetCount; looper++)
				{
					paylineRenderer.DrawPayline(looper, 0, 0, true);
				}
			}
			else if(m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				// During payouts only the current winning line is drawn. A line-based win draws
				// its payline; a scatter-style win draws a box on each symbol of interest.
				if(m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{
					WinningLineInfo line = currentWinningLines[m_iCurrentWinningLineIndex];
					if(line.winningLineType == WinningLineTypes.CONSECUTIVE_SYMBOLS)
					{
						paylineRenderer.DrawPayline(line.paylineIndex, line.winningSymbolCount, line.creditsWon, false);
					}
					else if(line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS && DrawPayboxesAroundSpecificSymbols(line.GetWinningSymbol()))
					{
						for(int looper = 0; looper < line.symbolsOfInterest.Size(); looper++)
						{
							SlotSymbolPosition pos = line.symbolsOfInterest[looper];
							paylineRenderer.DrawPaybox(pos.reel, pos.row, line.creditsWon, line.payboxColor);
						}
					}
				}
			}
			else if(m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				if(currentWinningLines.Size() > 0)
				{
					WinningLineInfo line = currentWinningLines[0];
					if(DrawPayboxesAroundSpecificSymbols(line.GetWinningSymbol()) && line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						for(int looper = 0; looper < line.symbolsOfInterest.Size(); looper++)
						{
							SlotSymbolPosition pos = line.symbolsOfInterest[looper];
							paylineRenderer.DrawPaybox(pos.reel, pos.row, line.creditsWon, line.payboxColor);
						}
					}
				}
			}

			// The highlighter is ticked every frame before any highlight is created or drawn
			// below.
			if(highlighter != null)
			{
				highlighter.Update();	
			}

			if(m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED || m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				if(currentWinningLines.Size() > 0)
				{
					WinningLineInfo line = currentWinningLines[0];
					if(line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						// A 5 by 4 grid of -1 for reels 0..4 and visible rows 1..4; the cells of
						// winning symbols are set to 0.
						int[,] winningSymbolsArray = new int[,] { {-1,-1,-1,-1}, {-1,-1,-1,-1}, {-1,-1,-1,-1}, {-1,-1,-1,-1}, {-1,-1,-1,-1} }; 
						for(int looper = 0; looper < line.symbolsOfInterest.Size(); looper++)
						{
							// row - 1 because symbol rows here are 1-based. A position outside
							// reels 0..4 or rows 1..4 would fall outside this grid.
							winningSymbolsArray[line.symbolsOfInterest[looper].reel,line.symbolsOfInterest[looper].row-1] = 0;
						}
						if(DrawPayboxesAroundSpecificSymbols(line.GetWinningSymbol()) && highlighter != null)
						{
							highlighter.CreateScatterHighlight(winningSymbolsArray);
							highlighter.Draw();
						}
					}
				}
			}

			// Same selection as the payline drawing above: the highlight follows the winning line
			// currently shown.
			if(m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				if(m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
				{	
					WinningLineInfo line = currentWinningLines[m_iCurrentWinningLineIndex];
					if(line.winningLineType == WinningLineTypes.CONSECUTIVE_SYMBOLS)
					{
						if(highlighter != null)
						{
							highlighter.CreateHighlight(line.paylineIndex,(int)line.winningSymbolCount);
							highlighter.Draw();
						}
					}
					else if(line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
					{
						int[,] winningSymbolsArray = new int[,] { {-1,-1,-1,-1}, {-1,-1,-1,-1}, {-1,-1,-1,-1}, {-1,-1,-1,-1}, {-1,-1,-1,-1} }; 
						
						for(int looper = 0; looper < line.symbolsOfInterest.Size(); looper++)
						{
							winningSymbolsArray[line.symbolsOfInterest[looper].reel,line.symbolsOfInterest[looper].row-1] = 0;
						}
						if(DrawPayboxesAroundSpecificSymbols(line.GetWinningSymbol()) && highlighter != null)
						{
							highlighter.CreateScatterHighlight(winningSymbolsArray);
							highlighter.Draw();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Hook for derived games. Returning false for a symbol type stops payboxes and scatter
		/// highlights from being drawn around it.
		/// </summary>
		public virtual bool DrawPayboxesAroundSpecificSymbols(int symbolType)
		{
			return true;
		}
		
		/// <summary>
		/// Rebuilds the skittles every frame from the paylines bet and the bet-per-line index plus
		/// one, then updates and draws them.
		/// </summary>
		public override void RenderSkittles()
		{
			if(skittleRenderer != null)
			{
				skittleRenderer.CreateSkittles(m_iPaylinesBetCount, GetBetPerLineRestrictedIndex() + 1); 
				
				skittleRenderer.Update();
				skittleRenderer.Draw();
			}
		}
		
		/// <summary>
		/// Hook for derived games. SetSlotToPayout asks it before playing the five-of-a-kind
		/// animation.
		/// </summary>
		public virtual bool NeedToShowFiveOfAKind()
		{
			return true;
		}
		
		/// <summary>
		/// Shows the sprite and queues tile-map frames 0 to 27 at 15 per second. It plays the
		/// sample now and also queues it again at 28 × (1000 / 15), about 1867 ms later, when the
		/// frames end.
		/// </summary>
		public virtual void StartFiveOfAKindAnim()
		{
			fiveOfAKindSprite.SetVisible(true);
			fiveOfAKindSprite.QueueTileMapAnimation( PhantomUtil.PhantomGetTimeMS(), 0, 27, 15.0f, 1, 28, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f );
			fiveOfAKindSprite.QueuePlaySound( PhantomUtil.PhantomGetTimeMS() + 28 * (1000.0f/15.0f), fiveOfAKindSample );
			fiveOfAKindSample.Play();
		}
		
		/// <summary>
		/// Clears the queued frames and sound, hides the sprite, fades the sample over 100 ms, and
		/// then runs PostFiveOfAKind. The win is queued whether the animation ends by itself or is
		/// cut short.
		/// </summary>
		public virtual void StopFiveOfAKindAnim()
		{
			fiveOfAKindSprite.ClearActionsQueue();
			fiveOfAKindSprite.SetVisible(false);
			fiveOfAKindSample.SetFadeOut(100.0f);
			
			PostFiveOfAKind();
		}
		
		/// <summary>
		/// Adds paychart mouse and keyboard handling to the base input handling. While the reels
		/// show and no other input has been handled, it updates the buttons.
		/// </summary>
		public override void HandleInput()
		{
			base.HandleInput();

			if(!bHaveHandledInputEvent && m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				// The draw region is switched to the sub-region only for this hit-test and
				// restored afterwards, so the paychart bounding rects line up with what
				// RenderPaycharts drew.
				PhantomRect oldDrawRegion = DrawUtils.GetDrawRegionRect();
				if(OBDERELFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(OBDERELFiveReelSlotGame.helpScreenSubRegion);
				}
				PhantomPoint mousePoint = PhantomUtil.GetCurrentMouseCoord();
				if(paychartPrevButtonBoundingRect.Contains(mousePoint))
				{
					if(Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
				}
				else if(paychartReturnButtonBoundingRect.Contains(mousePoint))
				{
					if(Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
					}

					// Only the return button marks the event as handled. Prev and next clicks
					// still let the keyboard checks below run this frame.
					bHaveHandledInputEvent = true;
				}
				else if(paychartNextButtonBoundingRect.Contains(mousePoint))
				{
					if(Input.GetMouseButtonUp(0))
					{
						FireAction(SlotActions.SHOW_NEXT_PAYCHART);
					}
				}
				
				if(OBDERELFiveReelSlotGame.useHelpScreenSubRegion)
				{
					DrawUtils.SetDrawRegion(oldDrawRegion);
				}
			}
			else if(Input.GetKeyUp(KeyCode.M))
			{
				FireAction(SlotActions.MAX_BET);
			}
			
			if(!bHaveHandledInputEvent && m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				if(Input.GetKeyUp(KeyCode.Comma))
				{
					// Comma steps back a chart, but on the first chart it closes the paycharts
					// instead of wrapping to the last one.
					if(m_iCurrentPaychartIndex != 0)
					{
						FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					}
					else
					{
						FireAction(SlotActions.CLOSE_PAYCHARTS);
						bHaveHandledInputEvent = true;
					}
				}
				
				if(!bHaveHandledInputEvent && Input.GetKeyUp(KeyCode.Period))
				{
					FireAction(SlotActions.SHOW_NEXT_PAYCHART);
				}
			}
			
			// Buttons are updated only while the reels show, so clicks cannot reach them through
			// an open paychart.
			if(!bHaveHandledInputEvent && m_eRenderState == RenderStates.SHOWING_REELS)
			{
				UpdateButtons();
			}
		}
		
		/// <summary>
		/// Updates the case buttons, which respond to the mouse and their keybinds, when dashboard
		/// buttons are shown, then the reel-plate buttons.
		/// </summary>
		public virtual void UpdateButtons()
		{
			if(CONFIG_ShowRetailDashboardButtons)
			{
				collectButton.Update();
				linesPlayedPlusButton.Update();
				creditsPerLinePlusButton.Update();
				obderelMaxBetButton.Update();
				obderelRepeatBetButton.Update();
				obderelPlayButton.Update();
				linesPlayedMinusButton.Update();
				creditsPerLineMinusButton.Update();
			}
			
			UpdateReelPlateButtons();
		}
		
		/// <summary>
		/// The cash/credits toggle is updated only when that option is set, and it is independent
		/// of the dashboard-button flag.
		/// </summary>
		public virtual void UpdateReelPlateButtons()
		{
			if(FiveReelSlotGame.CONFIG_allowCashCreditsToggle)
			{
				winAreaCreditsOrCashToggleButton.Update();
			}
			
			if(CONFIG_ShowRetailDashboardButtons)
			{
				menuButton.Update();
				if(drawDenom && !denomFixedAtOneCent) //denomButton is buggy when denoms are inactive. taking the simple way out by just disabling it
				{
					denomButton.Update();
				}
				decreaseBetButton.Update();
				increaseBetButton.Update();
			}
		}
		
		/// <summary>
		/// Moves pending credits into m_iCredits and m_iWinAmount at most every 15 ms. When
		/// PlayPayingOutSound set a nonzero delay, the amount follows a linear schedule over that
		/// delay; with a zero delay, everything is paid in one step. When nothing is left, it stops
		/// the coin spray and calls CheckPayoutStatus if that is needed.
		/// </summary>
		public override void UpdatePayingOutState()
		{
			if(bInstaSpinsEnabled)
			{
				// Insta-spins pay everything at once. Zeroing the timer makes the throttle check
				// below pass in this same call.
				m_fCreditPaidOutTimer = 0.0f;
				
				m_iWinAmount          += m_i64CreditsToPayout;
				m_iCredits            += m_i64CreditsToPayout;
				m_i64CreditsToPayout   = 0;
				m_bShownAllWinningPaylines  = true;
				m_fStateUpdateTimer   = 0.0f;
			}
			
			float updateRate = 15; //ms between each credit added up
			if( (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer) > updateRate)
			{
 				if(m_i64CreditsToPayout > 0)
				{
					long creditIncrement = m_i64CreditsToPayout;
					double fadeInAmount = 0;
					if(m_fFreeSpinsMusicFadeInDelay > 0.0f)
					{
						// Fraction of the pacing period that has passed since PlayPayingOutSound,
						// clamped to 0..1 below.
						fadeInAmount = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / (double)m_fFreeSpinsMusicFadeInDelay;
					}
					
					if(fadeInAmount > 1.0)
					{
						fadeInAmount = 1.0;
					}
					else if(fadeInAmount < 0.0)
					{
						fadeInAmount = 0.0;
					}
					
					if(m_fFreeSpinsMusicFadeInDelay > 0.0f)
					{
						// Target balance minus current balance. For example, a start of 1000, a
						// win of 300 and a delay of 2400 ms give a target of 1150 at 1200 ms; with
						// 1100 already shown, the step is 50.
						creditIncrement = (long)((fadeInAmount * m_iCreditCounterWinValue + m_iCreditCounterStartValue) - m_iCredits);
					}
					
					// When the scheduled step reaches or passes what is pending, the other branch
					// ends the countup and m_i64CreditsToPayout becomes 0.
					if(m_i64CreditsToPayout >= creditIncrement)
					{
						m_iWinAmount         += creditIncrement;
						m_iCredits           += creditIncrement;
						m_i64CreditsToPayout -= creditIncrement;
					}
					else
					{
						m_iWinAmount         += m_i64CreditsToPayout;
						m_iCredits           += creditIncrement;
						m_i64CreditsToPayout  = 0;
					}
					
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				
				// Checked after this call's step, so the call that pays the last credit also stops
				// the coin spray.
				if(m_i64CreditsToPayout == 0)
				{
					pCoinSpray.QueueStopAnimation( PhantomUtil.PhantomGetTimeMS() );
					bShowingWinAnimation = false;
					if(!m_bShownAllWinningPaylines)
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					if(m_bNeedToCheckPayoutStatus)
					{
						CheckPayoutStatus();
					}
				}
				
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		/// <summary>
		/// Same pacing as UpdatePayingOutState, but credits go into m_i64FreeSpinWinAmount rather
		/// than m_iCredits. Once nothing is pending, it waits
		/// GetTimeToTransitionOutOfFreeSpinsPayingOutState after m_fStateUpdateTimer before calling
		/// CheckPayoutStatus. It also updates the free-spin music every call.
		/// </summary>
		public override void UpdateFreeSpinsPayingOutState()
		{
			if(bInstaSpinsEnabled)
			{
				m_fCreditPaidOutTimer = 0.0f;
				m_iWinAmount += m_i64CreditsToPayout;
				m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0;
				
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0.0f;
			}
			
			float updateRate = 15; //ms between each credit added up
			if( (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer) > updateRate)
			{
				if(m_i64CreditsToPayout > 0)
				{
					long creditIncrement = m_i64CreditsToPayout;
					double fadeInAmount = 0;
					if(m_fFreeSpinsMusicFadeInDelay > 0.0f)
					{
						fadeInAmount = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / (double)m_fFreeSpinsMusicFadeInDelay;
					}
					
					if(fadeInAmount > 1.0)
					{
						fadeInAmount = 1.0;
					}
					else if(fadeInAmount < 0.0)
					{
						fadeInAmount = 0.0;
					}
					
					if(m_fFreeSpinsMusicFadeInDelay > 0.0f)
					{
						// The free-spin version measures against the free-spin total, which
						// PlayPayingOutSound recorded as the start value in free spins.
						creditIncrement = (long)((fadeInAmount * m_iCreditCounterWinValue + m_iCreditCounterStartValue) - m_i64FreeSpinWinAmount);
					}
					
					if(m_i64CreditsToPayout >= creditIncrement)
					{
						m_iWinAmount         += creditIncrement;
						m_i64FreeSpinWinAmount += creditIncrement;
						m_i64CreditsToPayout -= creditIncrement;
					}
					else
					{
						m_iWinAmount         += m_i64CreditsToPayout; //these aren't wrong, it trues up the win amount at the end of a spin
						m_i64FreeSpinWinAmount += creditIncrement;
						m_i64CreditsToPayout  = 0;
					}
					
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				else
				{
					pCoinSpray.QueueStopAnimation( PhantomUtil.PhantomGetTimeMS() );
					bShowingWinAnimation = false;
					if(!m_bShownAllWinningPaylines)
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					// m_fStateUpdateTimer was last set by the final credit step, so the wait
					// counts from the end of the countup.
					if( (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > this.GetTimeToTransitionOutOfFreeSpinsPayingOutState() )
					{
						CheckPayoutStatus();
					}
				}
				
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
			
			UpdateMusicFreeSpinsPayingOutState();
		}
		
		/// <summary>
		/// Once the pacing delay from PlayPayingOutSound has passed, it raises the free-spin music
		/// from the bang-up volume, one time only. StartCountup lowered it with the same two volume
		/// arguments in the opposite order.
		/// </summary>
		public virtual void UpdateMusicFreeSpinsPayingOutState()
		{
			if((PhantomUtil.PhantomGetTimeMS() - m_fFreeSpinsMusicFadeInTimer) > m_fFreeSpinsMusicFadeInDelay && m_bShouldDoFreeSpinMusicFadeIn)
			{
				m_bShouldDoFreeSpinMusicFadeIn = false;
				if(m_pSampleFreeSpinMusic != null)
				{
					m_pSampleFreeSpinMusic.SetFade(250.0f, GetFreeSpinMusicVolumeDuringBangup(), 100);
				}
			}
		}
		
		/// <summary>
		/// Works out this spin's payouts and picks how they are shown. A big win shows the big-win
		/// display and coin spray; otherwise a five-reel consecutive line plays the five-of-a-kind
		/// animation; everything else goes straight to StartCountup. Insta-spins always go straight
		/// to StartCountup.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			//set this spin as already being paid out (on a spin validation error)
			m_bPaidOutThisSpin = true;
			m_bDoingSkillStop = false;

			// Checks the tracked bet-per-line value against m_iBetPerLine and records in analytics
			// whether it still matched.
			if(SlotGame.CONFIG_AntiCheatEnabled)
			{
				valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
				slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
			}
			
			if(bDoPaylinePayouts)
			{
				DoPaylinePayouts();
			}
			
			if(bDoScatterPayouts)
			{
				SetScatterPayout();
			}
			
			bool bDoFiveOfAKind = false;
			if(!bInstaSpinsEnabled)
			{
				// Big win means more than 25 times the total bet. For example, 5 per line on 30
				// lines bets 150, so the win must exceed 3750. A big win skips the five-of-a-kind
				// check.
				if(GetTotalWinAmount() > 25 * m_iBetPerLine * m_iPaylinesBetCount && DoesGameUseBigWins())
				{
					BigWinHelperMethod();
					pCoinSpray.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );
				}
				else
				{
					int looper = 0;
					// Stops at the first five-symbol consecutive line. NeedToShowFiveOfAKind can
					// still turn off the animation.
					for(looper = 0; looper < currentWinningLines.Size(); looper++)
					{
						if(currentWinningLines[looper].winningLineType == WinningLineTypes.CONSECUTIVE_SYMBOLS &&
						   currentWinningLines[looper].winningSymbolCount == 5)
						{
							bDoFiveOfAKind = NeedToShowFiveOfAKind();
							break;
						}
					}
				}
				
				if(!bDoFiveOfAKind)
				{
					StartCountup();
				}
				else
				{
					// The countup is put off until the animation ends. UpdateFiveOfAKindState or
					// StopFiveOfAKindAnim then calls PostFiveOfAKind, while line cycling and
					// symbol animation start now.
					StartFiveOfAKindAnim();
					m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
					m_iCurrentWinningLineIndex = 0;
					m_bShownAllWinningPaylines = false;
					m_bChangedPaylines = true;
					m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
					paylineRenderer.SetLastPaylineChangedTime();
					SetAllWinningSymbolsToAnimate();
					RestartSymbolAnimations();
					PlayWinningSymbolSound();
				}
			
				if(GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
				{
					m_iCurrentWinningLineIndex = 0;
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				}
			}
			else
			{
				StartCountup();
			}
		}
		
		/// <summary>
		/// Starts the big-win display and sound and records its start time for the payout-music
		/// fade-in in RenderGameOverlay.
		/// </summary>
		public virtual void BigWinHelperMethod()
		{
			bShowingBigWin = true;
			bigWinSound.Play();
			bigWinTimer = PhantomUtil.PhantomGetTimeMS();
			bigWinSoundDone = false;
		}
		
		/// <summary>
		/// Volume level used for the free-spin music during the credit bang-up; StartCountup fades
		/// down to it and UpdateMusicFreeSpinsPayingOutState fades back from it.
		/// </summary>
		public virtual int GetFreeSpinMusicVolumeDuringBangup()
		{
			return 50;
		}
		
		/// <summary>
		/// Queues this spin's win, updates the win/loss handlers and stats, and picks the next
		/// state. Any pending credits or winning lines lead to SHOWING_PAYOUTS with line cycling
		/// from index 0. Free spins with nothing to show still go to SHOWING_PAYOUTS, so the
		/// free-spin updater handles the next step. Otherwise it goes back to PLACING_BETS.
		/// </summary>
		public virtual void StartCountup()
		{
			// Lowers the free-spin music for the bang-up. UpdateMusicFreeSpinsPayingOutState or
			// AwardRemainingCredits raises it again.
			if(m_bDoingFreeSpins && currentWinningLines.Size() > 0 && m_pSampleFreeSpinMusic != null)
			{
				m_pSampleFreeSpinMusic.SetFade(250.0f, 100, GetFreeSpinMusicVolumeDuringBangup());
			}
			SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()) );
			long winAmount = GetTotalWinAmount();
			m_i64CreditsToPayout += winAmount;
			
			if( GetTotalWinAmount() > 0 )
			{
				HandleWinningSpin();
			}
			else if(GetTotalWinAmount() == 0)
			{
				HandleLosingSpin();
			}
			
			if(!m_bDoingFreeSpins)
			{
				UpdateSessionStats(PaidForSpin());
			}

			if(m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_iCurrentWinningLineIndex = 0;
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
				
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				
				m_bShownAllWinningPaylines = false;
				m_bChangedPaylines = true;
				m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				paylineRenderer.SetLastPaylineChangedTime();
				
				if(!bInstaSpinsEnabled)
				{
					SetAllWinningSymbolsToAnimate();
					RestartSymbolAnimations();
					PlayWinningSymbolSound();
				}

				if(m_i64CreditsToPayout > 0)
				{
					if(!bInstaSpinsEnabled)
					{
						PlayPayingOutSound();
					}
					
					// During a big win the payout music starts muted. RenderGameOverlay fades it
					// in once the big-win sound's duration has passed.
					if(bShowingBigWin && DoesGameUseBigWins())
					{
						payoutMusic.SetVolume(0);
					}
				}
			}
			else if(m_bDoingFreeSpins)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_bShownAllWinningPaylines = true;
			}
			else
			{
				m_eGameState = GameStates.PLACING_BETS;
				m_bShownAllWinningPaylines = true;
				CheckPayoutStatus();
			}
			
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			
			// The dashboard win animation plays only for wins over 100 and restarts from frame 0
			// with its fade-in.
			if(winAmount > 100)
			{
				bShowingWinAnimation = true;
				bWinAnimFirstLoop = true;
				currentWinAnimFrame = 0;
			}
		}
		
		/// <summary>
		/// Steps the total bet up one rung by setting the bet per line to CONFIG_defaultBetPerLine
		/// and choosing a line count from the current total. If that default is 5, the totals run
		/// 5, 25, 100, 125, 150, 200, 250. A total of 250 or more leaves the bet unchanged, and the
		/// line count is then clamped to the paylines the game has.
		/// </summary>
		public virtual void HandleIncreaseBetButton(ButtonEvent e)
		{
			long currentBet = m_iBetPerLine * m_iPaylinesBetCount;
			
			if( currentBet < 5 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 1;
			}
			else if( currentBet < 25 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 5;
			}
			else if( currentBet < 100 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 20;
			}
			else if( currentBet < 125 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 25;
			}
			else if( currentBet < 150 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 30;
			}
			else if( currentBet < 200 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 40;
			}
			else if( currentBet < 250 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 50;
			}
			
			if(m_iPaylinesBetCount > m_iNumberOfPaylines)
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			
		    // Picks the line-count sample. Under 10 and from 10 to 30 use lineSamples[count - 1];
		    // 40 uses lineSamples[9]; other counts above 30 use count - 31, so 50 lines play
		    // lineSamples[19]. It needs at least one line bet.
		    if(m_iPaylinesBetCount<10)
		        m_pLineBetSound=lineSamples[m_iPaylinesBetCount-1];
	        else if(m_iPaylinesBetCount==40)
		        m_pLineBetSound=lineSamples[9];
	        else if(m_iPaylinesBetCount>30)
	            m_pLineBetSound=lineSamples[m_iPaylinesBetCount-30-1];
	        else
	            m_pLineBetSound=lineSamples[m_iPaylinesBetCount-1];
	        m_pLineBetSound.Play();
	        
	        // A bet change makes the play button the live case button.
	        m_iMaxRepeatPlayState = 1;
		}
		
		/// <summary>
		/// Mirror of HandleIncreaseBetButton: steps the total bet down one rung. With a default of
		/// 5 per line, the totals fall from 250 to 200, 150, 125, 100, 25 and 5. A total of 5 or
		/// less leaves the bet unchanged.
		/// </summary>
		public virtual void HandleDecreaseBetButton(ButtonEvent e)
		{
			long currentBet = m_iPaylinesBetCount * m_iBetPerLine;
			
			if( currentBet > 200 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 40;
			}
			else if( currentBet > 150 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 30;
			}
			else if( currentBet > 125 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 25;
			}
			else if( currentBet > 100 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 20;
			}
			else if( currentBet > 25 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 5;
			}
			else if( currentBet > 5 )
			{
				m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 1;
			}
			
			if(m_iPaylinesBetCount > m_iNumberOfPaylines)
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			
		    if(m_iPaylinesBetCount<10)
		        m_pLineBetSound=lineSamples[m_iPaylinesBetCount-1];
	        else if(m_iPaylinesBetCount==40)
		        m_pLineBetSound=lineSamples[9];
	        else if(m_iPaylinesBetCount>30)
	            m_pLineBetSound=lineSamples[m_iPaylinesBetCount-30-1];
	        else
	            m_pLineBetSound=lineSamples[m_iPaylinesBetCount-1];
	        m_pLineBetSound.Play();    
			
			m_iMaxRepeatPlayState = 1;
		}
		
		/// <summary>
		/// Opens the paycharts or steps to the next one through FireAction, which also plays the
		/// menu sounds in DoShowNextPaychart.
		/// </summary>
		public virtual void HandleMenuButton(ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_PAYCHART);
			PlayMenuOpenSound();
		}
		
		/// <summary>
		/// Does nothing here. It is virtual, so a derived game can supply an extra menu-open sound.
		/// </summary>
		public virtual void PlayMenuOpenSound()
		{
		}
		
		public virtual void HandleDenomButton(ButtonEvent e)
		{
			DoShowInsertMoney();
		}
		
		/// <summary>
		/// After the transition delay (3000 ms, or 5 ms with insta-spins), it ends free spins and
		/// restores the normal game. It broadcasts the free-spin total and clears the lines, reels,
		/// offset, pending credits and win before checking the payout status.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			float fadeOutTime = GetTransitionOutOfFreeSpinsDuration();
			if(bInstaSpinsEnabled)
			{
				fadeOutTime = 5.0f;
			}

			if((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > fadeOutTime)
			{
				//make sure were out of free spins mode
				m_bDoingFreeSpins = false;
				
				AdjustFreeSpinStats();
				
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				
				// Runs after the broadcast, so listeners still receive m_i64FreeSpinWinAmount
				// before anything is reset.
				ClearWinningLines();
				InitReelProbs();
				RestoreSavedReels();
				ClearFreeSpinWinOffset();
				
				m_i64CreditsToPayout = 0;
				m_iWinAmount = 0;
				
				StopFreeSpinMusic();
				//continue any losing free spins...
				m_bPaidOutThisSpin = false; // so we dont freeze....
				CheckPayoutStatus();
			}
		}
		
		public override float GetTransitionOutOfFreeSpinsDuration()
		{
			return 3000.0f;
		}
		
		/// <summary>
		/// After the base update, it checks whether any reel is still spinning. Once none are, it
		/// clears the message and fades out the spin music; this repeats every frame the state
		/// lasts.
		/// </summary>
		public override void UpdateSpinningReelsState()
		{
			base.UpdateSpinningReelsState();
			int looper;
			bool bIsSpinning = false;
			for(looper = 0; looper < m_iNumberOfReels; looper++)
			{
				if(slotReels[looper].IsSpinning())
				{
					bIsSpinning = true;
				}
			}

			if(!bIsSpinning)
			{
                SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
				if(spinMusic != null)
				{
					spinMusic.SetFadeOut(100);
				}
			}
		}
		
		/// <summary>
		/// Sets every reel to adjust when it stops and, outside free spins with storyboardOn set,
		/// plays a random reel-spin sample.
		/// </summary>
		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();
			
			for(int looper = 0; looper < m_iNumberOfReels; looper++)
			{
				slotReels[looper].bAlwaysAdjustWhenStopping = true;
			}
			
			if(!m_bDoingFreeSpins && storyboardOn == true)
			{
				// Random.Range with int bounds excludes the upper bound, so this picks an index
				// from 0 to m_iNumberOfReelSpinSamples - 1, that is 0..8.
				spinMusic = reelSpinSamples[UnityEngine.Random.Range(0, m_iNumberOfReelSpinSamples)];
				spinMusic.Play();
			}
		}
		
		/// <summary>
		/// Default free-spin music fade-out of 20 ms.
		/// </summary>
		public override void StopFreeSpinMusic()
		{
			StopFreeSpinMusic(20.0f);
		}
		
		/// <summary>
		/// Fades the free-spin music only if it exists and is still playing.
		/// </summary>
		public void StopFreeSpinMusic(float duration)
		{
			if(m_pSampleFreeSpinMusic != null)
			{
				if(m_pSampleFreeSpinMusic.IsPlaying())
				{
					m_pSampleFreeSpinMusic.SetFadeOut(duration, 100, 4);
				}
			}
		}
		
		/// <summary>
		/// Chooses how intense the payout sound is. The win in per-line units is sorted into one of
		/// 19 tiers, moved up one for bets above two thirds of the maximum and down one below one
		/// third, and clamped to 1..19. The tier picks the bang and stinger samples, the stinger
		/// delay, and the pacing delay that the paying-out updaters use for the countup. It assumes
		/// m_iBetPerLine is not zero.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			long tempCredits = GetTotalWinAmount() / m_iBetPerLine;
			int tempIndex = 0;
			
		    if(tempCredits>10000000)  //10,000,000 mj
		        tempIndex=19;
		    else if(tempCredits>1500) //1500 mj
		        tempIndex=18;
		    else if(tempCredits>1250) //1250 mj
		        tempIndex=17;
		    else if(tempCredits>1000) //1000 mj
		        tempIndex=16;
		    else if(tempCredits>800)  //800 mj
		        tempIndex=15;
		    else if(tempCredits>520)  //520 mj
		        tempIndex=14;
		    else if(tempCredits>281)  //281 mj
		        tempIndex=13;
		    else if(tempCredits>241)  //241 mj
		        tempIndex=12;
		    else if(tempCredits>201)  //201 mj
		        tempIndex=11;
		    else if(tempCredits>161)  //161 mj
		        tempIndex=10;
		    else if(tempCredits>129)   //129 mj
		        tempIndex=9;
		    else if(tempCredits>97)   //97 mj
		        tempIndex=8;
		    else if(tempCredits>65)   //65 mj
		        tempIndex=7; 
		    else if(tempCredits>41)   //41 mj
		        tempIndex=6;
		    else if(tempCredits>33)   //33 mj
		        tempIndex=5;
		    else if(tempCredits>25)   //25 mj
		        tempIndex=4;
		    else if(tempCredits>17)   //17 mj
		        tempIndex=3;
		    else if(tempCredits>9)    //9 mj
		        tempIndex=2;
		    else
		        tempIndex=1;
		    
		    // For example, a win of 300 at 5 per line is 60 units, which is tier 6. Betting 30
		    // lines × 5 = 150 against a maximum of 30 × 5 = 150 is above two thirds, so the tier
		    // becomes 7.
		    if( (m_iBetPerLine*m_iPaylinesBetCount) > ((m_iNumberOfPaylines*m_iMaxBetPerLine)*0.6666667f) )
		        tempIndex++;
		    else if( (m_iBetPerLine*m_iPaylinesBetCount) < ((m_iNumberOfPaylines*m_iMaxBetPerLine)*0.33333334f) )
		        tempIndex--;
		        
		    // The clamp keeps tempIndex - 1 a valid index into the 19-entry bang and stinger
		    // arrays. For example, tier 19 plus the high-bet bump becomes 19 again.
		    if(tempIndex<=0)
			    tempIndex=1;
		    else if(tempIndex>19)
		        tempIndex=19;

		    float stingerDelay = 0;
		    
		    // Besides the music, this delay also sets how long the credit counter takes. Tier 7
		    // counts up over 2400 ms, while tiers 1 and 2 pay in a single step.
		    switch(tempIndex)
		    {
		        case 1:  //Normal 0
		        default:
		        {
                    m_fFreeSpinsMusicFadeInDelay = 0.0f;
		            break;
		        }
		        case 2: //Normal 1
		        {
		            m_fFreeSpinsMusicFadeInDelay = 0.0f;
		            break;
		        }
		        case 3: //Normal 2
		        {
		            m_fFreeSpinsMusicFadeInDelay = 450.0f;
		            break;
		        }
		        case 4: //Normal 3
		        {
		            m_fFreeSpinsMusicFadeInDelay = 900.0f;
		            break;
		        }
		        case 5: //Normal 4
		        {
		            m_fFreeSpinsMusicFadeInDelay = 1200.0f;
		            break;
		        }
		        case 6: //Normal 5
		        {
		            m_fFreeSpinsMusicFadeInDelay = 1500.0f;
		            break;
		        }
		        case 7: //Normal 6
		        {
		            m_fFreeSpinsMusicFadeInDelay = 2400.0f;
		            break;
		        }
		        case 8: //Normal 7
		        {
		            m_fFreeSpinsMusicFadeInDelay = 2800.0f;
		            break;
		        }
		        case 9: //Normal 8
		        {
		            m_fFreeSpinsMusicFadeInDelay = 3500.0f;
		            break;
		        }
		        case 10: //Intense
		        {
		            m_fFreeSpinsMusicFadeInDelay = 3700.0f;
		            break;
		        }
		        case 11: //Boss
		        {
		            m_fFreeSpinsMusicFadeInDelay = 5400.0f;
		            break;
		        }
		        case 12: //Intense 2
		        {
		            m_fFreeSpinsMusicFadeInDelay = 6800.0f;
		            break;
		        }
		        case 13: //BOSS 2
		        {
		            m_fFreeSpinsMusicFadeInDelay = 9800.0f;
		            break;
		        }
		        case 14:
		        {
		            m_fFreeSpinsMusicFadeInDelay = 15500.0f;
		            break;
		        }
		        case 15:
		        {
		            m_fFreeSpinsMusicFadeInDelay = 22250.0f;
		            break;
		        }
		        case 16:
		        {
		            m_fFreeSpinsMusicFadeInDelay = 28000.0f;
		            break;
		        }
		        case 17:
		        {
		            m_fFreeSpinsMusicFadeInDelay = 34000.0f;
		            break;
		        }
		        case 18:
		        {
		            m_fFreeSpinsMusicFadeInDelay = 39500.0f;
		            break;
		        }
		        case 19:
		        {
		            m_fFreeSpinsMusicFadeInDelay = 48000.0f;
		            break;
		        }
		    }
			
			// Stinger delay in milliseconds for each tier, passed to payoutMusic.Start.
			switch(tempIndex)
		    {
		        case 1:  //Normal 0
		        default:
		        {
		            stingerDelay = 0.0f;
		            break;
		        }
		        case 2: //Normal 1
		        {
		            stingerDelay = 0.0f;
		            break;
		        }
		        case 3: //Normal 2
		        {
		            stingerDelay = 0;
		            break;
		        }
		        case 4: //Normal 3
		        {
		            stingerDelay = 300.0f;
		            break;
		        }
		        case 5: //Normal 4
		        {
		            stingerDelay = 435.0f;
		            break;
		        }
		        case 6: //Normal 5
		        {
		            stingerDelay = 735.0f;
		            break;
		        }
		        case 7: //Normal 6
		        {
		            stingerDelay = 800.0f;
		            break;
		        }
		        case 8: //Normal 7
		        {
		            stingerDelay = 400.0f;
		            break;
		        }
		        case 9: //Normal 8
		        {
		            stingerDelay = 883.0f;
		            break;
		        }
		        case 10: //Intense
		        {
		            stingerDelay = 932.0f;
		            break;
		        }
		        case 11: //Boss
		        {
		            stingerDelay = 900.0f;
		            break;
		        }
		        case 12: //Intense 2
		        {
		            stingerDelay = 850.0f;
		            break;
		        }
		        case 13: //BOSS 2
		        {
		            stingerDelay = 540.0f;
		            break;
		        }
		        case 14:
		        {
		            stingerDelay = 780.0f;
		            break;
		        }
		        case 15:
		        {
		            stingerDelay = 725.0f;
		            break;
		        }
		        case 16:
		        {
		            stingerDelay = 535.0f;
		            break;
		        }
		        case 17:
		        {
		            stingerDelay = 520.0f;
		            break;
		        }
		        case 18:
		        {
		            stingerDelay = 500.0f;
		            break;
		        }
		        case 19:
		        {
		            stingerDelay = 668.0f;
		            break;
		        }
		    }

            // Tiers above 3 pair the bang with the stinger of the same index. Tiers 1 to 3 get no
            // stinger, and their slots were never loaded.
            if (tempIndex > 3)
            {
                payoutMusic.Start(bangSamples[tempIndex - 1], stingerSamples[tempIndex - 1], stingerDelay);
            }
            else
            {
                payoutMusic.Start(bangSamples[tempIndex - 1], null, stingerDelay);
            }
			
			// Records the start point of the countup schedule. In free spins the counter measures
			// the free-spin total, otherwise the credit balance.
			m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			if(m_bDoingFreeSpins)
			{
				m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
			}
			else
			{
				m_iCreditCounterStartValue = m_iCredits;
			}
			m_iCreditCounterWinValue = GetTotalWinAmount();
			
			// Starts the clock for the one-time free-spin music restore in
			// UpdateMusicFreeSpinsPayingOutState.
			m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			m_bShouldDoFreeSpinMusicFadeIn = true;
		}
		
		/// <summary>
		/// Stops the loop fully, without pausing.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			StopCreditCounterLoop(false);
		}
		
		/// <summary>
		/// With the pause flag set, nothing happens. Otherwise the payout music stops, except in
		/// free spins during SHOWING_PAYOUTS with nothing left to pay, where it plays on. The coin
		/// spray stops in every case.
		/// </summary>
		public override void StopCreditCounterLoop( bool bPauseCreditCounterLoop )
		{
			if(!bPauseCreditCounterLoop)
			{
				if(!m_bDoingFreeSpins || m_eGameState != GameStates.SHOWING_PAYOUTS || m_i64CreditsToPayout != 0)
				{
					payoutMusic.Stop();
				}
				pCoinSpray.QueueStopAnimation( PhantomUtil.PhantomGetTimeMS() );
			}
		}
		
		/// <summary>
		/// Steps back one chart and wraps from index 0 to the last chart.
		/// </summary>
		public override void DoShowPreviousPaychart()
		{
		    if( --m_iCurrentPaychartIndex < 0 )
		    {
		        m_iCurrentPaychartIndex = m_iNumberOfPaycharts-1;
		    }
		    
		    m_pMenuPreviousButtonSound.Play();
		}
		
		/// <summary>
		/// The first call opens the paycharts at index 0 with the menu sound. Later calls step
		/// forward and wrap from the last chart to 0.
		/// </summary>
		public override void DoShowNextPaychart()
		{
			if(m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
				m_eRenderState          = RenderStates.SHOWING_PAYCHARTS;
				m_iCurrentPaychartIndex	= 0;
				m_pMenuButtonSound.Play();
			}
			else
			{
				if( ++m_iCurrentPaychartIndex >= m_iNumberOfPaycharts )
				{
					m_iCurrentPaychartIndex = 0;
				}
				m_pMenuNextButtonSound.Play();
			}
		}

		/// <summary>
		/// Returns to the reels and resets the chart index, so the next opening starts at chart 0.
		/// </summary>
		public override void DoClosePaycharts()
		{
		    SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
		    m_eRenderState          = RenderStates.SHOWING_REELS;
		    m_iCurrentPaychartIndex = 0;
		    m_pMenuExitButtonSound.Play();
		}
		
		/// <summary>
		/// Draws either the bonus round or the slot. The layers go in a fixed order, back to front,
		/// with the game overlay last. When paycharts are open and drawSlotInPaycharts is false,
		/// the slot isn't drawn but the skittles and highlighter still tick. Paycharts are drawn on
		/// top of everything, inside the help sub-region when that is set.
		/// </summary>
		public override void Draw()
		{
			if(m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				RenderBonusRound();
			}
			else
			{
				if(OBDERELFiveReelSlotGame.drawSlotInPaycharts || m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
				{
					RenderReelPlateLayer();
					RenderCaseDenomination();
					RenderGameLogoAndInfoBanners();
					RenderSlotCaseButtons();
					RenderPreSymbolLayer();
					RenderSymbolsLayer();
					RenderSavedSymbolsLayer();
					RenderSymbolOverlayLayer();
					RenderPaylineLayer();
					RenderPaylineOverlayLayer();
					// Drawn after the payline layers, so symbols that animate on the second layer
					// appear above the paylines.
					RenderSymbolsSecondLayer();
					RenderCreditAndBetInformation();
					RenderDashboardInformationText();
					RenderSkittles();
					
					RenderGameOverlay();
				}
				else
				{
					if(skittleRenderer != null)
					{
						skittleRenderer.Update();
					}
					if(highlighter != null)
					{
						highlighter.Update();
					}
				}
				
				if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
				{
					PhantomRect oldDrawRegion = DrawUtils.GetDrawRegionRect();
					
					if(useHelpScreenSubRegion)
					{
						DrawUtils.SetDrawRegion(helpScreenSubRegion);
					}
					RenderPaycharts();
					
					if(useHelpScreenSubRegion)
					{
						DrawUtils.SetDrawRegion(oldDrawRegion);
					}
				}
			}
		}
		
		/// <summary>
		/// Draws the chart for m_iCurrentPaychartIndex, then the button strip, then the highlight
		/// of any button under the mouse.
		/// </summary>
		public override void RenderPaycharts()
		{
			if(useBaseClassFunctionality)
			{
				base.RenderPaycharts();
			}
			else
			{
				// Indexes 0..10 map to payglass1..payglass11. Any other index draws no chart but
				// still draws the button strip.
				switch( m_iCurrentPaychartIndex )
				{
					case (0): 
					{
			    		payglass1Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (1): 
					{
			    		payglass2Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (2): 
					{
			    		payglass3Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (3): 
					{
			    		payglass4Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (4): 
					{
			    		payglass5Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (5): 
					{
			    		payglass6Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (6): 
					{
			    		payglass7Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (7): 
					{
			    		payglass8Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (8): 
					{
			    		payglass9Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (9): 
					{
			    		payglass10Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					case (10): 
					{
			    		payglass11Drawable.Draw(paychartDrawRect, null);
			    		break;
					}
					default: break;
				}
				
				paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect, null);

				PhantomPoint mousePoint = PhantomUtil.GetCurrentMouseCoord();
				bool buttonDown = false;

				// Without the config flag, a highlight shows only while the left mouse button is
				// held over a button.
				if(Input.GetMouseButton(0) || CONFIG_bUseHelpscreenButtonMouseOverHighlights)
				{
					buttonDown = true;
				}
				if(paychartPrevButtonBoundingRect.Contains(mousePoint) && buttonDown)
				{
					paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect,paychartPrevButtonMOUVRect, null);
				}
				else if(paychartReturnButtonBoundingRect.Contains(mousePoint) && buttonDown)
				{
					paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect,paychartReturnButtonMOUVRect, null);
				}
				else if(paychartNextButtonBoundingRect.Contains(mousePoint) && buttonDown)
				{
					paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect,paychartNextButtonMOUVRect, null);
				}
			}
		}
		
		/// <summary>
		/// Before a new spin, it hides the big-win display, stops the coin spray and fades out any
		/// winning and big-win sounds still playing.
		/// </summary>
		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();
			bShowingBigWin = false;
			pCoinSpray.QueueStopAnimation( PhantomUtil.PhantomGetTimeMS() );

			if(m_pSampleWinningWild.IsPlaying())
			{
				m_pSampleWinningWild.SetFadeOut(250);
			}
			if(m_pSampleWinningSymbol.IsPlaying())
			{
				m_pSampleWinningSymbol.SetFadeOut(250);
			}
			if(bigWinSound.IsPlaying())
			{
				bigWinSound.SetFadeOut(250);
			}
			
			// Set so that line cycling from the last spin counts as finished.
			m_bShownAllWinningPaylines = true;
		}
		
		/// <summary>
		/// Fades the free-spin music back in over 1000 ms if it has stopped or is fading. If the
		/// music object doesn't exist yet, it starts it.
		/// </summary>
		public virtual void ContinueFreeSpinMusic()
		{
			if(m_pSampleFreeSpinMusic != null)
			{
				if(!m_pSampleFreeSpinMusic.IsPlaying() || m_pSampleFreeSpinMusic.IsFading())
				{
					m_pSampleFreeSpinMusic.SetFadeIn(1000.0f, 100, 2 );
				}
			}
			else
			{
				StartFreeSpinMusic();
			}
		}
		
		/////////////////////////////////////////
		// ANTIssssss... ANTissssipation STUFF //
		/////////////////////////////////////////
		public override void HandleReelLandedEvent(int reel, int row)
		{
			// Any reel landing ends the anticipation effect, whichever reel it was playing on.
			base.HandleReelLandedEvent(reel, row);

			anticipationAnimatingTileMap.StopAnimating();
			bDoingAnticipation = false;
		}
		
		/// <summary>
		/// Only stops the animation. Callers clear bDoingAnticipation themselves.
		/// </summary>
		protected virtual void KillReelAnticipation()
		{
			anticipationAnimatingTileMap.StopAnimating();
		}
		
		/// <summary>
		/// During a skill stop it does nothing. Otherwise it plays the anticipation sound, starts
		/// the effect on the given reel and fades the spin music.
		/// </summary>
		public virtual void DoReelAnticipation(int reel)
		{
			if( !m_bDoingSkillStop )
			{
				anticipationSound.Play();
				bDoingAnticipation = true;
				anticipationReel   = reel;
				anticipationAnimatingTileMap.StartAnimating();
				
				if(spinMusic != null)
				{
					spinMusic.SetFadeOut(100);
				}
			}
		}
				
		/// <summary>
		/// The anticipation effect is ended before the base skill stop runs, and only when a skill
		/// stop is allowed.
		/// </summary>
		public override void DoSkillStop()
		{
			if( OkayToDoSkillStop() )
			{
				KillReelAnticipation();
				bDoingAnticipation = false;
			}

			base.DoSkillStop();
		}
		
		/// <summary>
		/// The plain overload always renders as the layer beneath the symbol overlay.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			RenderSymbolsLayer(false);
		}
		
		/////////////////////////////
		// SYMBOL LAYER STUFF      //
		/////////////////////////////
		public override void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
		{
			// Draws each reel's six symbol slots, rows 0 to 5, with alpha from the reel's fade
			// state. Animating symbols on visible rows draw their animation here unless they
			// belong to the second layer. All other symbols draw as static images clipped to the
			// reel window.
			int looper    = 0;
			int looper2   = 0;
			float		drawX        = 0.0f;
			float		drawY        = 0.0f;
			RenderTransform transform  = new RenderTransform();
			
			for(looper=0;looper<m_iNumberOfReels;looper++)
			{
				for(looper2=0;looper2<6;looper2++)
				{
					// Reels that have faded out and invisible symbols are skipped entirely.
					if(slotReels[looper].iFadeState == ReelFadeStates.OFF || slotReels[looper].slotSymbolAnimStates[looper2] == SymbolAnimStates.INVISIBLE )
					{
						continue;
					}
					
					if(slotReels[looper].iFadeState == ReelFadeStates.FADE_IN)
					{
						// Fade-in alpha is elapsed time over fade length. For example, 250 ms into
						// a 500 ms fade gives 0.5. The clamp below keeps it within 0..1 after the
						// fade ends.
						transform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[looper].fFadeTimer) / slotReels[looper].fFadeLength;
					}
					else if(slotReels[looper].iFadeState == ReelFadeStates.FADE_OUT)
					{
						transform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[looper].fFadeTimer) / slotReels[looper].fFadeLength;
					}
					else
					{
						transform.color.a = 1.0f;
					}
					
					if(transform.color.a > 1.0f)
					{
						transform.color.a = 1.0f;
					}
					else if(transform.color.a < 0.0f)
					{
						transform.color.a = 0.0f;
					}
					
					PhantomPoint drawPoint = SlotUtilityFunctions.GetSymbolMidPosition(looper, looper2, m_eSlotType);
					drawX = drawPoint.x;
					// fCurrentYOffset shifts every symbol on the reel by its current spin
					// position.
					drawY = drawPoint.y + slotReels[looper].fCurrentYOffset;
					
					// Rows 1 up to the slot's row count are the visible rows. An animating symbol
					// outside them falls through to the static draw below.
					if(slotReels[looper].slotSymbolAnimStates[looper2] == SymbolAnimStates.ANIMATING && looper2 >= 1 && looper2 <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					{
						if(!SymbolAnimatesOnSecondLayer(slotReels[looper].slotSymbolTypes[looper2]))
						{
							RenderSymbolAnimation( slotReels[looper].slotSymbolTypes[looper2], looper, looper2);
						}
					}
					else
					{
						// The clip rect is set and unset around each static symbol so that
						// scrolling symbols are cut at the reel window.
						DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
						animatingSymbols[slotReels[looper].slotSymbolTypes[looper2]].DrawMid( drawX, drawY, false, transform);
						DrawUtils.UnSetClipRect();
					}
				
				}
			}
		}
		
		// draws the animations of symbols that animate on the second layer, on top of the regular symbol layer
		public virtual void RenderSymbolsSecondLayer()
		{
			// Draws only the animating symbols on visible rows that SymbolAnimatesOnSecondLayer
			// claims. This is the counterpart of the check in RenderSymbolsLayer, so each
			// animating symbol is drawn by exactly one of the two methods.
			int looper    = 0;
			int looper2   = 0;
			RenderTransform transform  = new RenderTransform();
			
			for(looper=0;looper<m_iNumberOfReels;looper++)
			{
				for(looper2=0;looper2<6;looper2++)
				{
					if(slotReels[looper].iFadeState == ReelFadeStates.OFF || slotReels[looper].slotSymbolAnimStates[looper2] == SymbolAnimStates.INVISIBLE )
					{
						continue;
					}
					
					if(slotReels[looper].iFadeState == ReelFadeStates.FADE_IN)
					{
						transform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[looper].fFadeTimer) / slotReels[looper].fFadeLength;
					}
					else if(slotReels[looper].iFadeState == ReelFadeStates.FADE_OUT)
					{
						transform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[looper].fFadeTimer) / slotReels[looper].fFadeLength;
					}
					else
					{
						transform.color.a = 1.0f;
					}
					
					if(transform.color.a > 1.0f)
					{
						transform.color.a = 1.0f;
					}
					else if(transform.color.a < 0.0f)
					{
						transform.color.a = 0.0f;
					}
					
					if(slotReels[looper].slotSymbolAnimStates[looper2] == SymbolAnimStates.ANIMATING)
					{
						if(looper2 >= 1 && looper2 <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
						{
							if(SymbolAnimatesOnSecondLayer(slotReels[looper].slotSymbolTypes[looper2]))
				    		{
								RenderSymbolAnimation( slotReels[looper].slotSymbolTypes[looper2], looper, looper2 );
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// After the base adds a payline, the play button becomes the live case button and the
		/// sample for the new line count plays. The index mapping is the same as in
		/// HandleIncreaseBetButton.
		/// </summary>
		public override void DoBetOnePayline()
		{
			base.DoBetOnePayline();
	        m_iMaxRepeatPlayState = 1;
		    if(m_iPaylinesBetCount<10)
		        m_pLineBetSound=lineSamples[m_iPaylinesBetCount-1];
	        else if(m_iPaylinesBetCount==40)
		        m_pLineBetSound=lineSamples[9];
	        else if(m_iPaylinesBetCount>30)
	            m_pLineBetSound=lineSamples[m_iPaylinesBetCount-30-1];
	        else
	            m_pLineBetSound=lineSamples[m_iPaylinesBetCount-1];
	        m_pLineBetSound.Play();
		}
		
		/// <summary>
		/// Same as DoBetOnePayline after removing a line. The line-count mapping needs at least one
		/// line still bet.
		/// </summary>
		public override void DoBetOneLessPayline()
		{
			base.DoBetOneLessPayline();
	        m_iMaxRepeatPlayState = 1;
			if(m_iPaylinesBetCount<10)
		        m_pLineBetSound=lineSamples[m_iPaylinesBetCount-1];
	        else if(m_iPaylinesBetCount==40)
		        m_pLineBetSound=lineSamples[9];
	        else if(m_iPaylinesBetCount>30)
	            m_pLineBetSound=lineSamples[m_iPaylinesBetCount-30-1];
	        else
	            m_pLineBetSound=lineSamples[m_iPaylinesBetCount-1];
	        m_pLineBetSound.Play();
		}
		
		/// <summary>
		/// After the base changes the bet per line, the play button becomes live and, if the option
		/// is on, the linemech sample for the new bet-per-line index plays.
		/// </summary>
		public override void DoBetOneCredit()
		{
			base.DoBetOneCredit();
			int betPerLineIndex = GetBetPerLineRestrictedIndex();
	        m_iMaxRepeatPlayState = 1;
			if(FiveReelSlotGame.CONFIG_playBetChangeSamples)
			{
				m_pBetPerLineSound = linemechSamples[betPerLineIndex];
				m_pBetPerLineSound.Play();
			}
		}
		
		public override void DoBetOneLessCredit()
		{
			base.DoBetOneLessCredit();
			int betPerLineIndex = GetBetPerLineRestrictedIndex();
	        m_iMaxRepeatPlayState = 1;
	        if(FiveReelSlotGame.CONFIG_playBetChangeSamples)
			{
				m_pBetPerLineSound = linemechSamples[betPerLineIndex];
				m_pBetPerLineSound.Play();
			}
		}
		
		/////////////////////////////
		// PAYLINE LAYER STUFF     //
		/////////////////////////////
		public override void SetAllWinningSymbolsToAnimate()
		{
			// Resets every symbol to idle, then animates only the symbols of the current winning
			// line. Insta-spins skip this entirely.
			if(bInstaSpinsEnabled)
			{
				return;
			}
		
			SetAllSymbolsState(SymbolStates.IDLE);
			int looper;
			
			if( m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size() )
			{
				WinningLineInfo line = currentWinningLines[m_iCurrentWinningLineIndex];
				if(line.winningLineType == WinningLineTypes.CONSECUTIVE_SYMBOLS)
		    	{
					// For a line win, it walks the first winningSymbolCount reels along the
					// payline's row for each reel. It animates a symbol when it is the winning
					// type or a wild.
					for(looper=0;looper<line.winningSymbolCount;looper++)
					{
						
						int rowToPlay = SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).paylineIndexes[looper];
						if(line.IsWinningSymbolType(slotReels[looper].GetReelSymbol(rowToPlay)) || 
						   slotReels[looper].GetReelSymbol(rowToPlay) == GetWildSymbol())
						{
							slotReels[looper].SetSymbolToAnimate(rowToPlay);
						}
					}
				}
				else if(line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					// For a scatter-style win, every listed symbol position is animated.
					for(int looper2 = 0; looper2 < line.symbolsOfInterest.Size(); looper2++)
					{
						SlotSymbolPosition pos = line.symbolsOfInterest[looper2];
						slotReels[pos.reel].SetSymbolToAnimate(pos.row);
					}
				}
			}
		}
		
		/// <summary>
		/// Moves to the next winning line. Passing the last one wraps to 0 and marks every line as
		/// shown. It restarts the symbol animations for the new line and plays the winning-symbol
		/// sound again only while lines are still being shown for the first time.
		/// </summary>
		public override void AdvanceWinningLines()
		{
			int oldIndex = m_iCurrentWinningLineIndex;
			if( ++m_iCurrentWinningLineIndex >= currentWinningLines.Size() )
			{
				m_iCurrentWinningLineIndex = 0;
				m_bShownAllWinningPaylines = true;
			}
			
			// With a single winning line the index wraps back to itself, so m_bChangedPaylines is
			// not set.
			if(m_iCurrentWinningLineIndex != oldIndex)
			{
				m_bChangedPaylines = true;
			}
			
			paylineRenderer.SetLastPaylineChangedTime();
			SetAllWinningSymbolsToAnimate();
			RestartSymbolAnimations();
			m_pSampleWinningSymbol.Stop();
			
	        m_pSampleWinningWild.Stop();
	        if(!m_bShownAllWinningPaylines) 
	        {
				PlayWinningSymbolSound();
			}
		}
		
		/// <summary>
		/// During payouts it cycles the winning lines, advancing after m_fPaylineCycleRate has
		/// passed since the last change. A non-looping symbol animation still in progress holds the
		/// current line until it ends.
		/// </summary>
		public override void UpdatePaylineLayer()
		{
			if(m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				// With no winning lines, there is nothing to cycle, so cycling is marked as done
				// at once.
				if(currentWinningLines.Size() < 1)
				{
					m_bShownAllWinningPaylines = true;
					return;
				}
				
				bool bShouldAdvance = false;
				for(int looper = 0; looper < m_iNumberOfReels; looper++)
				{
					for(int looper2 = 0; looper2 < 6; looper2++)
					{
						if(slotReels[looper].slotSymbolAnimStates[looper2] == SymbolAnimStates.ANIMATING)
						{
							if(!animatingSymbols[GetSymbolImageIndex(looper, looper2)].Loops() &&
							   animatingSymbols[GetSymbolImageIndex(looper, looper2)].IsAnimating())
							{
								bShouldAdvance = true;
								// The break leaves only the row loop. The outer loop goes on, but
								// the flag stays true.
								break;
							}
						}
					}
				}
				
				if(!bShouldAdvance && (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer) > m_fPaylineCycleRate)
				{
					AdvanceWinningLines();
					m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				}
			}
		}
		
		/// <summary>
		/// Defers entirely to the base class.
		/// </summary>
		public override void PlayWinningSymbolSound()
		{
			base.PlayWinningSymbolSound();
		}
		
		/////////////////////////////
		// AwardRemainingCredits   //
		/////////////////////////////
		public override void AwardRemainingCredits()
		{
			// Pays all pending credits at once and stops the payout sounds. During free spins the
			// credits go to the free-spin total and the free-spin music comes back to full volume.
			// With nothing pending, it checks the payout status instead.
			m_pSampleWinningSymbol.Stop();
			m_pSampleWinningWild.Stop();
			StopCreditCounterLoop();
			if(bigWinSound.IsPlaying())
			{
				bigWinSound.SetFadeOut(100.0f);
			}
			
			if(m_bDoingFreeSpins)
			{
				// Cancels the scheduled one-time restore, since the SetFade below already brings
				// the music back.
				m_bShouldDoFreeSpinMusicFadeIn = false;
				ContinueFreeSpinMusic();
				if(m_pSampleFreeSpinMusic != null)
				{
					m_pSampleFreeSpinMusic.SetFade(250.0f, GetFreeSpinMusicVolumeDuringBangup(), 100);
				}
			}
			
			if(m_i64CreditsToPayout > 0)
			{
				if(m_bDoingFreeSpins)
				{
					m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
					m_bShownAllWinningPaylines = true;
				}
				else
				{
					m_iCredits += m_i64CreditsToPayout;
				}
				m_iWinAmount += m_i64CreditsToPayout; //this is for stats etc and shouldn't be affected by the above if statement
				m_i64CreditsToPayout = 0;
				m_bShownAllWinningPaylines = true;
			}
			else
			{
				// Only reached when nothing is pending, so CheckPayoutStatus is not called twice
				// in one award.
				CheckPayoutStatus();
			}
		}
		
		/////////////////////////////
		// UPDATE                  //
		/////////////////////////////
		public override float GetReelSpinDuration(int reel)
		{
			// Picks a reel's spin time in ms. 60% of the time it is 125, 30% a whole number from
			// 125 to 200, and 10% 200. A reel slow-down adds 1500 and reel 0 adds 1000. For
			// example, reel 0 with slow-down in the first case gives 125 + 1500 + 1000 = 2625.
			float timeToReturn = 0.0f;
			int speedDetermination = UnityEngine.Random.Range(0,100);
			if(speedDetermination < 60)
			{
				timeToReturn = 125.0f;
			}
			else if(speedDetermination < 90)
			{
				timeToReturn = 0 + UnityEngine.Random.Range(125,201);
			}
			else
			{
				timeToReturn = 200.0f;
			}
			if(slotReels[reel].bDoingReelSlowDown)
			{
				timeToReturn += 1500.0f;
			}
			if(reel == 0)
			{
				timeToReturn += 1000.0f;
			}
			return timeToReturn;
		}
		
		
		/// <summary>
		/// Ticks each reel and its saved copy, then updates the reel stop order, then ticks the
		/// symbol animations.
		/// </summary>
		public override void UpdateGameObjects()
		{
			int i = 0;
			for(i = 0; i<m_iNumberOfReels; i++)
			{
				if(slotReels[i] != null)
				{
					slotReels[i].Update();
				}
				if(m_SavedReels[i] != null)
				{
					m_SavedReels[i].Update();
				}
			}
			
			UpdateOKToStopSpinningReels();
			
			i = 0;
			for(i=0; i<animatingSymbolCount; i++)
			{
				animatingSymbols[i].Update();
			}
		}
		
		/// <summary>
		/// Reel 0 may always stop, and each later reel may stop only once the reel to its left is
		/// done. The reels therefore come to rest left to right.
		/// </summary>
		public virtual void UpdateOKToStopSpinningReels()
		{
			slotReels[0].SetOKToStopSpinning(true);
			for(int i = 0; i < m_iNumberOfReels-1; i++)
			{
				if( slotReels[i].IsDoneSpinning() )
				{
					slotReels[i+1].SetOKToStopSpinning(true);
				}
			}
		}
		/////////////////////////////
		// SetFreeSpinWinOffset    //
		/////////////////////////////
		public virtual void SetFreeSpinWinOffset()
		{
			// Runs a full payout calculation on the current reels only to read its total. That
			// total becomes the free-spin win offset, and the winning lines are cleared before and
			// after. A total of 0 leaves the offset as it was.
			ClearWinningLines();
			DoPaylinePayouts();
			SetScatterPayout();
			
			if(GetTotalWinAmount() > 0)
			{
				iFreeSpinWinOffset   = GetTotalWinAmount();
				bHasFreeSpinWinOffset = true;
			}
			
			ClearWinningLines();
		}
		
		/// <summary>
		/// Called when free spins end, so the next round starts without an offset.
		/// </summary>
		public virtual void ClearFreeSpinWinOffset()
		{
			iFreeSpinWinOffset   = 0;
			bHasFreeSpinWinOffset = false;
		}
		
		/// <summary>
		/// Fixed at 1, so payouts are not multiplied here.
		/// </summary>
		public override int GetMultiplierForPayout()
		{		
			return 1;
		}
		
		/// <summary>
		/// Hides any big-win display while the insert-money screen shows.
		/// </summary>
		public override void DoShowInsertMoney()
		{
			base.DoShowInsertMoney();
			bShowingBigWin = false;
		}
		
		/// <summary>
		/// Shows or hides the denom button as the event says, but only when dashboard buttons are
		/// shown.
		/// </summary>
		public override void HandleChangeDenomButtonState(SlotEvent e)
		{
			if(CONFIG_ShowRetailDashboardButtons)
			{
				denomButton.SetVisible(((SlotEventChangeDenomButtonState)e).visible);
			}
		}
		
		/// <summary>
		/// Runs the slot update, then broadcasts dashboard info. During free spins with an offset
		/// set, the offset is added to the free-spin win; otherwise the win is
		/// m_i64FreeSpinWinAmount during free spins and m_iWinAmount outside them. Both calls are
		/// otherwise the same.
		/// </summary>
		public override void UpdateGame()
		{
			UpdateSlot();
			
			if(bHasFreeSpinWinOffset)
			{
				SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount, 
				                                         m_iBetPerLine, 
				                                         GetTotalBetAmount(), 
				                                         m_iCredits, 
				                                         m_bDoingFreeSpins ? m_i64FreeSpinWinAmount + iFreeSpinWinOffset : m_iWinAmount, 
				                                         m_iNumberOfFreeSpins,
				                                         !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS, 
				                                         m_eRenderState == RenderStates.SHOWING_REELS, 
				                                         false, 
				                                         m_strEncouragementText, 
				                                         !m_bDoingSkillStop, 
				                                         !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS,
														 m_eGameState == GameStates.SPINNING_REELS));
			}
			else
			{
				SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount, 
				                                         m_iBetPerLine, 
				                                         GetTotalBetAmount(), 
				                                         m_iCredits, 
				                                         m_bDoingFreeSpins ? m_i64FreeSpinWinAmount : m_iWinAmount, 
				                                         m_iNumberOfFreeSpins,
				                                         !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS, 
				                                         m_eRenderState == RenderStates.SHOWING_REELS, 
				                                         false, 
				                                         m_strEncouragementText, 
				                                         !m_bDoingSkillStop, 
				                                         !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS,
														 m_eGameState == GameStates.SPINNING_REELS));
			}
		}
		
		/// <summary>
		/// On Android, when focus comes back, the highlighter and skittle renderer each get their
		/// own focus handling.
		/// </summary>
		public override void OnApplicationFocus(bool focus)
		{
			base.OnApplicationFocus(focus);
			
			if( Application.platform == RuntimePlatform.Android && focus)
			{
				if(highlighter != null)
				{
					highlighter.OnApplicationFocus();
				}
				if(skittleRenderer != null)
				{
					skittleRenderer.OnApplicationFocus();
				}
			}
		}
		
		/// <summary>
		/// Points the anticipation animation back at anticipationTileMap after focus returns.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			
			anticipationAnimatingTileMap.SetPhantomTileMap(null, anticipationTileMap);
		}
		
		/// <summary>
		/// Reattaches each text to the font it was built with in InitPhantomTexts. winText gets the
		/// small font; RenderCreditAndBetInformation picks its font again on the next draw.
		/// </summary>
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
			
			betText.SetFont(obderelDashboardCreditsFont);
			bigWinText.SetFont(winMeterLargeFont);
			creditsText.SetFont(obderelDashboardCreditsFont);
			freeSpinsRemainingText.SetFont(obderelDashboardCreditsFont);
			winText.SetFont(winMeterSmallFont);
			obderelCreditsPerLineText.SetFont(obderelCreditsPerLineFont);
			obderelLinesPlayedText.SetFont(obderelLinesPlayedFont);
			obderelMessageCenterText.SetFont(obderelMessageCenterFont);
			obderelMessageStrokeText.SetFont(obderelMessageStrokeFont);
		}
		
		/// <summary>
		/// Reattaches the five-of-a-kind tile map and both particle systems to their sprites.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
			
			fiveOfAKindSprite.SetPhantomTileMap(fiveOfAKindTileMap);
			pCoinSpray.SetParticleSystem(pCoinSprayParticleSystem);
			playButtonParticleSprite.SetParticleSystem(playButtonParticleSystem);
		}
		
		/// <summary>
		/// Kills the particles of this class's two systems after the base class's, checking each
		/// for null.
		/// </summary>
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
			
			if(pCoinSprayParticleSystem != null)
			{
				pCoinSprayParticleSystem.KillAll();
			}
			if(playButtonParticleSystem != null)
			{
				playButtonParticleSystem.KillAll();
			}
		}
				
		/// <summary>
		/// Ticks the highlighter and skittle renderer, then flushes the asset bundle. The bundle
		/// must have been created by InitAssetBundles first.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			
			if(highlighter != null)
			{
				highlighter.Update();
			}
			if(skittleRenderer != null)
			{
				skittleRenderer.Update();
			}
			bundle.Flush();
		}
		
		/// <summary>
		/// Toggles between cash and credits display only when a bet reduction would be allowed,
		/// then tells listeners the new mode.
		/// </summary>
		public virtual void HandleCreditsOrCashButtonEvent(ButtonEvent e)
		{
			if( OkToFireBetOneLessCredit() )
			{
				m_bShowAsCash = !m_bShowAsCash;
				SlotEventDispatcher.Broadcast(new SlotEventSetShowCashOrCredits(m_bShowAsCash));
			}
		}
		
		/// <summary>
		/// Turns on the wild-symbol win sounds that the base winning-symbol logic uses.
		/// </summary>
		public override bool DoesGamePlayWinningWildSounds()
		{
			return true;
		}
		
		/// <summary>
		/// Hook for derived games. Returning false turns off big-win detection in SetSlotToPayout
		/// and the big-win drawing in RenderGameOverlay.
		/// </summary>
		public virtual bool DoesGameUseBigWins()
		{
			return true;
		}	
	}
}
