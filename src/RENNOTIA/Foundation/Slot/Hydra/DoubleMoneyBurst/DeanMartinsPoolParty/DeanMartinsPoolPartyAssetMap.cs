/*
 * Registers the files of one slot game's asset bundle and then resolves them into typed public
 * fields that the rest of the game reads. InitAssetConfigs describes the bundle
 * "DeanMartinsPoolParty.unity3d": counted groups of JSON files, audio clips under lookup keys, and
 * two text files. InitializeAssets then fetches each asset by those keys or by entry names, builds
 * tile maps from name lists, wraps them in AnimatingTileMap objects, and fills per-slot symbol
 * tables for base and free spins. Every key used in InitializeAssets has to match a name
 * registered in InitAssetConfigs exactly, spelling included.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty
{
	/// <summary>
	/// Each asset is a public field. Until InitializeAssets runs, the single fields and the two
	/// AnimatingTileMap tables are null, and the pre-sized arrays hold only null elements.
	/// </summary>
	public class DeanMartinsPoolPartyAssetMap : AssetMap
	{
		/// <summary>
		/// The sizes eight and four match the loops in InitializeAssets, which replaces both arrays
		/// with new ones of the same size before filling them.
		/// </summary>
		public PhantomTexture[] pTextures_HelpPages = new PhantomTexture[8];
		public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
		public PhantomTexture pTexture_BaseReelFrame;
		public PhantomTexture pTexture_BigWinTally;
		public PhantomTexture pTexture_BigWinGraphic;
		public PhantomTexture pTexture_BankRollMeter;
		public PhantomTexture pTexture_BurstLinesBottom;
		public PhantomTexture pTexture_BurstLinesTop;
		public PhantomTexture pTexture_FSCashBankroll;
		public PhantomTexture pTexture_FSCreditsBankroll;
		public PhantomTexture pTexture_FSReelFrame;
		public PhantomTexture pTexture_FSTeethBottom;
		public PhantomTexture pTexture_FSTeethTop;
		public PhantomTexture pTexture_FSSpinsLeft;
		public PhantomTexture pTexture_FSTotalBet;
		public PhantomTexture pTexture_TotalBetMeter;
		public PhantomTexture pTexture_TransitionBackgroundBonus;
		public PhantomTexture pTexture_TeethBottom;
		public PhantomTexture pTexture_TeethTop;
		public PhantomTexture pTexture_Win;
		public PhantomTileMap pTileMap_MainStaticSymbols;
		public PhantomTileMap pTileMap_BigTopMainStaticSymbols;
		public PhantomTileMap pTileMap_BigBotMainStaticSymbols;
		public PhantomTileMap pTileMap_FreeStaticSymbols;
		public PhantomTileMap pTileMap_BigTopFreeStaticSymbols;
		public PhantomTileMap pTileMap_BigBotFreeStaticSymbols;
		public PhantomTileMap pTileMap_Anticipation;
		public PhantomTileMap pTileMap_BigWinTally;
		public PhantomTileMap pTileMap_BonusAnim;
		public PhantomTileMap pTileMap_BonuHitAnim;
		public PhantomTileMap pTileMap_DeansHeadAnim;
		public PhantomTileMap pTileMap_DeanSymbols;
		public PhantomTileMap pTileMap_Foot;
		public PhantomTileMap pTileMap_Infotext;
		public PhantomTileMap pTileMap_Snap;
		public PhantomTileMap pTileMap_SymbolAnticipation;
		public PhantomTileMap pTileMap_TransitionBackground;
		public PhantomTileMap pTileMap_WildAnim;
		/// <summary>
		/// Indexed by slot, 38 in all. Slot 0 is the animated wild and slot 1 the Dean tile. Slots
		/// 2 to 11 use the static tile of the same index. Slots 12 to 23 use BigTop tiles 0 to 11,
		/// and slots 24 to 35 use BigBot tiles 0 to 11. Slot 36 is the animated bonus and slot 37
		/// is static tile 0, Wild. pAnimTilemap_Free uses the same layout with the free-spin maps.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTilemap_Free;
		public AnimatingTileMap pAnimTilemap_BigWinTally;
		public AnimatingTileMap pAnimTilemap_DeansHead;
		public AnimatingTileMap pAnimTilemap_Foot;
		public AnimatingTileMap pAnimTilemap_Snap;
		public PhantomFont pFont_MessageBarFont;
		public PhantomFont pFont_MessageFont;
		public PhantomFont pFont_MeterFont;
		public PhantomFont pFont_WinFont;
		/// <summary>
		/// The sizes 17 and 19 are set only here. InitializeAssets writes indices 0 to 16 and 0 to
		/// 18 straight into these arrays, so a longer table needs a larger size here too, or the
		/// extra write throws IndexOutOfRangeException.
		/// </summary>
		public PhantomSample[] pSample_BaseSpinStingers = new PhantomSample[17];
		public PhantomSample[] pSample_FreeSpinStingers = new PhantomSample[19];
		public PhantomSample pSample_BBDBangupLoop;
		public PhantomSample pSample_BBDBangupStingerAb;
		public PhantomSample pSample_BBDBangupStingerBb;
		public PhantomSample pSample_BBDBangupStingerEb;
		public PhantomSample pSample_BBDLoop;
		public PhantomSample pSample_Pool_Party_Anticipation;
		public PhantomSample pSample_Pool_Party_Bonus_Trigger;
		public PhantomSample pSample_Pool_Party_Bonus_Trigger3;
		public PhantomSample pSample_Pool_Party1;
		public PhantomSample pSample_Pool_Party1_Bangups;
		public MathLoader ml_DeanMartinsPoolParty;
		public CoordLoader cl_DeanMartinsPoolParty;

		/// <summary>
		/// Only forwards the atlas to AssetMap; nothing else is set up here, and the fields are
		/// filled later by InitializeAssets.
		/// </summary>
		public DeanMartinsPoolPartyAssetMap(Atlas atlas):base(atlas)
		{

		}

		/// <summary>
		/// Runs the base version before appending its own config, so this game's config comes after
		/// whatever the base adds to assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			AssetConfig config = new AssetConfig("DeanMartinsPoolParty.unity3d");

			// The third argument is a count per group: 5 for Alpha, 10 for NonAlpha and 1 for
			// Fonts.
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 5);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 10);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Fonts", 1);
			// Each audio entry pairs a lookup key (first argument) with the file name in the
			// bundle (second argument). GetPhantomSample in InitializeAssets is passed the key,
			// never the file name.
			config.AddFileToLoad( new AssetData("SND_BBDBangupLoop", "BBDBangupLoop", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_BBDBangupStingerAb", "BBDBangupStingerAb", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_BBDBangupStingerBb", "BBDBangupStingerBb", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_BBDBangupStingerEb", "BBDBangupStingerEb", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_BBDLoop", "BBDLoop", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_Pool_Party_Anticipation", "Pool_Party_Anticipation", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_Pool_Party_Bonus_Trigger", "Pool_Party_Bonus_Trigger", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_Pool_Party_Bonus_Trigger3", "Pool_Party_Bonus_Trigger3", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_Pool_Party1", "Pool_Party1", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_Pool_Party1_Bangups", "Pool_Party1_Bangups", AssetType.Audio));
			// These file names contain '#' for the sharp notes, so their keys spell the sharp out
			// as CSharp and DSharp. The stinger tables in InitializeAssets use those keys, and the
			// natural C clip has its own key on the next line.
			config.AddFileToLoad( new AssetData("SND_Pool_Party1_Bangups_End_CSharp", "Pool_Party1_Bangups_End_C#", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_Pool_Party1_Bangups_End_C", "Pool_Party1_Bangups_End_C", AssetType.Audio));
			config.AddFileToLoad( new AssetData("SND_Pool_Party1_Bangups_End_DSharp", "Pool_Party1_Bangups_End_D#", AssetType.Audio));
			// Text entries are registered under one name each, and the two loaders at the end of
			// InitializeAssets pass those exact strings back.
			config.AddFileToLoad( new AssetData("DeanMartinsPoolParty96Percent", AssetType.Text));
			config.AddFileToLoad( new AssetData("DeanMartinPoolPartyUnityScreenCoords", AssetType.Text));
			// Until this line runs, the config is only a local object and is absent from
			// assetConfigs.
			assetConfigs.Add(config);
		}

		/// <summary>
		/// The order of steps matters. Plain textures come first, then tile maps built from the
		/// name lists. Next come the AnimatingTileMap objects, which take those tile maps and call
		/// pTileMap_BonusAnim.GetNumFrames(), so the tile maps must already be set. Fonts, samples
		/// and the two loaders come last.
		/// </summary>
		protected override void InitializeAssets()
		{
			pTextures_HelpPages = new PhantomTexture[8];
			for(int i = 0; i < 8; i++)
			{
				// Each page name comes from AssetMapHelper.CreateAssetString with the loop index,
				// 0 to 7.
				pTextures_HelpPages[i] = GetPhantomTextureFromJSON(AssetMapHelper.CreateAssetString("Page", i));
			}

			pTextures_HelpButton = new PhantomTexture[4];
			for(int i = 0; i < 4; i++)
			{
				// Builds names by concatenation: i from 0 to 3 gives HelpButton_01 to
				// HelpButton_04. The leading zero is a literal, so this pattern only works for
				// single-digit numbers.
				pTextures_HelpButton[i] = GetPhantomTextureFromJSON("HelpButton_0"+(i+1).ToString());
			}
			
			//names dont align in art pack
			pTextures_HelpButton[1] = GetPhantomTextureFromJSON("HelpButton_03");
			// After these two overwrites, indices 0 to 3 hold HelpButton_01, _03, _02 and _04. The
			// loop's loads for indices 1 and 2 are replaced.
			pTextures_HelpButton[2] = GetPhantomTextureFromJSON("HelpButton_02");
			
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("ReelPlate");
			pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate");
			pTexture_BaseReelFrame = GetPhantomTextureFromJSON("BaseReelFrame");
			pTexture_BigWinTally = GetPhantomTextureFromJSON("BigWinTally");
			pTexture_BigWinGraphic = GetPhantomTextureFromJSON("BigWinGraphic");
			pTexture_BankRollMeter = GetPhantomTextureFromJSON("BankRollMeter");
			pTexture_BurstLinesBottom = GetPhantomTextureFromJSON("BurstLinesBottom");
			pTexture_BurstLinesTop = GetPhantomTextureFromJSON("BurstLinesTop");
			pTexture_FSCashBankroll = GetPhantomTextureFromJSON("FSCashBankroll");
			pTexture_FSCreditsBankroll = GetPhantomTextureFromJSON("FSCreditsBankroll");
			pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame");
			// Entry names don't always follow the field names. The two bottom-teeth fields load
			// FSTeeth and BSTeeth, and neither name ends in Bottom.
			pTexture_FSTeethBottom = GetPhantomTextureFromJSON("FSTeeth");
			pTexture_FSTeethTop = GetPhantomTextureFromJSON("FSTeethTop");
			pTexture_FSSpinsLeft = GetPhantomTextureFromJSON("FSSpinsLeft");
			pTexture_FSTotalBet = GetPhantomTextureFromJSON("FSTotalBet");
			pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
			pTexture_TransitionBackgroundBonus = GetPhantomTextureFromJSON("TransitionBackgroundBonus");
			pTexture_TeethBottom = GetPhantomTextureFromJSON("BSTeeth");
			pTexture_TeethTop = GetPhantomTextureFromJSON("TeethTop");
			pTexture_Win = GetPhantomTextureFromJSON("Win");


			// Index 0 is Dean, used by pAnimTilemap_Main[1], and index 1 is FSDean, used by
			// pAnimTilemap_Free[1].
			string[] DeanNames = {
				"Dean",
				"FSDean"
			};

			// Position in each symbol list is the tile index that the tables below pass as the
			// third AnimatingTileMap argument, so reordering a list changes what a slot shows. For
			// example, pAnimTilemap_Main[5] passes 5 and gets Blonde.
			string[] BaseSpinStaticNames = {
				"Wild",
				"Dean",
				"Redhead",
				"Brunette",
				"Blonde",
				"Champagne",
				"Sunglasses",
				"Duck",
				"Ace",
				"King",
				"Queen",
				"Jack",
				"Bonus"
			};
			// Uses the same thirteen positions as the base list. Each string is looked up exactly
			// as written, and several free-spin spellings differ from their base counterparts
			// (FSBlond, FSGlasses, FSSwan).
			string[] FreeSpinStaticNames = {
				"Wild",
				"FSDean",
				"FSRedhead",
				"FSBrunette",
				"FSBlond",
				"FSChampagne",
				"FSGlasses",
				"FSSwan",
				"FSAce",
				"FSKing",
				"FSQueen",
				"FSJack",
				"Bonus"
			};
			
			// A names feed the BigTop tile maps and B names feed the BigBot ones. The lists line
			// up by index, so tile i of each list serves table slots 12+i and 24+i.
			string[] BigTopStaticFreeNames = {
				"JumboWildA",
				"FSJumboDeanA",
				"FSJumboRedheadA",
				"FSJumboBrunetteA",
				"FSJumboBlondeA",
				"FSJumboChampagneA",
				"FSJumboSunglassesA",
				"FSJumboDuckA",
				"FSJumboAceA",
				"FSJumboKingA",
				"FSJumboQueenA",
				"FSJumboJackA",
				"Bonus"
			};
			string[] BigBotStaticFreeNames = {
				"JumboWildB",
				"FSJumboDeanB",
				"FSJumboRedheadB",
				"FSJumboBrunetteB",
				"FSJumboBlondB",
				"FSJumboChampagneB",
				"FSJumboSunglassesB",
				"FSJumboDuckB",
				"FSJumboAceB",
				"FSJumboKingB",
				"FSJumboQueenB",
				"FSJumboJackB",
				"Bonus"
			};
			// The base jumbo lists hold the same strings as the free ones, so the Main and Free
			// BigTop maps resolve the same images, and so do the two BigBot maps. Editing only one
			// list makes base and free spins show different jumbo art.
			string[] BigTopStaticBaseNames = {
				"JumboWildA",
				"FSJumboDeanA",
				"FSJumboRedheadA",
				"FSJumboBrunetteA",
				"FSJumboBlondeA",
				"FSJumboChampagneA",
				"FSJumboSunglassesA",
				"FSJumboDuckA",
				"FSJumboAceA",
				"FSJumboKingA",
				"FSJumboQueenA",
				"FSJumboJackA",
				"Bonus"
			};
			string[] BigBotStaticBaseNames = {
				"JumboWildB",
				"FSJumboDeanB",
				"FSJumboRedheadB",
				"FSJumboBrunetteB",
				"FSJumboBlondB",
				"FSJumboChampagneB",
				"FSJumboSunglassesB",
				"FSJumboDuckB",
				"FSJumboAceB",
				"FSJumboKingB",
				"FSJumboQueenB",
				"FSJumboJackB",
				"Bonus"
			};
			
			// A repeated name gives the same image to consecutive tile indices: Snap_01 fills
			// indices 0 to 2 and Snap_02 fills index 3. An animation stepping through the indices
			// at a fixed rate therefore lingers on Snap_01.
			string[] SnapNames = {
				"Snap_01",
				"Snap_01",
				"Snap_01",
				"Snap_02"
			};
			
			// Foot_01 sits at indices 0 and 1 and Foot_03 at indices 2 and 3.
			string[] FootNames = 
			{
				"Foot_01",
				"Foot_01",
				"Foot_03",
				"Foot_03"
			};
			
			
			// There are 28 entries: _01 at 0 to 7, _02 at 8, _03 at 9 to 16, _04 at 17 to 26 and
			// _05 at 27. pAnimTilemap_DeansHead is built with 0 and 14, which fall in the _01 and
			// _03 runs.
			string[] DeansHeadNames = 
			{
				"DeansHeadAnim_01",
				"DeansHeadAnim_01",
				"DeansHeadAnim_01",
				"DeansHeadAnim_01",
				"DeansHeadAnim_01",
				"DeansHeadAnim_01",
				"DeansHeadAnim_01",
				"DeansHeadAnim_01",
				"DeansHeadAnim_02",
				"DeansHeadAnim_03",
				"DeansHeadAnim_03",
				"DeansHeadAnim_03",
				"DeansHeadAnim_03",
				"DeansHeadAnim_03",
				"DeansHeadAnim_03",
				"DeansHeadAnim_03",
				"DeansHeadAnim_03",
				"DeansHeadAnim_04",
				"DeansHeadAnim_04",
				"DeansHeadAnim_04",
				"DeansHeadAnim_04",
				"DeansHeadAnim_04",
				"DeansHeadAnim_04",
				"DeansHeadAnim_04",
				"DeansHeadAnim_04",
				"DeansHeadAnim_04",
				"DeansHeadAnim_04",
				"DeansHeadAnim_05"
			};


			// The AnimatingTileMap tables below refer to tiles of these maps by index, matching
			// the positions in the name arrays above.
			pTileMap_MainStaticSymbols = GetPhantomTileMap(BaseSpinStaticNames);
			pTileMap_FreeStaticSymbols = GetPhantomTileMap(FreeSpinStaticNames);
			pTileMap_BigTopMainStaticSymbols = GetPhantomTileMap(BigTopStaticBaseNames);
			pTileMap_BigBotMainStaticSymbols = GetPhantomTileMap(BigBotStaticBaseNames);
			pTileMap_BigTopFreeStaticSymbols = GetPhantomTileMap(BigTopStaticFreeNames);
			pTileMap_BigBotFreeStaticSymbols = GetPhantomTileMap(BigBotStaticFreeNames);
			pTileMap_DeanSymbols = GetPhantomTileMap(DeanNames);
			// CreateStringArrayForAsset takes a prefix and a count, and the count is the number of
			// names produced. For example, it makes 9 Anticipation_ names here and 19 WildAnim_
			// names for the wild map.
			pTileMap_Anticipation = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Anticipation_",9));
			pTileMap_BigWinTally = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BigWinTallyAnim_",13));
			pTileMap_BonusAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusAnim_",17));
			pTileMap_BonuHitAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BonusHitAnim_",11));
			pTileMap_DeansHeadAnim = GetPhantomTileMap(DeansHeadNames);
			pTileMap_Foot = GetPhantomTileMap(FootNames);
			pTileMap_Infotext = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("Infotext_",5));
			pTileMap_WildAnim = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WildAnim_",19));
			pTileMap_Snap = GetPhantomTileMap(SnapNames);
			pTileMap_SymbolAnticipation = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("SymbolAnticipation_",12));
			pTileMap_TransitionBackground = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TransitionBackground_",6));
			

			// The numbers stay within each map's indices. BigWinTally has 13 tiles and is given 0
			// and 9, while Snap and Foot have 4 tiles each and are given 0 and 3. The float is 16
			// for the tally, 2 for the head and snap, and 4 for the foot, and only the tally
			// passes a trailing false.
			pAnimTilemap_BigWinTally = new AnimatingTileMap(pTileMap_BigWinTally,0,9,16f,false);
			pAnimTilemap_DeansHead = new AnimatingTileMap(pTileMap_DeansHeadAnim,0,14,2f);
			pAnimTilemap_Snap = new AnimatingTileMap(pTileMap_Snap,0,3,2f);
			pAnimTilemap_Foot = new AnimatingTileMap(pTileMap_Foot,0,3,4f);

			// Size 38 covers the highest slot, 37. Every index from 0 to 37 is assigned below, and
			// each assignment stands alone, so slots 0, 37 and 36 being written last changes
			// nothing.
			pAnimTilemap_Main = new AnimatingTileMap[38];
			// Static slots pass null as the second map and 0,0,0 after the tile index. The two
			// animated slots, 0 and 36, pass the same map twice and a non-zero fifth value.
			pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_DeanSymbols,null,0,0,0,16f);
			pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,2,0,0,16f);
			pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,3,0,0,16f);
			pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,4,0,0,16f);
			pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,5,0,0,16f);
			pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,6,0,0,16f);
			pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,7,0,0,16f);
			pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,8,0,0,16f);
			pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,9,0,0,16f);
			pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,10,0,0,16f);
			pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,11,0,0,16f);
			// Slot 12+i takes tile i of the top map and slot 24+i takes tile i of the bottom map.
			// For example, Main[17] and Main[29] both use tile 5, FSJumboChampagneA and
			// FSJumboChampagneB.
			pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,0,0,0,16f);
			pAnimTilemap_Main[13] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,1,0,0,16f);
			pAnimTilemap_Main[14] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,2,0,0,16f);
			pAnimTilemap_Main[15] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,3,0,0,16f);
			pAnimTilemap_Main[16] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,4,0,0,16f);
			pAnimTilemap_Main[17] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,5,0,0,16f);
			pAnimTilemap_Main[18] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,6,0,0,16f);
			pAnimTilemap_Main[19] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,7,0,0,16f);
			pAnimTilemap_Main[20] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,8,0,0,16f);
			pAnimTilemap_Main[21] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,9,0,0,16f);
			pAnimTilemap_Main[22] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,10,0,0,16f);
			pAnimTilemap_Main[23] = new AnimatingTileMap(pTileMap_BigTopMainStaticSymbols,null,11,0,0,16f);
			pAnimTilemap_Main[24] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,0,0,0,16f);
			pAnimTilemap_Main[25] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,1,0,0,16f);
			pAnimTilemap_Main[26] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,2,0,0,16f);
			pAnimTilemap_Main[27] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,3,0,0,16f);
			pAnimTilemap_Main[28] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,4,0,0,16f);
			pAnimTilemap_Main[29] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,5,0,0,16f);
			pAnimTilemap_Main[30] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,6,0,0,16f);
			pAnimTilemap_Main[31] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,7,0,0,16f);
			pAnimTilemap_Main[32] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,8,0,0,16f);
			pAnimTilemap_Main[33] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,9,0,0,16f);
			pAnimTilemap_Main[34] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,10,0,0,16f);
			pAnimTilemap_Main[35] = new AnimatingTileMap(pTileMap_BigBotMainStaticSymbols,null,11,0,0,16f);
			// The fifth argument is 18, the last index of the 19 WildAnim_ names, so a change to
			// that count needs this number changed by hand.
			pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_WildAnim,pTileMap_WildAnim,0,0,18,16f);
			pAnimTilemap_Main[37] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null,0,0,0,16f);
			// The bonus slot derives its end value from the map itself through GetNumFrames()-1.
			// With 17 BonusAnim_ names it becomes 16, and a new count needs no edit here.
			pAnimTilemap_Main[36] = new AnimatingTileMap(pTileMap_BonusAnim,pTileMap_BonusAnim,0,0,pTileMap_BonusAnim.GetNumFrames()-1, 16f);
			

			pAnimTilemap_Free = new AnimatingTileMap[38];
			// Mirrors the Main table slot for slot but draws on the free-spin maps. Slot 1 takes
			// Dean tile 1, FSDean.
			pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_DeanSymbols,null,1,0,0,16f);
			pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,2,0,0,16f);
			pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,3,0,0,16f);
			pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,4,0,0,16f);
			pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,5,0,0,16f);
			pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,6,0,0,16f);
			pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,7,0,0,16f);
			pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,8,0,0,16f);
			pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,9,0,0,16f);
			pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,10,0,0,16f);
			pAnimTilemap_Free[11] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,11,0,0,16f);
			pAnimTilemap_Free[12] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,0,0,0,16f);
			pAnimTilemap_Free[13] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,1,0,0,16f);
			pAnimTilemap_Free[14] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,2,0,0,16f);
			pAnimTilemap_Free[15] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,3,0,0,16f);
			pAnimTilemap_Free[16] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,4,0,0,16f);
			pAnimTilemap_Free[17] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,5,0,0,16f);
			pAnimTilemap_Free[18] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,6,0,0,16f);
			pAnimTilemap_Free[19] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,7,0,0,16f);
			pAnimTilemap_Free[20] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,8,0,0,16f);
			pAnimTilemap_Free[21] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,9,0,0,16f);
			pAnimTilemap_Free[22] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,10,0,0,16f);
			pAnimTilemap_Free[23] = new AnimatingTileMap(pTileMap_BigTopFreeStaticSymbols,null,11,0,0,16f);
			pAnimTilemap_Free[24] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,0,0,0,16f);
			pAnimTilemap_Free[25] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,1,0,0,16f);
			pAnimTilemap_Free[26] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,2,0,0,16f);
			pAnimTilemap_Free[27] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,3,0,0,16f);
			pAnimTilemap_Free[28] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,4,0,0,16f);
			pAnimTilemap_Free[29] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,5,0,0,16f);
			pAnimTilemap_Free[30] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,6,0,0,16f);
			pAnimTilemap_Free[31] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,7,0,0,16f);
			pAnimTilemap_Free[32] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,8,0,0,16f);
			pAnimTilemap_Free[33] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,9,0,0,16f);
			pAnimTilemap_Free[34] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,10,0,0,16f);
			pAnimTilemap_Free[35] = new AnimatingTileMap(pTileMap_BigBotFreeStaticSymbols,null,11,0,0,16f);
			// Unlike Main[0], the free-spin wild passes null and 0,0,0, the same form as a static
			// slot, on tile 0 of WildAnim.
			pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_WildAnim,null,0,0,0,16f);
			pAnimTilemap_Free[37] = new AnimatingTileMap(pTileMap_FreeStaticSymbols,null,0,0,0,16f);
			pAnimTilemap_Free[36] = new AnimatingTileMap(pTileMap_BonusAnim,pTileMap_BonusAnim,0,0,pTileMap_BonusAnim.GetNumFrames()-1, 16f);
			
			// All four fonts come from Fonts1 and differ only by name prefix.
			pFont_MessageBarFont = GetPhantomFont("Fonts1", "MessageBarFont_");
			pFont_MessageFont = GetPhantomFont("Fonts1", "MessageFont_");
			pFont_MeterFont = GetPhantomFont("Fonts1", "MeterFont_");
			pFont_WinFont = GetPhantomFont("Fonts1", "WinFont_");

			// GetPhantomSample takes the SND_ keys, not the file names, which is why the sharps
			// appear as CSharp and DSharp. Indices 0 to 11 cycle C, D sharp, C sharp. Index 12 is
			// C, and indices 13 to 16 alternate C sharp and C.
			pSample_BaseSpinStingers[0] = GetPhantomSample("SND_Pool_Party1_Bangups_End_C");
			pSample_BaseSpinStingers[1] = GetPhantomSample("SND_Pool_Party1_Bangups_End_DSharp");
			pSample_BaseSpinStingers[2] = GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp");
			pSample_BaseSpinStingers[3] = GetPhantomSample("SND_Pool_Party1_Bangups_End_C");
			pSample_BaseSpinStingers[4] = GetPhantomSample("SND_Pool_Party1_Bangups_End_DSharp");
			pSample_BaseSpinStingers[5] = GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp");
			pSample_BaseSpinStingers[6] = GetPhantomSample("SND_Pool_Party1_Bangups_End_C");
			pSample_BaseSpinStingers[7] = GetPhantomSample("SND_Pool_Party1_Bangups_End_DSharp");
			pSample_BaseSpinStingers[8] = GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp");
			pSample_BaseSpinStingers[9] = GetPhantomSample("SND_Pool_Party1_Bangups_End_C");
			pSample_BaseSpinStingers[10] = GetPhantomSample("SND_Pool_Party1_Bangups_End_DSharp");
			pSample_BaseSpinStingers[11] = GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp");
			pSample_BaseSpinStingers[12] = GetPhantomSample("SND_Pool_Party1_Bangups_End_C");
			pSample_BaseSpinStingers[13] = GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp");
			pSample_BaseSpinStingers[14] = GetPhantomSample("SND_Pool_Party1_Bangups_End_C");
			pSample_BaseSpinStingers[15] = GetPhantomSample("SND_Pool_Party1_Bangups_End_CSharp");
			pSample_BaseSpinStingers[16] = GetPhantomSample("SND_Pool_Party1_Bangups_End_C");
			// Indices 0 to 5 cycle Eb, Ab, Bb. Then come Eb and Ab at 6 and 7, Eb and Ab at 8 and
			// 9, and Eb and Bb at 10 and 11. The Eb, Ab, Bb cycle resumes from 12 to 17, and index
			// 18 is Eb.
			pSample_FreeSpinStingers[0] = GetPhantomSample("SND_BBDBangupStingerEb");
			pSample_FreeSpinStingers[1] = GetPhantomSample("SND_BBDBangupStingerAb");
			pSample_FreeSpinStingers[2] = GetPhantomSample("SND_BBDBangupStingerBb");
			pSample_FreeSpinStingers[3] = GetPhantomSample("SND_BBDBangupStingerEb");
			pSample_FreeSpinStingers[4] = GetPhantomSample("SND_BBDBangupStingerAb");
			pSample_FreeSpinStingers[5] = GetPhantomSample("SND_BBDBangupStingerBb");
			pSample_FreeSpinStingers[6] = GetPhantomSample("SND_BBDBangupStingerEb");
			pSample_FreeSpinStingers[7] = GetPhantomSample("SND_BBDBangupStingerAb");
			pSample_FreeSpinStingers[8] = GetPhantomSample("SND_BBDBangupStingerEb");
			pSample_FreeSpinStingers[9] = GetPhantomSample("SND_BBDBangupStingerAb");
			pSample_FreeSpinStingers[10] = GetPhantomSample("SND_BBDBangupStingerEb");
			pSample_FreeSpinStingers[11] = GetPhantomSample("SND_BBDBangupStingerBb");
			pSample_FreeSpinStingers[12] = GetPhantomSample("SND_BBDBangupStingerEb");
			pSample_FreeSpinStingers[13] = GetPhantomSample("SND_BBDBangupStingerAb");
			pSample_FreeSpinStingers[14] = GetPhantomSample("SND_BBDBangupStingerBb");
			pSample_FreeSpinStingers[15] = GetPhantomSample("SND_BBDBangupStingerEb");
			pSample_FreeSpinStingers[16] = GetPhantomSample("SND_BBDBangupStingerAb");
			pSample_FreeSpinStingers[17] = GetPhantomSample("SND_BBDBangupStingerBb");
			pSample_FreeSpinStingers[18] = GetPhantomSample("SND_BBDBangupStingerEb");
			// The stinger clips are also kept in named fields, so they can be reached by table
			// index or by name.
			pSample_BBDBangupLoop = GetPhantomSample("SND_BBDBangupLoop");
			pSample_BBDBangupStingerAb = GetPhantomSample("SND_BBDBangupStingerAb");
			pSample_BBDBangupStingerBb = GetPhantomSample("SND_BBDBangupStingerBb");
			pSample_BBDBangupStingerEb = GetPhantomSample("SND_BBDBangupStingerEb");
			pSample_BBDLoop = GetPhantomSample("SND_BBDLoop");
			pSample_Pool_Party_Anticipation = GetPhantomSample("SND_Pool_Party_Anticipation");
			pSample_Pool_Party_Bonus_Trigger = GetPhantomSample("SND_Pool_Party_Bonus_Trigger");
			pSample_Pool_Party_Bonus_Trigger3 = GetPhantomSample("SND_Pool_Party_Bonus_Trigger3");
			pSample_Pool_Party1 = GetPhantomSample("SND_Pool_Party1");
			pSample_Pool_Party1_Bangups = GetPhantomSample("SND_Pool_Party1_Bangups");
			
			// Loads from the text asset registered as DeanMartinsPoolParty96Percent in
			// InitAssetConfigs.
			ml_DeanMartinsPoolParty = GetMathLoader("DeanMartinsPoolParty96Percent",false,false);
			// This name is spelled DeanMartinPoolParty, without the s, both here and where it is
			// registered. Changing only one of the two places breaks the lookup.
			cl_DeanMartinsPoolParty = GetCoordLoader("DeanMartinPoolPartyUnityScreenCoords");
		}
	}
}
