/*
 * Loads the 5x4 G+ layout's images from either a slim or a full bundle, then fills the texture,
 * tile map and animation fields from it. InitAssetConfigs reads bUseSlimmedBundle to pick the
 * bundle, and InitializeAssets reads it again to size every frame list. The flag must therefore be
 * set with SetUsesSlimAssets before loading and left alone between the two calls. GetFrameNames
 * turns a base name and a frame count into the names looked up. The animating tile maps are built
 * last, from tile maps and frame counts made earlier in the same call.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	/// <summary>
	/// Image map for the 5x4 layout. The slim bundle keeps single first frames and skips the
	/// dashboard button textures, so those stay null when slim.
	/// </summary>
	public class HydraGPlusFiveByFourAssetMap : AssetMap
	{
		/// <summary>
		/// Each button has four slots, but only indexes 0, 2 and 3 are filled (from frames _01, _02
		/// and _03). Index 1 stays null even with the full bundle.
		/// </summary>
		public PhantomTexture[] pTexture_DecreaseBetPerLine = new PhantomTexture[4];
		public PhantomTexture[] pTexture_IncreaseBetPerLine = new PhantomTexture[4];
		public PhantomTexture[] pTexture_MenuButton = new PhantomTexture[4];
		public PhantomTexture[] pTexture_DenomButton = new PhantomTexture[4];

		/// <summary>
		/// Free spins numbers: 15 frames for each award of 5, 8, 10, 20 and 50 spins, one frame
		/// each when slim. Credits won panel: opening frames 0 to 9, closing 9 to 11.
		/// </summary>
		public PhantomTileMap pTileMap_BigWin, pTileMap_SuperBigWin, pTileMap_CreditsWon, pTileMap_FiveOfAKindNumbers, pTileMap_FreeSpinNumbers;
		public PhantomTileMap pTileMap_MegaBigWin, pTileMap_ClickToStart, pTileMap_Retrigger, pTileMap_FiveOfAKindSingle, pTileMap_FiveOfAKindPlural, pTileMap_FreeSpinsText, pTileMap_AwardedText;
		public AnimatingTileMap pAnimTileMap_MegaBigWin, pAnimTileMap_ClickToStart, pAnimTileMap_Retrigger, pAnimTileMap_FiveOfAKindSingle, pAnimTileMap_FiveOfAKindPlural, pAnimTileMap_FreeSpinsText, pAnimTileMap_AwardedText;

		/// <summary>
		/// Defaults to slim. If it changed between InitAssetConfigs and InitializeAssets, one
		/// bundle would load while frame names of the other were asked for.
		/// </summary>
		private bool bUseSlimmedBundle = true;

		public HydraGPlusFiveByFourAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig config;

			if (bUseSlimmedBundle)
			{
				config = new AssetConfig("HydraGPlusFiveByFourSlim.unity3d");
				// The slim bundle holds two JSON atlases, GPlus5x4Mobile1 and GPlus5x4Mobile2.
				for (int i = 1; i <= 2; i++)
				{
					config.AddFileToLoad(new JsonAssetData("GPlus5x4Mobile" + i.ToString()));
				}
			}
			else
			{
				config = new AssetConfig("HydraGPlusFiveByFourFull.unity3d");
				// The full bundle holds three, GPlus5x4Retail1 to GPlus5x4Retail3.
				for (int i = 1; i <= 3; i++)
				{
					config.AddFileToLoad(new JsonAssetData("GPlus5x4Retail" + i.ToString()));
				}
			}
			assetConfigs.Add(config);
		}

		/// <summary>
		/// Frame names are the base name and a 1-based number, two digits: GPlus5x4Retrigger_01.
		/// </summary>
		private string[] GetFrameNames(string sBaseName, int iFrameCount)
		{
			string[] sNames = new string[iFrameCount];
			for (int i = 0; i < iFrameCount; i++)
			{
				// Indexes 0 to 8 get a leading zero (_01 to _09), and from index 9 the number is
				// used as is (_10, and up to _75 for 75 frames). Beyond 99 the names would grow to
				// three digits.
				sNames[i] = (i < 9) ? sBaseName + "_0" + (i + 1).ToString() : sBaseName + "_" + (i + 1).ToString();
			}
			return sNames;
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			// One frame each when slim.
			int iAnimFrames = bUseSlimmedBundle ? 1 : 14;
			// Full bundle counts: 34 frames for big and super big win, 59 for mega, 12 for credits
			// won and 14 for the banners.
			int iBigWinFrames = bUseSlimmedBundle ? 1 : 34;
			int iMegaBigWinFrames = bUseSlimmedBundle ? 1 : 59;
			int iFreeSpinNumberFrames = bUseSlimmedBundle ? 5 : 75;
			int iCreditsWonFrames = bUseSlimmedBundle ? 1 : 12;

			pTileMap_BigWin = GetPhantomTileMap(GetFrameNames("GPlus5x4BigWin", iBigWinFrames));
			pTileMap_SuperBigWin = GetPhantomTileMap(GetFrameNames("GPlus5x4SuperBigWin", iBigWinFrames));
			pTileMap_MegaBigWin = GetPhantomTileMap(GetFrameNames("GPlus5x4MegaBigWin", iMegaBigWinFrames));
			pTileMap_CreditsWon = GetPhantomTileMap(GetFrameNames("GPlus5x4CreditsWon", iCreditsWonFrames));
			// The five of a kind numbers (10 frames) and the click to start prompt (24 frames)
			// have the same counts in both bundles.
			pTileMap_FiveOfAKindNumbers = GetPhantomTileMap(GetFrameNames("GPlus5x4FOAKNumber", 10));
			pTileMap_FreeSpinNumbers = GetPhantomTileMap(GetFrameNames("GPlus5x4FSNumber", iFreeSpinNumberFrames));
			pTileMap_ClickToStart = GetPhantomTileMap(GetFrameNames("GPlus5x4StartBonus", 24));
			pTileMap_Retrigger = GetPhantomTileMap(GetFrameNames("GPlus5x4Retrigger", iAnimFrames));
			pTileMap_FiveOfAKindSingle = GetPhantomTileMap(GetFrameNames("GPlus5x4FiveOfAKind", iAnimFrames));
			pTileMap_FiveOfAKindPlural = GetPhantomTileMap(GetFrameNames("GPlus5x4FiveOfAKinds", iAnimFrames));
			pTileMap_FreeSpinsText = GetPhantomTileMap(GetFrameNames("GPlus5x4FreeSpins", iAnimFrames));
			pTileMap_AwardedText = GetPhantomTileMap(GetFrameNames("GPlus5x4Awarded", iAnimFrames));

			if (!bUseSlimmedBundle)
			{
				pTexture_DecreaseBetPerLine[0] = GetPhantomTextureFromJSON("GPlus5x4BetDownArrow_01");
				pTexture_DecreaseBetPerLine[2] = GetPhantomTextureFromJSON("GPlus5x4BetDownArrow_02");
				pTexture_DecreaseBetPerLine[3] = GetPhantomTextureFromJSON("GPlus5x4BetDownArrow_03");

				pTexture_IncreaseBetPerLine[0] = GetPhantomTextureFromJSON("GPlus5x4BetUpArrow_01");
				pTexture_IncreaseBetPerLine[2] = GetPhantomTextureFromJSON("GPlus5x4BetUpArrow_02");
				pTexture_IncreaseBetPerLine[3] = GetPhantomTextureFromJSON("GPlus5x4BetUpArrow_03");

				pTexture_MenuButton[0] = GetPhantomTextureFromJSON("GPlus5x4MenuHelpButton_01");
				pTexture_MenuButton[2] = GetPhantomTextureFromJSON("GPlus5x4MenuHelpButton_02");
				pTexture_MenuButton[3] = GetPhantomTextureFromJSON("GPlus5x4MenuHelpButton_03");

				pTexture_DenomButton[0] = GetPhantomTextureFromJSON("GPlus5x4ChangeDenomButton_01");
				pTexture_DenomButton[2] = GetPhantomTextureFromJSON("GPlus5x4ChangeDenomButton_02");
				pTexture_DenomButton[3] = GetPhantomTextureFromJSON("GPlus5x4ChangeDenomButton_03");
			}

			// Retrigger and the five of a kind banners play once; the click to start prompt and
			// the free spins words loop. Click to start animates frames 0 to 22 of its 24.
			pAnimTileMap_ClickToStart = new AnimatingTileMap(pTileMap_ClickToStart, 0, 22, 16f, true, 0f, 22, 0);
			// The end frame is iAnimFrames - 1, so slim plays frame 0 to 0 (one still frame) and
			// full plays 0 to 13.
			pAnimTileMap_Retrigger = new AnimatingTileMap(pTileMap_Retrigger, 0, iAnimFrames - 1, 16f, false, 0f, iAnimFrames - 1, 0);
			pAnimTileMap_FiveOfAKindSingle = new AnimatingTileMap(pTileMap_FiveOfAKindSingle, 0, iAnimFrames - 1, 12f, false, 0f, iAnimFrames - 1, 0);
			pAnimTileMap_FiveOfAKindPlural = new AnimatingTileMap(pTileMap_FiveOfAKindPlural, 0, iAnimFrames - 1, 12f, false, 0f, iAnimFrames - 1, 0);
			// The loop flag follows the bundle, so the free spins words only loop when full. The
			// slim single frame just holds.
			pAnimTileMap_FreeSpinsText = new AnimatingTileMap(pTileMap_FreeSpinsText, 0, iAnimFrames - 1, 12f, !bUseSlimmedBundle, 0f, iAnimFrames - 1, 0);
			pAnimTileMap_AwardedText = new AnimatingTileMap(pTileMap_AwardedText, 0, iAnimFrames - 1, 12f, !bUseSlimmedBundle, 0f, iAnimFrames - 1, 0);
			// Mega big win runs frames 0 to 58 when full and 0 to 0 when slim, and does not loop.
			pAnimTileMap_MegaBigWin = new AnimatingTileMap(pTileMap_MegaBigWin, 0, iMegaBigWinFrames - 1, 16f, false, 0f, iMegaBigWinFrames - 1, 0);
		}

		/// <summary>
		/// Must be called before the asset map loads.
		/// </summary>
		public void SetUsesSlimAssets(bool bUseSlim)
		{
			bUseSlimmedBundle = bUseSlim;
		}
	}
}
