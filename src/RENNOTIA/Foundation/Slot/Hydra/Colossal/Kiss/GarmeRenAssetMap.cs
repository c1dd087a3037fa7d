/*
 * Loads one Colossal title's art, sounds and data in two passes. InitAssetConfigs lists every file
 * of the title's bundle by name. InitializeAssets then looks each one up by that same name and
 * keeps it in a public field for the game and its math to read. Both overrides call the base
 * first, so the shared files are listed and fetched before the title's own. A name changed in one
 * pass must be changed in the other as well.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	/// <summary>
	/// Art, sounds and data of KISS (the "GarmeRen" files): the symbol animations of the main and
	/// colossal reels (pAnims_BaseSymbols, by symbol id), the big win plates, texts, fireworks and
	/// fire, the count-up sounds, the coordinates and the math data. The art and the math data are
	/// not in this project: missing files load as blanks.
	/// </summary>
	public class GarmeRenAssetMap : AssetMap
	{
		/// <summary>
		/// One animation per symbol id (GarmeRenSlotEnums), main then colossal.
		/// </summary>
		public AnimatingTileMap[] pAnims_BaseSymbols = new AnimatingTileMap[GarmeRenSlotEnums.COUNT_SYMBOL_TOTAL];
		/// <summary>
		/// Built the same way as the symbol animations: each comes from one tile map that plays
		/// from its first frame to its last.
		/// </summary>
		public AnimatingTileMap pAnims_Fireworks;
		public AnimatingTileMap pAnims_BigWinFire;

		public PhantomTexture pTexture_WinBigPlate;
		public PhantomTexture pTexture_WinBigText;
		public PhantomTexture pTexture_WinMegaPlate;
		public PhantomTexture pTexture_WinMegaText;
		public PhantomTexture pTexture_WinSuperPlate;
		public PhantomTexture pTexture_WinSuperText;

		public PhantomFont pFont_BigWin;

		/// <summary>
		/// Each single sample is fetched by its field name without the pSample_ prefix; for
		/// example, pSample_BIG_WIN_2 comes from "BIG_WIN_2".
		/// </summary>
		public PhantomSample pSample_BIG_WIN_2;
		public PhantomSample pSample_BIG_WIN_2_STINGER;
		public PhantomSample pSample_GENE_BACKGROUND_FIRE;
		public PhantomSample pSample_MEGA_BIG_WIN3;
		public PhantomSample pSample_MEGA_BIG_WIN3_STINGER;
		public PhantomSample pSample_SUPER_BIG_WIN4;
		public PhantomSample pSample_SUPER_BIG_WIN4_STINGER;

		/// <summary>
		/// Count-up loops and their stingers, paired by index; the celebrations pick one at random.
		/// </summary>
		public PhantomSample[] pSamples_Bangups;
		public PhantomSample[] pSamples_Stingers;

		public CoordLoader coordloader_Kiss;

		public MathLoader mathLoader_Kiss;

		public GarmeRenAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			// One config holds all of the title's files: the three sheets, the sounds, the
			// coordinates and the math data.
			AssetConfig assetConfig = new AssetConfig("Kiss.unity3d");
			assetConfig.AddFileToLoad(new JsonAssetData("KissAlpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("KissNonAlpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("KissFont1"));
			// Each name here is fetched again by GetPhantomSample in InitializeAssets, so the two
			// lists must stay in step.
			assetConfig.AddSoundsToAssetConfig(new string[] {
				"BIG_WIN_2", "BIG_WIN_2_STINGER", "GENE_BACKGROUND_FIRE", "MEGA_BIG_WIN3", "MEGA_BIG_WIN3_STINGER",
				"SUPER_BIG_WIN4", "SUPER_BIG_WIN4_STINGER", "BANGUP_1", "BANGUP_2", "BANGUP_3", "BANGUP_4", "BANGUP_1_STINGER",
				"BANGUP_2_STINGER", "BANGUP_3_STINGER", "BANGUP_4_STINGER"
			});
			assetConfig.AddFileToLoad(new AssetData("KissCoords", AssetType.Text));
			// The math data, which the end of InitializeAssets fetches into mathLoader_Kiss under
			// this same name.
			assetConfig.AddFileToLoad(new AssetData("Kiss96", AssetType.Text));

			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			pTexture_WinBigPlate = GetPhantomTextureFromJSON("WinBigPlate");
			pTexture_WinBigText = GetPhantomTextureFromJSON("WinBigText");
			pTexture_WinMegaPlate = GetPhantomTextureFromJSON("WinMegaPlate");
			pTexture_WinMegaText = GetPhantomTextureFromJSON("WinMegaText");
			pTexture_WinSuperPlate = GetPhantomTextureFromJSON("WinSuperPlate");
			pTexture_WinSuperText = GetPhantomTextureFromJSON("WinSuperText");
			pFont_BigWin = GetPhantomFont("KissFont1", "BigWinFont_");
			pSample_BIG_WIN_2 = GetPhantomSample("BIG_WIN_2");
			pSample_BIG_WIN_2_STINGER = GetPhantomSample("BIG_WIN_2_STINGER");
			pSample_GENE_BACKGROUND_FIRE = GetPhantomSample("GENE_BACKGROUND_FIRE");
			pSample_MEGA_BIG_WIN3 = GetPhantomSample("MEGA_BIG_WIN3");
			pSample_MEGA_BIG_WIN3_STINGER = GetPhantomSample("MEGA_BIG_WIN3_STINGER");
			pSample_SUPER_BIG_WIN4 = GetPhantomSample("SUPER_BIG_WIN4");
			pSample_SUPER_BIG_WIN4_STINGER = GetPhantomSample("SUPER_BIG_WIN4_STINGER");
			// Index 2, for example, holds BANGUP_3, and index 2 of pSamples_Stingers holds
			// BANGUP_3_STINGER.
			pSamples_Bangups = new PhantomSample[] { GetPhantomSample("BANGUP_1"), GetPhantomSample("BANGUP_2"), GetPhantomSample("BANGUP_3"), GetPhantomSample("BANGUP_4") };
			pSamples_Stingers = new PhantomSample[] { GetPhantomSample("BANGUP_1_STINGER"), GetPhantomSample("BANGUP_2_STINGER"), GetPhantomSample("BANGUP_3_STINGER"), GetPhantomSample("BANGUP_4_STINGER") };
			PhantomTileMap pTileMap;
			for (int i = 0; i < pAnims_BaseSymbols.Length; i++)
			{
				pTileMap = GetPhantomTileMap("Symbol" + i.ToString() + "_");
				// The name follows the symbol id, so id 3 reads "Symbol3_". The animation runs
				// from frame 0 to GetNumFrames() - 1, so a one-frame map gives the range 0 to 0.
				pAnims_BaseSymbols[i] = new AnimatingTileMap(pTileMap, pTileMap, 0, 0, pTileMap.GetNumFrames() - 1, 16);
			}
			pTileMap = GetPhantomTileMap("Fireworks_");
			pAnims_Fireworks = new AnimatingTileMap(pTileMap, pTileMap, 0, 0, pTileMap.GetNumFrames() - 1, 16);
			pTileMap = GetPhantomTileMap("BigWinFire_");
			pAnims_BigWinFire = new AnimatingTileMap(pTileMap, pTileMap, 0, 0, pTileMap.GetNumFrames() - 1, 16);
			coordloader_Kiss = GetCoordLoader("KissCoords");
			mathLoader_Kiss = GetMathLoader("Kiss96");
		}
	}
}
