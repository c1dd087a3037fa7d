using System;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Payline renderer of the HD games: the line stops at the edges of the boxes of the winning
	/// symbols instead of running through them. The strip each segment may occupy is kept in
	/// pRectList_Paylines_A.
	/// </summary>
	public class HydraPaylineRendererHD : HydraPaylineRenderer
	{
		protected PhantomArrayList<PhantomRect> pRectList_Paylines_A;

		public HydraPaylineRendererHD(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable)
			: base(paylineDrawable, payboxDrawable)
		{
			pRectList_Paylines_A = new PhantomArrayList<PhantomRect>();
			SCREEN_WIDTH = 2048.0f;
			SCREEN_HEIGHT = 1152.0f;
			UpdatePayboxGraphicSize();
		}

		public override void Reset()
		{
			base.Reset();
			pRectList_Paylines_A.Clear();
		}

		/// <summary>
		/// Width of symbol iSymbolIndex of the line as it is drawn.
		/// </summary>
		protected virtual float GetSymbolWidth(PhantomArrayList<HydraSymbol> symbolList, int iSymbolIndex)
		{
			if (iSymbolIndex < 0 || iSymbolIndex >= symbolList.Size() || symbolList.At(iSymbolIndex) == null)
			{
				return 0.0f;
			}

			HydraSymbol pSymbol = symbolList.At(iSymbolIndex);
			return pSymbol.GetSymbolWidth() * pSymbol.GetRenderTransform().xScale * pSymbol.GetRenderTransform().globalScale;
		}

		protected virtual float GetSymbolHeight(PhantomArrayList<HydraSymbol> symbolList, int iSymbolIndex)
		{
			if (iSymbolIndex < 0 || iSymbolIndex >= symbolList.Size() || symbolList.At(iSymbolIndex) == null)
			{
				return 0.0f;
			}

			HydraSymbol pSymbol = symbolList.At(iSymbolIndex);
			return pSymbol.GetSymbolHeight() * pSymbol.GetRenderTransform().yScale * pSymbol.GetRenderTransform().globalScale;
		}

		public override void CreatePayline(WinningLineInfo payline)
		{
			base.CreatePayline(payline);
		}

		/// <summary>
		/// Runs from the left edge of the first symbol to the right edge of the last, through the
		/// symbol centres; every part that falls inside the box of a winning symbol is left out.
		/// </summary>
		protected override void CreateLinePath(WinningLineInfo payline)
		{
			pRectList_Paylines_A.Clear();
			PhantomArrayList<HydraSymbol> pSymbols = payline.GetSymbolsInPayline();

			if (pSymbols.Size() == 0 || pSymbols.At(0) == null)
			{
				return;
			}

			bool bBoxed = bDisplayPayboxes && pTexture_Paybox != null;
			int iWinning = Math.Min(payline.winningSymbolCount, pSymbols.Size());

			PhantomArrayList<PhantomPoint> pPoints = new PhantomArrayList<PhantomPoint>();
			PhantomPoint pFirst = pSymbols.At(0).GetMidPosition();
			pPoints.Add(new PhantomPoint(pFirst.x - (GetSymbolWidth(pSymbols, 0) * 0.5f), pFirst.y));

			for (int i = 0; i < pSymbols.Size(); i++)
			{
				pPoints.Add(pSymbols.At(i) != null ? pSymbols.At(i).GetMidPosition() : pPoints.Last());
			}

			int iLast = pSymbols.Size() - 1;
			PhantomPoint pEnd = pPoints.Last();
			pPoints.Add(new PhantomPoint(pEnd.x + (GetSymbolWidth(pSymbols, iLast) * 0.5f), pEnd.y));

			// Point i + 1 is the centre of symbol i.
			for (int i = 0; i < pPoints.Size() - 1; i++)
			{
				PhantomPoint pStart = pPoints.At(i);
				PhantomPoint pStop = pPoints.At(i + 1);
				int iStartSymbol = i - 1;
				int iStopSymbol = i;

				if (bBoxed && iStartSymbol >= 0 && iStartSymbol < iWinning)
				{
					pStart = ClipToBoxEdge(pStart, pStop, GetSymbolWidth(pSymbols, iStartSymbol), GetSymbolHeight(pSymbols, iStartSymbol));
				}

				if (bBoxed && iStopSymbol < iWinning && iStopSymbol < pSymbols.Size())
				{
					pStop = ClipToBoxEdge(pStop, pStart, GetSymbolWidth(pSymbols, iStopSymbol), GetSymbolHeight(pSymbols, iStopSymbol));
				}

				if ((pStop.x - pStart.x) * (pPoints.At(i + 1).x - pPoints.At(i).x) < 0.0f)
				{
					continue;
				}

				pRectList_Paylines_A.Add(new PhantomRect(Math.Min(pStart.x, pStop.x), 0.0f, Math.Abs(pStop.x - pStart.x), 1.0f));
				AddSegment(pStart, pStop, payline.payboxColor);
			}
		}

		/// <summary>
		/// Moves pCentre (the centre of a box fWidth by fHeight) towards pToward until it leaves
		/// the box.
		/// </summary>
		protected static PhantomPoint ClipToBoxEdge(PhantomPoint pCentre, PhantomPoint pToward, float fWidth, float fHeight)
		{
			float fDX = pToward.x - pCentre.x;
			float fDY = pToward.y - pCentre.y;
			float t = 1.0f;

			if (Math.Abs(fDX) > 0.00001f)
			{
				t = Math.Min(t, (fWidth * 0.5f) / Math.Abs(fDX));
			}

			if (Math.Abs(fDY) > 0.00001f)
			{
				t = Math.Min(t, (fHeight * 0.5f) / Math.Abs(fDY));
			}

			return new PhantomPoint(pCentre.x + (fDX * t), pCentre.y + (fDY * t));
		}

		public override void CreateBoxes(WinningLineInfo payline)
		{
			base.CreateBoxes(payline);
		}

		protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color)
		{
			base.CreateBox(pSymbol, color);
		}

		/// <summary>
		/// Builds the line's path again from where its symbols stand now.
		/// </summary>
		public void UpdatePaylines()
		{
			RebuildLinePath();
		}

		public override void Update()
		{
			base.Update();
		}

		public override void Draw()
		{
			base.Draw();
		}
	}
}
