/*
 * Declares the wrap-around game's textures, tile maps, animations, fonts and screen-coordinate
 * loader, and fills them from one asset bundle. InitAssetConfigs registers the bundle's JSON data
 * files and a coordinate text file. InitializeAssets then looks up each asset by name in those
 * files and stores it in a public field. The names used in both methods must stay in step.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WrapAround
{
	public class HydraWrapAroundAssetMap : AssetMap
	{
		/// <summary>
		/// There are four slots per button. InitializeAssets puts the same texture in every slot of
		/// the next, previous and return buttons, while the help button gets a different texture in
		/// each slot.
		/// </summary>
		public PhantomTexture[] pTextures_NextButton = new PhantomTexture[4];
		public PhantomTexture[] pTextures_PreviousButton = new PhantomTexture[4];

		public PhantomTexture[] pTextures_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];
		
		
		public PhantomTexture pTexture_ReelOuterStrokeOverlay;
		public PhantomTexture pTexture_ReelInnerColorOverlay;
		
		public PhantomTexture pTexture_ZigZagWinBoxOuter;
		public PhantomTexture pTexture_ZigZagWinBoxInner;
		
		public PhantomTexture pTexture_WinBoxOuter;
		public PhantomTexture pTexture_WinBoxInner;
		
		public PhantomTexture pTexture_BigWinPanel;
		public PhantomTexture pTexture_Retrigger;
		public PhantomTexture pTexture_FiveOfAKind;
		
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_BaseDash;
		public PhantomTexture pTexture_FSDash;
		
		
		public PhantomTileMap pTileMap_Anticipations;
		public PhantomTileMap pTileMap_WrapAroundLogoAnim;
		public PhantomTileMap pTileMap_MessageBarOverlay;
		
		public PhantomTileMap pTileMap_ReelColorFlash;
		public AnimatingTileMap pAnim_ReelColorFlash;
		
		public AnimatingTileMap pAnim_Anticipation;

		public PhantomFont pFont_Message;
		public PhantomFont pFont_BigWinMeter;
		public PhantomFont pFont_SmallMeter;
		
		public CoordLoader cl_HydraWrapAround;
		

	public HydraWrapAroundAssetMap(Atlas atlas) : base(atlas){}
		
		#region Initializers
		
		protected override void InitAssetConfigs ()
		{
			base.InitAssetConfigs ();
			
			// Every file added below is read from this one bundle.
			AssetConfig genericSet = new AssetConfig("HydraWrapAround.unity3d");
			
			genericSet.AddFileToLoad(new JsonAssetData("Alpha1"));
			genericSet.AddFileToLoad(new JsonAssetData("Alpha2")); 
			genericSet.AddFileToLoad(new JsonAssetData("Alpha3"));  
			genericSet.AddFileToLoad(new JsonAssetData("Fonts1")); 
			genericSet.AddFileToLoad(new AssetData("WrapAroundPaysBaseUNITYScreenCoords", AssetType.Text));

			
			assetConfigs.Add(genericSet);
		}
		
		
		
		protected override void InitializeAssets ()
		{
			base.InitializeAssets ();
			
			for(int i = 0; i < 4; i ++)
			{
				pTextures_NextButton[i] = GetPhantomTextureFromJSON("NextButton");
			}
			
			for(int i = 0; i < 4; i ++)
			{
				pTextures_PreviousButton[i] = GetPhantomTextureFromJSON("PreviousButton");
			}

			
			for(int i = 0; i < 4; i ++)
			{
				pTextures_ReturnToGame[i] = GetPhantomTextureFromJSON("ReturnToGame");
			}
			
			for(int i = 0; i < 4; i ++)
			{
				// Builds the names HelpButton_01 to HelpButton_04, one for each slot.
				pTextures_HelpButton[i] = GetPhantomTextureFromJSON("HelpButton_0" + (i + 1).ToString());
			}
			
			// When mouse-overs are off, slot 1 of the help button is set to null and holds no
			// texture.
			if(!HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				pTextures_HelpButton[1] = null;
			}
			
			
			
			pTexture_ReelOuterStrokeOverlay = GetPhantomTextureFromJSON("ReelOuterStrokeOverlay");
			pTexture_ReelInnerColorOverlay = GetPhantomTextureFromJSON("ReelInnerColorOverlay");
			
			pTexture_ZigZagWinBoxOuter = GetPhantomTextureFromJSON("ZigZagWinBoxOuter");
			pTexture_ZigZagWinBoxInner = GetPhantomTextureFromJSON("ZigZagWinBoxInner");
			
			pTexture_WinBoxOuter = GetPhantomTextureFromJSON("WinBoxOuter");
			pTexture_WinBoxInner = GetPhantomTextureFromJSON("WinBoxInner");
			
			pTexture_BigWinPanel = GetPhantomTextureFromJSON("BigWinPanel");
			
			pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");
			pTexture_FiveOfAKind = GetPhantomTextureFromJSON("FiveOfAKind");
			
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_BaseDash = GetPhantomTextureFromJSON("BaseDash");
			pTexture_FSDash = GetPhantomTextureFromJSON("FSDash");
			
			
			// Frame names are numbered from 1, with two digits below 10. Index 0 gives
			// Anticipations_01, index 9 gives Anticipations_10 and index 16 gives
			// Anticipations_17.
			string[] aoctilemap_Anticipations = new string[17];
			for(int i = 0; i < aoctilemap_Anticipations.Length; i ++)
			{
				if(i < 9)	
					aoctilemap_Anticipations[i] = "Anticipations_0" + (i + 1).ToString();
				else
					aoctilemap_Anticipations[i] = "Anticipations_" + (i + 1).ToString();
			}
			
				
			string[] aoctilemap_WrapAroundLogoAnim = new string[50];
			for(int i = 0; i < aoctilemap_WrapAroundLogoAnim.Length; i ++)
			{
				if(i < 9)	
					aoctilemap_WrapAroundLogoAnim[i] = "WrapAroundLogoAnim_0" + (i + 1).ToString();
				else
					aoctilemap_WrapAroundLogoAnim[i] = "WrapAroundLogoAnim_" + (i + 1).ToString();
				
			}

			
			// All six names take the zero-padded branch, giving MessageBarOverlay_01 to
			// MessageBarOverlay_06. The else branch only matters if the count goes above 9.
			string[] aoctilemap_MessageBarOverlay = new string[6];
			for(int i = 0; i < aoctilemap_MessageBarOverlay.Length; i ++)
			{
				if(i < 9)	
					aoctilemap_MessageBarOverlay[i] = "MessageBarOverlay_0" + (i + 1).ToString();
				else
					aoctilemap_MessageBarOverlay[i] = "MessageBarOverlay_" + (i + 1).ToString();
				
			}
			
			string[] aoctilemap_ReelColorFlash = new string[7];
			for(int i = 0; i < aoctilemap_ReelColorFlash.Length; i ++)
			{
				if(i < 9)	
					aoctilemap_ReelColorFlash[i] = "ReelColorFlash_0" + (i + 1).ToString();
				else
					aoctilemap_ReelColorFlash[i] = "ReelColorFlash_" + (i + 1).ToString();
				
			}
			
			// The tile maps must exist before the two animations below, which are built from them.
			pTileMap_Anticipations = GetPhantomTileMap(aoctilemap_Anticipations);
			pTileMap_WrapAroundLogoAnim = GetPhantomTileMap(aoctilemap_WrapAroundLogoAnim);
			pTileMap_MessageBarOverlay = GetPhantomTileMap(aoctilemap_MessageBarOverlay);
			pTileMap_ReelColorFlash = GetPhantomTileMap(aoctilemap_ReelColorFlash);
			
			// The end frame passed is GetNumFrames() - 1, the map's last index, so it follows the
			// frame count: 7 frames give 6.
			pAnim_ReelColorFlash = new AnimatingTileMap(pTileMap_ReelColorFlash, pTileMap_ReelColorFlash, 0, 
													0, pTileMap_ReelColorFlash.GetNumFrames() - 1, 10.0f);
			
			// The end frame is the fixed number 16, the last index of the 17 names built above. It
			// does not change if the anticipation frame count changes.
			pAnim_Anticipation = new AnimatingTileMap(pTileMap_Anticipations, pTileMap_Anticipations, 0, 0, 16, 16f, 
														true, 0f, 0, 0);
			
			// Fonts are looked up by name prefix in the Fonts1 JSON file registered in
			// InitAssetConfigs.
			pFont_BigWinMeter = GetPhantomFont("Fonts1", "BigWinMeterFont_");
			pFont_Message = GetPhantomFont("Fonts1", "MessageFont_");
			pFont_SmallMeter = GetPhantomFont("Fonts1", "SmallMeterFont_");
			
			// This name must match the text file registered in InitAssetConfigs.
			cl_HydraWrapAround = GetCoordLoader("WrapAroundPaysBaseUNITYScreenCoords");
			
			
		}
		#endregion
	}
}
