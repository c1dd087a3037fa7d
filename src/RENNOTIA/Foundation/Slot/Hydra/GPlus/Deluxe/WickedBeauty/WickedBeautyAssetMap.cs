/*
 * Declares and loads the assets the Wicked Beauty game draws or plays: help pages, the reel plate,
 * symbol animation strips, music and effects, the math table and the coordinate table.
 * InitAssetConfigs registers the bundle's files by key, and InitializeAssets later fetches each
 * one by that same key into public fields, so a key renamed in one method must be renamed in the
 * other. The game class reads these fields after loading. pAnims_Main and pAnims_Free become
 * symbol images, ml_WickedBeauty feeds the math model, and cl_WickedBeauty supplies the reel and
 * symbol rectangles.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	public class WickedBeautyAssetMap : AssetMap
	{
		public PhantomTexture pTexture_Reelplate;
		/// <summary>
		/// Five help pages, filled in InitializeAssets from HelpScreen_01 to HelpScreen_05 and
		/// added to the paytable in that order.
		/// </summary>
		public PhantomTexture[] pTextures_HelpScreen = new PhantomTexture[5];
		
		public PhantomTileMap pTileMap_Main;
		public PhantomTileMap pTileMap_Free;
		public PhantomTileMap pTileMap_BonusHit;
		public PhantomTileMap pTileMap_BonusSymbol;
		public PhantomTileMap pTileMap_WildSymbol;
		public PhantomTileMap pTileMap_FSWildSymbol;
		
		/// <summary>
		/// Indexed by the symbol constants in WickedBeautySlotEnums, so entry i must animate symbol
		/// i; each array gets 13 entries, one per symbol ID.
		/// </summary>
		public AnimatingTileMap[] pAnims_Main;
		public AnimatingTileMap[] pAnims_Free;
		
		/// <summary>
		/// These default samples are replaced in InitializeAssets by the samples loaded under the
		/// SND_ keys.
		/// </summary>
		public PhantomSample pSample_FD_BONUS_SYMBOL_ANIMATION = new PhantomSample();
		public PhantomSample pSample_PIRATESHIP_MUSIC_INTRO_CYMBAL = new PhantomSample();
		public PhantomSample pSample_WICKED_BEAUTY_MUSIC = new PhantomSample();
		public PhantomSample pSample_WICKED_BEAUTY_MUSIC_END = new PhantomSample();
		public PhantomSample pSample_WICKED_BEAUTY_MUSIC_INTRO = new PhantomSample();
		
		public MathLoader ml_WickedBeauty;
		
		public CoordLoader cl_WickedBeauty;
	
		
		public WickedBeautyAssetMap(Atlas atlas) : base(atlas)
		{
		}
		
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
			// Every key added to this bundle is looked up again in InitializeAssets; the base
			// configuration is added before this one.
			AssetConfig pConfig = new AssetConfig("WickedBeauty.unity3d");
			pConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
			pConfig.AddFileToLoad(new JsonAssetData("Alpha2"));
			pConfig.AddFileToLoad(new JsonAssetData("Alpha3"));
			pConfig.AddFileToLoad(new JsonAssetData("NonAlpha1"));
			pConfig.AddFileToLoad(new JsonAssetData("NonAlpha2"));
			pConfig.AddFileToLoad(new JsonAssetData("NonAlpha3"));
			pConfig.AddFileToLoad(new JsonAssetData("NonAlpha4"));
			pConfig.AddFileToLoad(new JsonAssetData("NonAlpha5"));
			pConfig.AddFileToLoad(new JsonAssetData("NonAlpha6"));
			// Each audio entry pairs a lookup key with a clip name; InitializeAssets fetches the
			// clip by its SND_ key.
			pConfig.AddFileToLoad(new AssetData("SND_FD_BONUS_SYMBOL_ANIMATION", "FD_BONUS_SYMBOL_ANIMATION", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("SND_PIRATESHIP_MUSIC_INTRO_CYMBAL", "PIRATESHIP_MUSIC_INTRO_CYMBAL", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("SND_WICKED_BEAUTY_MUSIC", "WICKED_BEAUTY_MUSIC", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("SND_WICKED_BEAUTY_MUSIC_END", "WICKED_BEAUTY_MUSIC_END", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("SND_WICKED_BEAUTY_MUSIC_INTRO", "WICKED_BEAUTY_MUSIC_INTRO", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("WickedBeauty96Percent", AssetType.Text));
			pConfig.AddFileToLoad(new AssetData("WickedBeautyCoords", AssetType.Text));
			assetConfigs.Add(pConfig);
		}
		
		
		/// <summary>
		/// Builds frame names from baseName, an underscore and a 1-based number padded to two
		/// digits. With baseName "Wild" and 24 slots the names run Wild_01 to Wild_09, then Wild_10
		/// to Wild_24. Only one zero is added below 10, so a 100th slot would read Wild_100. An
		/// empty array is left unchanged.
		/// </summary>
		private static void PopulateStringArray(string[] strArray, string baseName)
		{
			for(int i=0; i<strArray.Length; i++)
			{
				strArray[i] = baseName + "_";
				
				if(i < 9)
				{
					strArray[i] += "0";
				}
				
				strArray[i] += (i + 1).ToString();
			}
		}
		
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			// Because the 0 prefix is written literally, names stay two-digit only while the array
			// holds at most nine pages.
			for(int i=0; i<pTextures_HelpScreen.Length; i++)
			{
				pTextures_HelpScreen[i] = GetPhantomTextureFromJSON("HelpScreen_0" + (i + 1).ToString());
			}
			pTexture_Reelplate = GetPhantomTextureFromJSON("Reelplate");
			
			// Names are ordered by symbol index, from wild at 0 to bonus at 12, so tile i of
			// pTileMap_Main is the image for symbol i.
			string[] animationStringsMainGame = new string[] { "WildSymbol", "CauldronSymbol", "OwlSymbol", "CatSymbol", "BookSymbol", "HatSymbol", "FeatherSymbol", "AceSymbol",
															   "KingSymbol", "QueenSymbol", "JackSymbol", "JackSymbol", "BonusSymbol"};
			string[] animationStringsFreeSpins = new string[] { "FSWildSymbol", "FSCauldronSymbol", "FSOwlSymbol", "FSCatSymbol", "FSBookSymbol", "FSHatSymbol", "FSFeatherSymbol", "FSAceSymbol",
																"FSKingSymbol", "FSQueenSymbol", "FSJackSymbol", "FSJackSymbol", "BonusSymbol"};
			
			// Frame counts per strip: 15 bonus-hit frames, 33 bonus frames, and 24 frames each for
			// the main wild and the free-spin wild.
			string[] animationsBonusHit = new string[15];
			PopulateStringArray(animationsBonusHit, "BonusHit");
			
			string[] animationsBonus = new string[33];
			PopulateStringArray(animationsBonus, "Bonus");
			
			string[] animationsWild = new string[24];
			PopulateStringArray(animationsWild, "Wild");
			
			string[] animationFSWild = new string[24];
			PopulateStringArray(animationFSWild, "FSWild");
			
			pTileMap_BonusHit = GetPhantomTileMap(animationsBonusHit);
			pTileMap_BonusSymbol = GetPhantomTileMap(animationsBonus);
			pTileMap_WildSymbol = GetPhantomTileMap(animationsWild);
			pTileMap_FSWildSymbol = GetPhantomTileMap(animationFSWild);
			
			pTileMap_Main = GetPhantomTileMap(animationStringsMainGame);
			pTileMap_Free = GetPhantomTileMap(animationStringsFreeSpins);
			
			pAnims_Main = new AnimatingTileMap[13];
			// The wild animates from its own 24-name strip and passes 23 as the last index; taking
			// it from the array length keeps it in step if the frame count changes.
			pAnims_Main[0] = new AnimatingTileMap(pTileMap_Main, pTileMap_WildSymbol, 0, 0, animationsWild.Length-1, 16.0f, false, 0, 0, 0);
			// Symbols 1 to 11 use tile i of the main map and get no separate animation map.
			pAnims_Main[1] = new AnimatingTileMap(pTileMap_Main, null, 1, 0, 0, 16.0f);
			pAnims_Main[2] = new AnimatingTileMap(pTileMap_Main, null, 2, 0, 0, 16.0f);
			pAnims_Main[3] = new AnimatingTileMap(pTileMap_Main, null, 3, 0, 0, 16.0f);
			pAnims_Main[4] = new AnimatingTileMap(pTileMap_Main, null, 4, 0, 0, 16.0f);
			pAnims_Main[5] = new AnimatingTileMap(pTileMap_Main, null, 5, 0, 0, 16.0f);
			pAnims_Main[6] = new AnimatingTileMap(pTileMap_Main, null, 6, 0, 0, 16.0f);
			pAnims_Main[7] = new AnimatingTileMap(pTileMap_Main, null, 7, 0, 0, 16.0f);
			pAnims_Main[8] = new AnimatingTileMap(pTileMap_Main, null, 8, 0, 0, 16.0f);
			pAnims_Main[9] = new AnimatingTileMap(pTileMap_Main, null, 9, 0, 0, 16.0f);
			pAnims_Main[10] = new AnimatingTileMap(pTileMap_Main, null, 10, 0, 0, 16.0f);
			pAnims_Main[11] = new AnimatingTileMap(pTileMap_Main, null, 11, 0, 0, 16.0f);
			// The bonus symbol uses pTileMap_BonusSymbol for both maps and runs up to index 32 of
			// its 33 frames, instead of using tile 12 of pTileMap_Main.
			pAnims_Main[12] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, animationsBonus.Length-1, 16.0f, false, 0, 0, 0);
			
			pAnims_Free = new AnimatingTileMap[13];
			// As in the main game, the free-spin wild animates from its own strip,
			// pTileMap_FSWildSymbol.
			pAnims_Free[0] = new AnimatingTileMap(pTileMap_Free, pTileMap_FSWildSymbol, 0, 0, animationFSWild.Length-1, 16.0f, false, 0, 0, 0);
			pAnims_Free[1] = new AnimatingTileMap(pTileMap_Free, null, 1, 0, 0, 16.0f);
			pAnims_Free[2] = new AnimatingTileMap(pTileMap_Free, null, 2, 0, 0, 16.0f);
			pAnims_Free[3] = new AnimatingTileMap(pTileMap_Free, null, 3, 0, 0, 16.0f);
			pAnims_Free[4] = new AnimatingTileMap(pTileMap_Free, null, 4, 0, 0, 16.0f);
			pAnims_Free[5] = new AnimatingTileMap(pTileMap_Free, null, 5, 0, 0, 16.0f);
			pAnims_Free[6] = new AnimatingTileMap(pTileMap_Free, null, 6, 0, 0, 16.0f);
			pAnims_Free[7] = new AnimatingTileMap(pTileMap_Free, null, 7, 0, 0, 16.0f);
			pAnims_Free[8] = new AnimatingTileMap(pTileMap_Free, null, 8, 0, 0, 16.0f);
			pAnims_Free[9] = new AnimatingTileMap(pTileMap_Free, null, 9, 0, 0, 16.0f);
			pAnims_Free[10] = new AnimatingTileMap(pTileMap_Free, null, 10, 0, 0, 16.0f);
			pAnims_Free[11] = new AnimatingTileMap(pTileMap_Free, null, 11, 0, 0, 16.0f);
			pAnims_Free[12] = new AnimatingTileMap(pTileMap_BonusSymbol, pTileMap_BonusSymbol, 0, 0, animationsBonus.Length-1, 16.0f, false, 0, 0, 0);
			
			pSample_FD_BONUS_SYMBOL_ANIMATION = GetPhantomSample("SND_FD_BONUS_SYMBOL_ANIMATION");
			pSample_PIRATESHIP_MUSIC_INTRO_CYMBAL = GetPhantomSample("SND_PIRATESHIP_MUSIC_INTRO_CYMBAL");
			pSample_WICKED_BEAUTY_MUSIC = GetPhantomSample("SND_WICKED_BEAUTY_MUSIC");
			pSample_WICKED_BEAUTY_MUSIC_END = GetPhantomSample("SND_WICKED_BEAUTY_MUSIC_END");
			pSample_WICKED_BEAUTY_MUSIC_INTRO = GetPhantomSample("SND_WICKED_BEAUTY_MUSIC_INTRO");
			
			// Read from the WickedBeauty96Percent text asset registered above; the game class
			// hands this loader to the math model.
			ml_WickedBeauty = GetMathLoader("WickedBeauty96Percent", false, false);
			
			cl_WickedBeauty = GetCoordLoader("WickedBeautyCoords");
		}
	}
}
