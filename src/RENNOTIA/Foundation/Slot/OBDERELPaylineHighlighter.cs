namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Runs a chain of small lights round the winning symbols: round each symbol of the shown
	/// payline win, or round each scattered symbol of a scatter win. The lights march round
	/// each box, one light spacing every MARCH_INTERVAL_MS.
	/// </summary>
	public class OBDERELPaylineHighlighter
	{
		/// <summary>
		/// Time for the lights to move on by one spacing.
		/// </summary>
		protected const float MARCH_INTERVAL_MS = 50.0f;

		protected PhantomTexture surroundTexture;
		protected SlotTypes slotType;
		protected int numberOfLines;

		/// <summary>
		/// The boxes being lit, one per highlighted symbol.
		/// </summary>
		protected PhantomArrayList<PhantomRect> pListBoxes = new PhantomArrayList<PhantomRect>();

		protected int currentPayline = -1;
		protected int currentSymbolCount = -1;
		protected bool bCurrentIsScatter;
		protected float fMarchStartTime;
		protected float fMarchPhase;

		private bool m_bFreeSpinsMode;

		/// <summary>
		/// Set by the game as it enters and leaves free spins. In free spins the lights are drawn
		/// additively so they still read over the free-spin reel plate.
		/// </summary>
		public bool FreeSpinsMode
		{
			get
			{
				return m_bFreeSpinsMode;
			}
			set
			{
				m_bFreeSpinsMode = value;
			}
		}

		public OBDERELPaylineHighlighter(PhantomTexture surroundTexture, SlotTypes slotType, int numberOfLines)
		{
			this.surroundTexture = surroundTexture;
			this.slotType = slotType;
			this.numberOfLines = numberOfLines;
			m_bFreeSpinsMode = false;
			fMarchStartTime = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// Lights the first symbolCount symbols of the payline, from reel 0. Asking again for the
		/// line already lit keeps the lights where they are.
		/// </summary>
		public void CreateHighlight(int payline, int symbolCount)
		{
			if(!bCurrentIsScatter && payline == currentPayline && symbolCount == currentSymbolCount)
			{
				return;
			}

			pListBoxes.Clear();
			PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
			for(int reel = 0; reel < symbolCount && reel < 5; reel++)
			{
				pListBoxes.Add(SlotUtilityFunctions.GetSymbolBoundingRect(reel, shape.GetRowForReel(reel), slotType));
			}

			currentPayline = payline;
			currentSymbolCount = symbolCount;
			bCurrentIsScatter = false;
			fMarchStartTime = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// Lights every symbol whose grid cell is not -1. The grid is [reel, row - 1], visible rows
		/// being numbered from 1.
		/// </summary>
		public void CreateScatterHighlight(int[,] winningSymbols)
		{
			PhantomArrayList<PhantomRect> boxes = new PhantomArrayList<PhantomRect>();
			for(int reel = 0; reel < winningSymbols.GetLength(0); reel++)
			{
				for(int row = 0; row < winningSymbols.GetLength(1); row++)
				{
					if(winningSymbols[reel, row] != -1)
					{
						boxes.Add(SlotUtilityFunctions.GetSymbolBoundingRect(reel, row + 1, slotType));
					}
				}
			}

			// The same cells asked for again keep the lights marching on.
			if(bCurrentIsScatter && boxes.Equals(pListBoxes))
			{
				return;
			}

			pListBoxes = boxes;
			currentPayline = -1;
			currentSymbolCount = -1;
			bCurrentIsScatter = true;
			fMarchStartTime = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// Moves the lights on: the phase is the part of one spacing covered since the march began.
		/// </summary>
		public void Update()
		{
			float fElapsed = PhantomUtil.PhantomGetTimeMS() - fMarchStartTime;
			fMarchPhase = (fElapsed % MARCH_INTERVAL_MS) / MARCH_INTERVAL_MS;
		}

		/// <summary>
		/// Draws the lights of every box: one light per texture width along each side, shifted on
		/// by the march phase.
		/// </summary>
		public void Draw()
		{
			if(surroundTexture == null)
			{
				return;
			}

			RenderTransform transform = new RenderTransform();
			transform.bAdditive = m_bFreeSpinsMode;

			float fStepX = surroundTexture.GetWidth();
			float fStepY = surroundTexture.GetHeight();
			if(fStepX <= 0.0f || fStepY <= 0.0f)
			{
				return;
			}

			for(int i = 0; i < pListBoxes.Size(); i++)
			{
				PhantomRect box = pListBoxes[i];
				// Clockwise: along the top, down the right, back along the bottom, up the left.
				for(float x = box.x + fStepX * fMarchPhase; x < box.x + box.w; x += fStepX)
				{
					surroundTexture.DrawMid(x, box.y, transform);
				}
				for(float y = box.y + fStepY * fMarchPhase; y < box.y + box.h; y += fStepY)
				{
					surroundTexture.DrawMid(box.x + box.w, y, transform);
				}
				for(float x = box.x + box.w - fStepX * fMarchPhase; x > box.x; x -= fStepX)
				{
					surroundTexture.DrawMid(x, box.y + box.h, transform);
				}
				for(float y = box.y + box.h - fStepY * fMarchPhase; y > box.y; y -= fStepY)
				{
					surroundTexture.DrawMid(box.x, y, transform);
				}
			}
		}

		/// <summary>
		/// The symbol positions may have moved with the new surface, so the next request builds
		/// its boxes again.
		/// </summary>
		public void OnApplicationFocus()
		{
			currentPayline = -1;
			currentSymbolCount = -1;
			bCurrentIsScatter = false;
			pListBoxes.Clear();
		}
	}
}
