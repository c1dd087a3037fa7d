/*
 * Loads the image assets for a five-by-three slot layout, from either a slim or a full asset
 * bundle chosen by bUseSlimmedBundle. InitAssetConfigs picks the bundle and its JSON sheet files.
 * InitializeAssets then builds frame-name lists, turns them into tile maps, and wraps those in
 * animators. The flag is read by both methods, so SetUsesSlimAssets only affects initialisation
 * that runs after it is called. In slim mode the button textures, mouse-over maps and win-meter
 * effect are left unfilled, and retrigger and five-of-a-kind get a single frame each.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
	public class HydraGPlusFiveByThreeAssetMap : AssetMap
	{
		/// <summary>
		/// Each button array has four slots. The full-bundle branch fills 0, 2 and 3 and sets slot
		/// 1 to null.
		/// </summary>
		public PhantomTexture[] pTexture_DecreaseBetPerLine = new PhantomTexture[ 4 ];
		public PhantomTexture[] pTexture_IncreaseBetPerLine = new PhantomTexture[ 4 ];
		public PhantomTexture[] pTexture_MenuButton = new PhantomTexture[ 4 ];
		public PhantomTexture[] pTexture_DenomButton = new PhantomTexture[ 4 ];

		public PhantomTileMap pTileMap_Retrigger, pTileMap_FiveOfAKind, pTileMap_ClickToStart, pTileMap_BigWin, pTileMap_BigWinText, pTileMap_WinMeterFX;
		public PhantomTileMap pTileMap_MenuDenomMO, pTileMap_UpDownMO;
		public AnimatingTileMap pAnimTileMap_Retrigger, pAnimTileMap_FiveOfAKind, pAnimTileMap_ClickToStart, pAnimTileMap_BigWin, pAnimTileMap_BigWinText, pAnimTileMap_WinMeterFX;
		public AnimatingTileMap pAnimTileMap_MenuDenomMO, pAnimTileMap_UpDownMO;
		/// <summary>
		/// Defaults to the slim bundle until SetUsesSlimAssets changes it.
		/// </summary>
		private bool bUseSlimmedBundle = true;

		public HydraGPlusFiveByThreeAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig config;

			// Slim loads two mobile sheets; full loads three retail sheets. The loop bounds are
			// inclusive, so names end in 1..2 or 1..3.
			if( bUseSlimmedBundle )
			{
				config = new AssetConfig("HydraGPlusFiveByThreeSlim.unity3d");
				for ( int i = 1; i <= 2; i++ )
				{
					config.AddFileToLoad( new JsonAssetData("GPlus5x3Mobile" + i.ToString()));
				}
			} else
			{
				config = new AssetConfig("HydraGPlusFiveByThreeFull.unity3d");
				for ( int i = 1; i <= 3; i++ )
				{
					config.AddFileToLoad( new JsonAssetData("GPlus5x3Retail" + i.ToString()));
				}
			}
			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			int i;
			string[] strRetrigAssets, strFOAKAssets;

			// Click-to-start has 24 frames in both bundle modes, so it is built before the
			// slim/full branch.
			string[] strClickToStartAssets = new string[ 24 ];
			string[] strBigWinAssets = new string[] { "GPlus5x3BigWinPanel" };
			string[] strBigWinTextAssets = new string[] { "GPlus5x3BigWinText" };

			for( i = 0; i < strClickToStartAssets.Length; i++ )
			{
				// Pads one-digit frame numbers with a zero: i = 8 gives "_09" and i = 9 gives
				// "_10". This keeps names matching the two-digit suffixes used for every frame
				// array here.
				strClickToStartAssets[i] = ( i < 9 ) ? "GPlus5x3StartBonus_0" + ( i + 1 ).ToString() : "GPlus5x3StartBonus_" + ( i + 1 ).ToString();
			}


			string[] strMenuDenomMOAssets, strUpDownMOAssets, strMeterFXAssets;
			if( bUseSlimmedBundle )
			{
				strMenuDenomMOAssets = new string[ 1 ];
				strUpDownMOAssets = new string[ 1 ];
				// Slim mode keeps only one unnumbered frame, so these names have no "_NN" suffix.
				strRetrigAssets = new string[] { "GPlus5x3Retrigger" };			// first frame
				strFOAKAssets = new string[] { "GPlus5x3FiveOfAKind" };				// first frame
				// In slim mode this array holds one null entry and never becomes a tile map,
				// because the win-meter tile map is built only for the full bundle.
				strMeterFXAssets = new string[ 1 ];
			} else
			{
				strMenuDenomMOAssets = new string[ 20 ];
				strUpDownMOAssets = new string[ 20 ];
				strRetrigAssets = new string[ 14 ];
				strFOAKAssets = new string[ 14 ];
				strMeterFXAssets = new string[ 32 ];
				for( i = 0; i < strMenuDenomMOAssets.Length; i++ )
				{
					strMenuDenomMOAssets[i] = ( i < 9 ) ? "GPlus5x3LargeButtonMO_0" + ( i + 1 ).ToString() : "GPlus5x3LargeButtonMO_" + ( i + 1 ).ToString();
				}
				for( i = 0; i < strUpDownMOAssets.Length; i++ )
				{
					strUpDownMOAssets[i] = ( i < 9 ) ? "GPlus5x3SmallButtonMO_0" + ( i + 1 ).ToString() : "GPlus5x3SmallButtonMO_" + ( i + 1 ).ToString();
				}
				for( i = 0; i < strRetrigAssets.Length; i++ )
				{
					strRetrigAssets[i] = ( i < 9 ) ? "GPlus5x3Retrigger_0" + ( i + 1 ).ToString() : "GPlus5x3Retrigger_" + ( i + 1 ).ToString();
				}
				for( i = 0; i < strFOAKAssets.Length; i++ )
				{
					strFOAKAssets[i] = ( i < 9 ) ? "GPlus5x3FiveOfAKind_0" + ( i + 1 ).ToString() : "GPlus5x3FiveOfAKind_" + ( i + 1 ).ToString();
				}
				for( i = 0; i < strMeterFXAssets.Length; i++ )
				{
					strMeterFXAssets[i] = ( i < 9 ) ? "GPlus5x3WinMeterFX_0" + ( i + 1 ).ToString() : "GPlus5x3WinMeterFX_" + ( i + 1 ).ToString();
				}
				pTexture_DecreaseBetPerLine[ 0 ] = GetPhantomTextureFromJSON("GPlus5x3BetDownArrow_01");
				pTexture_DecreaseBetPerLine[ 1 ] = null;
				pTexture_DecreaseBetPerLine[ 2 ] = GetPhantomTextureFromJSON("GPlus5x3BetDownArrow_02");
				pTexture_DecreaseBetPerLine[ 3 ] = GetPhantomTextureFromJSON("GPlus5x3BetDownArrow_03");

				pTexture_IncreaseBetPerLine[ 0 ] = GetPhantomTextureFromJSON("GPlus5x3BetUpArrow_01");
				pTexture_IncreaseBetPerLine[ 1 ] = null;
				pTexture_IncreaseBetPerLine[ 2 ] = GetPhantomTextureFromJSON("GPlus5x3BetUpArrow_02");
				pTexture_IncreaseBetPerLine[ 3 ] = GetPhantomTextureFromJSON("GPlus5x3BetUpArrow_03");

				pTexture_MenuButton[ 0 ] = GetPhantomTextureFromJSON("GPlus5x3MenuHelpButton_01");
				pTexture_MenuButton[ 1 ] = null;
				pTexture_MenuButton[ 2 ] = GetPhantomTextureFromJSON("GPlus5x3MenuHelpButton_02");
				pTexture_MenuButton[ 3 ] = GetPhantomTextureFromJSON("GPlus5x3MenuHelpButton_03");

				pTexture_DenomButton[ 0 ] = GetPhantomTextureFromJSON("GPlus5x3ChangeDenomButton_01");
				pTexture_DenomButton[ 1 ] = null;
				pTexture_DenomButton[ 2 ] = GetPhantomTextureFromJSON("GPlus5x3ChangeDenomButton_02");
				pTexture_DenomButton[ 3 ] = GetPhantomTextureFromJSON("GPlus5x3ChangeDenomButton_03");

				// The mouse-over tile maps are created only here, so in slim mode they stay null
				// and no animator is made for them.
				pTileMap_MenuDenomMO = GetPhantomTileMap( strMenuDenomMOAssets );
				pTileMap_UpDownMO = GetPhantomTileMap( strUpDownMOAssets );
			}

			pTileMap_Retrigger = GetPhantomTileMap( strRetrigAssets );
			pTileMap_FiveOfAKind = GetPhantomTileMap( strFOAKAssets );
			pTileMap_ClickToStart = GetPhantomTileMap( strClickToStartAssets );
			pTileMap_BigWin = GetPhantomTileMap( strBigWinAssets );
			pTileMap_BigWinText = GetPhantomTileMap( strBigWinTextAssets );
			if( !bUseSlimmedBundle )
			{
				pTileMap_WinMeterFX = GetPhantomTileMap( strMeterFXAssets );
			}

			// hook them up to their animators
			if( !bUseSlimmedBundle )
			{
				// The third argument ends at the last index of each name array: 19 for 20
				// mouse-over frames, 13 for 14, 31 for 32.
				pAnimTileMap_MenuDenomMO = new AnimatingTileMap( pTileMap_MenuDenomMO, 0, 19, 12f, true, 0f, 19, 0 );
				pAnimTileMap_UpDownMO = new AnimatingTileMap( pTileMap_UpDownMO, 0, 19, 12f, true, 0f, 19, 0 );
				pAnimTileMap_Retrigger = new AnimatingTileMap( pTileMap_Retrigger, 0, 13, 16f, false, 0f, 13, 0 );
				pAnimTileMap_FiveOfAKind = new AnimatingTileMap( pTileMap_FiveOfAKind, 0, 13, 12f, true, 0f, 13, 0 );
				pAnimTileMap_WinMeterFX = new AnimatingTileMap( pTileMap_WinMeterFX, 0, 31, 16f, true, 0f, 31, 0 );
			} else
			{
					// Slim mode still creates these animators, so code that reads them gets an
					// object. The frame arguments are 0, matching the one-name arrays.
					pAnimTileMap_Retrigger = new AnimatingTileMap( pTileMap_Retrigger, 0, 0, 16f, false, 0f, 0, 0 );
					pAnimTileMap_FiveOfAKind = new AnimatingTileMap( pTileMap_FiveOfAKind, 0, 0, 12f, false, 0f, 0, 0 );
			}
			pAnimTileMap_ClickToStart = new AnimatingTileMap( pTileMap_ClickToStart, 0, 22, 16f, true, 0f, 22, 0 );
		}

		/// <summary>
		/// Only changes the flag. Call it before asset initialisation runs, or the bundle choice
		/// made earlier stays in place.
		/// </summary>
		public void SetUsesSlimAssets( bool bUseSlim )
		{
			bUseSlimmedBundle = bUseSlim;
		}
	}

}
