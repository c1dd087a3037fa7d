/*
 * Declares the Epic Monopoly art as public fields and fills them from one asset bundle.
 * InitAssetConfigs lists what the bundle must supply: two JSON texture files and seven animated
 * compositions. InitializeAssets then looks up each texture, tile map and composition by name into
 * its field. The composition names in the two methods must match, so a composition added to one
 * list must be added to the other.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Art of Epic Monopoly the game unloads while the paycharts or the around the board bonus
	/// show, and loads again after: the reel frames, the wheel, the chance cards, the free spins
	/// intro, retrigger and tally compositions, the logo and the win texts. The art is not in this
	/// project: missing files load as blanks.
	/// </summary>
	public class EpicMonopolyRemovablesAssetMap : AssetMap
	{
		public PhantomTexture pTexture_BigWinText;
		public PhantomTexture pTexture_EpicWheel;
		public PhantomTexture pTexture_EpicWheelBanner;
		public PhantomTexture pTexture_EpicWheelBorder;
		public PhantomTexture pTexture_EpicWheelBotReplacement;
		public PhantomTexture pTexture_EpicWheelFlasher;
		public PhantomTexture pTexture_EpicWheelPointer;
		public PhantomTexture pTexture_EpicWheelTopReplacement;
		public PhantomTexture pTexture_EpicWinText;
		public PhantomTexture pTexture_FSMultiplierText;
		public PhantomTexture pTexture_FSReelFrame;
		public PhantomTexture pTexture_LargeReelFrame;
		public PhantomTexture pTexture_Logo;
		public PhantomTexture pTexture_PickChanceCardText;
		public PhantomTexture pTexture_PickChanceCardTextADD;
		public PhantomTexture pTexture_SmallReelFrameOne;
		public PhantomTexture pTexture_SmallReelFrameThree;
		public PhantomTexture pTexture_SmallReelFrameTwo;
		public PhantomTexture pTexture_TwentyLines;

		/// <summary>
		/// Chance card fronts: 0 board rolls, 1 free spins, 2 multiplier, 3 credits; in colour and
		/// in grey.
		/// </summary>
		public PhantomTileMap pTileMap_ChanceCard;
		/// <summary>
		/// Built from the frames in the same order as the colour map, so one index picks the same
		/// card type in colour and in grey.
		/// </summary>
		public PhantomTileMap pTileMap_ChanceCardGrey;

		public AnimatingAEComposition aeComp_EpicChanceCardsEnter;
		public AnimatingAEComposition aeComp_EpicChanceIntro;
		public AnimatingAEComposition aeComp_EpicChanceOutro;
		public AnimatingAEComposition aeComp_EpicChanceWinningCard;
		public AnimatingAEComposition aeComp_FreeSpinsIntro;
		public AnimatingAEComposition aeComp_Retrigger;
		public AnimatingAEComposition aeComp_Tally;

		public EpicMonopolyRemovablesAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			// A single config covers the whole bundle, so both JSON files and all seven
			// compositions below come from EpicMonopolyRemovables.unity3d.
			AssetConfig assetConfig = new AssetConfig("EpicMonopolyRemovables.unity3d");
			assetConfig.AddFileToLoad(new JsonAssetData("EpicMonopolyRemovablesAlpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("EpicMonopolyRemovablesNonAlpha1"));
			// Each name here must match a GetAeComposition call in InitializeAssets. The
			// compositions are set up for viewWidth by viewHeight, which this class takes from its
			// base class.
			assetConfig.AddAECompositionToAssetConfig(new string[] { "EpicChanceCardsEnterAECompData", "EpicChanceIntroAECompData", "EpicChanceOutroAECompData", "EpicChanceWinningCardAECompData", "FreeSpinsIntroAECompData", "RetriggerAECompData", "TallyAECompData" }, viewWidth, viewHeight);

			// The config is kept in the inherited assetConfigs list, after whatever the base call
			// above has put there.
			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// Every texture below is looked up by its name in the JSON data. A misspelt name here
			// does not match the art for that field.
			pTexture_BigWinText = GetPhantomTextureFromJSON("BigWinText");
			pTexture_EpicWheel = GetPhantomTextureFromJSON("EpicWheel");
			pTexture_EpicWheelBanner = GetPhantomTextureFromJSON("EpicWheelBanner");
			pTexture_EpicWheelBorder = GetPhantomTextureFromJSON("EpicWheelBorder");
			pTexture_EpicWheelBotReplacement = GetPhantomTextureFromJSON("EpicWheelBotReplacement");
			pTexture_EpicWheelFlasher = GetPhantomTextureFromJSON("EpicWheelFlasher");
			pTexture_EpicWheelPointer = GetPhantomTextureFromJSON("EpicWheelPointer");
			pTexture_EpicWheelTopReplacement = GetPhantomTextureFromJSON("EpicWheelTopReplacement");
			pTexture_EpicWinText = GetPhantomTextureFromJSON("EpicWinText");
			pTexture_FSMultiplierText = GetPhantomTextureFromJSON("FSMultiplierText");
			pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame");
			pTexture_LargeReelFrame = GetPhantomTextureFromJSON("LargeReelFrame");
			pTexture_Logo = GetPhantomTextureFromJSON("Logo");
			pTexture_PickChanceCardText = GetPhantomTextureFromJSON("PickChanceCardText");
			pTexture_PickChanceCardTextADD = GetPhantomTextureFromJSON("PickChanceCardTextADD");
			pTexture_SmallReelFrameOne = GetPhantomTextureFromJSON("SmallReelFrameOne");
			pTexture_SmallReelFrameThree = GetPhantomTextureFromJSON("SmallReelFrameThree");
			pTexture_SmallReelFrameTwo = GetPhantomTextureFromJSON("SmallReelFrameTwo");
			pTexture_TwentyLines = GetPhantomTextureFromJSON("TwentyLines");
			// Frame order follows array order: frame 0 is ChanceCard_1 and frame 3 is
			// ChanceCard_4. This order gives the card indices in the summary (0 board rolls up to
			// 3 credits), so reordering the array changes which front each prize shows.
			pTileMap_ChanceCard = GetPhantomTileMap(new string[] { "ChanceCard_1", "ChanceCard_2", "ChanceCard_3", "ChanceCard_4" });
			pTileMap_ChanceCardGrey = GetPhantomTileMap(new string[] { "ChanceCardGrey_1", "ChanceCardGrey_2", "ChanceCardGrey_3", "ChanceCardGrey_4" });
			// The names here are the ones registered in InitAssetConfigs. A name missing from that
			// list has no composition data behind it.
			aeComp_EpicChanceCardsEnter = GetAeComposition("EpicChanceCardsEnterAECompData");
			aeComp_EpicChanceIntro = GetAeComposition("EpicChanceIntroAECompData");
			aeComp_EpicChanceOutro = GetAeComposition("EpicChanceOutroAECompData");
			aeComp_EpicChanceWinningCard = GetAeComposition("EpicChanceWinningCardAECompData");
			aeComp_FreeSpinsIntro = GetAeComposition("FreeSpinsIntroAECompData");
			aeComp_Retrigger = GetAeComposition("RetriggerAECompData");
			aeComp_Tally = GetAeComposition("TallyAECompData");
		}
	}
}
