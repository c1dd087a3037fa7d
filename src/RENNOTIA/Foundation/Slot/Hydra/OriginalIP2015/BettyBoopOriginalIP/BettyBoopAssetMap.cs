/*
 * Lists the files of one asset bundle for loading, then turns each loaded file into a typed public
 * field that other code reads: textures, tile maps, frame animations, fonts, sound samples,
 * coordinate and math loaders, and AE compositions. InitAssetConfigs queues JSON atlases, text
 * files, audio, math data and AE compositions on one AssetConfig and appends it to the inherited
 * assetConfigs list after the base entries. InitializeAssets reads those files back by the same
 * name strings, so a name changed in one override must change in the other. The private helpers
 * build numbered frame-name lists, either one-based or zero-based with two-digit padding, that
 * GetPhantomTileMap turns into tile maps. Inside InitializeAssets, each tile map must be assigned
 * before any AnimatingTileMap that calls GetNumFrames on it.
 */
using UnityEngine;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP
{
	/// <summary>
	/// Each asset field below is null, or holds its initializer array, until InitializeAssets
	/// assigns it, so no other code should read these fields before that method has run.
	/// </summary>
	public class BettyBoopAssetMap : AssetMap
	{	
		#region Video Clip Assets
        /// <summary>
        /// Tile maps are built in InitializeAssets from generated frame-name lists, and several
        /// share one list: pTileMap_Wheel and pTileMap_WheelHit both come from WHEEL_HIT, and the
        /// Woody, GroupOne and GroupTwo clips all come from WOODY_CLIP_REPLAY, so each group holds
        /// the same frame names.
        /// </summary>
        public PhantomTileMap pTileMap_BaseSymbols;
        public PhantomTileMap pTileMap_WildSymbol;
        public PhantomTileMap pTileMap_BettyOversizedSymbol;
        public PhantomTileMap pTileMap_WheelSymbol;
        public PhantomTileMap pTileMap_FreeSpinSymbol;
        public PhantomTileMap pTileMap_AwardAll;
        public PhantomTileMap pTileMap_BaseInfoText;
        public PhantomTileMap pTileMap_CliffBonusVideoClip;
        public PhantomTileMap pTileMap_BonusCardSparkles;
        public PhantomTileMap pTileMap_CreditWheelGlow;
        public PhantomTileMap pTileMap_TouchToSpin;
        public PhantomTileMap pTileMap_TouchToStart;
        public PhantomTileMap pTileMap_BookCredits;
        public PhantomTileMap pTileMap_WheelHit;
        public PhantomTileMap pTileMap_CoasterPick;
        public PhantomTileMap pTileMap_FreeSpinsHit;
        public PhantomTileMap pTileMap_CreditWheelBurst;
        public PhantomTileMap pTileMap_NormMultiplier;
        public PhantomTileMap pTileMap_BookPick;
        public PhantomTileMap pTileMap_Wild;
		public PhantomTileMap pTileMap_Wheel;
        public PhantomTileMap pTileMap_WheelMultiplier;
		public PhantomTileMap pTileMap_Coaster;
        public PhantomTileMap pTileMap_NormBonusVideoClip;
		public PhantomTileMap pTileMap_CarlaMultiplierVideoClip;
        public PhantomTileMap pTileMap_DianeMultiplierVideoClip;
        public PhantomTileMap pTileMap_WoodyMultiplierVideoClip;
        public PhantomTileMap pTileMap_GroupOneMultiplierVideoClip;
        public PhantomTileMap pTileMap_GroupTwoMultiplierVideoClip;
		public PhantomTileMap pTileMap_FreeSpins;
        public PhantomTileMap pTileMap_SamReelClip;
        public PhantomTileMap pTileMap_NormReelClip;
        public PhantomTileMap pTileMap_DianeReelClip;
		public PhantomTileMap pTileMap_FrasierReelClip;
        public PhantomTileMap pTileMap_CliffReelClip;
        public PhantomTileMap pTileMap_CarlaReelClip;
		#endregion

		//Textures
		public PhantomTexture pTexture_CoasterButton;
		public PhantomTexture pTexture_WheelBackground;
		public PhantomTexture pTexture_WheelDropShadow;
		public PhantomTexture pTexture_BlueWheelBackground;
		public PhantomTexture pTexture_BlueWheelDropShadow;
		public PhantomTexture pTexture_BaseReelplate;
		public PhantomTexture pTexture_FSReelplate;
		/// <summary>
		/// These arrays are allocated in InitializeAssets, not here. pTextures_PayglassPage gets 9
		/// entries and each button array gets 4, and within a button array some slots repeat the
		/// same lookup name.
		/// </summary>
		public PhantomTexture[] pTextures_HelpButton;
		public PhantomTexture[] pTextures_PayglassPage;
		public PhantomTexture[] pTextures_BackButton;
		public PhantomTexture[] pTextures_NextButton;
		public PhantomTexture[] pTextures_ReturnButton;
		public PhantomTexture[] pTextures_TouchToSpin;
		public PhantomTexture pTexture_WheelArrowRespin;
		public PhantomTexture pTexture_WheelTally;
		public PhantomTexture pTexture_WheelArrowBase;
		public PhantomTexture pTexture_BonusWheelBase;
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_ReelFrameFS;
		public PhantomTexture pTexture_BaseTotalBetMeter;
		public PhantomTexture pTexture_NormTally;
		public PhantomTexture pTexture_WheelPatchBase;
		public PhantomTexture pTexture_WheelPatchRespin;
		public PhantomTexture pTexture_BonusWheelRespin;
		public PhantomTexture pTexture_BookOneHundred;
		public PhantomTexture pTexture_BookFifty;
		public PhantomTexture pTexture_WheelBlinkBonus;
		public PhantomTexture pTexture_ReelVideoFrameGrey;
		public PhantomTexture pTexture_CliffTally;
		public PhantomTexture pTexture_WheelBlink;
		public PhantomTexture pTexture_WheelTallyVideoFrame;
		public PhantomTexture pTexture_CreditWheelMeter;
		public PhantomTexture pTexture_BonusCardGlow;
		public PhantomTexture pTexture_FullScreenBonusPay;
		public PhantomTexture pTexture_FSAwardedBackground;
		public PhantomTexture pTexture_FSTallyBackground;
		public PhantomTexture pTexture_RetriggerBackground;
		public PhantomTexture pTexture_CreditFrame;
		public PhantomTexture pTexture_SymbolBackground;
		public PhantomTexture pTexture_FSTotalBetMeter;
		public PhantomTexture pTexture_BaseWinMeter;
		public PhantomTexture pTexture_FSWinMeter;
		public PhantomTexture pTexture_BaseCreditsMeter;
		public PhantomTexture pTexture_FSCreditsMeter;
		public PhantomTexture pTexture_CliffBackground;
		public PhantomTexture pTexture_NormBackground;
		public PhantomTexture pTexture_Koko;
		public PhantomTexture pTexture_Grampy;
		public PhantomTexture pTexture_BalloonString;
		public PhantomTexture pTexture_BettyFaceWheel;

		//Fonts
		public PhantomFont pFont_BaseMeter;
		/// <summary>
		/// Fonts come from the two font JSON files registered at the top of InitAssetConfigs,
		/// selected by folder prefix. BaseMeter, BaseWinMeter, FSWinMeter, FSMeter and BonusMeter
		/// all use TotalBetWinCreditsFont/, and FSTally, FSAwarded and BigWinMeter all use
		/// TallyScreenFont/.
		/// </summary>
		public PhantomFont pFont_BaseWinMeter;
		public PhantomFont pFont_BigWinMeter;
		public PhantomFont pFont_BonusMeter;
		public PhantomFont pFont_CreditFrame;
		public PhantomFont pFont_FSAwarded;
		public PhantomFont pFont_FSMeter;
		public PhantomFont pFont_FSTally;
		public PhantomFont pFont_FSWinMeter;
		public PhantomFont pFont_WheelTally;
		public PhantomFont pFont_GrampyTally;
		public PhantomFont pFont_KokoTally;

		//Animations
		public AnimatingTileMap[] pAnims_StaticSymbols;
		/// <summary>
		/// Each animation wraps a tile map built earlier in InitializeAssets. The reel and bonus
		/// video clip animations all receive fReelVideoFPS, so changing that one field changes
		/// every one of them.
		/// </summary>
		public AnimatingTileMap pAnim_SamReelClip;
		public AnimatingTileMap pAnim_NormReelClip;
		public AnimatingTileMap pAnim_DianeReelClip;
		public AnimatingTileMap pAnim_FrasierReelClip;
		public AnimatingTileMap pAnim_CliffReelClip;
		public AnimatingTileMap pAnim_CarlaReelClip;
		public AnimatingTileMap pAnim_TouchToStart;
		public AnimatingTileMap pAnim_CreditWheelBurst;
		public AnimatingTileMap pAnim_TouchToSpin;
		public AnimatingTileMap pAnim_CreditWheelGlow;
		public AnimatingTileMap pAnim_CoasterPick;
		public AnimatingTileMap pAnim_BookPick;
		public AnimatingTileMap pAnim_AwardAll;
		public AnimatingTileMap pAnim_NormBonusVideoClip;
		public AnimatingTileMap pAnim_CliffBonusVideoClip;
		public AnimatingTileMap pAnim_DianeMultiplierVideoClip;
		public AnimatingTileMap pAnim_WoodyMultiplierVideoClip;
		public AnimatingTileMap pAnim_GroupOneMultiplierVideoClip;
		public AnimatingTileMap pAnim_GroupTwoMultiplierVideoClip;

		//Sounds
		public PhantomSample pSample_AwardAll;
		public PhantomSample pSample_BackToBusinessAsUsual;
		public PhantomSample pSample_Carla_Reels_02;
		public PhantomSample pSample_ChaChing;
		public PhantomSample pSample_Cheers_NEW_Theme_Bangups_Loop;
		public PhantomSample pSample_Cheers_Theme_Bangups_End;
		public PhantomSample pSample_Cheers_NEW_Theme_End;
		public PhantomSample pSample_Cheers_NEW_Theme_Intro;
		public PhantomSample pSample_Cheers_NEW_Theme_Loop;
		public PhantomSample pSample_Click;
		public PhantomSample pSample_Cliff;
		public PhantomSample pSample_Cliff_Bonus_02;
		public PhantomSample pSample_Cliff_Reels_01;
		public PhantomSample pSample_Crowd_Laughter;
		public PhantomSample pSample_Diane_04_multiplier;
		public PhantomSample pSample_Diane_Reels_03;
		public PhantomSample pSample_Frasier_Reels_03;
		public PhantomSample pSample_FreeSpinsAreTheOnlyThingILikeBetter;
		public PhantomSample pSample_Group_multiplier_01;
		public PhantomSample pSample_Group_multiplier_04;
		public PhantomSample pSample_HelloThereGorgeous;
		public PhantomSample pSample_HP_RATCHET_EVEN;
		public PhantomSample pSample_HP_ROULETTE_WHEEL_EVEN;
		public PhantomSample pSample_JustGiveThatBabyAQuickSpin;
		public PhantomSample pSample_LastTimeIGaveSomethingThisRound;
		public PhantomSample pSample_NORM;
		public PhantomSample pSample_Norm_Bonus_03;
		public PhantomSample pSample_Norm_Reels_01;
		public PhantomSample pSample_PICK_SOUND_1;
		public PhantomSample pSample_PICK_SOUND_4;
		public PhantomSample pSample_Sam_Reels_01;
		public PhantomSample pSample_TheAncientMayans;
		public PhantomSample pSample_Wheel_Bonus_Tune;
		public PhantomSample pSample_Wheel_Bonus_Tune_End;
		public PhantomSample pSample_Wheel_Burst;
		public PhantomSample pSample_Wheel_Triggered;
		public PhantomSample pSample_Woody_01_multiplier;
		/// <summary>
		/// Filled in InitializeAssets as a new four-element array, with the four numbered bangup
		/// files in ascending order.
		/// </summary>
		public PhantomSample[] pSamples_CheersBangups;
		public PhantomSample pSample_CheersBangupEND;
		public PhantomSample pSample_CongratulationsBuyMeABeer;
		public PhantomSample pSample_HolyMolyGuacomole;
		public PhantomSample pSample_IThinkThisRoundsOnYou;
		public PhantomSample pSample_JackPots;
		public PhantomSample pSample_LongHoursWithAPostalBag;
		public PhantomSample pSample_PutThatInYourMailbagForLater;
		public PhantomSample pSample_Cheers_NEW_Theme_Chorus_Start_Bangups_NotForUseInFreeSpins;
		public PhantomSample pSample_KeepTheGoddamnBigWinSeparateFromTheFreeSpinsBangups;
		/// <summary>
		/// Holds eight samples, BBClip1 through BBClip8 in that order, so index 0 is BBClip1 and
		/// index 7 is BBClip8.
		/// </summary>
		public PhantomSample[] pSamples_MovieClipSamples;
		public PhantomSample pSample_INTRO;

		//AE
		public AnimatingAEComposition ae_KokoBonusIntro;
		/// <summary>
		/// Each AE field is fetched with GetAeComposition under the same name it was registered
		/// with as a WrappedAssetData of type AnimatingAEComposition.
		/// </summary>
		public AnimatingAEComposition ae_KokoBonusIntroJustKoko;
		public AnimatingAEComposition ae_KokoBonusOutro;
		public AnimatingAEComposition ae_KokoTallyIntro;
		public AnimatingAEComposition ae_KokoTallyIntroJustBalloons;
		public AnimatingAEComposition ae_KokoTallyOutro;
		public AnimatingAEComposition ae_GrampyBonusIntro;
		public AnimatingAEComposition ae_GrampyBonusIntroJustGrampy;
		public AnimatingAEComposition ae_GrampyBonusOutro;
		public AnimatingAEComposition ae_WheelChaseLights;
		public AnimatingAEComposition ae_WheelChaseLightsFS;
		public AnimatingAEComposition ae_GrampyTallyIntro;
		public AnimatingAEComposition ae_GrampyTallyOutro;

		/// <summary>
		/// Built from the Boop_UNITY text asset, which InitAssetConfigs registers as one of its
		/// four text files.
		/// </summary>
		public CoordLoader pCoords;
		/// <summary>
		/// Built by GetMathLoader from the math text asset that InitAssetConfigs queues under the
		/// MATH heading. The two boolean arguments are passed through unchanged.
		/// </summary>
		public MathLoader pMathLoader;

		/// <summary>
		/// C# runs field initializers before any constructor body, so these six arrays already have
		/// their fixed sizes (5, 5, 8, 3, 4, 3) when InitializeAssets fills them in place. Its loop
		/// bounds and explicit indexes match these sizes, so changing a size here means changing
		/// the matching loop or index list there.
		/// </summary>
		public PhantomTexture[] pTexture_BookButton = new PhantomTexture[5];
		public PhantomTexture[] pTexture_BookButtonMO = new PhantomTexture[5];
		public PhantomTexture[] pTexture_BalloonColorMap = new PhantomTexture[8];
		public PhantomSample[] pSamples_Bonus_Trigger = new PhantomSample[3];
		public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[4];
		public PhantomSample[] pSamples_Wheel_Trigger = new PhantomSample[3];

		/// <summary>
		/// This value is read when InitializeAssets builds the reel and bonus clip animations. A
		/// float is passed by value, so changing this field after that point does not affect
		/// animations that are already built.
		/// </summary>
		public float fReelVideoFPS = 16f;
		/// <summary>
		/// Read only by pAnim_CreditWheelBurst.
		/// </summary>
		public float fCreditWheelBurstFPS = 16f;

		/// <summary>
		/// The explicit cast throws InvalidCastException at runtime if the given Atlas does not
		/// implement ILoader. A null atlas passes through the cast as null.
		/// </summary>
		public BettyBoopAssetMap(Atlas atlas)
			: base((ILoader)atlas)
		{
		}

		/// <summary>
		/// base.InitAssetConfigs runs first, so the shared configs are already in assetConfigs and
		/// this bundle's config is appended after them. The config is added only after every file
		/// has been queued on it.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Main Asset List
			base.InitAssetConfigs();

			// Betty Boop
			AssetConfig config = new AssetConfig("BettyBoop.unity3d");
			//Fonts
			config.AddFileToLoad(new JsonAssetData("BettyBoop_GameFonts_FINAL1"));
			// GetPhantomFont in InitializeAssets takes these two file names as its first argument,
			// so renaming a file here means renaming it in every font lookup there as well.
			config.AddFileToLoad(new JsonAssetData("BettyBoop_GameFonts2_FINAL1"));
			
			//Texture Atlas
			AddJsonFilesToAssetConfig(config, "BettyBoop_Alpha_Assets_FINAL", 19);
			// The Alpha atlas pattern is expanded to files suffixed 1 to 19 and the NonAlpha
			// pattern to files suffixed 1 to 38, with no zero padding, unlike the frame names
			// built in InitializeAssets.
			AddJsonFilesToAssetConfig(config, "BettyBoop_NonAlpha_Assets", 38);
			// Registered as text assets. Of these four, InitializeAssets reads back only
			// Boop_UNITY, through GetCoordLoader.
			AddTextFileToAssetConfig(config, "BettyBoop_CoordSeps_Final");
			AddTextFileToAssetConfig(config, "BoopTestCoords");
			AddTextFileToAssetConfig(config, "BoopTest2");
			AddTextFileToAssetConfig(config, "Boop_UNITY");
			
			//Audio
			config.AddFileToLoad(new AssetData("SND_AwardAll", "AwardAll", AssetType.Audio));
			// Each audio entry takes two strings, and GetPhantomSample in InitializeAssets looks
			// up the first one. For example, SND_AwardAll registered here is found as SND_AwardAll
			// there.
			config.AddFileToLoad(new AssetData("SND_BackToBusinessAsUsual", "BackToBusinessAsUsual", AssetType.Audio));
			// These three triggers fill pSamples_Bonus_Trigger slots 0, 1 and 2 in
			// InitializeAssets, so trigger N lands at index N-1.
			config.AddFileToLoad(new AssetData("SND_Bonus_Trigger_1", "Bonus_Trigger_1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Bonus_Trigger_2", "Bonus_Trigger_2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Bonus_Trigger_3", "Bonus_Trigger_3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Carla_Reels_02", "Carla_Reels_02", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_ChaChing", "ChaChing", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Cheers_NEW_Theme_Bangups_Loop", "Cheers_NEW_Theme_Bangups_Loop", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Cheers_NEW_Theme_End", "Cheers_NEW_Theme_End", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Cheers_NEW_Theme_Intro", "Cheers_NEW_Theme_Intro", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Cheers_NEW_Theme_Loop", "Cheers_NEW_Theme_Loop", AssetType.Audio));
			// The four reel-spin tracks fill pSamples_StoryboardMusic slots 0 to 3 in the same
			// order.
			config.AddFileToLoad(new AssetData("SND_CHEERS_REELSPIN1", "CHEERS_REELSPIN1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_CHEERS_REELSPIN2", "CHEERS_REELSPIN2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_CHEERS_REELSPIN3", "CHEERS_REELSPIN3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_CHEERS_REELSPIN4", "CHEERS_REELSPIN4", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Click", "Click", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Cliff", "Cliff", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Cliff_Bonus_02", "Cliff_Bonus_02", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Cliff_Reels_01", "Cliff_Reels_01", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Crowd_Laughter", "Crowd_Laughter", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Diane_04_multiplier", "Diane_04_multiplier", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Diane_Reels_03", "Diane_Reels_03", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Frasier_Reels_03", "Frasier_Reels_03", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_FreeSpinsAreTheOnlyThingILikeBetter", "FreeSpinsAreTheOnlyThingILikeBetter", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Group_multiplier_01", "Group_multiplier_01", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Group_multiplier_04", "Group_multiplier_04", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_HelloThereGorgeous", "HelloThereGorgeous", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_HP_RATCHET_EVEN", "HP_RATCHET_EVEN", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_HP_ROULETTE_WHEEL_EVEN", "HP_ROULETTE_WHEEL_EVEN", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_JustGiveThatBabyAQuickSpin", "JustGiveThatBabyAQuickSpin", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_LastTimeIGaveSomethingThisRound", "LastTimeIGaveSomethingThisRound", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_NORM", "NORM", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Norm_Bonus_03", "Norm_Bonus_03", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Norm_Reels_01", "Norm_Reels_01", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_PICK_SOUND_1", "PICK_SOUND_1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_PICK_SOUND_4", "PICK_SOUND_4", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Sam_Reels_01", "Sam_Reels_01", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_TheAncientMayans", "TheAncientMayans", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Wheel_Bonus_Tune", "Wheel_Bonus_Tune", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Wheel_Bonus_Tune_End", "Wheel_Bonus_Tune_End", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Wheel_Burst", "Wheel_Burst", AssetType.Audio));
			// The wheel triggers 1 to 3 fill pSamples_Wheel_Trigger slots 0 to 2.
			config.AddFileToLoad(new AssetData("SND_Wheel_Trigger_1", "Wheel_Trigger_1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Wheel_Trigger_2", "Wheel_Trigger_2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Wheel_Trigger_3", "Wheel_Trigger_3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Wheel_Triggered", "Wheel_Triggered", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Woody_01_multiplier", "Woody_01_multiplier", AssetType.Audio));
			
			// The first entry in this group keeps the SND_ prefix and is read into
			// pSample_Cheers_Theme_Bangups_End. The entries after it pass the same string twice
			// and are looked up by that name with no prefix.
			config.AddFileToLoad(new AssetData("SND_Cheers_Original_Theme_Bangups_End", "Cheers_Original_Theme_Bangups_End", AssetType.Audio));
			config.AddFileToLoad(new AssetData("CHEERS_BANGUP1", "CHEERS_BANGUP1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("CHEERS_BANGUP2", "CHEERS_BANGUP2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("CHEERS_BANGUP3", "CHEERS_BANGUP3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("CHEERS_BANGUP4", "CHEERS_BANGUP4", AssetType.Audio));
			config.AddFileToLoad(new AssetData("CHEERS_BANGUP_END", "CHEERS_BANGUP_END", AssetType.Audio));
			config.AddFileToLoad(new AssetData("CongratulationsBuyMeABeer", "CongratulationsBuyMeABeer", AssetType.Audio));
			config.AddFileToLoad(new AssetData("HolyMolyGuacomole", "HolyMolyGuacomole", AssetType.Audio));
			config.AddFileToLoad(new AssetData("IThinkThisRoundsOnYou", "IThinkThisRoundsOnYou", AssetType.Audio));
			config.AddFileToLoad(new AssetData("JackPots", "JackPots", AssetType.Audio));
			config.AddFileToLoad(new AssetData("LongHoursWithAPostalBag", "LongHoursWithAPostalBag", AssetType.Audio));
			config.AddFileToLoad(new AssetData("PutThatInYourMailbagForLater", "PutThatInYourMailbagForLater", AssetType.Audio));
			// The Bangups variant is read into the field whose name ends NotForUseInFreeSpins. The
			// plain Chorus_Start file is read into the field named after keeping big wins apart
			// from free-spin bangups.
			config.AddFileToLoad(new AssetData("Cheers_NEW_Theme_Chorus_Start_Bangups", "Cheers_NEW_Theme_Chorus_Start_Bangups", AssetType.Audio));
			config.AddFileToLoad(new AssetData("Cheers_NEW_Theme_Chorus_Start", "Cheers_NEW_Theme_Chorus_Start", AssetType.Audio));
			
			// The order of these eight clips matches the order of pSamples_MovieClipSamples.
			config.AddFileToLoad(new AssetData("BBClip1", "BBClip1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BBClip2", "BBClip2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BBClip3", "BBClip3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BBClip4", "BBClip4", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BBClip5", "BBClip5", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BBClip6", "BBClip6", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BBClip7", "BBClip7", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BBClip8", "BBClip8", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BOOP_SLOT_INTRO", "BOOP_SLOT_INTRO", AssetType.Audio));
			
			//MATH----------------------------------------------------------
			config.AddFileToLoad(new AssetData("Cheers96MathData", AssetType.Text));

			//AE
			config.AddFileToLoad(new WrappedAssetData("KokoBonus_Intro",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			// All thirteen AE compositions receive the same viewWidth and viewHeight values, read
			// when this method runs.
			config.AddFileToLoad(new WrappedAssetData("KokoBonus_IntroJustKoko",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("KokoBonus_Outro",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("KokoTally_Intro",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("KokoTally_IntroJustBalloons",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("KokoTally_Outro",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("GrampyBonus_Intro",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("GrampyBonus_IntroJustGrampy",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("GrampyBonus_Outro",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("BettyBoop_WheelChaseLights",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("BettyBoop_FSChaseLights",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("GrampyTally_Intro",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			config.AddFileToLoad(new WrappedAssetData("GrampyTally_Outro",typeof(AnimatingAEComposition),viewWidth,viewHeight));
			
			//Add The Betty Boop config to the large list of asset configs
			assetConfigs.Add(config);


		}

		/// <summary>
		/// base.InitializeAssets runs first, then this bundle's names are resolved. Frame-name
		/// arrays are built up front and used only as GetPhantomTileMap input. Every lookup string
		/// must match one registered in InitAssetConfigs or found inside its atlas and font files.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// The two numbering helpers differ. The one-based helper maps ("AwardAll", 2) to
			// AwardAll01 and AwardAll02, while CreateStringArrayForAsset starts at 00.
			string[] AWARD_ALL = CHEERSCreateStringArrayForAssetCHEERS("AwardAll", 2);

			string[] BASE_INFO_TEXT = CHEERSCreateStringArrayForAssetCHEERS("BaseInfoText_", 4);
			string[] BONUS_CARD_SPARKLES = CHEERSCreateStringArrayForAssetCHEERS("BonusCardSparkles_", 9);

			string[] CREDIT_WHEEL_GLOW = CHEERSCreateStringArrayForAssetCHEERS("CreditWheelGlow_", 16);

			// Zero-based: this gives 11 names, TouchToSpinButton.00 to TouchToSpinButton.10.
			// pTextures_TouchToSpin below reuses .00 and .01 from the same sequence.
			string[] TOUCH_TO_SPIN = CreateStringArrayForAsset("TouchToSpinButton.", 11);
			string[] TOUCH_TO_START = CHEERSCreateStringArrayForAssetCHEERS("TouchToStart_", 2);

			string[] BOOK_COUNTUP = CHEERSCreateStringArrayForAssetCHEERS("BookCredits_", 16);
			string[] WHEEL_HIT = CreateStringArrayForAsset("Wheel.", 16);
			string[] COASTER_PICK = CreateStringArrayForAsset("CoasterPick.", 13);
			string[] FREE_SPINS_HIT = CreateStringArrayForAsset ("FreeSpinsLand.", 10);
			
			string[] CREDIT_WHEEL_BURST = CHEERSCreateStringArrayForAssetCHEERS("CreditWheelBurst_", 6);

			// Produces NormMultiplier_01 to NormMultiplier_13, which become
			// pTileMap_NormMultiplier.
			string[] CLIFF_TALLY_HIT = CHEERSCreateStringArrayForAssetCHEERS("NormMultiplier_", 13);
			// Two fixed names instead of a numbered run, so the tile map built from it has two
			// frames and pAnim_BookPick ends at GetNumFrames() - 1.
			string[] BOOK_PICK = new string[]{"BalloonPop", "BalloonShadow"};

			// Gives 53 names, WildSymbol_00 to WildSymbol_52. WILD_SYMBOL below holds only
			// WildSymbol_00, the first of these.
			string[] WILD_HIT = CreateStringArrayForAsset("WildSymbol_", 53);
			string[] WHEEL_MULTIPLIER = CHEERSCreateStringArrayForAssetCHEERS("WheelMultiplier_", 16);
			// One-based: Coaster_01 to Coaster_10, which become pTileMap_Coaster.
			string[] CREDIT_WHEEL_HIT = CHEERSCreateStringArrayForAssetCHEERS("Coaster_", 10);
			string[] FREE_SPINS = CreateStringArrayForAsset("FreeSpins.", 35);
			
			// Holds 65 copies of one name, so its tile map has 65 frame slots that all refer to
			// GMovieScreen. The animation built on it still steps through 0 to GetNumFrames() - 1
			// at fReelVideoFPS.
			string[] NORM_MULTIPLIER_CLIP = CreateStringArrayForAssetForDuplicateFramesInTileMap("GMovieScreen", 65);
			string[] CLIFF_MULTIPLIER_CLIP = CreateStringArrayForAssetForDuplicateFramesInTileMap("MovieScreen", 65);
			// The clip numbers do not follow the order of these locals: Clip7 is used for Sam,
			// Clip6 for Norm, Clip2 for Diane, Clip3 for Frasier, Clip1 for Cliff, Clip4 for Carla
			// and Clip8 for Woody. Their lengths are 112, 112, 65, 82, 79, 82 and 73 names.
			string[] SAM_REEL_CLIP = CreateStringArrayForAsset("Clip7.", 112);
			string[] NORM_REEL_CLIP = CreateStringArrayForAsset("Clip6.", 112);
			// DIANE_MULTIPLIER_CLIP and CARLA_MULTIPLIER_CLIP each feed two tile maps below: a
			// multiplier clip and the matching reel clip.
			string[] DIANE_MULTIPLIER_CLIP = CreateStringArrayForAsset("Clip2.", 65);
			string[] FRASIER_REEL_CLIP = CreateStringArrayForAsset("Clip3.", 82);
			string[] CLIFF_REEL_CLIP = CreateStringArrayForAsset("Clip1.", 79);
			string[] CARLA_MULTIPLIER_CLIP = CreateStringArrayForAsset("Clip4.", 82);
			// One list feeds three tile maps: Woody, GroupOne and GroupTwo.
			string[] WOODY_CLIP_REPLAY = CreateStringArrayForAsset("Clip8.", 73);
			
			//TEXTURES-------------------------------------------------------------------------------------------------------------------
			pTexture_FullScreenBonusPay = GetPhantomTextureFromJSON("FullScreenBonusPay");
			pTexture_WheelArrowRespin = GetPhantomTextureFromJSON("WheelArrowRespin");
			pTexture_WheelTally = GetPhantomTextureFromJSON("WheelTally");
			pTexture_WheelArrowBase = GetPhantomTextureFromJSON("WheelArrowBase");
			pTexture_BonusWheelBase = GetPhantomTextureFromJSON("BonusWheelBase");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_ReelFrameFS = GetPhantomTextureFromJSON("FS_Reels");
			pTexture_BaseTotalBetMeter = GetPhantomTextureFromJSON("BaseTotalBetMeter");
			pTexture_FSTotalBetMeter = GetPhantomTextureFromJSON("FSTotalBetMeter");
			pTexture_BaseWinMeter = GetPhantomTextureFromJSON("BaseWinMeter");
			pTexture_FSWinMeter = GetPhantomTextureFromJSON("FSWinMeter");
			pTexture_BaseCreditsMeter = GetPhantomTextureFromJSON("BaseCreditsMeter");
			pTexture_FSCreditsMeter = GetPhantomTextureFromJSON("FSCreditsMeter");
			pTexture_WheelPatchBase = GetPhantomTextureFromJSON("WheelPatchBase");
			pTexture_WheelPatchRespin = GetPhantomTextureFromJSON("WheelPatchRespin");
			pTexture_BonusWheelRespin = GetPhantomTextureFromJSON("BonusWheelRespin");
			pTexture_BookOneHundred = GetPhantomTextureFromJSON("BookOneHundred");
			pTexture_BookFifty = GetPhantomTextureFromJSON("BookFifty");
			
			pTexture_WheelBlinkBonus = GetPhantomTextureFromJSON("WheelBlinkBonus");
			pTexture_ReelVideoFrameGrey = GetPhantomTextureFromJSON("ReelVideoFrameGrey");
			pTexture_WheelBlink = GetPhantomTextureFromJSON("WheelBlink");
			pTexture_WheelTallyVideoFrame = GetPhantomTextureFromJSON("WheelTallyVideoFrame");

			pTexture_CreditWheelMeter = GetPhantomTextureFromJSON("CreditWheelMeter");
			pTexture_BonusCardGlow = GetPhantomTextureFromJSON("BonusCardGlow");
			
			pTexture_FSAwardedBackground = GetPhantomTextureFromJSON("FSAwardedBackground");
			// pTexture_FSTallyBackground reads FSTally and pTexture_RetriggerBackground reads
			// Retrigger, so searching the atlas for the field names will not find these images.
			pTexture_FSTallyBackground = GetPhantomTextureFromJSON("FSTally");
			pTexture_RetriggerBackground = GetPhantomTextureFromJSON("Retrigger");
			
			pTexture_CreditFrame = GetPhantomTextureFromJSON("CreditFrame");
			pTexture_SymbolBackground = GetPhantomTextureFromJSON("SymbolBackground");
			
		   	// CoasterPick.01 is also the second name in COASTER_PICK, so this button texture and
		   	// frame 1 of that tile map use the same lookup name.
		   	pTexture_CoasterButton = GetPhantomTextureFromJSON("CoasterPick.01");
		   	// pTexture_CliffTally reads the plain Background name. The Koko and Grampy backgrounds
		   	// go to pTexture_CliffBackground and pTexture_NormBackground.
		   	pTexture_CliffTally = GetPhantomTextureFromJSON("Background");
		   	pTexture_CliffBackground = GetPhantomTextureFromJSON("BackgroundKoko");
		   	pTexture_NormBackground = GetPhantomTextureFromJSON("BackgroundGrampy");
		   	pTexture_NormTally = GetPhantomTextureFromJSON("NormTally");
		   	pTexture_Koko = GetPhantomTextureFromJSON("Intro_Outro_Koko");
		   	pTexture_Grampy = GetPhantomTextureFromJSON("Intro_Outro_Grampy");
		    pTexture_BalloonString = GetPhantomTextureFromJSON("String");
		    // pTexture_BettyFaceWheel and pTexture_WheelPatchBase are looked up with the same
		    // name, WheelPatchBase.
		    pTexture_BettyFaceWheel = GetPhantomTextureFromJSON("WheelPatchBase");
		    
			// i runs from 0 to 4 but the names use i+1. i = 0 gives Balloon1Bonus and
			// Balloon1MOBonus, and i = 4 gives Balloon5Bonus. The bound 5 must match both arrays'
			// initializer size or the loop will index out of range.
			for(int i = 0; i < 5; i++)
		    {
		    	pTexture_BookButton[i] = GetPhantomTextureFromJSON("Balloon" + (i+1).ToString() + "Bonus");
		    	pTexture_BookButtonMO[i] = GetPhantomTextureFromJSON("Balloon" + (i+1).ToString() + "MOBonus");
		    }
			// Fills all 8 slots, with Balloon1ColorMap at index 0 and Balloon8ColorMap at index 7.
			for(int i = 0; i < 8; i++)
			{
				pTexture_BalloonColorMap[i] = GetPhantomTextureFromJSON("Balloon" + (i+1).ToString() + "ColorMap");
		    }

			//Symbols
			string[] BASE_SYMBOLS = new string[] { "DianeSymbol", "DianeSymbol", "DianeSymbol", "FrasierSymbol", "CarlaSymbol", "CliffSymbol", "NormSymbol", "AceSymbol", "KingSymbol_", "QueenSymbol_", "JackSymbol", "Wheel.00", "FreeSpinsSymbol" };
			// BASE_SYMBOLS has 13 names, and their positions are the symbol indexes used by
			// pAnims_StaticSymbols. Positions 0, 1 and 2 all hold DianeSymbol, so base-map frames
			// 0 to 2 share one name.
			string[] WILD_SYMBOL = new string[] {"WildSymbol_00"};
			// Builds 41 names, padding single digits by hand: i = 5 gives the prefix plus 05, and
			// i = 40 gives the prefix plus 40.
			string[] BETTY_OVERSIZED_SYMBOL = new string[41];
			for(int i = 0; i < BETTY_OVERSIZED_SYMBOL.Length; i++)
			{
				if(i < 10)
				{
					BETTY_OVERSIZED_SYMBOL[i] = "BettyBoop.0" + i.ToString();
				}
				else
				{
					BETTY_OVERSIZED_SYMBOL[i] = "BettyBoop." + i.ToString();
				}
			}
			// Single-frame lists that repeat the last two BASE_SYMBOLS names, used for symbol
			// positions 11 and 12.
			string[] WHEEL_SYMBOL = new string[] {"Wheel.00"};
			string[] FREESPIN_SYMBOL = new string[] {"FreeSpinsSymbol"};

			//Wheel
			pTexture_WheelBackground = GetPhantomTextureFromJSON("WheelBackground");// background
			pTexture_WheelDropShadow = GetPhantomTextureFromJSON("BonusWheelBaseFrame");// dropshadow and overlay
			pTexture_BlueWheelBackground = GetPhantomTextureFromJSON("BlueWheelBackground");// background
			pTexture_BlueWheelDropShadow = GetPhantomTextureFromJSON("BonusWheelRespinFrame");// dropshadow and overlay

			//Reelplates
			pTexture_BaseReelplate = GetPhantomTextureFromJSON("BaseReelPlate");
			pTexture_FSReelplate = GetPhantomTextureFromJSON("FSReelPlate");

			//Payglass
			pTextures_PayglassPage = new PhantomTexture[9];
			for(int i = 0; i < 9; i++)
			{
				pTextures_PayglassPage[i] = GetPhantomTextureFromJSON("Page" + (i+1).ToString());
			}
			// All four slots of the back, next and return arrays get the same lookup name, so each
			// array holds four lookups of one texture.
			pTextures_BackButton = new PhantomTexture[4];
			for(int i = 0; i < 4; i++)
			{
				pTextures_BackButton[i] = GetPhantomTextureFromJSON("BackButton");
			}
			// Slots 0 and 1 both read HelpButton_01, and slots 2 and 3 read HelpButton_02 and
			// HelpButton_03.
			pTextures_HelpButton = new PhantomTexture[4];
			pTextures_HelpButton[0] = GetPhantomTextureFromJSON("HelpButton_01");
			pTextures_HelpButton[1] = GetPhantomTextureFromJSON("HelpButton_01");
			pTextures_HelpButton[2] = GetPhantomTextureFromJSON("HelpButton_02");
			pTextures_HelpButton[3] = GetPhantomTextureFromJSON("HelpButton_03");
			pTextures_NextButton = new PhantomTexture[4];
			for(int i = 0; i < 4; i++)
			{
				pTextures_NextButton[i] = GetPhantomTextureFromJSON("NextButton");
			}
			pTextures_ReturnButton = new PhantomTexture[4];
			for(int i = 0; i < 4; i++)
			{
				pTextures_ReturnButton[i] = GetPhantomTextureFromJSON("ReturnToGameButton");
			}
			// Slot 2 reads TouchToSpinButton.01, and slots 0, 1 and 3 read TouchToSpinButton.00.
			pTextures_TouchToSpin = new PhantomTexture[4];
			pTextures_TouchToSpin[0] = GetPhantomTextureFromJSON("TouchToSpinButton.00");
			pTextures_TouchToSpin[1] = GetPhantomTextureFromJSON("TouchToSpinButton.00");
			pTextures_TouchToSpin[2] = GetPhantomTextureFromJSON("TouchToSpinButton.01");
			pTextures_TouchToSpin[3] = GetPhantomTextureFromJSON("TouchToSpinButton.00");
			
			// Every tile map must be assigned here, before the animation section, because those
			// constructors call GetNumFrames on these fields.
			pTileMap_BaseSymbols = GetPhantomTileMap(BASE_SYMBOLS);
			pTileMap_BettyOversizedSymbol = GetPhantomTileMap(BETTY_OVERSIZED_SYMBOL);
			pTileMap_WildSymbol = GetPhantomTileMap(WILD_SYMBOL);
			pTileMap_WheelSymbol = GetPhantomTileMap(WHEEL_SYMBOL);
			pTileMap_FreeSpinSymbol = GetPhantomTileMap(FREESPIN_SYMBOL);
			
			pTileMap_AwardAll = GetPhantomTileMap(AWARD_ALL);
			pTileMap_BaseInfoText = GetPhantomTileMap(BASE_INFO_TEXT);

			pTileMap_BonusCardSparkles = GetPhantomTileMap(BONUS_CARD_SPARKLES);
			pTileMap_CreditWheelGlow = GetPhantomTileMap(CREDIT_WHEEL_GLOW);
			pTileMap_TouchToSpin = GetPhantomTileMap(TOUCH_TO_SPIN);
			pTileMap_TouchToStart = GetPhantomTileMap(TOUCH_TO_START);
			pTileMap_BookCredits = GetPhantomTileMap(BOOK_COUNTUP);
			pTileMap_WheelHit = GetPhantomTileMap(WHEEL_HIT);
			pTileMap_CoasterPick = GetPhantomTileMap(COASTER_PICK);
			pTileMap_FreeSpinsHit = GetPhantomTileMap(FREE_SPINS_HIT);
			pTileMap_CreditWheelBurst = GetPhantomTileMap(CREDIT_WHEEL_BURST);


			pTileMap_NormMultiplier = GetPhantomTileMap(CLIFF_TALLY_HIT);
		    pTileMap_BookPick = GetPhantomTileMap(BOOK_PICK);
			
			pTileMap_Wild = GetPhantomTileMap(WILD_HIT);
			// Built from the same WHEEL_HIT list as pTileMap_WheelHit, through a separate
			// GetPhantomTileMap call.
			pTileMap_Wheel = GetPhantomTileMap(WHEEL_HIT);
			pTileMap_WheelMultiplier = GetPhantomTileMap(WHEEL_MULTIPLIER);
			pTileMap_Coaster = GetPhantomTileMap(CREDIT_WHEEL_HIT);
			pTileMap_CarlaMultiplierVideoClip = GetPhantomTileMap(CARLA_MULTIPLIER_CLIP);
			pTileMap_DianeMultiplierVideoClip = GetPhantomTileMap(DIANE_MULTIPLIER_CLIP);
			pTileMap_FreeSpins = GetPhantomTileMap(FREE_SPINS);
			
			pTileMap_SamReelClip = GetPhantomTileMap(SAM_REEL_CLIP);
			pTileMap_NormReelClip = GetPhantomTileMap(NORM_REEL_CLIP);
			// The Diane and Carla reel-clip tile maps are built from the multiplier lists: Clip2
			// with 65 names and Clip4 with 82 names.
			pTileMap_DianeReelClip = GetPhantomTileMap(DIANE_MULTIPLIER_CLIP);
			pTileMap_FrasierReelClip = GetPhantomTileMap(FRASIER_REEL_CLIP);
			pTileMap_CliffReelClip = GetPhantomTileMap(CLIFF_REEL_CLIP);
			pTileMap_CarlaReelClip = GetPhantomTileMap(CARLA_MULTIPLIER_CLIP);
			
			pTileMap_WoodyMultiplierVideoClip = GetPhantomTileMap(WOODY_CLIP_REPLAY);
			pTileMap_GroupOneMultiplierVideoClip = GetPhantomTileMap(WOODY_CLIP_REPLAY);
			pTileMap_GroupTwoMultiplierVideoClip = GetPhantomTileMap(WOODY_CLIP_REPLAY);
			
			pTileMap_NormBonusVideoClip = GetPhantomTileMap(NORM_MULTIPLIER_CLIP);
			pTileMap_CliffBonusVideoClip = GetPhantomTileMap(CLIFF_MULTIPLIER_CLIP);

			// Uses the Boop_UNITY text asset that InitAssetConfigs registered, so the two name
			// strings must stay identical.
			pCoords = GetCoordLoader("Boop_UNITY");
			
			// One entry per BASE_SYMBOLS position. The loop passes i as the frame index into the
			// base symbol map, except at 1, which uses the oversized map over its full frame
			// range, and 11, which uses the single-frame wheel map. The loop's entries 0 and 12
			// are replaced after it, so only entries 2 to 10 keep a plain base-map frame.
			pAnims_StaticSymbols = new AnimatingTileMap[13];
			for(int i = 0; i < 13; i++)
			{
				if(i == 1)
				{
			    	// The oversized map is passed in both tile-map positions, and the range ends
			    	// at GetNumFrames() - 1. 32.0f sits in the slot where most entries pass 16.0f.
			    	pAnims_StaticSymbols[i] = new AnimatingTileMap(pTileMap_BettyOversizedSymbol, pTileMap_BettyOversizedSymbol, 0,  0, pTileMap_BettyOversizedSymbol.GetNumFrames() - 1, 32.0f);	
				}
				else if(i == 11)
				{
			    	pAnims_StaticSymbols[i] = new AnimatingTileMap(pTileMap_WheelSymbol, null, 0,  0, 0, 16.0f);				
				}
				else
				{
			    	pAnims_StaticSymbols[i] = new AnimatingTileMap(pTileMap_BaseSymbols, null, i,  0, 0, 16.0f);								
				}
			}
			// Replaces the loop's entry 12. It pairs the single-frame free-spin symbol with the
			// 35-name FreeSpins map and runs to that map's last frame, so pTileMap_FreeSpins must
			// already be assigned.
			pAnims_StaticSymbols[12] = new AnimatingTileMap(pTileMap_FreeSpinSymbol,pTileMap_FreeSpins ,0 ,0 ,pTileMap_FreeSpins.GetNumFrames() - 1, 16.0f);
			
			//WILD SYMBOL IS WAY TOO FAST
			pAnims_StaticSymbols[0] = new AnimatingTileMap(pTileMap_WildSymbol, pTileMap_Wild, 0,  0, pTileMap_Wild.GetNumFrames() - 1, 24.0f);
			
			// Each reel clip's end index is computed from its own tile map instead of being
			// hard-coded, so resizing a frame list above needs no change here.
			pAnim_SamReelClip = new AnimatingTileMap(pTileMap_SamReelClip, 0, pTileMap_SamReelClip.GetNumFrames() - 1, fReelVideoFPS);
			pAnim_NormReelClip = new AnimatingTileMap(pTileMap_NormReelClip, 0, pTileMap_NormReelClip.GetNumFrames() - 1, fReelVideoFPS);
			pAnim_DianeReelClip = new AnimatingTileMap(pTileMap_DianeReelClip, 0, pTileMap_DianeReelClip.GetNumFrames() - 1, fReelVideoFPS);
			pAnim_FrasierReelClip = new AnimatingTileMap(pTileMap_FrasierReelClip, 0, pTileMap_FrasierReelClip.GetNumFrames() - 1, fReelVideoFPS);
			pAnim_CliffReelClip = new AnimatingTileMap(pTileMap_CliffReelClip, 0, pTileMap_CliffReelClip.GetNumFrames() - 1, fReelVideoFPS);
			pAnim_CarlaReelClip = new AnimatingTileMap(pTileMap_CarlaReelClip, 0, pTileMap_CarlaReelClip.GetNumFrames() - 1, fReelVideoFPS);
			
			pAnim_NormBonusVideoClip = new AnimatingTileMap(pTileMap_NormBonusVideoClip, 0, pTileMap_NormBonusVideoClip.GetNumFrames() - 1, fReelVideoFPS);
			pAnim_CliffBonusVideoClip = new AnimatingTileMap(pTileMap_CliffBonusVideoClip, 0, pTileMap_CliffBonusVideoClip.GetNumFrames() - 1, fReelVideoFPS);
			
			pAnim_DianeMultiplierVideoClip = new AnimatingTileMap(pTileMap_DianeMultiplierVideoClip, 0, pTileMap_DianeMultiplierVideoClip.GetNumFrames() - 1, fReelVideoFPS);
			pAnim_WoodyMultiplierVideoClip = new AnimatingTileMap(pTileMap_WoodyMultiplierVideoClip, 0, pTileMap_WoodyMultiplierVideoClip.GetNumFrames() - 1, fReelVideoFPS);
			
			pAnim_GroupOneMultiplierVideoClip = new AnimatingTileMap(pTileMap_GroupOneMultiplierVideoClip, 0, pTileMap_GroupOneMultiplierVideoClip.GetNumFrames() - 1, fReelVideoFPS);
			pAnim_GroupTwoMultiplierVideoClip = new AnimatingTileMap(pTileMap_GroupTwoMultiplierVideoClip, 0, pTileMap_GroupTwoMultiplierVideoClip.GetNumFrames() - 1, fReelVideoFPS);
			
			// The range 0 to 1 matches the two TouchToStart names. TouchToStart and TouchToSpin
			// are the only animations given the extra true argument.
			pAnim_TouchToStart = new AnimatingTileMap(pTileMap_TouchToStart, 0, 1, 4.0f, true);
			// The end indexes here are hard-coded: 5 matches CREDIT_WHEEL_BURST's 6 names, and the
			// glow's 15 below matches its 16. Both must be changed by hand if those counts change.
			pAnim_CreditWheelBurst = new AnimatingTileMap(pTileMap_CreditWheelBurst, 0, 5, fCreditWheelBurstFPS);
			pAnim_TouchToSpin = new AnimatingTileMap(pTileMap_TouchToSpin, 0, pTileMap_TouchToSpin.GetNumFrames() - 1, 16.0f, true);
			pAnim_CreditWheelGlow = new AnimatingTileMap(pTileMap_CreditWheelGlow, 0, 15, 16.0f);
			pAnim_CoasterPick = new AnimatingTileMap(pTileMap_CoasterPick, 0, pTileMap_CoasterPick.GetNumFrames() - 1, 16.0f);
			pAnim_BookPick = new AnimatingTileMap(pTileMap_BookPick, 0, pTileMap_BookPick.GetNumFrames() - 1, 16.0f);
			pAnim_AwardAll = new AnimatingTileMap(pTileMap_AwardAll, 0, pTileMap_AwardAll.GetNumFrames() - 1, 16.0f);

			// The second argument is a folder prefix inside the font file named by the first.
			// Several meters share one prefix and so share the same glyph set.
			pFont_CreditFrame = GetPhantomFont("BettyBoop_GameFonts_FINAL1", "BoopCreditsFont/");
			pFont_FSTally = GetPhantomFont("BettyBoop_GameFonts2_FINAL1", "TallyScreenFont/");
			pFont_BaseMeter = GetPhantomFont("BettyBoop_GameFonts_FINAL1", "TotalBetWinCreditsFont/");
			pFont_WheelTally = GetPhantomFont("BettyBoop_GameFonts_FINAL1", "WheelTallyScreenFont/");
			pFont_FSWinMeter = GetPhantomFont("BettyBoop_GameFonts_FINAL1", "TotalBetWinCreditsFont/");
			pFont_FSAwarded = GetPhantomFont("BettyBoop_GameFonts2_FINAL1", "TallyScreenFont/");
			pFont_FSMeter = GetPhantomFont("BettyBoop_GameFonts_FINAL1", "TotalBetWinCreditsFont/");
			pFont_BonusMeter = GetPhantomFont("BettyBoop_GameFonts_FINAL1", "TotalBetWinCreditsFont/");
			pFont_BaseWinMeter = GetPhantomFont("BettyBoop_GameFonts_FINAL1", "TotalBetWinCreditsFont/");
			pFont_BigWinMeter = GetPhantomFont("BettyBoop_GameFonts2_FINAL1", "TallyScreenFont/");
			pFont_GrampyTally = GetPhantomFont("BettyBoop_GameFonts_FINAL1", "GrampyTallyScreenFont/");
			pFont_KokoTally = GetPhantomFont("BettyBoop_GameFonts_FINAL1", "KokoTallyScreenFont/");

			//SOUNDS
			pSample_AwardAll = GetPhantomSample("SND_AwardAll");
			pSample_BackToBusinessAsUsual = GetPhantomSample("SND_BackToBusinessAsUsual");
			// Trigger files 1 to 3 go to indexes 0 to 2 of the three-slot array created by its
			// field initializer.
			pSamples_Bonus_Trigger[0] = GetPhantomSample("SND_Bonus_Trigger_1");
			pSamples_Bonus_Trigger[1] = GetPhantomSample("SND_Bonus_Trigger_2");
			pSamples_Bonus_Trigger[2] = GetPhantomSample("SND_Bonus_Trigger_3");
			pSample_Carla_Reels_02 = GetPhantomSample("SND_Carla_Reels_02");
			pSample_ChaChing = GetPhantomSample("SND_ChaChing");
			pSample_Cheers_NEW_Theme_Bangups_Loop = GetPhantomSample("SND_Cheers_NEW_Theme_Bangups_Loop");
			pSample_Cheers_NEW_Theme_End = GetPhantomSample("SND_Cheers_NEW_Theme_End");
			pSample_Cheers_NEW_Theme_Intro = GetPhantomSample("SND_Cheers_NEW_Theme_Intro");
			pSample_Cheers_NEW_Theme_Loop = GetPhantomSample("SND_Cheers_NEW_Theme_Loop");
			// Reads the file registered under the Original bangups-end name into a field whose
			// name leaves out Original and NEW.
			pSample_Cheers_Theme_Bangups_End = GetPhantomSample("SND_Cheers_Original_Theme_Bangups_End");
			// The four reel-spin tracks fill the four-slot storyboard array in order.
			pSamples_StoryboardMusic[0] = GetPhantomSample("SND_CHEERS_REELSPIN1");
			pSamples_StoryboardMusic[1] = GetPhantomSample("SND_CHEERS_REELSPIN2");
			pSamples_StoryboardMusic[2] = GetPhantomSample("SND_CHEERS_REELSPIN3");
			pSamples_StoryboardMusic[3] = GetPhantomSample("SND_CHEERS_REELSPIN4");
			pSample_Click = GetPhantomSample("SND_Click");
			pSample_Cliff = GetPhantomSample("SND_Cliff");
			pSample_Cliff_Bonus_02 = GetPhantomSample("SND_Cliff_Bonus_02");
			pSample_Cliff_Reels_01 = GetPhantomSample("SND_Cliff_Reels_01");
			pSample_Crowd_Laughter = GetPhantomSample("SND_Crowd_Laughter");
			pSample_Diane_04_multiplier = GetPhantomSample("SND_Diane_04_multiplier");
			pSample_Diane_Reels_03 = GetPhantomSample("SND_Diane_Reels_03");
			pSample_Frasier_Reels_03 = GetPhantomSample("SND_Frasier_Reels_03");
			pSample_FreeSpinsAreTheOnlyThingILikeBetter = GetPhantomSample("SND_FreeSpinsAreTheOnlyThingILikeBetter");
			pSample_Group_multiplier_01 = GetPhantomSample("SND_Group_multiplier_01");
			pSample_Group_multiplier_04 = GetPhantomSample("SND_Group_multiplier_04");
			pSample_HelloThereGorgeous = GetPhantomSample("SND_HelloThereGorgeous");
			pSample_HP_RATCHET_EVEN = GetPhantomSample("SND_HP_RATCHET_EVEN");
			pSample_HP_ROULETTE_WHEEL_EVEN = GetPhantomSample("SND_HP_ROULETTE_WHEEL_EVEN");
			pSample_JustGiveThatBabyAQuickSpin = GetPhantomSample("SND_JustGiveThatBabyAQuickSpin");
			pSample_LastTimeIGaveSomethingThisRound = GetPhantomSample("SND_LastTimeIGaveSomethingThisRound");
			pSample_NORM = GetPhantomSample("SND_NORM");
			pSample_Norm_Bonus_03 = GetPhantomSample("SND_Norm_Bonus_03");
			pSample_Norm_Reels_01 = GetPhantomSample("SND_Norm_Reels_01");
			pSample_PICK_SOUND_1 = GetPhantomSample("SND_PICK_SOUND_1");
			pSample_PICK_SOUND_4 = GetPhantomSample("SND_PICK_SOUND_4");
			pSample_Sam_Reels_01 = GetPhantomSample("SND_Sam_Reels_01");
			pSample_TheAncientMayans = GetPhantomSample("SND_TheAncientMayans");
			pSample_Wheel_Bonus_Tune = GetPhantomSample("SND_Wheel_Bonus_Tune");
			pSample_Wheel_Bonus_Tune_End = GetPhantomSample("SND_Wheel_Bonus_Tune_End");
			pSample_Wheel_Burst = GetPhantomSample("SND_Wheel_Burst");
			pSamples_Wheel_Trigger[0] = GetPhantomSample("SND_Wheel_Trigger_1");
			pSamples_Wheel_Trigger[1] = GetPhantomSample("SND_Wheel_Trigger_2");
			pSamples_Wheel_Trigger[2] = GetPhantomSample("SND_Wheel_Trigger_3");
			pSample_Wheel_Triggered = GetPhantomSample("SND_Wheel_Triggered");
			pSample_Woody_01_multiplier = GetPhantomSample("SND_Woody_01_multiplier");
			
			// A new array is created here rather than filled in place, so its length is four
			// because four lookups are listed.
			pSamples_CheersBangups = new PhantomSample[]
			{
				GetPhantomSample("CHEERS_BANGUP1"),
				GetPhantomSample("CHEERS_BANGUP2"),
				GetPhantomSample("CHEERS_BANGUP3"),
				GetPhantomSample("CHEERS_BANGUP4")
			};
			pSample_CheersBangupEND = GetPhantomSample("CHEERS_BANGUP_END");
			pSample_CongratulationsBuyMeABeer = GetPhantomSample("CongratulationsBuyMeABeer");
			pSample_HolyMolyGuacomole = GetPhantomSample("HolyMolyGuacomole");
			pSample_IThinkThisRoundsOnYou = GetPhantomSample("IThinkThisRoundsOnYou");
			pSample_JackPots = GetPhantomSample("JackPots");
			pSample_LongHoursWithAPostalBag = GetPhantomSample("LongHoursWithAPostalBag");
			pSample_PutThatInYourMailbagForLater = GetPhantomSample("PutThatInYourMailbagForLater");
			pSample_Cheers_NEW_Theme_Chorus_Start_Bangups_NotForUseInFreeSpins = GetPhantomSample("Cheers_NEW_Theme_Chorus_Start_Bangups");
			pSample_KeepTheGoddamnBigWinSeparateFromTheFreeSpinsBangups = GetPhantomSample("Cheers_NEW_Theme_Chorus_Start");
			
			// A new eight-element array in clip order, so index k holds clip k+1.
			pSamples_MovieClipSamples = new PhantomSample[]
			{
				GetPhantomSample("BBClip1"),
				GetPhantomSample("BBClip2"),
				GetPhantomSample("BBClip3"),
				GetPhantomSample("BBClip4"),
				GetPhantomSample("BBClip5"),
				GetPhantomSample("BBClip6"),
				GetPhantomSample("BBClip7"),
				GetPhantomSample("BBClip8")
			};
			
			pSample_INTRO = GetPhantomSample("BOOP_SLOT_INTRO");

			//MATH-------------------------------------------------------------------------
			pMathLoader = GetMathLoader("Cheers96MathData", false, false);
			
			//AE
			ae_KokoBonusIntro = GetAeComposition("KokoBonus_Intro");
			// Each AE lookup name matches a WrappedAssetData name queued in InitAssetConfigs.
			ae_KokoBonusIntroJustKoko = GetAeComposition("KokoBonus_IntroJustKoko");
			ae_KokoBonusOutro = GetAeComposition("KokoBonus_Outro");
			ae_KokoTallyIntro = GetAeComposition("KokoTally_Intro");
			ae_KokoTallyIntroJustBalloons = GetAeComposition("KokoTally_IntroJustBalloons");
			ae_KokoTallyOutro = GetAeComposition("KokoTally_Outro");
			ae_GrampyBonusIntro = GetAeComposition("GrampyBonus_Intro");
			ae_GrampyBonusIntroJustGrampy = GetAeComposition("GrampyBonus_IntroJustGrampy");
			ae_GrampyBonusOutro = GetAeComposition("GrampyBonus_Outro");
			ae_WheelChaseLights = GetAeComposition("BettyBoop_WheelChaseLights"); 
			ae_WheelChaseLightsFS = GetAeComposition("BettyBoop_FSChaseLights"); 
			ae_GrampyTallyIntro = GetAeComposition("GrampyTally_Intro");
			ae_GrampyTallyOutro = GetAeComposition("GrampyTally_Outro");
		}
		
		/// <summary>
		/// Queues one JSON file per number, from 1 to iNumFiles, with no padding. For example, a
		/// pattern X with a count of 3 queues X1, X2 and X3, and a count of 0 or less queues
		/// nothing.
		/// </summary>
		private void AddJsonFilesToAssetConfig(AssetConfig config, string sFileNamePattern, int iNumFiles)
		{
			for(int i = 1; i <= iNumFiles; i++)
			{
				config.AddFileToLoad(new JsonAssetData(sFileNamePattern + i.ToString()));
			}
		}
		
		/// <summary>
		/// Registers a single text asset under its own file name.
		/// </summary>
		private void AddTextFileToAssetConfig(AssetConfig config, string sFileName)
		{
			config.AddFileToLoad(new AssetData(sFileName, AssetType.Text));
		}
		
		/// <summary>
		/// One-based with two-digit padding. The count sets both the array length and the last
		/// suffix, so ("TouchToStart_", 2) yields TouchToStart_01 and TouchToStart_02. A count of
		/// zero returns an empty array, and a negative count throws when the array is allocated.
		/// </summary>
		private string[] CHEERSCreateStringArrayForAssetCHEERS(string sBaseAssetName, int iLastFrameNumber)
		{
			
			string[] toReturn = new string[iLastFrameNumber];
			
			for(int i = 0; i < iLastFrameNumber; i++ )
			{
				toReturn[i] = CreateAssetString(sBaseAssetName, i+1);
			}
			
			return toReturn;
		}
		
		/// <summary>
		/// Zero-based: ("Wheel.", 16) yields Wheel.00 to Wheel.15. A count of zero returns an empty
		/// array.
		/// </summary>
		private string[] CreateStringArrayForAsset(string sBaseAssetName, int iNumberOfFrames)
		{
			
			string[] toReturn = new string[iNumberOfFrames];
			
			for(int i = 0; i < iNumberOfFrames; i++ )
			{
				toReturn[i] = CreateAssetString(sBaseAssetName, i);
			}
			
			return toReturn;
		}
		
		/// <summary>
		/// Puts the same name in every slot, so the tile map built from it gets iNumberOfFrames
		/// frames that all use one image name.
		/// </summary>
		private string[] CreateStringArrayForAssetForDuplicateFramesInTileMap(string sBaseAssetName, int iNumberOfFrames)
		{
			
			string[] toReturn = new string[iNumberOfFrames];
			
			for(int i = 0; i < iNumberOfFrames; i++ )
			{
				toReturn[i] = sBaseAssetName;
			}
			
			return toReturn;
		}
		
		/// <summary>
		/// Appends the padded number with no separator, so any dot or underscore must already be at
		/// the end of sBase.
		/// </summary>
		private string CreateAssetString(string sBase, int iArrayIndex)
		{
			return sBase + GetStringForNumber(iArrayIndex);
		}
		
		/// <summary>
		/// Pads to two digits at most: 7 gives 07, 12 gives 12 and 100 gives 100. A negative number
		/// is below 10 and gets a leading 0, so -1 gives 0-1.
		/// </summary>
		private string GetStringForNumber(int iNumber)
		{
			return (iNumber < 10 ? "0" + iNumber.ToString() : iNumber.ToString());
		}
		
	}
}
