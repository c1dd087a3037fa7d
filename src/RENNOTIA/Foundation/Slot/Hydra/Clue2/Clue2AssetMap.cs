using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Art, sounds and data of Clue 2 as the game reads them: the magnifying glass compositions,
	/// the big win particles, the room infotexts and spin intros, the win meter font, the sounds,
	/// the coordinates and the math data. InitAssetConfigs lists the files of the bundle and
	/// InitializeAssets binds them by the same names. The art is not in this project: missing
	/// files load as blanks.
	/// </summary>
	public class Clue2AssetMap : AssetMap
	{
		/// <summary>
		/// Rooms of the infotexts and spin intros: 1 to 5, one per room reel set.
		/// </summary>
		protected const int NUM_ROOMS = 5;

		public PhantomTexture pTexture_FSFngPrntBkg;

		public AnimatingAEComposition pAEComp_BigWinChasingAnim;
		public AnimatingAEComposition pAEComp_MagGlassIntroBigWin;
		public AnimatingAEComposition pAEComp_MagGlassIntroWin;
		public AnimatingAEComposition pAEComp_MagHitAnimFullFirst;
		public AnimatingAEComposition pAEComp_MagHitAnimFullLatter;
		public AnimatingAEComposition pAEComp_MagHitLooping;

		public NewPhantomParticleSystem pParticle_BigWinAnim;
		public NewPhantomParticleSystem pParticle_BigWinCoinsAnim;
		public NewPhantomParticleSystem pParticle_MidBigWinAnim;

		public PhantomFont pFont_WinMeter;

		/// <summary>
		/// Infotext tiles of each room, keyed by the room's reel set (1 to 5).
		/// </summary>
		public Dictionary<int, PhantomTileMap> pDict_RoomInfotextTileMaps = new Dictionary<int, PhantomTileMap>();
		/// <summary>
		/// Spin intro of each room, keyed by reel set (0 to 5; the game looks some up by set and
		/// some by set - 2).
		/// </summary>
		public Dictionary<int, PhantomSample> pDict_RoomSpinIntros = new Dictionary<int, PhantomSample>();

		public PhantomSample pSample_BILLIARD_WILD_HIT;
		public PhantomSample pSample_CLUE_AMBIENCE;
		public PhantomSample pSample_FREESPINS_END;
		public PhantomSample pSample_FREESPINS_TRIGGERED;
		public PhantomSample pSample_FS_magnifying_glass;
		public PhantomSample pSample_FS_room_transition_next;
		public PhantomSample pSample_FS_wild_folder_hit;
		public PhantomSample pSample_FS_wild_folder_hit_extrasparkle;
		public PhantomSample pSample_PROG_TRIGGER_5_extra2;
		public PhantomSample pSample_ROOM_BONUS_TRIGGERED;
		public PhantomSample pSample_TRANSITION_OUT_OF_ROOMS;
		public PhantomSample pSample_TRANSITION_TO_ROOMS;
		public PhantomSample pSample_TRANSITION_TO_RT;
		public PhantomSample pSample_bangup_sparkle;

		/// <summary>
		/// Celebration sounds by level (0 to 3): intros, bangups, stingers and backgrounds.
		/// </summary>
		public PhantomSample[] pSamples_Intros = new PhantomSample[4];
		public PhantomSample[] pSamples_Bangups = new PhantomSample[4];
		public PhantomSample[] pSamples_Stingers = new PhantomSample[4];
		public PhantomSample[] pSamples_CelebrationBackground = new PhantomSample[4];
		/// <summary>
		/// Spin loop and bangup of each room (index room - 1).
		/// </summary>
		public PhantomSample[] pSamples_RoomSpinLoops = new PhantomSample[NUM_ROOMS];
		public PhantomSample[] pSamples_RoomBangups = new PhantomSample[NUM_ROOMS];
		/// <summary>
		/// Landing sounds of the free spins symbols, one more for each symbol landed.
		/// </summary>
		public PhantomSample[] pSamples_Trigger = new PhantomSample[5];

		public CoordLoader pCoords;
		public MathLoader pMaths;

		public Clue2AssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			int i;
			AssetConfig assetConfig = new AssetConfig("Clue2.unity3d");
			assetConfig.AddJsonFilesToAssetConfig("Clue2Alpha", 2);
			assetConfig.AddJsonFilesToAssetConfig("Clue2NonAlpha", 2);
			assetConfig.AddJsonFilesToAssetConfig("Font", 1);

			assetConfig.AddAECompositionToAssetConfig(new string[] { "BigWinChasingAECompData", "MagGlassIntroBigWinAECompData", "MagGlassIntroWinAECompData",
				"MagHitAnimFullFirstAECompData", "MagHitAnimFullLatterAECompData", "MagHitLoopingAECompData" }, viewWidth, viewHeight);
			assetConfig.AddParticlesToAssetConfig(new string[] { "BigWinAnim", "BigWinCoinsAnim", "MidBigWinAnim" });

			assetConfig.AddSoundsToAssetConfig(new string[] { "BILLIARD_WILD_HIT", "CLUE_AMBIENCE", "FREESPINS_END", "FREESPINS_TRIGGERED",
				"FS_magnifying_glass", "FS_room_transition_next", "FS_wild_folder_hit", "FS_wild_folder_hit_extrasparkle", "PROG_TRIGGER_5_extra2",
				"ROOM_BONUS_TRIGGERED", "TRANSITION_OUT_OF_ROOMS", "TRANSITION_TO_ROOMS", "TRANSITION_TO_RT", "bangup_sparkle" });
			for (i = 0; i < pSamples_Intros.Length; i++)
			{
				assetConfig.AddSoundsToAssetConfig(new string[] { "CelebrationIntro" + i.ToString(), "CelebrationBangup" + i.ToString(),
					"CelebrationStinger" + i.ToString(), "CelebrationBackground" + i.ToString() });
			}
			for (i = 1; i <= NUM_ROOMS; i++)
			{
				assetConfig.AddSoundsToAssetConfig(new string[] { "RoomSpinLoop" + i.ToString(), "RoomBangup" + i.ToString() });
			}
			for (i = 0; i < Clue2SlotEnums.REELSET_COUNT; i++)
			{
				assetConfig.AddSoundsToAssetConfig(new string[] { "RoomSpinIntro" + i.ToString() });
			}
			for (i = 0; i < pSamples_Trigger.Length; i++)
			{
				assetConfig.AddSoundsToAssetConfig(new string[] { "FreeSpinsTrigger" + (i + 1).ToString() });
			}

			assetConfig.AddFileToLoad(new AssetData("Clue2Coords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("Clue2Math96", AssetType.Text));

			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			int i;

			pTexture_FSFngPrntBkg = GetPhantomTextureFromJSON("FSFngPrntBkg");

			pAEComp_BigWinChasingAnim = GetAeComposition("BigWinChasingAECompData");
			pAEComp_MagGlassIntroBigWin = GetAeComposition("MagGlassIntroBigWinAECompData");
			pAEComp_MagGlassIntroWin = GetAeComposition("MagGlassIntroWinAECompData");
			pAEComp_MagHitAnimFullFirst = GetAeComposition("MagHitAnimFullFirstAECompData");
			pAEComp_MagHitAnimFullLatter = GetAeComposition("MagHitAnimFullLatterAECompData");
			pAEComp_MagHitLooping = GetAeComposition("MagHitLoopingAECompData");

			pParticle_BigWinAnim = GetNewParticleSystem("BigWinAnim");
			pParticle_BigWinCoinsAnim = GetNewParticleSystem("BigWinCoinsAnim");
			pParticle_MidBigWinAnim = GetNewParticleSystem("MidBigWinAnim");

			pFont_WinMeter = GetPhantomFont("Font1", "WinMeterFont_");

			pSample_BILLIARD_WILD_HIT = GetPhantomSample("BILLIARD_WILD_HIT");
			pSample_CLUE_AMBIENCE = GetPhantomSample("CLUE_AMBIENCE");
			pSample_FREESPINS_END = GetPhantomSample("FREESPINS_END");
			pSample_FREESPINS_TRIGGERED = GetPhantomSample("FREESPINS_TRIGGERED");
			pSample_FS_magnifying_glass = GetPhantomSample("FS_magnifying_glass");
			pSample_FS_room_transition_next = GetPhantomSample("FS_room_transition_next");
			pSample_FS_wild_folder_hit = GetPhantomSample("FS_wild_folder_hit");
			pSample_FS_wild_folder_hit_extrasparkle = GetPhantomSample("FS_wild_folder_hit_extrasparkle");
			pSample_PROG_TRIGGER_5_extra2 = GetPhantomSample("PROG_TRIGGER_5_extra2");
			pSample_ROOM_BONUS_TRIGGERED = GetPhantomSample("ROOM_BONUS_TRIGGERED");
			pSample_TRANSITION_OUT_OF_ROOMS = GetPhantomSample("TRANSITION_OUT_OF_ROOMS");
			pSample_TRANSITION_TO_ROOMS = GetPhantomSample("TRANSITION_TO_ROOMS");
			pSample_TRANSITION_TO_RT = GetPhantomSample("TRANSITION_TO_RT");
			pSample_bangup_sparkle = GetPhantomSample("bangup_sparkle");

			for (i = 0; i < pSamples_Intros.Length; i++)
			{
				pSamples_Intros[i] = GetPhantomSample("CelebrationIntro" + i.ToString());
				pSamples_Bangups[i] = GetPhantomSample("CelebrationBangup" + i.ToString());
				pSamples_Stingers[i] = GetPhantomSample("CelebrationStinger" + i.ToString());
				pSamples_CelebrationBackground[i] = GetPhantomSample("CelebrationBackground" + i.ToString());
			}

			for (i = 1; i <= NUM_ROOMS; i++)
			{
				pSamples_RoomSpinLoops[i - 1] = GetPhantomSample("RoomSpinLoop" + i.ToString());
				pSamples_RoomBangups[i - 1] = GetPhantomSample("RoomBangup" + i.ToString());
				pDict_RoomInfotextTileMaps[i] = GetPhantomTileMap(new string[] { "Room" + i.ToString() + "Infotext1", "Room" + i.ToString() + "Infotext2" });
			}

			for (i = 0; i < Clue2SlotEnums.REELSET_COUNT; i++)
			{
				pDict_RoomSpinIntros[i] = GetPhantomSample("RoomSpinIntro" + i.ToString());
			}

			for (i = 0; i < pSamples_Trigger.Length; i++)
			{
				pSamples_Trigger[i] = GetPhantomSample("FreeSpinsTrigger" + (i + 1).ToString());
			}

			pCoords = GetCoordLoader("Clue2Coords");
			pMaths = GetMathLoader("Clue2Math96");
		}
	}
}
