/*
 * Extends the base winstack for one slot game. It adds a backing sprite behind each grid cell,
 * fades cells that are listed but not on the payline, and places the ways count using the number
 * of symbols in the payline. SetPaylineToDisplay resets all graphics, then fills the grid and
 * symbol sprites. It takes them from the stored per-payline dictionaries for a valid index, or
 * from the payline's own symbolsOfInterest when the index is -1, and finally builds the pay text.
 * InitGrid must run before DrawWinstackGrid, and InitWinningSymbolArea before a valid payline is
 * shown.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
	public class LadyGodivaWinstack : HydraWinstack
	{
		/// <summary>
		/// Backing sprites indexed as [reel][row], with iNumRows + 1 entries per reel, built in
		/// InitGrid.
		/// </summary>
		protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pSprites_GridCellBackings = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
		/// <summary>
		/// Indexed by ways count minus one; InitWinningSymbolArea replaces the whole array, so its
		/// length caps the ways count that can be shown.
		/// </summary>
		protected PhantomRect[] pRect_WayCountCoordArray = new PhantomRect[6];

		public LadyGodivaWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor) : base(backgroundTexture, backgroundCoord, cellScaleFactor)
		{
		}

		public void HandleChangeBetPerLine(long betPerLine)
		{
			i64BetPerLine = betPerLine;
		}

		public override void InitGrid(PhantomTexture gridCellTexture, PhantomRect symbolDimensionsRect, PhantomArrayList<PhantomRect> gridReelCoordRects, int iNumRows, PhantomTileMap miniReelTextTilemap, float fMiniTextScale, PhantomRect miniReelTextCoords, int bonusFrame, int lineFrame, int scatterFrame)
		{
			base.InitGrid(gridCellTexture, symbolDimensionsRect, gridReelCoordRects, iNumRows, miniReelTextTilemap, fMiniTextScale, miniReelTextCoords, bonusFrame, lineFrame, scatterFrame);

			// add a background grid to put the win symbols on when they appear in the win stack
			PhantomPoint scalar = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);
			// Combines the texture-to-symbol ratio with the global cell scale so backings match
			// the size of the base grid cells.
			scalar.x *= fGridCellGlobalScale;
			scalar.y *= fGridCellGlobalScale;

			// Gap between reels: the x distance between the first two reels minus one symbol
			// width, e.g. 260 - 100 - 150 = 10. Needs at least two reel rects.
			float inactiveReelPadding = pRects_GridReelCoords[1].x - pRects_GridReelCoords[0].x - symbolDimensionsRect.w;
			for (int reel = 0; reel < pRects_GridReelCoords.Size(); reel++)
			{
				pSprites_GridCellBackings.Add(new PhantomArrayList<PhantomSprite>());
				// Builds one row more than iNumRows; DrawWinstackGrid starts at row 1, so the row
				// 0 backing is created but not drawn.
				for (int row = 0; row < iNumRows + 1; row++)
				{
					PhantomPoint cellPosition = GetGridCellMidPosition(pRects_GridReelCoords[reel], symbolDimensionsRect, row, inactiveReelPadding);

					PhantomSprite cellSprite = new PhantomSprite(gridCellTexture);
					cellSprite.SetMidPosition(cellPosition);
					cellSprite.SetXScale(scalar.x);
					cellSprite.SetYScale(scalar.y);
					pSprites_GridCellBackings[reel].Add(cellSprite);
				}
			}
		}

		public override void InitPaysArea(PhantomFont payFont, PhantomRect payFontCoords, float fontScale, PhantomTexture paysTexture, PhantomRect paysTextureCoords)
		{
			base.InitPaysArea(payFont, payFontCoords, fontScale, paysTexture, paysTextureCoords);
			// Keeps the pay text within the width of the pay font rect.
			pSprite_PayText.SetDrawWithinWidth(payFontCoords.w);
		}

		protected override bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline)
		{
			// Ignores its argument; the payout counts as free spins when the current payline is
			// BONUS with no winning symbol types.
			return (currentPayline.winningLineType == WinningLineTypes.BONUS) && (currentPayline.winningSymbolTypes.Size() == 0);
		}

		protected override void SetupGridForPayline(PhantomColor pColor, PhantomArrayList<SlotSymbolPosition> symbolPositions, int iMiniReelTextFrame)
		{
			// A null or empty list leaves the grid as the reset in SetPaylineToDisplay left it.
			if (symbolPositions != null && symbolPositions.Size() > 0)
			{
				for (int reelIndex = 0; reelIndex < pSprites_GridCells.Size(); reelIndex++)
				{
					for (int rowIndex = 0; rowIndex < pSprites_GridCells[reelIndex].Size(); rowIndex++)
					{
						// All cells become fully visible first; only listed positions are then
						// tinted, and the rest keep their reset color.
						pSprites_GridCells[reelIndex][rowIndex].SetFadeLevel(1.0f);
					}
				}
				pSprite_GridBackground.SetFadeLevel(1.0f);

				for (int i = 0; i < symbolPositions.Size(); i++)
				{
					SlotSymbolPosition symbolPosition = symbolPositions[i];
					if (IsSymbolPositionPartOfPayline(symbolPosition, currentPayline))
					{
						SetGridCellColor(pColor, symbolPosition.reel, symbolPosition.row);
					}
					else
					{
						// Listed positions off the payline get the same color at alpha 0.25.
						SetFadedGridCelColor(pColor, symbolPosition.reel, symbolPosition.row);
					}
				}
				SetMiniReelText(iMiniReelTextFrame);
			}
		}

		private void SetFadedGridCelColor(PhantomColor cellColor, int iReelID, int iRowID)
		{
			PhantomColor fadedCellColor = new PhantomColor(cellColor.r, cellColor.g, cellColor.b, 0.25f);
			SetGridCellColor(fadedCellColor, iReelID, iRowID);
		}

		override protected void DrawWinstackGrid()
		{
			// Nothing is drawn, not even the base grid, until a payline has been set.
			if (currentPayline == null)
			{
				return;
			}

			// Draw background grid
			for (int reel = 0; reel < pSprites_GridCells.Size(); reel++)
			{
				// Bounds come from pSprites_GridCells, so the backing lists must have at least as
				// many reels and rows.
				for (int row = 1; row < pSprites_GridCells[reel].Size(); row++)
				{
					pSprites_GridCellBackings[reel][row].Update();
					pSprites_GridCellBackings[reel][row].Draw();
				}
			}

			base.DrawWinstackGrid();
		}

		public override string GetStringForPay(Int64 creditsWon)
		{
			// Passes the amount through unchanged.
			Int64 fixedCredits = creditsWon;
			return base.GetStringForPay(fixedCredits);
		}

		public virtual void InitWinningSymbolArea(PhantomArrayList<PhantomRect> winningSymbolCoords, float winningSymbolScale, PhantomRect[] wayCountCoords)
		{
			pRects_WinningSymbolCoords = winningSymbolCoords;
			fWinningSymbolScale = winningSymbolScale;
			pRect_WayCountCoordArray = wayCountCoords;
		}

		public override void SetPaylineToDisplay(WinningLineInfo payline)
		{
			currentPayline = payline;
			int paylineIndex = currentPayline.paylineIndex;
			PhantomColor cellColor = currentPayline.payboxColor;

			ResetGridGraphics();
			ResetWinningLineGraphics();
			ResetLineTypeComponents();
			ResetPaysArea();

			// Ways count example: three symbol indices give waysCount 3 and use array element 2;
			// the count must be between 1 and the array length.
			if (IsPaylineIndexValidPayline(paylineIndex) && paylineIndex != -1)
			{
				SetupGridForPayline(cellColor, pDict_PaylineSymbolPositions[paylineIndex], iLineMiniTextFrame);
				CreateSymbolSpritesForPayline(pDict_PaylineSymbolIndices[paylineIndex]);

				int waysCount = pDict_PaylineSymbolIndices[paylineIndex].Size();
				pRect_LinePayCountCoord = pRect_WayCountCoordArray[waysCount - 1];

				SetupLineTypeComponents(pDict_PaylineTypes[paylineIndex], paylineIndex);
			}
			else if (paylineIndex == -1)
			{
				if (currentPayline.winningLineType == WinningLineTypes.BONUS)
				{
					SetupGridForPayline(cellColor, currentPayline.symbolsOfInterest, iBonusMiniTextFrame);
				}
				else if (currentPayline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					SetupGridForPayline(cellColor, currentPayline.symbolsOfInterest, iScatterPayMiniReelTextFrame);
				}

				CreateSymbolSpritesForPayline(GetSymbolIndicesFromPayline(payline));
			}

			// Runs on every path, so the pay area is always rebuilt.
			SetupPaysArea(GetStringForPay(currentPayline.creditsWon));
		}

		override protected void CreateSymbolSpritesForPayline(PhantomArrayList<int> symbolIndicesInPayline)
		{
			// Caps sprites to the available slots, e.g. 5 indices and 3 coords give 3 sprites.
			int symbolCount = Mathf.Min(symbolIndicesInPayline.Size(), pRects_WinningSymbolCoords.Size());
			
			for (int i = 0; i < symbolCount; i++)
			{
				int iSymbolIndex = symbolIndicesInPayline[i];
				PhantomSprite symbolSprite;
				
				// Indices 21, 22 and 23 are drawn with the sprite of symbol 1.
				if (iSymbolIndex == 21 || iSymbolIndex == 22 || iSymbolIndex == 23)
				{
					symbolSprite = CreateSymbolSprite(1);
				}
				else
				{
					symbolSprite = CreateSymbolSprite(iSymbolIndex);
				}

				symbolSprite.SetMidPosition(pRects_WinningSymbolCoords[i].Center());
				symbolSprite.SetScale(fWinningSymbolScale);
				pList_WinningSymbolSprites.Add(symbolSprite);
			}

			// With no symbol sprites, the feature pays text is shown instead.
			if (symbolCount == 0 && pSprite_FeaturePaysText != null)
			{
				pSprite_FeaturePaysText.SetFadeLevel(1.0f);
			}
			
			// only set the bonus guarantee to appear when it should and if it's a freespin payout
			if (bDoesGameHaveBonusGuaranteeAsset && bShouldBonusGuaranteeAppear)
			{
				// Fully shown for a free spins payout, hidden otherwise.
				if (IsPaylineFreeSpinsPayout(symbolIndicesInPayline))
				{
					pSprite_BonusGuarantee.SetFadeLevel(1.0f);
				}
				else
				{
					pSprite_BonusGuarantee.SetFadeLevel(0.0f);
				}
			}
		}
	}
}
