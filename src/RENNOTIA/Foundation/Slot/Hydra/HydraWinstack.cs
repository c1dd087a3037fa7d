using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Panel beside the reels that explains the winning line being shown: a mini grid of the reels
	/// with the line's cells coloured, a label for the kind of win (line, scatter, bonus), the
	/// winning symbols in small, and the amount it pays. The payline renderer hands it each line
	/// through SetPaylineToDisplay; the game calls Update and Draw while lines are shown and
	/// Reset when they end.
	/// Grid rows count as the reels do: row 0 (above the window) is built but not shown, rows
	/// 1..N are the visible rows.
	/// </summary>
	public class HydraWinstack
	{
		public WinningLineInfo currentPayline;
		public long i64BetPerLine;

		protected float fGridCellGlobalScale;
		protected float fWinningSymbolScale;

		protected PhantomSprite pSprite_GridBackground;
		protected PhantomArrayList<PhantomArrayList<PhantomSprite>> pSprites_GridCells;
		protected PhantomArrayList<PhantomRect> pRects_GridReelCoords;
		protected PhantomColor pColor_GridCellDefault;

		protected PhantomSprite pSprite_MiniReelText;
		protected int iBonusMiniTextFrame;
		protected int iLineMiniTextFrame;
		protected int iScatterPayMiniReelTextFrame;

		protected PhantomArrayList<PhantomRect> pRects_WinningSymbolCoords;
		protected PhantomArrayList<PhantomSprite> pList_WinningSymbolSprites;
		protected HydraSymbol[] pSymbols_Master;
		protected IWinstackPaylineSymbolSearch pSymbolSearch;

		protected PhantomRect pRect_LinePayCountCoord;
		protected PhantomSprite pSprite_LinePayCountText;

		protected PhantomSprite pSprite_PayText;
		protected PhantomSprite pSprite_PaysTexture;
		protected PhantomSprite pSprite_FeaturePaysText;

		protected bool bDoesGameHaveBonusGuaranteeAsset;
		protected bool bShouldBonusGuaranteeAppear;
		protected PhantomSprite pSprite_BonusGuarantee;

		/// <summary>
		/// Per payline index: the cells of the payline's shape, the symbol indices shown for it,
		/// and its winning line type. Filled for the line being shown (IsPaylineIndexValidPayline).
		/// </summary>
		protected Dictionary<int, PhantomArrayList<SlotSymbolPosition>> pDict_PaylineSymbolPositions;
		protected Dictionary<int, PhantomArrayList<int>> pDict_PaylineSymbolIndices;
		protected Dictionary<int, int> pDict_PaylineTypes;
		protected int[][] pPaylineShapes;

		public HydraWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor)
		{
			pSprite_GridBackground = new PhantomSprite();
			pSprite_GridBackground.CreateFromPhantomTexture(backgroundTexture);
			pSprite_GridBackground.SetMidPosition(backgroundCoord.Center());
			pSprite_GridBackground.SetFadeLevel(0.0f);

			fGridCellGlobalScale = cellScaleFactor;
			fWinningSymbolScale = 1.0f;

			pSprites_GridCells = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
			pRects_GridReelCoords = new PhantomArrayList<PhantomRect>();
			pRects_WinningSymbolCoords = new PhantomArrayList<PhantomRect>();
			pList_WinningSymbolSprites = new PhantomArrayList<PhantomSprite>();
			pColor_GridCellDefault = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);

			pDict_PaylineSymbolPositions = new Dictionary<int, PhantomArrayList<SlotSymbolPosition>>();
			pDict_PaylineSymbolIndices = new Dictionary<int, PhantomArrayList<int>>();
			pDict_PaylineTypes = new Dictionary<int, int>();

			pSymbolSearch = new SymbolsInPaylineSearch();
			bDoesGameHaveBonusGuaranteeAsset = false;
			bShouldBonusGuaranteeAppear = false;
		}

		/// <summary>
		/// The master symbols (by image index) the mini symbols are drawn from.
		/// </summary>
		public void SetSymbolList(HydraSymbol[] pSymbols)
		{
			pSymbols_Master = pSymbols;
		}

		/// <summary>
		/// The payline shapes ([payline][reel] = row, 1-based) the grid colours.
		/// </summary>
		public void SetPaylineShapes(int[][] pShapes)
		{
			pPaylineShapes = pShapes;
		}

		public void SetPaylineSymbolSearch(IWinstackPaylineSymbolSearch pSearch)
		{
			pSymbolSearch = pSearch;
		}

		public void SetBetPerLine(long lBetPerLine)
		{
			i64BetPerLine = lBetPerLine;
		}

		public void AddBonusGuaranteeAsset(PhantomTexture pTexture, PhantomRect pRect)
		{
			pSprite_BonusGuarantee = new PhantomSprite();
			pSprite_BonusGuarantee.CreateFromPhantomTexture(pTexture);
			pSprite_BonusGuarantee.SetMidPosition(pRect.Center());
			pSprite_BonusGuarantee.SetFadeLevel(0.0f);
			bDoesGameHaveBonusGuaranteeAsset = true;
		}

		public void SetShouldBonusGuaranteeAppear(bool bAppear)
		{
			bShouldBonusGuaranteeAppear = bAppear;
		}

		/// <summary>
		/// Graphic shown in place of the mini symbols for wins that have none (free spins awards).
		/// </summary>
		public void AddFeaturePaysText(PhantomTexture pTexture, PhantomRect pRect)
		{
			pSprite_FeaturePaysText = new PhantomSprite();
			pSprite_FeaturePaysText.CreateFromPhantomTexture(pTexture);
			pSprite_FeaturePaysText.SetMidPosition(pRect.Center());
			pSprite_FeaturePaysText.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// Builds the mini grid: one column of cells per reel rect, iNumRows visible rows (plus the
		/// hidden row 0), and the mini reel text that names the kind of win by tile frame.
		/// </summary>
		public virtual void InitGrid(PhantomTexture gridCellTexture, PhantomRect symbolDimensionsRect, PhantomArrayList<PhantomRect> gridReelCoordRects, int iNumRows, PhantomTileMap miniReelTextTilemap, float fMiniTextScale, PhantomRect miniReelTextCoords, int bonusFrame, int lineFrame, int scatterFrame)
		{
			pRects_GridReelCoords = gridReelCoordRects;
			iBonusMiniTextFrame = bonusFrame;
			iLineMiniTextFrame = lineFrame;
			iScatterPayMiniReelTextFrame = scatterFrame;

			PhantomPoint scalar = GetScalarForGridCells(gridCellTexture, symbolDimensionsRect);
			scalar.x *= fGridCellGlobalScale;
			scalar.y *= fGridCellGlobalScale;

			float fPadding = 0.0f;
			if (pRects_GridReelCoords.Size() > 1)
			{
				fPadding = pRects_GridReelCoords[1].x - pRects_GridReelCoords[0].x - symbolDimensionsRect.w;
			}

			pSprites_GridCells = new PhantomArrayList<PhantomArrayList<PhantomSprite>>();
			for (int reel = 0; reel < pRects_GridReelCoords.Size(); reel++)
			{
				PhantomArrayList<PhantomSprite> pColumn = new PhantomArrayList<PhantomSprite>();
				for (int row = 0; row < iNumRows + 1; row++)
				{
					PhantomSprite cellSprite = new PhantomSprite(gridCellTexture);
					cellSprite.SetMidPosition(GetGridCellMidPosition(pRects_GridReelCoords[reel], symbolDimensionsRect, row, fPadding));
					cellSprite.SetXScale(scalar.x);
					cellSprite.SetYScale(scalar.y);
					cellSprite.SetFadeLevel(0.0f);
					pColumn.Add(cellSprite);
				}
				pSprites_GridCells.Add(pColumn);
			}

			pSprite_MiniReelText = new PhantomSprite();
			pSprite_MiniReelText.CreateFromTileMap(miniReelTextTilemap);
			pSprite_MiniReelText.SetMidPosition(miniReelTextCoords.Center());
			pSprite_MiniReelText.SetScale(fMiniTextScale);
			pSprite_MiniReelText.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// Scale that makes the cell texture the size of a mini symbol.
		/// </summary>
		public PhantomPoint GetScalarForGridCells(PhantomTexture gridCellTexture, PhantomRect symbolDimensionsRect)
		{
			PhantomPoint scalar = new PhantomPoint(1.0f, 1.0f);
			if (gridCellTexture != null)
			{
				if (gridCellTexture.GetWidth() > 0.0f)
				{
					scalar.x = symbolDimensionsRect.w / gridCellTexture.GetWidth();
				}
				if (gridCellTexture.GetHeight() > 0.0f)
				{
					scalar.y = symbolDimensionsRect.h / gridCellTexture.GetHeight();
				}
			}
			return scalar;
		}

		/// <summary>
		/// Middle of a grid cell: the reel rect's column, rows stacked down from its top with the
		/// same gap between rows as between reels. Row 1 is the top visible row.
		/// </summary>
		public PhantomPoint GetGridCellMidPosition(PhantomRect reelRect, PhantomRect symbolDimensionsRect, int row, float fPadding)
		{
			float x = reelRect.x + symbolDimensionsRect.w * 0.5f;
			float y = reelRect.y + (row - 1) * (symbolDimensionsRect.h + fPadding) + symbolDimensionsRect.h * 0.5f;
			return new PhantomPoint(x, y);
		}

		/// <summary>
		/// The pay text and the graphic behind it.
		/// </summary>
		public virtual void InitPaysArea(PhantomFont payFont, PhantomRect payFontCoords, float fontScale, PhantomTexture paysTexture, PhantomRect paysTextureCoords)
		{
			pSprite_PayText = new PhantomSprite();
			pSprite_PayText.CreateFromText(string.Empty, payFont);
			pSprite_PayText.SetMidPosition(payFontCoords.Center());
			pSprite_PayText.SetScale(fontScale);
			pSprite_PayText.SetFadeLevel(0.0f);

			pSprite_PaysTexture = new PhantomSprite();
			pSprite_PaysTexture.CreateFromPhantomTexture(paysTexture);
			pSprite_PaysTexture.SetMidPosition(paysTextureCoords.Center());
			pSprite_PaysTexture.SetFadeLevel(0.0f);

			pSprite_LinePayCountText = new PhantomSprite();
			pSprite_LinePayCountText.CreateFromText(string.Empty, payFont);
			pSprite_LinePayCountText.SetScale(fontScale);
			pSprite_LinePayCountText.SetFadeLevel(0.0f);
		}

		public virtual void SetPaylineToDisplay(WinningLineInfo payline)
		{
			currentPayline = payline;
			ResetGridGraphics();
			ResetWinningLineGraphics();
			ResetLineTypeComponents();
			ResetPaysArea();

			if (payline == null)
			{
				return;
			}

			int paylineIndex = payline.paylineIndex;
			if (paylineIndex != -1 && IsPaylineIndexValidPayline(paylineIndex))
			{
				SetupGridForPayline(payline.payboxColor, pDict_PaylineSymbolPositions[paylineIndex], iLineMiniTextFrame);
				CreateSymbolSpritesForPayline(pDict_PaylineSymbolIndices[paylineIndex]);
				SetupLineTypeComponents(pDict_PaylineTypes[paylineIndex], paylineIndex);
			}
			else
			{
				int iFrame = (payline.winningLineType == WinningLineTypes.BONUS) ? iBonusMiniTextFrame : iScatterPayMiniReelTextFrame;
				SetupGridForPayline(payline.payboxColor, payline.symbolsOfInterest, iFrame);
				CreateSymbolSpritesForPayline(GetSymbolIndicesFromPayline(payline));
				SetupLineTypeComponents(payline.winningLineType, paylineIndex);
			}

			SetupPaysArea(GetStringForPay(payline.creditsWon));
		}

		/// <summary>
		/// True for a payline index of the line being shown; stores that line's cells, mini
		/// symbols and type under its index so the grid can be set up from them.
		/// </summary>
		public bool IsPaylineIndexValidPayline(int paylineIndex)
		{
			if (paylineIndex < 0)
			{
				return false;
			}
			if (currentPayline != null && currentPayline.paylineIndex == paylineIndex)
			{
				pDict_PaylineSymbolPositions[paylineIndex] = GetPaylineShapePositions(currentPayline);
				pDict_PaylineSymbolIndices[paylineIndex] = GetSymbolIndicesFromPayline(currentPayline);
				pDict_PaylineTypes[paylineIndex] = currentPayline.winningLineType;
			}
			return pDict_PaylineSymbolPositions.ContainsKey(paylineIndex);
		}

		/// <summary>
		/// Every cell the payline crosses (from the shapes, or the line's own symbols).
		/// </summary>
		protected PhantomArrayList<SlotSymbolPosition> GetPaylineShapePositions(WinningLineInfo payline)
		{
			PhantomArrayList<SlotSymbolPosition> pPositions = new PhantomArrayList<SlotSymbolPosition>();
			if (pPaylineShapes != null && payline.paylineIndex >= 0 && payline.paylineIndex < pPaylineShapes.Length)
			{
				int[] iShape = pPaylineShapes[payline.paylineIndex];
				for (int reel = 0; reel < iShape.Length; reel++)
				{
					pPositions.Add(new SlotSymbolPosition(reel, iShape[reel]));
				}
				return pPositions;
			}

			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
			for (int i = 0; pSymbols != null && i < pSymbols.Size(); i++)
			{
				if (pSymbols.At(i) != null && pSymbols.At(i).SymbolPosition != null)
				{
					pPositions.Add(new SlotSymbolPosition(pSymbols.At(i).SymbolPosition.reel, pSymbols.At(i).SymbolPosition.row));
				}
			}
			for (int i = 0; i < payline.symbolsOfInterest.Size(); i++)
			{
				if (!pPositions.Contains(payline.symbolsOfInterest.At(i)))
				{
					pPositions.Add(payline.symbolsOfInterest.At(i));
				}
			}
			return pPositions;
		}

		/// <summary>
		/// Image indices of the symbols shown in small for the line: through the symbol search
		/// when the line lists a position for each of its symbols, else the winning symbols of
		/// the line (its first winningSymbolCount symbols).
		/// </summary>
		public PhantomArrayList<int> GetSymbolIndicesFromPayline(WinningLineInfo payline)
		{
			PhantomArrayList<int> pIndices = new PhantomArrayList<int>();
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
			if (pSymbols == null)
			{
				return pIndices;
			}

			if (pSymbolSearch != null && payline.symbolsOfInterest.Size() >= pSymbols.Size())
			{
				PhantomArrayList<HydraSymbol> pRelevant = pSymbolSearch.GetRelevantSymbolsForWinstackMiniSymbols(payline);
				for (int i = 0; i < pRelevant.Size(); i++)
				{
					if (pRelevant.At(i) != null)
					{
						pIndices.Add(pRelevant.At(i).GetIndex());
					}
				}
				return pIndices;
			}

			int iCount = Mathf.Min(payline.winningSymbolCount, pSymbols.Size());
			for (int i = 0; i < iCount; i++)
			{
				if (pSymbols.At(i) != null)
				{
					pIndices.Add(pSymbols.At(i).GetIndex());
				}
			}
			return pIndices;
		}

		public bool IsSymbolPositionPartOfPayline(SlotSymbolPosition symbolPosition, WinningLineInfo payline)
		{
			if (payline == null || symbolPosition == null)
			{
				return false;
			}
			for (int i = 0; i < payline.symbolsOfInterest.Size(); i++)
			{
				SlotSymbolPosition pPos = payline.symbolsOfInterest.At(i);
				if (pPos.reel == symbolPosition.reel && pPos.row == symbolPosition.row)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Shows the grid and colours the cells of the line.
		/// </summary>
		protected virtual void SetupGridForPayline(PhantomColor pColor, PhantomArrayList<SlotSymbolPosition> symbolPositions, int iMiniReelTextFrame)
		{
			if (symbolPositions == null || symbolPositions.Size() == 0)
			{
				return;
			}

			for (int reel = 0; reel < pSprites_GridCells.Size(); reel++)
			{
				for (int row = 0; row < pSprites_GridCells[reel].Size(); row++)
				{
					pSprites_GridCells[reel][row].SetColor(pColor_GridCellDefault);
					pSprites_GridCells[reel][row].SetFadeLevel(1.0f);
				}
			}
			pSprite_GridBackground.SetFadeLevel(1.0f);

			for (int i = 0; i < symbolPositions.Size(); i++)
			{
				SlotSymbolPosition pPos = symbolPositions[i];
				SetGridCellColor(pColor, pPos.reel, pPos.row);
			}
			SetMiniReelText(iMiniReelTextFrame);
		}

		public void SetGridCellColor(PhantomColor pColor, int iReelID, int iRowID)
		{
			if (iReelID < 0 || iReelID >= pSprites_GridCells.Size())
			{
				return;
			}
			if (iRowID < 0 || iRowID >= pSprites_GridCells[iReelID].Size())
			{
				return;
			}
			pSprites_GridCells[iReelID][iRowID].SetColor(pColor);
		}

		public void SetMiniReelText(int iFrame)
		{
			if (pSprite_MiniReelText == null)
			{
				return;
			}
			pSprite_MiniReelText.SetCurrentTile(iFrame);
			pSprite_MiniReelText.SetFadeLevel(iFrame >= 0 ? 1.0f : 0.0f);
		}

		/// <summary>
		/// A still copy of the master symbol's art.
		/// </summary>
		public PhantomSprite CreateSymbolSprite(int iSymbolIndex)
		{
			PhantomSprite pSprite = new PhantomSprite();
			if (pSymbols_Master != null && iSymbolIndex >= 0 && iSymbolIndex < pSymbols_Master.Length && pSymbols_Master[iSymbolIndex] != null
				&& pSymbols_Master[iSymbolIndex].GetAnimatingTileMap() != null)
			{
				pSprite.CreateFromAnimatingTileMap(pSymbols_Master[iSymbolIndex].GetAnimatingTileMap().Clone());
			}
			pSprite.SetFadeLevel(1.0f);
			return pSprite;
		}

		protected virtual void CreateSymbolSpritesForPayline(PhantomArrayList<int> symbolIndicesInPayline)
		{
			int symbolCount = Mathf.Min(symbolIndicesInPayline.Size(), pRects_WinningSymbolCoords.Size());
			for (int i = 0; i < symbolCount; i++)
			{
				PhantomSprite symbolSprite = CreateSymbolSprite(symbolIndicesInPayline[i]);
				symbolSprite.SetMidPosition(pRects_WinningSymbolCoords[i].Center());
				symbolSprite.SetScale(fWinningSymbolScale);
				pList_WinningSymbolSprites.Add(symbolSprite);
			}

			if (symbolCount == 0 && pSprite_FeaturePaysText != null)
			{
				pSprite_FeaturePaysText.SetFadeLevel(1.0f);
			}

			if (bDoesGameHaveBonusGuaranteeAsset && pSprite_BonusGuarantee != null)
			{
				bool bShow = bShouldBonusGuaranteeAppear && IsPaylineFreeSpinsPayout(symbolIndicesInPayline);
				pSprite_BonusGuarantee.SetFadeLevel(bShow ? 1.0f : 0.0f);
			}
		}

		/// <summary>
		/// The line is the award of free spins (a bonus line).
		/// </summary>
		protected virtual bool IsPaylineFreeSpinsPayout(PhantomArrayList<int> symbolIndicesInPayline)
		{
			return currentPayline != null && currentPayline.winningLineType == WinningLineTypes.BONUS;
		}

		/// <summary>
		/// The label of the kind of win: the number of symbols for a line, nothing for others.
		/// </summary>
		public void SetupLineTypeComponents(int iLineType, int paylineIndex)
		{
			if (pSprite_LinePayCountText == null || currentPayline == null)
			{
				return;
			}
			if (iLineType == WinningLineTypes.NORMAL_PAYLINE && currentPayline.winningSymbolCount > 0)
			{
				string sText = (paylineIndex >= 0) ? ("LINE " + (paylineIndex + 1)) : (currentPayline.winningSymbolCount.ToString() + " OF A KIND");
				pSprite_LinePayCountText.SetText(sText);
				if (pRect_LinePayCountCoord.w > 0.0f)
				{
					pSprite_LinePayCountText.SetMidPosition(pRect_LinePayCountCoord.Center());
					pSprite_LinePayCountText.SetDrawWithinWidth(pRect_LinePayCountCoord.w);
				}
				pSprite_LinePayCountText.SetFadeLevel(1.0f);
			}
		}

		public void SetupPaysArea(string sPayText)
		{
			if (pSprite_PayText != null)
			{
				pSprite_PayText.SetText(sPayText);
				pSprite_PayText.SetFadeLevel(1.0f);
			}
			if (pSprite_PaysTexture != null)
			{
				pSprite_PaysTexture.SetFadeLevel(1.0f);
			}
		}

		public virtual string GetStringForPay(Int64 creditsWon)
		{
			return HydraUtil.GetMoneyStringFromPennies(creditsWon, true, i64BetPerLine >= 100, false, 1);
		}

		public void ResetGridGraphics()
		{
			for (int reel = 0; reel < pSprites_GridCells.Size(); reel++)
			{
				for (int row = 0; row < pSprites_GridCells[reel].Size(); row++)
				{
					pSprites_GridCells[reel][row].SetColor(pColor_GridCellDefault);
					pSprites_GridCells[reel][row].SetFadeLevel(0.0f);
				}
			}
			pSprite_GridBackground.SetFadeLevel(0.0f);
			if (pSprite_MiniReelText != null)
			{
				pSprite_MiniReelText.SetFadeLevel(0.0f);
			}
		}

		public void ResetWinningLineGraphics()
		{
			pList_WinningSymbolSprites.Clear();
			if (pSprite_FeaturePaysText != null)
			{
				pSprite_FeaturePaysText.SetFadeLevel(0.0f);
			}
			if (pSprite_BonusGuarantee != null)
			{
				pSprite_BonusGuarantee.SetFadeLevel(0.0f);
			}
		}

		public void ResetLineTypeComponents()
		{
			if (pSprite_LinePayCountText != null)
			{
				pSprite_LinePayCountText.SetText(string.Empty);
				pSprite_LinePayCountText.SetFadeLevel(0.0f);
			}
		}

		public void ResetPaysArea()
		{
			if (pSprite_PayText != null)
			{
				pSprite_PayText.SetText(string.Empty);
				pSprite_PayText.SetFadeLevel(0.0f);
			}
			if (pSprite_PaysTexture != null)
			{
				pSprite_PaysTexture.SetFadeLevel(0.0f);
			}
		}

		/// <summary>
		/// Clears the panel (no line shown).
		/// </summary>
		public virtual void Reset()
		{
			currentPayline = null;
			ResetGridGraphics();
			ResetWinningLineGraphics();
			ResetLineTypeComponents();
			ResetPaysArea();
		}

		public virtual void Update()
		{
			pSprite_GridBackground.Update();
			for (int i = 0; i < pList_WinningSymbolSprites.Size(); i++)
			{
				pList_WinningSymbolSprites[i].Update();
			}
		}

		protected virtual void DrawWinstackGrid()
		{
			if (currentPayline == null)
			{
				return;
			}
			pSprite_GridBackground.Draw();
			for (int reel = 0; reel < pSprites_GridCells.Size(); reel++)
			{
				for (int row = 1; row < pSprites_GridCells[reel].Size(); row++)
				{
					pSprites_GridCells[reel][row].Draw();
				}
			}
			if (pSprite_MiniReelText != null)
			{
				pSprite_MiniReelText.Draw();
			}
		}

		public virtual void Draw()
		{
			DrawWinstackGrid();
			if (currentPayline == null)
			{
				return;
			}
			for (int i = 0; i < pList_WinningSymbolSprites.Size(); i++)
			{
				pList_WinningSymbolSprites[i].Draw();
			}
			DrawIfSet(pSprite_FeaturePaysText);
			DrawIfSet(pSprite_BonusGuarantee);
			DrawIfSet(pSprite_LinePayCountText);
			DrawIfSet(pSprite_PaysTexture);
			DrawIfSet(pSprite_PayText);
		}

		protected void DrawIfSet(PhantomSprite pSprite)
		{
			if (pSprite != null)
			{
				pSprite.Draw();
			}
		}
	}
}
