/*
 * Builds the loading config for the HD bundle and, once loading is done, resolves its pieces into
 * public fields for other code to use. InitAssetConfigs registers four groups into one
 * AssetConfig: JSON sprite and font sheets, four AE compositions sized to the view, a set of
 * particle systems, eleven audio clips and one coordinates text file. InitializeAssets then calls
 * the base class and fetches each piece by its registered key: textures by sprite name,
 * compositions and particle systems by asset name, fonts by sheet and prefix, and samples by their
 * "SND_" keys. Every lookup string has to match its registration exactly, including the "+"
 * characters that the field names leave out.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD
{
	public class HydraGPlusFiveByFourAssetMapHD : AssetMap
	{
		public PhantomTexture pTexture_Bigwin;
		public PhantomTexture pTexture_Eight;
		public PhantomTexture pTexture_Fifty;
		public PhantomTexture pTexture_Five;
		public PhantomTexture pTexture_FreeSpins;
		public PhantomTexture pTexture_MegaBigWin;
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_Retrigger;
		public PhantomTexture pTexture_SuperBigWin;
		public PhantomTexture pTexture_Ten;
		public PhantomTexture pTexture_TouchToStartG5x4;
		public PhantomTexture pTexture_TouchToStartG5x4Glow;
		public PhantomTexture pTexture_Twenty;
		public PhantomTexture pTexture_WinsDoubled;
		public PhantomTexture pTexture_Awarded;
		
		/// <summary>
		/// Assembled in InitializeAssets from ten tile names that AssetMapHelper builds from the
		/// "FOAK_" prefix.
		/// </summary>
		public PhantomTileMap pTileMap_FiveOfAKindNumbers;
		
		public AnimatingAEComposition pAEComp_BigWinG5x4AECompData;
		public AnimatingAEComposition pAEComp_MegaBigWinG5x4AECompData;
		public AnimatingAEComposition pAEComp_SuperBigWinG5x4AECompData;
		public AnimatingAEComposition pAEComp_TouchToStartG5x4AECompData;
		
		public NewPhantomParticleSystem pParticleSystem_5ofaKindAnim;
		public NewPhantomParticleSystem pParticleSystem_5ofAKindsAnim;
		/// <summary>
		/// One entry per reel frame asset: index 0 gets "R1" and index 4 gets "R5".
		/// </summary>
		public NewPhantomParticleSystem[] pParticleSystem_GPlus5x4AnticipationFrame = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem pParticleSystem_CoinColoredGemSpray_GPlus;
		public NewPhantomParticleSystem pParticleSystem_CoinDiamondSpray_GPlus;
		public NewPhantomParticleSystem pParticleSystem_CoinSpray_GPlus;
		public NewPhantomParticleSystem pParticleSystem_CreditsWonBar;
		
		public PhantomFont pFont_GPlus5x4BigWinPanelFont;
		public PhantomFont pFont_GPlus5x4FSAwarded;
		
		/// <summary>
		/// Each sample field is filled from its "SND_"-prefixed key, not from the plain name given
		/// as the second registration argument.
		/// </summary>
		public PhantomSample pSample_Anticipation1;
		public PhantomSample pSample_Anticipation2;
		public PhantomSample pSample_Anticipation3;
		public PhantomSample pSample_Anticipation4;
		public PhantomSample pSample_GPlusMechSuperBigWin;
		public PhantomSample pSample_MEGA_BIG_WIN;
		public PhantomSample pSample_Trigger1;
		public PhantomSample pSample_Trigger2;
		public PhantomSample pSample_Trigger3;
		public PhantomSample pSample_Trigger4;
		public PhantomSample pSample_Trigger5;
		
		/// <summary>
		/// Resolved from "G+5x4Coords", which is registered as AssetType.Text.
		/// </summary>
		public CoordLoader pCoordLoader_HydraGPlusFiveByFourAssetMapHD;
		public MathLoader pMathLoader_HydraGPlusFiveByFourAssetMapHD;
		
		
		public HydraGPlusFiveByFourAssetMapHD(Atlas atlas)
			: base(atlas)
		{
			
		}
		
		protected override void InitAssetConfigs()
		{
			// Every asset registered below goes into this single bundle config.
			AssetConfig assetConfig = new AssetConfig("HydraGPlusFiveByFourHD.unity3d");
			
			//Add all Json (sprites, etc) files to be loaded
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "AlphaAssets", 2);
			
			// Both PhantomFont fields are later read from this one JSON, each selected by a
			// different name prefix.
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			
			// The compositions are given the map's viewWidth and viewHeight. Their keys keep the
			// "+" and must be matched exactly by the GetAeComposition calls.
			assetConfig.AddFileToLoad(new WrappedAssetData("BigWinG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("MegaBigWinG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SuperBigWinG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("TouchToStartG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			assetConfig.AddFileToLoad(new WrappedAssetData("5ofaKindAnim", typeof(NewPhantomParticleSystem)));
			// The key "5ofaKindsAnim" is what feeds pParticleSystem_5ofAKindsAnim; note the case
			// difference from the field name.
			assetConfig.AddFileToLoad(new WrappedAssetData("5ofaKindsAnim", typeof(NewPhantomParticleSystem)));
			
			// Each of the five frames has its own key, R1 to R5, and they all share the second
			// argument "GPlus5x4AnticipationFrame". The keys must stay distinct for each array
			// slot to resolve separately.
			assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR1", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR2", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR3", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR4", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR5", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("CoinColoredGemSpray_GPlus", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("CoinDiamondSpray_GPlus", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("CoinSpray_GPlus", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("CreditsWonBar", typeof(NewPhantomParticleSystem)));
			
			// The first argument is the lookup key used by GetPhantomSample; the second is the
			// plain clip name.
			assetConfig.AddFileToLoad(new AssetData("SND_Anticipation1", "Anticipation1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Anticipation2", "Anticipation2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Anticipation3", "Anticipation3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Anticipation4", "Anticipation4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_GPlusMechSuperBigWin", "GPlusMechSuperBigWin", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MEGA_BIG_WIN", "MEGA_BIG_WIN", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Trigger1", "Trigger1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Trigger2", "Trigger2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Trigger3", "Trigger3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Trigger4", "Trigger4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Trigger5", "Trigger5", AssetType.Audio));
			
			assetConfig.AddFileToLoad(new AssetData("G+5x4Coords", AssetType.Text));
			
			// This config is only added to assetConfigs after all of its files have been
			// registered.
			assetConfigs.Add(assetConfig);
		}
		
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			// These textures are looked up by sprite name inside the JSON sheets added by
			// AssetMapHelper, not by entries registered individually.
			pTexture_Bigwin = GetPhantomTextureFromJSON("Bigwin");
			pTexture_FreeSpins = GetPhantomTextureFromJSON("FreeSpins");
			pTexture_MegaBigWin = GetPhantomTextureFromJSON("MegaBigWin");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");
			pTexture_SuperBigWin = GetPhantomTextureFromJSON("SuperBigWin");
			pTexture_TouchToStartG5x4 = GetPhantomTextureFromJSON("TouchToStartG+5x4");
			pTexture_TouchToStartG5x4Glow = GetPhantomTextureFromJSON("TouchToStartG+5x4Glow");
			pTexture_WinsDoubled = GetPhantomTextureFromJSON("WinsDoubled");
			pTexture_Awarded = GetPhantomTextureFromJSON("Awarded");
			
			pAEComp_BigWinG5x4AECompData = GetAeComposition("BigWinG+5x4AECompData");
			pAEComp_MegaBigWinG5x4AECompData = GetAeComposition("MegaBigWinG+5x4AECompData");
			pAEComp_SuperBigWinG5x4AECompData = GetAeComposition("SuperBigWinG+5x4AECompData");
			pAEComp_TouchToStartG5x4AECompData = GetAeComposition("TouchToStartG+5x4AECompData");
			
			pParticleSystem_5ofaKindAnim = GetNewParticleSystem("5ofaKindAnim");
			// The lookup key ends in "Kinds", matching the registration at 233.
			pParticleSystem_5ofAKindsAnim = GetNewParticleSystem("5ofaKindsAnim");
			
			// The ten generated names are passed together, so the tile map is built from the whole
			// set at once.
			string[] fiveOfAKindTileNames = AssetMapHelper.CreateStringArrayForAsset("FOAK_", 10);
			pTileMap_FiveOfAKindNumbers = GetPhantomTileMap(fiveOfAKindTileNames);
			
			// Array index n holds frame "R(n+1)", following the five registrations at 235 to 239.
			pParticleSystem_GPlus5x4AnticipationFrame[0] = GetNewParticleSystem("GPlus5x4AnticipationFrameR1");
			pParticleSystem_GPlus5x4AnticipationFrame[1] = GetNewParticleSystem("GPlus5x4AnticipationFrameR2");
			pParticleSystem_GPlus5x4AnticipationFrame[2] = GetNewParticleSystem("GPlus5x4AnticipationFrameR3");
			pParticleSystem_GPlus5x4AnticipationFrame[3] = GetNewParticleSystem("GPlus5x4AnticipationFrameR4");
			pParticleSystem_GPlus5x4AnticipationFrame[4] = GetNewParticleSystem("GPlus5x4AnticipationFrameR5");
			pParticleSystem_CoinColoredGemSpray_GPlus = GetNewParticleSystem("CoinColoredGemSpray_GPlus");
			pParticleSystem_CoinDiamondSpray_GPlus = GetNewParticleSystem("CoinDiamondSpray_GPlus");
			pParticleSystem_CoinSpray_GPlus = GetNewParticleSystem("CoinSpray_GPlus");
			pParticleSystem_CreditsWonBar = GetNewParticleSystem("CreditsWonBar");
			
			// Both fonts come from "Fonts1" and are told apart only by the second argument.
			pFont_GPlus5x4BigWinPanelFont = GetPhantomFont("Fonts1", "GPlus5x4BigWinPanelFont_");
			pFont_GPlus5x4FSAwarded = GetPhantomFont("Fonts1", "FSAwardedFont_");
			
			pSample_Anticipation1 = GetPhantomSample("SND_Anticipation1");
			pSample_Anticipation2 = GetPhantomSample("SND_Anticipation2");
			pSample_Anticipation3 = GetPhantomSample("SND_Anticipation3");
			pSample_Anticipation4 = GetPhantomSample("SND_Anticipation4");
			pSample_GPlusMechSuperBigWin = GetPhantomSample("SND_GPlusMechSuperBigWin");
			pSample_MEGA_BIG_WIN = GetPhantomSample("SND_MEGA_BIG_WIN");
			pSample_Trigger1 = GetPhantomSample("SND_Trigger1");
			pSample_Trigger2 = GetPhantomSample("SND_Trigger2");
			pSample_Trigger3 = GetPhantomSample("SND_Trigger3");
			pSample_Trigger4 = GetPhantomSample("SND_Trigger4");
			pSample_Trigger5 = GetPhantomSample("SND_Trigger5");
			
			// Uses the same key as the Text asset registered at 257.
			pCoordLoader_HydraGPlusFiveByFourAssetMapHD = GetCoordLoader("G+5x4Coords");
		}
	}

}
