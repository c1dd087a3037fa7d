/*
 * Registers, loads and releases the art, animation, particle and audio assets used by an
 * around-the-board bonus, and exposes each one as a public field for other code to read.
 * InitAssetConfigs runs first and adds every file key to a single AssetConfig for one bundle.
 * InitializeAssets then fetches each asset back under the same key strings, sets loop and additive
 * flags, and builds grouped sample arrays from the individual sample fields. Unload releases the
 * particle systems and samples when AbleToUnload allows, and then always calls base.Unload. Key
 * strings and the array lengths set at field initialization must agree across all three methods.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Apart from the array and faucet initializers below, every public field is set by
	/// InitializeAssets, so each field is null until that method has run. Callers read the fields
	/// directly. The field prefixes mark the asset kind: pTexture_ for textures, pTileMap_ or
	/// pTilemap_ for tile maps, pParts_ or pPart_ for particle systems, aeComp_ for AE compositions
	/// and pSample_ for audio.
	/// </summary>
	public class EpicMonopolyAroundTheBoardAssetMap : AssetMap
	{
		/// <summary>
		/// Each texture field is assigned once, in InitializeAssets, through
		/// GetPhantomTextureFromJSON. Several lookup keys differ from their field names: RailroadBG
		/// fills pTexture_RRBackground, and BoardSquareHighlight and BoardRectangleHighlight fill
		/// the two border fields.
		/// </summary>
		public PhantomTexture pTexture_Board;
		public PhantomTexture pTexture_RollsRemaining;
		public PhantomTexture pTexture_TapToRoll;

		public PhantomTexture pTexture_RRBackground;
		public PhantomTexture pTexture_RRPickText;

		public PhantomTexture pTexture_SquareBorder;
		public PhantomTexture pTexture_RectangleBorder;

		/// <summary>
		/// The five special award textures are filled from BBAward_ keys numbered 01 to 05. The
		/// mapping is given in InitializeAssets and does not follow the field order.
		/// </summary>
		public PhantomTexture pTexture_SpecialAwardGo;
		public PhantomTexture pTexture_SpecialAwardFreeParking;
		public PhantomTexture pTexture_SpecialAwardFreeParkingExtraRoll;
		public PhantomTexture pTexture_SpecialAwardTaxRefund;
		public PhantomTexture pTexture_SpecialAwardJustVisiting;
		/// <summary>
		/// This is the only texture in this map whose bAdditive flag is set, straight after it is
		/// fetched.
		/// </summary>
		public PhantomTexture pTexture_LightBulbGlow;

		public PhantomTexture pTexture_WaterWorksBG;

		/// <summary>
		/// The lookup key for the community card back spells Comunity with a single m, unlike this
		/// field's neighbour pTexture_CCCommunityCardBack.
		/// </summary>
		public PhantomTexture pTexture_CCChanceCardBack;

		public PhantomTexture pTexture_CCCommunityCardBack;

		public PhantomTexture pTexture_ElectricBG;


		/// <summary>
		/// The tile map fields are built in InitializeAssets from arrays of tile names. Most arrays
		/// come from a prefix and a count passed to AssetMapHelper.CreateStringArrayForAsset, for
		/// example MrM_ with 101 for this field. pTileMap_PPColors instead uses an explicit list of
		/// nine names.
		/// </summary>
		public PhantomTileMap pTilemap_MrMonopolyBoardAnims;
	
		public PhantomTileMap pTileMap_RRName;
		public PhantomTileMap pTileMap_RRPrize;
		public PhantomTileMap pTileMap_WWPrize;
		public PhantomTileMap pTileMap_PPPrize;
		/// <summary>
		/// Tile indices follow the explicit nine-name list in InitializeAssets, so index 0 is
		/// PPColorBrown and index 8 is PPColorGrey.
		/// </summary>
		public PhantomTileMap pTileMap_PPColors;
	
	
	
		/// <summary>
		/// The two plain tile maps are passed into the two AnimatingTileMap fields below, so they
		/// must be assigned before those wrappers are constructed. The flip map declared after them
		/// has no animating wrapper.
		/// </summary>
		public PhantomTileMap pTilemap_ElectricWheel;
		public PhantomTileMap pTilemap_ElectricDoggy;
		public AnimatingTileMap pAnimTilemap_ElectricWheel;
		public AnimatingTileMap pAnimTilemap_ElectricDoggy;
		public PhantomTileMap pTilemap_ElectricDoggyFlip;
	
		public PhantomTileMap pTileMap_CCChanceCard;
		public PhantomTileMap pTileMap_CCCommunityCard;
	
		/// <summary>
		/// These array sizes drive every register, fetch and unload loop, because each loop reads
		/// Length. Resizing an array therefore changes all three loops together. The left-dice
		/// Length also bounds the right-dice loops, and the DiceHold Length also bounds the
		/// DiceHighlight loops. Each pair of arrays must stay the same length, or the partner array
		/// is either indexed past its end or left partly unfilled.
		/// </summary>
		public NewPhantomParticleSystem[] pParts_LeftDiceRolls = new NewPhantomParticleSystem[6];
		public NewPhantomParticleSystem[] pParts_RightDiceRolls = new NewPhantomParticleSystem[6];
		public NewPhantomParticleSystem[] pParts_DiceHold = new NewPhantomParticleSystem[2];
		public NewPhantomParticleSystem[] pParts_DiceHighlight = new NewPhantomParticleSystem[2];
	
		/// <summary>
		/// Four slots are filled from keys RRSparkle_1 to RRSparkle_4.
		/// </summary>
		public NewPhantomParticleSystem[] pParts_RRSparkle = new NewPhantomParticleSystem[4];
	
		/// <summary>
		/// There are four groups of three chaser light systems, twelve slots in all. Each slot has
		/// its own key, such as CCCardHighlightTwoLoser_2. All twelve are registered with the same
		/// second argument, CCCardHighlight.
		/// </summary>
		public NewPhantomParticleSystem[] pParts_CCChaserLightsOneWinner = new NewPhantomParticleSystem[3];
		public NewPhantomParticleSystem[] pParts_CCChaserLightsTwoWinner = new NewPhantomParticleSystem[3];
		public NewPhantomParticleSystem[] pParts_CCChaserLightsOneLoser = new NewPhantomParticleSystem[3];
		public NewPhantomParticleSystem[] pParts_CCChaserLightsTwoLoser = new NewPhantomParticleSystem[3];
	
		/// <summary>
		/// InitializeAssets replaces the instance created here with the system fetched under the
		/// WaterFaucet key. Unload then releases that fetched system and sets the field to null.
		/// </summary>
		public NewPhantomParticleSystem pPart_WWWaterFaucet = new NewPhantomParticleSystem();
	
		public AnimatingAEComposition aeComp_RRSparkle;
		public AnimatingAEComposition aeComp_RRPrize;
	
		public AnimatingAEComposition aeComp_PPReveal;
		public AnimatingAEComposition aeComp_PPLoop;
	
		public AnimatingAEComposition aeComp_SpecialAward;
	
		public AnimatingAEComposition aeComp_ElectricIntro;
		public AnimatingAEComposition aeComp_ElectricEnd;
	
		public AnimatingAEComposition aeComp_CCCardEnter;
		public AnimatingAEComposition aeComp_CCCardIdle;
		public AnimatingAEComposition aeComp_CCCardLoser;
		public AnimatingAEComposition aeComp_CCCardReveal;
		public AnimatingAEComposition aeComp_CCCardWinner;
	
		/// <summary>
		/// Index 0, 1 and 2 hold the Left, Middle and Right compositions, in the order their keys
		/// are assigned in InitializeAssets. The same index order holds for aeComp_WWSelect.
		/// </summary>
		public AnimatingAEComposition[] aeComp_WWGrey = new AnimatingAEComposition[3];
		public AnimatingAEComposition[] aeComp_WWSelect = new AnimatingAEComposition[3];
		public AnimatingAEComposition aeComp_WWIntro;
		public AnimatingAEComposition aeComp_WWMrMBlink;
		public AnimatingAEComposition aeComp_WWMrMTurnToLook;
		public AnimatingAEComposition aeComp_WWNumbersFall;
	
		public AnimatingAEComposition aeComp_GoToJail;
	
		/// <summary>
		/// Each sample field is filled by GetPhantomSample under the first string of its AssetData
		/// registration, and each is unloaded one by one in Unload. Adding a sound therefore
		/// touches the field list, InitAssetConfigs, InitializeAssets and Unload.
		/// </summary>
		public PhantomSample pSample_ATBChanceCCCardAppear;
		public PhantomSample pSample_ATBChanceCCCardPickReveal;
		public PhantomSample pSample_ATBDiceHitBoard1;
		public PhantomSample pSample_ATBDiceRollStart1;
		public PhantomSample pSample_ATBElectricalBuzz1;
		public PhantomSample pSample_ATBElectricalBuzz2;
		public PhantomSample pSample_ATBElectricalStart;
		public PhantomSample pSample_ATBElectricCreditDing1;
		public PhantomSample pSample_ATBElectricCreditDing2;
		public PhantomSample pSample_ATBElectricCreditDing3;
		public PhantomSample pSample_ATBElectricCreditDing4;
		public PhantomSample pSample_ATBElectricCreditDing5;
	
		public PhantomSample pSample_ATBElectricCreditZap1;
		public PhantomSample pSample_ATBElectricCreditZap2;
		public PhantomSample pSample_ATBElectricCreditZap3;
		public PhantomSample pSample_ATBElectricCreditZap4;
		public PhantomSample pSample_ATBElectricCreditZap5;
		public PhantomSample pSample_ATBElectricCreditZap6;
		public PhantomSample pSample_ATBElectricCreditZap7;
		public PhantomSample pSample_ATBElectricCreditZap8;
		public PhantomSample pSample_ATBElectricCreditZap9;
		public PhantomSample pSample_ATBElectricCreditZap10;
	
		public PhantomSample pSample_ATBPropertyCardAppear;
		public PhantomSample pSample_ATBPropertyCardReveal;
		public PhantomSample pSample_ATBTrainAppear;
		public PhantomSample pSample_ATBTrainPick;
		public PhantomSample pSample_ATBWaterPour;
		public PhantomSample pSample_ATBWaterWheelTurn;
	
		/// <summary>
		/// This field is fetched under the key EM_AroundTheBoardMusic. The Intro field's key,
		/// EM_AroundTheBoardMusic_INTRO, keeps an underscore and a capitalised suffix that its
		/// field name drops.
		/// </summary>
		public PhantomSample pSample_EM_AroundTheBoardMusic;
		public PhantomSample pSample_EM_AroundTheBoardMusicIntro;
		public PhantomSample pSample_EM_AroundTheBoardMusicEnd;
		public PhantomSample pSample_en_US_AroundTheBoard;
		public PhantomSample pSample_en_US_ATB_AdvanceToRR;
		public PhantomSample pSample_en_US_ATB_AdvanceToUtility2;
		public PhantomSample pSample_en_US_ATB_Boardwalk1;
		public PhantomSample pSample_en_US_ATB_Boardwalk2;
		public PhantomSample pSample_en_US_ATB_Chance;
		public PhantomSample pSample_en_US_ATB_CommunityChest;
		public PhantomSample pSample_en_US_ATB_DiceRoll10_1;
		public PhantomSample pSample_en_US_ATB_DiceRoll11_3;
		public PhantomSample pSample_en_US_ATB_DiceRoll12_1;
		public PhantomSample pSample_en_US_ATB_DiceRoll2_1;
		public PhantomSample pSample_en_US_ATB_DiceRoll3_2;
		public PhantomSample pSample_en_US_ATB_DiceRoll4_1;
		public PhantomSample pSample_en_US_ATB_DiceRoll5_3;
		public PhantomSample pSample_en_US_ATB_DiceRoll6_3;
		public PhantomSample pSample_en_US_ATB_DiceRoll7_1;
		public PhantomSample pSample_en_US_ATB_DiceRoll8_3;
		public PhantomSample pSample_en_US_ATB_DiceRoll9_1;
	
		/// <summary>
		/// SetUpDiceRollSampleArray builds this array. It has eleven one-sample entries ordered by
		/// the number after DiceRoll in each sample name, from 2 to 12.
		/// </summary>
		public PhantomSample[][] pSamples_DiceRolls;
	
		/// <summary>
		/// Holds the five ding samples in numeric order, built in InitializeAssets only after all
		/// five have been fetched.
		/// </summary>
		public PhantomSample[] pSamples_DingArray;
	
		/// <summary>
		/// Holds the ten zap samples in numeric order, so index 0 is Zap1 and index 9 is Zap10.
		/// </summary>
		public PhantomSample[] pSamples_ZapArray;
	
		public PhantomSample pSample_en_US_ATB_ElectricCompany;
		public PhantomSample pSample_en_US_ATB_ExtraRoll1;
		public PhantomSample pSample_en_US_ATB_ExtraRoll3;
		public PhantomSample pSample_en_US_ATB_FreeParking;
		public PhantomSample pSample_en_US_ATB_Go1;
		public PhantomSample pSample_en_US_ATB_GoodLuck;
		public PhantomSample pSample_en_US_ATB_GoToJail2;
		public PhantomSample pSample_en_US_ATB_GoToJail3;
		public PhantomSample pSample_en_US_ATB_JustVisiting;
		public PhantomSample pSample_en_US_ATB_KeepRolling1;
		public PhantomSample pSample_en_US_ATB_KeepRolling3;
	
		/// <summary>
		/// Has two entries: index 0 is KeepRolling1 and index 1 is KeepRolling3.
		/// </summary>
		public PhantomSample[] pSamples_VOKeepRolling;
	
	
		public PhantomSample pSample_en_US_ATB_LastRoll1;
		public PhantomSample pSample_en_US_ATB_LastRoll2;
	
		/// <summary>
		/// Has two entries: index 0 is LastRoll1 and index 1 is LastRoll2.
		/// </summary>
		public PhantomSample[] pSamples_VOLastRoll;
	
		public PhantomSample pSample_en_US_ATB_MultiplierPickAgain;
		public PhantomSample pSample_en_US_ATB_MultiplierPickAgain10x_1;
		public PhantomSample pSample_en_US_ATB_MultiplierPickAgain12x_1;
		public PhantomSample pSample_en_US_ATB_MultiplierPickAgain16x_1;
		public PhantomSample pSample_en_US_ATB_MultiplierPickAgain20x_1;
		public PhantomSample pSample_en_US_ATB_MultiplierPickAgain4x_1;
		public PhantomSample pSample_en_US_ATB_MultiplierPickAgain6x_1;
		public PhantomSample pSample_en_US_ATB_MultiplierPickAgain8x_1;
		public PhantomSample pSample_en_US_ATB_MultiplierPickAgain9x_1;
		public PhantomSample pSample_en_US_ATB_PickACard1;
		public PhantomSample pSample_en_US_ATB_PickACard2;
		public PhantomSample pSample_en_US_ATB_PickACard3;
		public PhantomSample pSample_en_US_ATB_PressButtonToRoll;
		public PhantomSample pSample_en_US_ATB_Railroad;
		public PhantomSample pSample_en_US_ATB_RailroadPickOne1;
		public PhantomSample pSample_en_US_ATB_TaxRefund;
		public PhantomSample pSample_en_US_ATB_TaxRefundIncome;
		public PhantomSample pSample_en_US_ATB_TaxRefundLuxury;
		public PhantomSample pSample_en_US_ATB_WaterWorks;
		public PhantomSample pSample_en_US_ATB_WaterWorksPickAWheel1;
		public PhantomSample pSample_en_US_ATB_WonAllCards1;
		public PhantomSample pSample_en_US_ATB_WonAllCards3;

		
		/// <summary>
		/// Passes the atlas to AssetMap and assigns nothing itself. Every asset field stays unset
		/// until InitializeAssets runs.
		/// </summary>
		public EpicMonopolyAroundTheBoardAssetMap(Atlas atlas) : base (atlas)
		{
		}

		/// <summary>
		/// Adds every file that InitializeAssets later fetches to one AssetConfig named
		/// EpicMonopolyAroundTheBoard.unity3d. base.InitAssetConfigs runs first. This map's config
		/// is appended to assetConfigs last, after all of its files have been added.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			// One counter is shared by every loop below, and each for statement resets it to 0.
			int i = 0;

			AssetConfig assetConfig = new AssetConfig("EpicMonopolyAroundTheBoard.unity3d");
			// Five JSON files are registered here. InitializeAssets fetches no asset under these
			// five names; textures and tile maps are requested by tile name through
			// GetPhantomTextureFromJSON and GetPhantomTileMap instead.
			assetConfig.AddFileToLoad(new JsonAssetData("BoardBonusAlpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("BoardBonusAlpha2"));
			assetConfig.AddFileToLoad(new JsonAssetData("BoardBonusNonAlpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("BoardBonusNonAlpha2"));
			assetConfig.AddFileToLoad(new JsonAssetData("BoardBonusNonAlpha3"));

			// AE compositions are registered under keys that end in AECompData and are sized with
			// viewWidth and viewHeight. InitializeAssets fetches each one with GetAeComposition
			// under the identical string, so renaming a key means changing both places.
			assetConfig.AddFileToLoad(new WrappedAssetData("RRSparkleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("RRPrizeAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			assetConfig.AddFileToLoad(new WrappedAssetData("PPCardRevealAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("PPCardLoopAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SpecialAwardsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));


			assetConfig.AddFileToLoad(new WrappedAssetData("ECIntroAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("ECEndAECompData", typeof(AnimatingAEComposition),	viewWidth, viewHeight));
			
			// The Grey and Select compositions are each registered as Left, Middle and Right.
			// InitializeAssets stores them at index 0, 1 and 2 of their arrays in that same order.
			assetConfig.AddFileToLoad(new WrappedAssetData("WWGreyLeftAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WWGreyMiddleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WWGreyRightAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WWIntroAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WWMrMBlinkAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WWMrMTurnToLookAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WWNumbersFallAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WWSelectLeftAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WWSelectMiddleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("WWSelectRightAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			assetConfig.AddFileToLoad(new WrappedAssetData("CCCardEnterAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CCCardIdleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CCCardLoserAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CCCardRevealAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CCCardWinnerAECompData", typeof(AnimatingAEComposition),	viewWidth, viewHeight));
			
			assetConfig.AddFileToLoad(new WrappedAssetData("GoToJailAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			
			// Most audio entries pass the same string twice. GetPhantomSample in InitializeAssets
			// uses the first string, which is also the key that differs in the loop-music entry
			// further down.
			assetConfig.AddFileToLoad(new AssetData("ATBChanceCCCardAppear", "ATBChanceCCCardAppear", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBChanceCCCardPickReveal", "ATBChanceCCCardPickReveal", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBDiceHitBoard1", "ATBDiceHitBoard1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBDiceRollStart1", "ATBDiceRollStart1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricalBuzz1", "ATBElectricalBuzz1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricalBuzz2", "ATBElectricalBuzz2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricalStart", "ATBElectricalStart", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing1", "ATBElectricCreditDing1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing2", "ATBElectricCreditDing2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing3", "ATBElectricCreditDing3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing4", "ATBElectricCreditDing4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing5", "ATBElectricCreditDing5", AssetType.Audio));

			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap1", "ATBElectricCreditZap1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap2", "ATBElectricCreditZap2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap3", "ATBElectricCreditZap3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap4", "ATBElectricCreditZap4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap5", "ATBElectricCreditZap5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap6", "ATBElectricCreditZap6", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap7", "ATBElectricCreditZap7", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap8", "ATBElectricCreditZap8", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap9", "ATBElectricCreditZap9", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap10", "ATBElectricCreditZap10", AssetType.Audio));

			assetConfig.AddFileToLoad(new AssetData("ATBPropertyCardAppear", "ATBPropertyCardAppear", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBPropertyCardReveal", "ATBPropertyCardReveal", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBTrainAppear", "ATBTrainAppear", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBTrainPick", "ATBTrainPick", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBWaterPour", "ATBWaterPour", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("ATBWaterWheelTurn", "ATBWaterWheelTurn", AssetType.Audio));
			
			// Here the two strings differ: the first is the key that InitializeAssets fetches, and
			// the second ends in _LOOP.
			assetConfig.AddFileToLoad(new AssetData("EM_AroundTheBoardMusic", "EM_AroundTheBoardMusic_LOOP", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("EM_AroundTheBoardMusic_INTRO", "EM_AroundTheBoardMusic_INTRO", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("EM_AroundTheBoardMusicEnd", "EM_AroundTheBoardMusicEnd", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_AroundTheBoard", "en_US_AroundTheBoard", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_AdvanceToRR", "en_US_ATB_AdvanceToRR", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_AdvanceToUtility2", "en_US_ATB_AdvanceToUtility2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_Boardwalk1", "en_US_ATB_Boardwalk1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_Boardwalk2", "en_US_ATB_Boardwalk2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_Chance", "en_US_ATB_Chance", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_CommunityChest", "en_US_ATB_CommunityChest", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll10_1", "en_US_ATB_DiceRoll10_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll11_3", "en_US_ATB_DiceRoll11_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll12_1", "en_US_ATB_DiceRoll12_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll2_1", "en_US_ATB_DiceRoll2_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll3_2", "en_US_ATB_DiceRoll3_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll4_1", "en_US_ATB_DiceRoll4_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll5_3", "en_US_ATB_DiceRoll5_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll6_3", "en_US_ATB_DiceRoll6_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll7_1", "en_US_ATB_DiceRoll7_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll8_3", "en_US_ATB_DiceRoll8_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll9_1", "en_US_ATB_DiceRoll9_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_ElectricCompany", "en_US_ATB_ElectricCompany", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_ExtraRoll1", "en_US_ATB_ExtraRoll1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_ExtraRoll3", "en_US_ATB_ExtraRoll3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_FreeParking", "en_US_ATB_FreeParking", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_Go1", "en_US_ATB_Go1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_GoodLuck", "en_US_ATB_GoodLuck", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_GoToJail2", "en_US_ATB_GoToJail2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_GoToJail3", "en_US_ATB_GoToJail3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_JustVisiting", "en_US_ATB_JustVisiting", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_KeepRolling1", "en_US_ATB_KeepRolling1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_KeepRolling3", "en_US_ATB_KeepRolling3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_LastRoll1", "en_US_ATB_LastRoll1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_LastRoll2", "en_US_ATB_LastRoll2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain", "en_US_ATB_MultiplierPickAgain", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain10x_1", "en_US_ATB_MultiplierPickAgain10x_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain12x_1", "en_US_ATB_MultiplierPickAgain12x_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain16x_1", "en_US_ATB_MultiplierPickAgain16x_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain20x_1", "en_US_ATB_MultiplierPickAgain20x_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain4x_1", "en_US_ATB_MultiplierPickAgain4x_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain6x_1", "en_US_ATB_MultiplierPickAgain6x_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain8x_1", "en_US_ATB_MultiplierPickAgain8x_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain9x_1", "en_US_ATB_MultiplierPickAgain9x_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_PickACard1", "en_US_ATB_PickACard1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_PickACard2", "en_US_ATB_PickACard2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_PickACard3", "en_US_ATB_PickACard3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_PressButtonToRoll", "en_US_ATB_PressButtonToRoll", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_Railroad", "en_US_ATB_Railroad", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_RailroadPickOne1", "en_US_ATB_RailroadPickOne1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_TaxRefund", "en_US_ATB_TaxRefund", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_TaxRefundIncome", "en_US_ATB_TaxRefundIncome", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_TaxRefundLuxury", "en_US_ATB_TaxRefundLuxury", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_WaterWorks", "en_US_ATB_WaterWorks", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_WaterWorksPickAWheel1", "en_US_ATB_WaterWorksPickAWheel1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_WonAllCards1", "en_US_ATB_WonAllCards1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("en_US_ATB_WonAllCards3", "en_US_ATB_WonAllCards3", AssetType.Audio));
			
			// Two keys are added per slot, with 0-based suffixes: DiceHold0 and DiceHighlight0,
			// then DiceHold1 and DiceHighlight1. Every DiceHold entry shares the second argument
			// DiceHold, and every highlight entry shares DiceHighlight. The dice particle systems
			// pass an explicit 2048 by 1152 size, while the particle entries after the dice pass
			// no size.
			for (i = 0; i < pParts_DiceHold.Length; ++i)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData("DiceHold" + i.ToString(), "DiceHold", typeof(NewPhantomParticleSystem), 2048, 1152));
				assetConfig.AddFileToLoad(new WrappedAssetData("DiceHighlight" + i.ToString(), "DiceHighlight", typeof(NewPhantomParticleSystem), 2048, 1152));
			}
			
			// These suffixes are 1-based, unlike those in the hold loop. At i = 0 the loop
			// registers LeftDice_1 and RightDice_1, and at i = 5 it registers LeftDice_6 and
			// RightDice_6. Each key doubles as its second argument.
			for (i = 0; i < pParts_LeftDiceRolls.Length; ++i)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData("LeftDice_" + (i+1).ToString(), "LeftDice_"+(i+1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));
				assetConfig.AddFileToLoad(new WrappedAssetData("RightDice_" + (i+1).ToString(), "RightDice_"+(i+1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));
			}
			
			// Keys RRSparkle_1 to RRSparkle_4 all share the second argument RRSparkle and pass no
			// size.
			for (i = 0; i < pParts_RRSparkle.Length; ++i)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData("RRSparkle_" + (i+1).ToString(), "RRSparkle", typeof(NewPhantomParticleSystem)));
			}

			// Each chaser group adds keys with suffixes _1 to _3, built from the group's own
			// prefix. The fetch loops in InitializeAssets rebuild these exact strings, so the
			// prefixes must stay in step with them.
			for (i = 0; i < pParts_CCChaserLightsOneWinner.Length; ++i)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData("CCCardHighlightOneWinner_" + (i + 1).ToString(), "CCCardHighlight", typeof(NewPhantomParticleSystem)));
			}
			for (i = 0; i < pParts_CCChaserLightsTwoWinner.Length; ++i)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData("CCCardHighlightTwoWinner_" + (i + 1).ToString(), "CCCardHighlight", typeof(NewPhantomParticleSystem)));
			}
			for (i = 0; i < pParts_CCChaserLightsOneLoser.Length; ++i)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData("CCCardHighlightOneLoser_" + (i + 1).ToString(), "CCCardHighlight", typeof(NewPhantomParticleSystem)));
			}
			for (i = 0; i < pParts_CCChaserLightsTwoLoser.Length; ++i)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData("CCCardHighlightTwoLoser_" + (i + 1).ToString(), "CCCardHighlight", typeof(NewPhantomParticleSystem)));
			}

			// The single faucet system is registered with its key doubling as its second argument.
			assetConfig.AddFileToLoad(new WrappedAssetData("WaterFaucet", "WaterFaucet", typeof(NewPhantomParticleSystem)));

			// This map contributes exactly one config, appended after whatever
			// base.InitAssetConfigs added.
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Fetches every registered asset into its field, then sets per-asset flags and builds the
		/// grouped sample arrays. Each grouping copies the field references that exist when it is
		/// built. A grouping placed above the fetches of its members would therefore hold nulls,
		/// because reference fields start out null.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			int i = 0;

			pTexture_Board = GetPhantomTextureFromJSON("Board");
			pTexture_RRBackground = GetPhantomTextureFromJSON("RailroadBG");
			pTexture_RRPickText = GetPhantomTextureFromJSON("RRPickText");

			pTexture_RollsRemaining = GetPhantomTextureFromJSON("RollsRemaining");
			pTexture_TapToRoll = GetPhantomTextureFromJSON("TapToRoll");


			pTexture_SquareBorder = GetPhantomTextureFromJSON("BoardSquareHighlight");

			pTexture_RectangleBorder = GetPhantomTextureFromJSON("BoardRectangleHighlight");

			// The BBAward_ mapping is not in field order: Go uses 05, FreeParking 04,
			// FreeParkingExtraRoll 03, TaxRefund 01 and JustVisiting 02. Keep these pairs together
			// if the award art is renumbered.
			pTexture_SpecialAwardGo = GetPhantomTextureFromJSON("BBAward_05");
			pTexture_SpecialAwardFreeParking = GetPhantomTextureFromJSON("BBAward_04");
			pTexture_SpecialAwardFreeParkingExtraRoll = GetPhantomTextureFromJSON("BBAward_03");
			pTexture_SpecialAwardTaxRefund = GetPhantomTextureFromJSON("BBAward_01");
			pTexture_SpecialAwardJustVisiting = GetPhantomTextureFromJSON("BBAward_02");

			pTexture_LightBulbGlow = GetPhantomTextureFromJSON("LightbulbGlow");
			// The flag is set on the fetched instance at once, so any code that reads
			// pTexture_LightBulbGlow after initialization gets it with additive blending.
			pTexture_LightBulbGlow.bAdditive = true;

			pTexture_WaterWorksBG = GetPhantomTextureFromJSON("WaterWorksBG");

			pTexture_CCChanceCardBack = GetPhantomTextureFromJSON("CCChanceCardBack");
			// The key spells Comunity with a single m, as does the CCComunityCard_ tile prefix
			// below. Lookups take the string exactly as written.
			pTexture_CCCommunityCardBack = GetPhantomTextureFromJSON("CCComunityCardBack");

			pTexture_ElectricBG = GetPhantomTextureFromJSON("ElectricCompanyBG");
			
			
			// CreateStringArrayForAsset takes a prefix and a count and returns the tile name array
			// that GetPhantomTileMap consumes. The count fixes how many tiles the map holds, here
			// 101.
			pTilemap_MrMonopolyBoardAnims = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MrM_", 101));
			
			pTileMap_RRName = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("RRName_", 4));
			pTileMap_RRPrize = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("RRReveal_", 6));
			pTileMap_WWPrize = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WWPrize_", 4));
			pTileMap_PPPrize = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("PPPrize_", 4));
			// The two card maps hold different numbers of tiles: 10 for the Chance map and 6 for
			// the community map.
			pTileMap_CCChanceCard = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("CCChanceCard_", 10));
			pTileMap_CCCommunityCard = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("CCComunityCard_", 6));
			

			// The order of this list fixes the tile indices. For example, index 0 selects
			// PPColorBrown, index 4 selects PPColorRed and index 8 selects PPColorGrey. Reordering
			// the list changes which colour any stored index shows.
			string[] ppColorTileNameArray = new string[]{"PPColorBrown", "PPColorLightBlue", "PPColorMagenta", "PPColorOrange", "PPColorRed", 
				"PPColorYellow", "PPColorGreen",  "PPColorDarkBlue", "PPColorGrey"};

			pTileMap_PPColors = GetPhantomTileMap(ppColorTileNameArray);

			pTilemap_ElectricWheel = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ECWheel_", 3));
			pTilemap_ElectricDoggy = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ScottyTrot_", 10));
			// Each wrapper receives its plain tile map twice, along with 15.0f and true. The
			// integer arguments 2 and 9 line up with the frame counts 3 and 10 minus one. If a
			// frame count changes, check these integer arguments as well.
			pAnimTilemap_ElectricWheel = new AnimatingTileMap(pTilemap_ElectricWheel, pTilemap_ElectricWheel, 0, 0, 2, 15.0f, true, 0.0f, 2, 0);
			pAnimTilemap_ElectricDoggy = new AnimatingTileMap(pTilemap_ElectricDoggy, pTilemap_ElectricDoggy, 0, 0, 9, 15.0f, true, 0.0f, 9, 0);
			// The flip map uses 27 ScottyFlip_ tiles and is stored without an AnimatingTileMap
			// wrapper.
			pTilemap_ElectricDoggyFlip = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ScottyFlip_", 27));

			// Index order is Left, Middle, Right, matching the registration order in
			// InitAssetConfigs.
			aeComp_WWGrey[0] = GetAeComposition("WWGreyLeftAECompData");
			aeComp_WWGrey[1] = GetAeComposition("WWGreyMiddleAECompData");
			aeComp_WWGrey[2] = GetAeComposition("WWGreyRightAECompData");

			aeComp_WWIntro = GetAeComposition("WWIntroAECompData");
			// SetLoopFlag(true) is applied right after fetching to six compositions: WWIntro,
			// WWMrMBlink, CCCardIdle, RRSparkle, PPLoop and ElectricIntro. Every other composition
			// keeps whatever loop state GetAeComposition returns.
			aeComp_WWIntro.SetLoopFlag(true);
			aeComp_WWMrMBlink = GetAeComposition("WWMrMBlinkAECompData");
			aeComp_WWMrMBlink.SetLoopFlag(true);
			aeComp_WWMrMTurnToLook = GetAeComposition("WWMrMTurnToLookAECompData");
			aeComp_WWNumbersFall = GetAeComposition("WWNumbersFallAECompData");

			aeComp_WWSelect[0] = GetAeComposition("WWSelectLeftAECompData");
			aeComp_WWSelect[1] = GetAeComposition("WWSelectMiddleAECompData");
			aeComp_WWSelect[2] = GetAeComposition("WWSelectRightAECompData");



			// Of the five card compositions, only the idle one is set to loop.
			aeComp_CCCardEnter = GetAeComposition("CCCardEnterAECompData");
			aeComp_CCCardIdle = GetAeComposition("CCCardIdleAECompData");
			aeComp_CCCardIdle.SetLoopFlag(true);
			aeComp_CCCardLoser = GetAeComposition("CCCardLoserAECompData");
			aeComp_CCCardReveal = GetAeComposition("CCCardRevealAECompData");
			aeComp_CCCardWinner = GetAeComposition("CCCardWinnerAECompData");

			aeComp_GoToJail = GetAeComposition("GoToJailAECompData");

			aeComp_SpecialAward = GetAeComposition("SpecialAwardsAECompData");

			aeComp_RRPrize = GetAeComposition("RRPrizeAECompData");
			aeComp_RRSparkle = GetAeComposition("RRSparkleAECompData");
			aeComp_RRSparkle.SetLoopFlag(true);

			aeComp_PPReveal = GetAeComposition("PPCardRevealAECompData");
			aeComp_PPLoop = GetAeComposition("PPCardLoopAECompData");
			aeComp_PPLoop.SetLoopFlag(true);

			// Only the intro of the pair is looped, and the end composition is left as fetched.
			aeComp_ElectricIntro = GetAeComposition("ECIntroAECompData");
			aeComp_ElectricIntro.SetLoopFlag(true);
			aeComp_ElectricEnd = GetAeComposition("ECEndAECompData");

			pSample_ATBChanceCCCardAppear = GetPhantomSample("ATBChanceCCCardAppear");
			pSample_ATBChanceCCCardPickReveal = GetPhantomSample("ATBChanceCCCardPickReveal");
			pSample_ATBDiceHitBoard1 = GetPhantomSample("ATBDiceHitBoard1");
			pSample_ATBDiceRollStart1 = GetPhantomSample("ATBDiceRollStart1");
			pSample_ATBElectricalBuzz1 = GetPhantomSample("ATBElectricalBuzz1");
			pSample_ATBElectricalBuzz2 = GetPhantomSample("ATBElectricalBuzz2");
			pSample_ATBElectricalStart = GetPhantomSample("ATBElectricalStart");
			pSample_ATBElectricCreditDing1 = GetPhantomSample("ATBElectricCreditDing1");
			pSample_ATBElectricCreditDing2 = GetPhantomSample("ATBElectricCreditDing2");
			pSample_ATBElectricCreditDing3 = GetPhantomSample("ATBElectricCreditDing3");
			pSample_ATBElectricCreditDing4 = GetPhantomSample("ATBElectricCreditDing4");
			pSample_ATBElectricCreditDing5 = GetPhantomSample("ATBElectricCreditDing5");

			// Built after all five ding fetches, so index 0 is Ding1 and index 4 is Ding5. Moving
			// this above any of those fetches would leave a null slot.
			pSamples_DingArray = new PhantomSample[]{pSample_ATBElectricCreditDing1,pSample_ATBElectricCreditDing2,pSample_ATBElectricCreditDing3,
				pSample_ATBElectricCreditDing4,pSample_ATBElectricCreditDing5};

			pSample_ATBElectricCreditZap1 = GetPhantomSample("ATBElectricCreditZap1");
			pSample_ATBElectricCreditZap2 = GetPhantomSample("ATBElectricCreditZap2");
			pSample_ATBElectricCreditZap3 = GetPhantomSample("ATBElectricCreditZap3");
			pSample_ATBElectricCreditZap4 = GetPhantomSample("ATBElectricCreditZap4");
			pSample_ATBElectricCreditZap5 = GetPhantomSample("ATBElectricCreditZap5");
			pSample_ATBElectricCreditZap6 = GetPhantomSample("ATBElectricCreditZap6");
			pSample_ATBElectricCreditZap7 = GetPhantomSample("ATBElectricCreditZap7");
			pSample_ATBElectricCreditZap8 = GetPhantomSample("ATBElectricCreditZap8");
			pSample_ATBElectricCreditZap9 = GetPhantomSample("ATBElectricCreditZap9");
			pSample_ATBElectricCreditZap10 = GetPhantomSample("ATBElectricCreditZap10");
			// Built after all ten zap fetches. For example, index 2 holds Zap3.
			pSamples_ZapArray = new PhantomSample[] {pSample_ATBElectricCreditZap1,pSample_ATBElectricCreditZap2,pSample_ATBElectricCreditZap3,
				pSample_ATBElectricCreditZap4,pSample_ATBElectricCreditZap5,pSample_ATBElectricCreditZap6,pSample_ATBElectricCreditZap7,
				pSample_ATBElectricCreditZap8,pSample_ATBElectricCreditZap9,pSample_ATBElectricCreditZap10};

			pSample_ATBPropertyCardAppear = GetPhantomSample("ATBPropertyCardAppear");
			pSample_ATBPropertyCardReveal = GetPhantomSample("ATBPropertyCardReveal");
			pSample_ATBTrainAppear = GetPhantomSample("ATBTrainAppear");
			pSample_ATBTrainPick = GetPhantomSample("ATBTrainPick");
			pSample_ATBWaterPour = GetPhantomSample("ATBWaterPour");
			pSample_ATBWaterWheelTurn = GetPhantomSample("ATBWaterWheelTurn");
			// The loop music is fetched under its registration key, not under the _LOOP second
			// argument.
			pSample_EM_AroundTheBoardMusic = GetPhantomSample("EM_AroundTheBoardMusic");
			pSample_EM_AroundTheBoardMusicIntro = GetPhantomSample("EM_AroundTheBoardMusic_INTRO");
			pSample_EM_AroundTheBoardMusicEnd = GetPhantomSample("EM_AroundTheBoardMusicEnd");
			pSample_en_US_AroundTheBoard = GetPhantomSample("en_US_AroundTheBoard");
			pSample_en_US_ATB_AdvanceToRR = GetPhantomSample("en_US_ATB_AdvanceToRR");
			pSample_en_US_ATB_AdvanceToUtility2 = GetPhantomSample("en_US_ATB_AdvanceToUtility2");
			pSample_en_US_ATB_Boardwalk1 = GetPhantomSample("en_US_ATB_Boardwalk1");
			pSample_en_US_ATB_Boardwalk2 = GetPhantomSample("en_US_ATB_Boardwalk2");
			pSample_en_US_ATB_Chance = GetPhantomSample("en_US_ATB_Chance");
			pSample_en_US_ATB_CommunityChest = GetPhantomSample("en_US_ATB_CommunityChest");
			pSample_en_US_ATB_DiceRoll10_1 = GetPhantomSample("en_US_ATB_DiceRoll10_1");
			pSample_en_US_ATB_DiceRoll11_3 = GetPhantomSample("en_US_ATB_DiceRoll11_3");
			pSample_en_US_ATB_DiceRoll12_1 = GetPhantomSample("en_US_ATB_DiceRoll12_1");
			pSample_en_US_ATB_DiceRoll2_1 = GetPhantomSample("en_US_ATB_DiceRoll2_1");
			pSample_en_US_ATB_DiceRoll3_2 = GetPhantomSample("en_US_ATB_DiceRoll3_2");
			pSample_en_US_ATB_DiceRoll4_1 = GetPhantomSample("en_US_ATB_DiceRoll4_1");
			pSample_en_US_ATB_DiceRoll5_3 = GetPhantomSample("en_US_ATB_DiceRoll5_3");
			pSample_en_US_ATB_DiceRoll6_3 = GetPhantomSample("en_US_ATB_DiceRoll6_3");
			pSample_en_US_ATB_DiceRoll7_1 = GetPhantomSample("en_US_ATB_DiceRoll7_1");
			pSample_en_US_ATB_DiceRoll8_3 = GetPhantomSample("en_US_ATB_DiceRoll8_3");
			pSample_en_US_ATB_DiceRoll9_1 = GetPhantomSample("en_US_ATB_DiceRoll9_1");
			// This call must stay after the eleven DiceRoll fetches above.
			// SetUpDiceRollSampleArray copies the field values at the moment it runs, so a fetch
			// moved below this call would leave a null entry in pSamples_DiceRolls.
			SetUpDiceRollSampleArray();
			pSample_en_US_ATB_ElectricCompany = GetPhantomSample("en_US_ATB_ElectricCompany");
			pSample_en_US_ATB_ExtraRoll1 = GetPhantomSample("en_US_ATB_ExtraRoll1");
			pSample_en_US_ATB_ExtraRoll3 = GetPhantomSample("en_US_ATB_ExtraRoll3");
			pSample_en_US_ATB_FreeParking = GetPhantomSample("en_US_ATB_FreeParking");
			pSample_en_US_ATB_Go1 = GetPhantomSample("en_US_ATB_Go1");
			pSample_en_US_ATB_GoodLuck = GetPhantomSample("en_US_ATB_GoodLuck");
			pSample_en_US_ATB_GoToJail2 = GetPhantomSample("en_US_ATB_GoToJail2");
			pSample_en_US_ATB_GoToJail3 = GetPhantomSample("en_US_ATB_GoToJail3");
			pSample_en_US_ATB_JustVisiting = GetPhantomSample("en_US_ATB_JustVisiting");
			pSample_en_US_ATB_KeepRolling1 = GetPhantomSample("en_US_ATB_KeepRolling1");
			pSample_en_US_ATB_KeepRolling3 = GetPhantomSample("en_US_ATB_KeepRolling3");

			// Built only after both KeepRolling fetches, in order 1 then 3.
			pSamples_VOKeepRolling = new PhantomSample[]{pSample_en_US_ATB_KeepRolling1,pSample_en_US_ATB_KeepRolling3};

			pSample_en_US_ATB_LastRoll1 = GetPhantomSample("en_US_ATB_LastRoll1");
			pSample_en_US_ATB_LastRoll2 = GetPhantomSample("en_US_ATB_LastRoll2");


			// Built after both LastRoll fetches, in order 1 then 2.
			pSamples_VOLastRoll = new PhantomSample[]{pSample_en_US_ATB_LastRoll1,pSample_en_US_ATB_LastRoll2};

			pSample_en_US_ATB_MultiplierPickAgain = GetPhantomSample("en_US_ATB_MultiplierPickAgain");
			pSample_en_US_ATB_MultiplierPickAgain10x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain10x_1");
			pSample_en_US_ATB_MultiplierPickAgain12x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain12x_1");
			pSample_en_US_ATB_MultiplierPickAgain16x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain16x_1");
			pSample_en_US_ATB_MultiplierPickAgain20x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain20x_1");
			pSample_en_US_ATB_MultiplierPickAgain4x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain4x_1");
			pSample_en_US_ATB_MultiplierPickAgain6x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain6x_1");
			pSample_en_US_ATB_MultiplierPickAgain8x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain8x_1");
			pSample_en_US_ATB_MultiplierPickAgain9x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain9x_1");
			pSample_en_US_ATB_PickACard1 = GetPhantomSample("en_US_ATB_PickACard1");
			pSample_en_US_ATB_PickACard2 = GetPhantomSample("en_US_ATB_PickACard2");
			pSample_en_US_ATB_PickACard3 = GetPhantomSample("en_US_ATB_PickACard3");
			pSample_en_US_ATB_PressButtonToRoll = GetPhantomSample("en_US_ATB_PressButtonToRoll");
			pSample_en_US_ATB_Railroad = GetPhantomSample("en_US_ATB_Railroad");
			pSample_en_US_ATB_RailroadPickOne1 = GetPhantomSample("en_US_ATB_RailroadPickOne1");
			pSample_en_US_ATB_TaxRefund = GetPhantomSample("en_US_ATB_TaxRefund");
			pSample_en_US_ATB_TaxRefundIncome = GetPhantomSample("en_US_ATB_TaxRefundIncome");
			pSample_en_US_ATB_TaxRefundLuxury = GetPhantomSample("en_US_ATB_TaxRefundLuxury");
			pSample_en_US_ATB_WaterWorks = GetPhantomSample("en_US_ATB_WaterWorks");
			pSample_en_US_ATB_WaterWorksPickAWheel1 = GetPhantomSample("en_US_ATB_WaterWorksPickAWheel1");
			pSample_en_US_ATB_WonAllCards1 = GetPhantomSample("en_US_ATB_WonAllCards1");
			pSample_en_US_ATB_WonAllCards3 = GetPhantomSample("en_US_ATB_WonAllCards3");
			
			// The fetch loops rebuild the same key strings as InitAssetConfigs. DiceHold and
			// DiceHighlight use 0-based suffixes, while LeftDice_, RightDice_, RRSparkle_ and the
			// chaser prefixes use 1-based suffixes. Each loop writes the slot at index i, so slot
			// 0 of pParts_LeftDiceRolls holds LeftDice_1.
			for (i = 0; i < pParts_DiceHold.Length; ++i)
			{
				pParts_DiceHold[i] = GetNewParticleSystem("DiceHold" + i.ToString());
				pParts_DiceHighlight[i] = GetNewParticleSystem("DiceHighlight" + i.ToString());
			}
			
			for (i = 0; i < pParts_LeftDiceRolls.Length; ++i)
			{
				pParts_LeftDiceRolls[i] = GetNewParticleSystem("LeftDice_" + (i+1).ToString());
				pParts_RightDiceRolls[i] = GetNewParticleSystem("RightDice_" + (i+1).ToString());
			}
			
			for (i = 0; i < pParts_RRSparkle.Length; ++i)
			{
				pParts_RRSparkle[i] = GetNewParticleSystem("RRSparkle_" + (i + 1).ToString());
			}

			for (i = 0; i < pParts_CCChaserLightsOneWinner.Length; ++i)
			{
				pParts_CCChaserLightsOneWinner[i] = GetNewParticleSystem("CCCardHighlightOneWinner_" + (i + 1).ToString());
			}
			for (i = 0; i < pParts_CCChaserLightsTwoWinner.Length; ++i)
			{
				pParts_CCChaserLightsTwoWinner[i] = GetNewParticleSystem("CCCardHighlightTwoWinner_" + (i + 1).ToString());
			}
			for (i = 0; i < pParts_CCChaserLightsOneLoser.Length; ++i)
			{
				pParts_CCChaserLightsOneLoser[i] = GetNewParticleSystem("CCCardHighlightOneLoser_" + (i + 1).ToString());
			}
			for (i = 0; i < pParts_CCChaserLightsTwoLoser.Length; ++i)
			{
				pParts_CCChaserLightsTwoLoser[i] = GetNewParticleSystem("CCCardHighlightTwoLoser_" + (i + 1).ToString());
			}

			// This overwrites the instance created by the field initializer with the fetched
			// faucet system.
			pPart_WWWaterFaucet = GetNewParticleSystem("WaterFaucet");
		}

		/// <summary>
		/// Builds an eleven-entry jagged array in ascending order of the number after DiceRoll in
		/// each sample name, 2 through 12. Entry k therefore holds the sample whose number is k +
		/// 2: entry 0 is DiceRoll2_1, entry 5 is DiceRoll7_1 and entry 10 is DiceRoll12_1. Each
		/// inner array holds exactly one sample. This order differs from the field declaration
		/// order, which lists 10, 11 and 12 before 2.
		/// </summary>
		private void SetUpDiceRollSampleArray()
		{
			pSamples_DiceRolls = new PhantomSample[][]{new PhantomSample[] {pSample_en_US_ATB_DiceRoll2_1},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll3_2},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll4_1},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll5_3},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll6_3},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll7_1},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll8_3},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll9_1},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll10_1},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll11_3},
				new PhantomSample[] {pSample_en_US_ATB_DiceRoll12_1}};
		}

		/// <summary>
		/// Inside the AbleToUnload guard, this unloads every particle system and sets each slot or
		/// field to null, then unloads every sample field without clearing it. Only particle
		/// systems and samples are released in this method. The grouped sample arrays share their
		/// instances with the individual fields, so they are released through those fields rather
		/// than separately.
		/// </summary>
		public override void Unload()
		{
			if (AbleToUnload())
			{
				int i;
				// Each element is called without a null check, so this relies on InitializeAssets
				// having filled every slot. The left-dice Length also bounds the right-dice array.
				for (i = 0; i < pParts_LeftDiceRolls.Length; ++i)
				{
					pParts_LeftDiceRolls[i].Unload();
					// Setting the slot to null after Unload drops the reference this map held to
					// the released system.
					pParts_LeftDiceRolls[i] = null;
					pParts_RightDiceRolls[i].Unload();
					pParts_RightDiceRolls[i] = null;
				}
				
				for (i = 0; i < pParts_RRSparkle.Length; ++i)
				{
					pParts_RRSparkle[i].Unload();
					pParts_RRSparkle[i] = null;
				}

				for (i = 0; i < pParts_CCChaserLightsOneWinner.Length; ++i)
				{
					pParts_CCChaserLightsOneWinner[i].Unload();
					pParts_CCChaserLightsOneWinner[i] = null;
				}
				for (i = 0; i < pParts_CCChaserLightsTwoWinner.Length; ++i)
				{
					pParts_CCChaserLightsTwoWinner[i].Unload();
					pParts_CCChaserLightsTwoWinner[i] = null;
				}
				for (i = 0; i < pParts_CCChaserLightsOneLoser.Length; ++i)
				{
					pParts_CCChaserLightsOneLoser[i].Unload();
					pParts_CCChaserLightsOneLoser[i] = null;
				}
				for (i = 0; i < pParts_CCChaserLightsTwoLoser.Length; ++i)
				{
					pParts_CCChaserLightsTwoLoser[i].Unload();
					pParts_CCChaserLightsTwoLoser[i] = null;
				}

				// The faucet field is unloaded and set to null, just like the array slots.
				pPart_WWWaterFaucet.Unload();
				pPart_WWWaterFaucet = null;
				
				// The hold loop also releases the highlight systems, bounded by
				// pParts_DiceHold.Length, just as in registration and fetching.
				for (i = 0; i < pParts_DiceHold.Length; ++i)
				{
					pParts_DiceHold[i].Unload();
					pParts_DiceHold[i] = null;
					pParts_DiceHighlight[i].Unload();
					pParts_DiceHighlight[i] = null;
				}

				// Samples are unloaded but their fields keep their references. pSamples_DiceRolls
				// and the ding, zap, KeepRolling and LastRoll arrays point at these same
				// instances.
				pSample_ATBChanceCCCardAppear.Unload();
				pSample_ATBChanceCCCardPickReveal.Unload();
				pSample_ATBDiceHitBoard1.Unload();
				pSample_ATBDiceRollStart1.Unload();
				pSample_ATBElectricalBuzz1.Unload();
				pSample_ATBElectricalBuzz2.Unload();
				pSample_ATBElectricalStart.Unload();
				pSample_ATBElectricCreditDing1.Unload();
				pSample_ATBElectricCreditDing2.Unload();
				pSample_ATBElectricCreditDing3.Unload();
				pSample_ATBElectricCreditDing4.Unload();
				pSample_ATBElectricCreditDing5.Unload();
				pSample_ATBElectricCreditZap1.Unload();
				pSample_ATBElectricCreditZap2.Unload();
				pSample_ATBElectricCreditZap3.Unload();
				pSample_ATBElectricCreditZap4.Unload();
				pSample_ATBElectricCreditZap5.Unload();
				pSample_ATBElectricCreditZap6.Unload();
				pSample_ATBElectricCreditZap7.Unload();
				pSample_ATBElectricCreditZap8.Unload();
				pSample_ATBElectricCreditZap9.Unload();
				pSample_ATBElectricCreditZap10.Unload();
				pSample_ATBPropertyCardAppear.Unload();
				pSample_ATBPropertyCardReveal.Unload();
				pSample_ATBTrainAppear.Unload();
				pSample_ATBTrainPick.Unload();
				pSample_ATBWaterPour.Unload();
				pSample_ATBWaterWheelTurn.Unload();
				pSample_EM_AroundTheBoardMusic.Unload();
				pSample_EM_AroundTheBoardMusicIntro.Unload();
				pSample_EM_AroundTheBoardMusicEnd.Unload();
				pSample_en_US_AroundTheBoard.Unload();
				pSample_en_US_ATB_AdvanceToRR.Unload();
				pSample_en_US_ATB_AdvanceToUtility2.Unload();
				pSample_en_US_ATB_Boardwalk1.Unload();
				pSample_en_US_ATB_Boardwalk2.Unload();
				pSample_en_US_ATB_Chance.Unload();
				pSample_en_US_ATB_CommunityChest.Unload();
				pSample_en_US_ATB_DiceRoll10_1.Unload();
				pSample_en_US_ATB_DiceRoll11_3.Unload();
				pSample_en_US_ATB_DiceRoll12_1.Unload();
				pSample_en_US_ATB_DiceRoll2_1.Unload();
				pSample_en_US_ATB_DiceRoll3_2.Unload();
				pSample_en_US_ATB_DiceRoll4_1.Unload();
				pSample_en_US_ATB_DiceRoll5_3.Unload();
				pSample_en_US_ATB_DiceRoll6_3.Unload();
				pSample_en_US_ATB_DiceRoll7_1.Unload();
				pSample_en_US_ATB_DiceRoll8_3.Unload();
				pSample_en_US_ATB_DiceRoll9_1.Unload();
				pSample_en_US_ATB_ElectricCompany.Unload();
				pSample_en_US_ATB_ExtraRoll1.Unload();
				pSample_en_US_ATB_ExtraRoll3.Unload();
				pSample_en_US_ATB_FreeParking.Unload();
				pSample_en_US_ATB_Go1.Unload();
				pSample_en_US_ATB_GoodLuck.Unload();
				pSample_en_US_ATB_GoToJail2.Unload();
				pSample_en_US_ATB_GoToJail3.Unload();
				pSample_en_US_ATB_JustVisiting.Unload();
				pSample_en_US_ATB_KeepRolling1.Unload();
				pSample_en_US_ATB_KeepRolling3.Unload();
				pSample_en_US_ATB_LastRoll1.Unload();
				pSample_en_US_ATB_LastRoll2.Unload();
				pSample_en_US_ATB_MultiplierPickAgain.Unload();
				pSample_en_US_ATB_MultiplierPickAgain10x_1.Unload();
				pSample_en_US_ATB_MultiplierPickAgain12x_1.Unload();
				pSample_en_US_ATB_MultiplierPickAgain16x_1.Unload();
				pSample_en_US_ATB_MultiplierPickAgain20x_1.Unload();
				pSample_en_US_ATB_MultiplierPickAgain4x_1.Unload();
				pSample_en_US_ATB_MultiplierPickAgain6x_1.Unload();
				pSample_en_US_ATB_MultiplierPickAgain8x_1.Unload();
				pSample_en_US_ATB_MultiplierPickAgain9x_1.Unload();
				pSample_en_US_ATB_PickACard1.Unload();
				pSample_en_US_ATB_PickACard2.Unload();
				pSample_en_US_ATB_PickACard3.Unload();
				pSample_en_US_ATB_PressButtonToRoll.Unload();
				pSample_en_US_ATB_Railroad.Unload();
				pSample_en_US_ATB_RailroadPickOne1.Unload();
				pSample_en_US_ATB_TaxRefund.Unload();
				pSample_en_US_ATB_TaxRefundIncome.Unload();
				pSample_en_US_ATB_TaxRefundLuxury.Unload();
				pSample_en_US_ATB_WaterWorks.Unload();
				pSample_en_US_ATB_WaterWorksPickAWheel1.Unload();
				pSample_en_US_ATB_WonAllCards1.Unload();
				pSample_en_US_ATB_WonAllCards3.Unload();
			}

			// This call sits outside the guard, so base.Unload runs on every call even when
			// AbleToUnload returns false.
			base.Unload();
		}

	}
}
