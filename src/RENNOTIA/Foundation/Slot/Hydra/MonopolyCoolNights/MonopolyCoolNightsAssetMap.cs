/*
 * Declares one asset config for the MonopolyCoolNights.unity3d bundle, listing an alpha JSON, a
 * font JSON, 25 sounds and a coordinate text file, then fills the public fields from those loaded
 * files by name. The names in InitializeAssets match the names registered in InitAssetConfigs, so
 * a file added to or renamed in one method must change in the other too. The community chest bonus
 * reads these fields directly, so renaming a field also changes that code.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	/// <summary>
	/// Art, sounds and coordinates of Super Monopoly Cool Nights that its community chest bonus
	/// reads: the wheel bonus meters and stars with their fonts, the chest sounds and voice lines,
	/// and the coordinates (coordLoader_MCN). The art is not in this project: missing files
	/// load as blanks.
	/// </summary>
	public class MonopolyCoolNightsAssetMap : AssetMap
	{
		public PhantomTexture pTexture_BonusCredits;
		public PhantomTexture pTexture_BonusMeterStars;
		public PhantomTexture pTexture_LeftWheelBonusMeter;
		public PhantomTexture pTexture_RightWheelBonusMeter;

		/// <summary>
		/// All three fonts are looked up in the MonopolyCoolNightsFont1 data, each under a name
		/// that ends in an underscore.
		/// </summary>
		public PhantomFont pFont_BonusMajorStarFont;
		public PhantomFont pFont_BonusMinorStarFont;
		public PhantomFont pFont_WheelBonusMeterFont;

		public PhantomSample pSample_CARD_REVEALS_2;
		public PhantomSample pSample_COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ;
		public PhantomSample pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ;
		public PhantomSample pSample_PICK_SOUND_1;

		/// <summary>
		/// Voice lines of the community chest: the instructions and the awards by size, each set
		/// played without repeats.
		/// </summary>
		public PhantomSample[] pSamples_Chest_Instructions;
		/// <summary>
		/// Set sizes follow InitializeAssets: 3 instruction lines, then 5 small, 4 medium, 4 high,
		/// 3 higher and 2 award-all lines.
		/// </summary>
		public PhantomSample[] pSamples_ChestAward_Small;
		public PhantomSample[] pSamples_ChestAward_Medium;
		public PhantomSample[] pSamples_ChestAward_High;
		public PhantomSample[] pSamples_ChestAward_Higher;
		public PhantomSample[] pSamples_ChestAward_AwardAll;

		/// <summary>
		/// Built from the MonopolyCoolNightsCoords text asset, which the config registers as
		/// AssetType.Text.
		/// </summary>
		public CoordLoader coordLoader_MCN;

		/// <summary>
		/// Only hands the atlas to the base; nothing loads here, because the two overrides below do
		/// that work.
		/// </summary>
		public MonopolyCoolNightsAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			// Base call comes first, so any configs the base adds sit in the list ahead of this
			// map's config.
			base.InitAssetConfigs();

			// Every file this map needs comes from this single bundle.
			AssetConfig assetConfig = new AssetConfig("MonopolyCoolNights.unity3d");
			assetConfig.AddFileToLoad(new JsonAssetData("MonopolyCoolNightsAlpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("MonopolyCoolNightsFont1"));
			// These 25 names must match the GetPhantomSample calls below one for one.
			assetConfig.AddSoundsToAssetConfig(new string[] {
				"CARD_REVEALS_2", "COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ", "PICK_REVEAL_AND_TALLY_LIVE_EQ", "PICK_SOUND_1",
				"en_US_ChestInstructions1", "en_US_ChestInstructions2", "en_US_ChestInstructions3", "en_US_ChestAwardSmall1",
				"en_US_ChestAwardSmall2", "en_US_ChestAwardSmall3", "en_US_ChestAwardSmall4", "en_US_ChestAwardSmall5",
				"en_US_ChestAwardMedium1", "en_US_ChestAwardMedium2", "en_US_ChestAwardMedium3", "en_US_ChestAwardMedium4",
				"en_US_ChestAwardHigh1", "en_US_ChestAwardHigh2", "en_US_ChestAwardHigh3", "en_US_ChestAwardHigh4",
				"en_US_ChestAwardHigher1", "en_US_ChestAwardHigher2", "en_US_ChestAwardHigher3", "en_US_ChestAwardAll1",
				"en_US_ChestAwardAll2"
			});
			assetConfig.AddFileToLoad(new AssetData("MonopolyCoolNightsCoords", AssetType.Text));

			// The config must be added to the list, or none of the files named above are
			// requested.
			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pTexture_BonusCredits = GetPhantomTextureFromJSON("BonusCredits");
			pTexture_BonusMeterStars = GetPhantomTextureFromJSON("BonusMeterStars");
			pTexture_LeftWheelBonusMeter = GetPhantomTextureFromJSON("LeftWheelBonusMeter");
			pTexture_RightWheelBonusMeter = GetPhantomTextureFromJSON("RightWheelBonusMeter");
			pFont_BonusMajorStarFont = GetPhantomFont("MonopolyCoolNightsFont1", "BonusMajorStarFont_");
			pFont_BonusMinorStarFont = GetPhantomFont("MonopolyCoolNightsFont1", "BonusMinorStarFont_");
			pFont_WheelBonusMeterFont = GetPhantomFont("MonopolyCoolNightsFont1", "WheelBonusMeterFont_");
			pSample_CARD_REVEALS_2 = GetPhantomSample("CARD_REVEALS_2");
			pSample_COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ = GetPhantomSample("COMMUNITY_CHEST_MUSIC_LOOP_LIVE_EQ");
			pSample_PICK_REVEAL_AND_TALLY_LIVE_EQ = GetPhantomSample("PICK_REVEAL_AND_TALLY_LIVE_EQ");
			pSample_PICK_SOUND_1 = GetPhantomSample("PICK_SOUND_1");
			// Each array is filled in file-number order, so index i holds the sample whose name
			// ends in i + 1, for example index 0 holds en_US_ChestAwardSmall1.
			pSamples_Chest_Instructions = new PhantomSample[] { GetPhantomSample("en_US_ChestInstructions1"), GetPhantomSample("en_US_ChestInstructions2"), GetPhantomSample("en_US_ChestInstructions3") };
			pSamples_ChestAward_Small = new PhantomSample[] { GetPhantomSample("en_US_ChestAwardSmall1"), GetPhantomSample("en_US_ChestAwardSmall2"), GetPhantomSample("en_US_ChestAwardSmall3"), GetPhantomSample("en_US_ChestAwardSmall4"), GetPhantomSample("en_US_ChestAwardSmall5") };
			pSamples_ChestAward_Medium = new PhantomSample[] { GetPhantomSample("en_US_ChestAwardMedium1"), GetPhantomSample("en_US_ChestAwardMedium2"), GetPhantomSample("en_US_ChestAwardMedium3"), GetPhantomSample("en_US_ChestAwardMedium4") };
			pSamples_ChestAward_High = new PhantomSample[] { GetPhantomSample("en_US_ChestAwardHigh1"), GetPhantomSample("en_US_ChestAwardHigh2"), GetPhantomSample("en_US_ChestAwardHigh3"), GetPhantomSample("en_US_ChestAwardHigh4") };
			pSamples_ChestAward_Higher = new PhantomSample[] { GetPhantomSample("en_US_ChestAwardHigher1"), GetPhantomSample("en_US_ChestAwardHigher2"), GetPhantomSample("en_US_ChestAwardHigher3") };
			pSamples_ChestAward_AwardAll = new PhantomSample[] { GetPhantomSample("en_US_ChestAwardAll1"), GetPhantomSample("en_US_ChestAwardAll2") };
			// The name must be the same one registered as a text file in InitAssetConfigs.
			coordLoader_MCN = GetCoordLoader("MonopolyCoolNightsCoords");
		}
	}
}
