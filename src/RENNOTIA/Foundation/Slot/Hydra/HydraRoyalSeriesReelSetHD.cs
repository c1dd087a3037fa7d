using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Reel set of the Royal Series HD games: a coloured box behind every visible symbol and a
	/// black box behind the info box of the reel plate.
	/// </summary>
	public class HydraRoyalSeriesReelSetHD : HydraReelSet
	{
		protected PhantomSprite[][] pSprites_BackgroundColor;
		protected PhantomColor pColor_Background;
		protected PhantomSprite pSprite_InfoBoxBackground;
		protected int iBackgroundReels;
		protected int iBackgroundRows;

		public HydraRoyalSeriesReelSetHD() : base()
		{
		}

		/// <summary>
		/// One box of fBoxWidth by fBoxHeight (screen fractions) behind each of iRows visible rows
		/// of iReels reels, tinted pColor.
		/// </summary>
		public void SetupBackgroundColorSprites(PhantomTexture pWhiteBox, PhantomColor pColor, int iReels, int iRows, float fBoxWidth, float fBoxHeight)
		{
			pColor_Background = pColor;
			iBackgroundReels = iReels;
			iBackgroundRows = iRows;

			pSprites_BackgroundColor = new PhantomSprite[iReels][];
			for (int r = 0; r < iReels; r++)
			{
				pSprites_BackgroundColor[r] = new PhantomSprite[iRows];
				for (int iRow = 0; iRow < iRows; iRow++)
				{
					PhantomSprite pSprite = new PhantomSprite(pWhiteBox);
					if (pSprite.GetWidth() > 0.0f && pSprite.GetHeight() > 0.0f)
					{
						pSprite.SetXScale(fBoxWidth / pSprite.GetWidth());
						pSprite.SetYScale(fBoxHeight / pSprite.GetHeight());
					}
					pSprite.SetColor(pColor_Background);
					pSprites_BackgroundColor[r][iRow] = pSprite;
				}
			}
		}

		public void SetupInfoBoxBackgroundSprite(PhantomTexture pBlackInfoBox, PhantomPoint pMidPoint)
		{
			pSprite_InfoBoxBackground = new PhantomSprite(pBlackInfoBox);
			pSprite_InfoBoxBackground.SetMidPosition(pMidPoint);
		}

		/// <summary>
		/// Every box back to the background colour.
		/// </summary>
		public void ResetBackgroundSprites()
		{
			if (pSprites_BackgroundColor == null)
			{
				return;
			}

			for (int r = 0; r < iBackgroundReels; r++)
			{
				for (int iRow = 0; iRow < iBackgroundRows; iRow++)
				{
					pSprites_BackgroundColor[r][iRow].SetColor(pColor_Background);
				}
			}
		}

		public void RenderBackgroundColorSprites()
		{
			if (pSprites_BackgroundColor == null || !GetIsVisible())
			{
				return;
			}

			for (int r = 0; r < iBackgroundReels; r++)
			{
				for (int iRow = 0; iRow < iBackgroundRows; iRow++)
				{
					PhantomSprite pSprite = pSprites_BackgroundColor[r][iRow];
					// Rows of the window are 1-based.
					pSprite.SetMidPosition(GetSymbolMidPosition(r, iRow + 1));
					pSprite.Update();
					pSprite.Draw();
				}
			}
		}

		public void RenderInfoBoxBackgroundColorSprites()
		{
			if (pSprite_InfoBoxBackground != null)
			{
				pSprite_InfoBoxBackground.Update();
				pSprite_InfoBoxBackground.Draw();
			}
		}
	}
}
