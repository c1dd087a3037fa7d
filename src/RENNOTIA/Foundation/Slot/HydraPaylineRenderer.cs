using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Draws one winning line of a Hydra reel set: the payline through the centres of its symbols
	/// and a box (paybox, tinted with the line colour) around each winning symbol, optionally with a
	/// highlighter frame. The reel set hands it each line to show (Reset, CreatePayline) and draws
	/// it every frame. Positions are screen units; the payline and highlighter thicknesses are in
	/// pixels of a SCREEN_WIDTH by SCREEN_HEIGHT screen.
	/// </summary>
	public class HydraPaylineRenderer
	{
		protected float SCREEN_WIDTH = 1280.0f;
		protected float SCREEN_HEIGHT = 720.0f;

		protected PhantomTexture pTexture_Payline;
		protected PhantomTexture pTexture_Paybox;
		protected float fPayboxGraphicWidthPixels;
		protected float fPayboxGraphicHeightPixels;

		protected bool bDisplayPayboxes;
		protected float fPaylineThickness;
		protected float fHighlighterThickness;

		protected PhantomSprite pControlSprite_ReelScaling;

		protected PhantomArrayList<HydraPaylineQuad> pListQuads;
		protected PhantomArrayList<PhantomSprite> pSpriteList_Payboxes;
		protected PhantomArrayList<PhantomSprite> pSpriteList_PayboxesUnder;
		protected PhantomArrayList<PhantomSprite> pSpriteList_HighlighterLines;
		protected PhantomArrayList<PhantomSprite> pSpriteList_HighlighterCorners;

		/// <summary>
		/// The line shown, and where its symbols stood when it was built: CheckPaylineForChanges
		/// rebuilds it when they have moved.
		/// </summary>
		protected WinningLineInfo pCurrentPayline;
		protected PhantomPoint[] pPoints_BuiltSymbolPositions;

		public HydraPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable)
		{
			pTexture_Payline = paylineDrawable;
			pTexture_Paybox = payboxDrawable;
			bDisplayPayboxes = true;
			fPaylineThickness = 6.0f;
			fHighlighterThickness = 0.0f;

			pListQuads = new PhantomArrayList<HydraPaylineQuad>();
			pSpriteList_Payboxes = new PhantomArrayList<PhantomSprite>();
			pSpriteList_PayboxesUnder = new PhantomArrayList<PhantomSprite>();
			pSpriteList_HighlighterLines = new PhantomArrayList<PhantomSprite>();
			pSpriteList_HighlighterCorners = new PhantomArrayList<PhantomSprite>();
			pPoints_BuiltSymbolPositions = new PhantomPoint[0];

			UpdatePayboxGraphicSize();
		}

		public HydraPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, PhantomSprite controlSprite_ReelScaling)
			: this(paylineDrawable, payboxDrawable)
		{
			pControlSprite_ReelScaling = controlSprite_ReelScaling;
		}

		protected void UpdatePayboxGraphicSize()
		{
			fPayboxGraphicWidthPixels = (pTexture_Paybox != null && pTexture_Paybox.GetWidth() > 0.0f) ? pTexture_Paybox.GetWidth() * SCREEN_WIDTH : 1.0f;
			fPayboxGraphicHeightPixels = (pTexture_Paybox != null && pTexture_Paybox.GetHeight() > 0.0f) ? pTexture_Paybox.GetHeight() * SCREEN_HEIGHT : 1.0f;
		}

		#region Settings
		public void SetDisplayPayboxes(bool bDisplay)
		{
			bDisplayPayboxes = bDisplay;
		}

		public void SetPaylineThickness(float fThickness)
		{
			fPaylineThickness = fThickness;
		}

		public void SetHighlighterThickness(float fThickness)
		{
			fHighlighterThickness = fThickness;
		}
		#endregion

		#region Building
		/// <summary>
		/// Forgets the line shown.
		/// </summary>
		public virtual void Reset()
		{
			pCurrentPayline = null;
			pPoints_BuiltSymbolPositions = new PhantomPoint[0];
			ClearGraphics();
		}

		protected void ClearGraphics()
		{
			pListQuads.Clear();
			pSpriteList_Payboxes.Clear();
			pSpriteList_PayboxesUnder.Clear();
			pSpriteList_HighlighterLines.Clear();
			pSpriteList_HighlighterCorners.Clear();
		}

		/// <summary>
		/// Builds the picture of a winning line: its path (for payline wins) and its boxes.
		/// </summary>
		public virtual void CreatePayline(WinningLineInfo payline)
		{
			ClearGraphics();
			pCurrentPayline = payline;

			if (payline == null)
			{
				return;
			}

			RememberSymbolPositions(payline);

			if (payline.paylineIndex >= 0)
			{
				CreateLinePath(payline);
			}

			CreateBoxes(payline);
		}

		protected void RememberSymbolPositions(WinningLineInfo payline)
		{
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
			pPoints_BuiltSymbolPositions = new PhantomPoint[pSymbols.Size()];

			for (int i = 0; i < pSymbols.Size(); i++)
			{
				pPoints_BuiltSymbolPositions[i] = (pSymbols.At(i) != null) ? pSymbols.At(i).GetMidPosition() : new PhantomPoint(0.0f, 0.0f);
			}
		}

		/// <summary>
		/// The line through the symbol centres, from the left edge of the first symbol to the
		/// right edge of the last.
		/// </summary>
		protected virtual void CreateLinePath(WinningLineInfo payline)
		{
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();

			if (pSymbols.Size() == 0 || pSymbols.At(0) == null)
			{
				return;
			}

			PhantomArrayList<PhantomPoint> pPoints = new PhantomArrayList<PhantomPoint>();
			PhantomPoint pFirst = pSymbols.At(0).GetMidPosition();
			pPoints.Add(new PhantomPoint(pFirst.x - (pSymbols.At(0).GetSymbolWidth() * 0.5f), pFirst.y));

			for (int i = 0; i < pSymbols.Size(); i++)
			{
				if (pSymbols.At(i) != null)
				{
					pPoints.Add(pSymbols.At(i).GetMidPosition());
				}
			}

			HydraSymbol pLast = pSymbols.At(pSymbols.Size() - 1);
			if (pLast != null)
			{
				pPoints.Add(new PhantomPoint(pLast.GetMidPosition().x + (pLast.GetSymbolWidth() * 0.5f), pLast.GetMidPosition().y));
			}

			for (int i = 0; i < pPoints.Size() - 1; i++)
			{
				AddSegment(pPoints.At(i), pPoints.At(i + 1), payline.payboxColor);
			}
		}

		/// <summary>
		/// Adds a straight piece of line fPaylineThickness pixels thick.
		/// </summary>
		protected void AddSegment(PhantomPoint pStart, PhantomPoint pEnd, PhantomColor color)
		{
			float fDX = (pEnd.x - pStart.x) * SCREEN_WIDTH;
			float fDY = (pEnd.y - pStart.y) * SCREEN_HEIGHT;
			float fLength = (float)Math.Sqrt((fDX * fDX) + (fDY * fDY));

			if (fLength <= 0.0f)
			{
				return;
			}

			// Half the thickness along the normal, back in screen units.
			float fHalf = fPaylineThickness * 0.5f;
			float fNX = (-fDY / fLength) * fHalf / SCREEN_WIDTH;
			float fNY = (fDX / fLength) * fHalf / SCREEN_HEIGHT;

			Quad pQuad = new Quad(
				new PhantomPoint(pStart.x + fNX, pStart.y + fNY),
				new PhantomPoint(pStart.x - fNX, pStart.y - fNY),
				new PhantomPoint(pEnd.x - fNX, pEnd.y - fNY),
				new PhantomPoint(pEnd.x + fNX, pEnd.y + fNY));

			pListQuads.Add(new HydraPaylineQuad(new Quad[] { pQuad }, color, new Vector2(SCREEN_WIDTH, SCREEN_HEIGHT)));
		}

		/// <summary>
		/// Boxes the winning symbols: the first winningSymbolCount of a payline, every symbol of
		/// other wins.
		/// </summary>
		public virtual void CreateBoxes(WinningLineInfo payline)
		{
			if (!bDisplayPayboxes)
			{
				return;
			}

			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();
			int iCount = (payline.paylineIndex >= 0) ? Math.Min(payline.winningSymbolCount, pSymbols.Size()) : pSymbols.Size();

			for (int i = 0; i < iCount; i++)
			{
				if (pSymbols.At(i) != null)
				{
					CreateBox(pSymbols.At(i), payline.payboxColor);
				}
			}
		}

		/// <summary>
		/// One paybox (and highlighter frame) the size of the symbol as it is drawn.
		/// </summary>
		protected virtual void CreateBox(HydraSymbol pSymbol, PhantomColor color)
		{
			float fWidth = pSymbol.GetSymbolWidth() * pSymbol.GetRenderTransform().xScale * pSymbol.GetRenderTransform().globalScale;
			float fHeight = pSymbol.GetSymbolHeight() * pSymbol.GetRenderTransform().yScale * pSymbol.GetRenderTransform().globalScale;
			PhantomPoint pMid = pSymbol.GetMidPosition();

			if (pTexture_Paybox != null)
			{
				PhantomSprite pPaybox = new PhantomSprite();
				pPaybox.CreateFromPhantomTexture(pTexture_Paybox);
				pPaybox.SetColor(color);
				pPaybox.SetMidPosition(pMid);
				pPaybox.SetXScale(fWidth * SCREEN_WIDTH / fPayboxGraphicWidthPixels);
				pPaybox.SetYScale(fHeight * SCREEN_HEIGHT / fPayboxGraphicHeightPixels);
				pSpriteList_Payboxes.Add(pPaybox);
			}

			if (fHighlighterThickness > 0.0f && pTexture_Payline != null)
			{
				CreateHighlighter(pMid, fWidth, fHeight, color);
			}
		}

		/// <summary>
		/// A frame of four lines and four corners around a box.
		/// </summary>
		protected void CreateHighlighter(PhantomPoint pMid, float fWidth, float fHeight, PhantomColor color)
		{
			float fThickW = fHighlighterThickness / SCREEN_WIDTH;
			float fThickH = fHighlighterThickness / SCREEN_HEIGHT;
			float fTextureWidth = (pTexture_Payline.GetWidth() > 0.0f) ? pTexture_Payline.GetWidth() : 1.0f;
			float fTextureHeight = (pTexture_Payline.GetHeight() > 0.0f) ? pTexture_Payline.GetHeight() : 1.0f;

			PhantomPoint[] pLineMids = new PhantomPoint[] {
				new PhantomPoint(pMid.x, pMid.y - (fHeight * 0.5f)),
				new PhantomPoint(pMid.x, pMid.y + (fHeight * 0.5f)),
				new PhantomPoint(pMid.x - (fWidth * 0.5f), pMid.y),
				new PhantomPoint(pMid.x + (fWidth * 0.5f), pMid.y) };

			for (int i = 0; i < pLineMids.Length; i++)
			{
				bool bHorizontal = (i < 2);
				PhantomSprite pLine = new PhantomSprite();
				pLine.CreateFromPhantomTexture(pTexture_Payline);
				pLine.SetColor(color);
				pLine.SetMidPosition(pLineMids[i]);
				pLine.SetXScale((bHorizontal ? fWidth : fThickW) / fTextureWidth);
				pLine.SetYScale((bHorizontal ? fThickH : fHeight) / fTextureHeight);
				pSpriteList_HighlighterLines.Add(pLine);
			}

			for (int i = 0; i < 4; i++)
			{
				PhantomSprite pCorner = new PhantomSprite();
				pCorner.CreateFromPhantomTexture(pTexture_Payline);
				pCorner.SetColor(color);
				pCorner.SetMidPosition(new PhantomPoint(pMid.x + (((i % 2) == 0 ? -0.5f : 0.5f) * fWidth), pMid.y + ((i < 2 ? -0.5f : 0.5f) * fHeight)));
				pCorner.SetXScale(fThickW / fTextureWidth);
				pCorner.SetYScale(fThickH / fTextureHeight);
				pSpriteList_HighlighterCorners.Add(pCorner);
			}
		}

		/// <summary>
		/// Rebuilds the line's path when its symbols have moved since it was built (reels scaled
		/// or shifted).
		/// </summary>
		public void CheckPaylineForChanges()
		{
			if (pCurrentPayline == null)
			{
				return;
			}

			PhantomArrayList<HydraSymbol> pSymbols = pCurrentPayline.GetSymbolsInPayline();
			bool bChanged = (pSymbols.Size() != pPoints_BuiltSymbolPositions.Length);

			for (int i = 0; !bChanged && i < pSymbols.Size(); i++)
			{
				if (pSymbols.At(i) == null)
				{
					continue;
				}

				PhantomPoint pNow = pSymbols.At(i).GetMidPosition();
				PhantomPoint pThen = pPoints_BuiltSymbolPositions[i];
				bChanged = (Math.Abs(pNow.x - pThen.x) > 0.0001f || Math.Abs(pNow.y - pThen.y) > 0.0001f);
			}

			if (bChanged)
			{
				RebuildLinePath();
			}
		}

		/// <summary>
		/// Builds the path of the line shown again from where its symbols stand now; the boxes are
		/// left as they are.
		/// </summary>
		protected void RebuildLinePath()
		{
			pListQuads.Clear();

			if (pCurrentPayline == null)
			{
				return;
			}

			RememberSymbolPositions(pCurrentPayline);

			if (pCurrentPayline.paylineIndex >= 0)
			{
				CreateLinePath(pCurrentPayline);
			}
		}
		#endregion

		#region Update and draw
		public virtual void Update()
		{
			UpdateSprites(pSpriteList_PayboxesUnder);
			UpdateSprites(pSpriteList_Payboxes);
			UpdateSprites(pSpriteList_HighlighterLines);
			UpdateSprites(pSpriteList_HighlighterCorners);
		}

		protected static void UpdateSprites(PhantomArrayList<PhantomSprite> pSprites)
		{
			for (int i = 0; i < pSprites.Size(); i++)
			{
				pSprites.At(i).Update();
			}
		}

		protected static void DrawSprites(PhantomArrayList<PhantomSprite> pSprites)
		{
			for (int i = 0; i < pSprites.Size(); i++)
			{
				pSprites.At(i).Draw();
			}
		}

		/// <summary>
		/// Layer order: the line, the under-boxes, the payboxes, the highlighter lines, then the
		/// corners on top.
		/// </summary>
		public virtual void Draw()
		{
			CheckPaylineForChanges();

			for (int i = 0; i < pListQuads.Size(); i++)
			{
				pListQuads.At(i).Draw();
			}

			DrawSprites(pSpriteList_PayboxesUnder);
			DrawSprites(pSpriteList_Payboxes);
			DrawSprites(pSpriteList_HighlighterLines);
			DrawSprites(pSpriteList_HighlighterCorners);
		}
		#endregion
	}
}
