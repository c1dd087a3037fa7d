namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Draws the paylines of the OBDEREL five-reel games: the line as a mesh of strips, one strip
	/// per segment between symbol centres, cached by the game renderer, and a tinted inner box, an
	/// additive outer box and an animated frame around each winning symbol.
	/// </summary>
	public class OBDERELPaylineRenderer : PaylineRenderer
	{
		/// <summary>
		/// How far the line runs past the first and last reel when drawn with an offset, as a
		/// fraction of the screen width.
		/// </summary>
		protected const float PAYLINE_LEAD_LENGTH = 0.0625f;

		protected PhantomTexture	paylineDrawable;
		protected PhantomTexture	obderelInnerPaybox;
		protected PhantomTexture	obderelOuterPaybox;
		protected PhantomTileMap	paylineAnimationTileMap;
		protected AnimatingTileMap	animatingPaylineTileMap;

		protected int		currentPayline;
		public SlotTypes	slotType;
		public int			numberOfLines;
		protected float		fLastPaylineChangedTime;

		public OBDERELPaylineRenderer(PhantomTexture paylineDrawable,
		                              PhantomTexture obderelInnerPaybox,
		                              PhantomTexture obderelOuterPaybox,
		                              PhantomTileMap paylineAnimTileMap,
		                              SlotTypes slotType,
		                              int numberOfLines) : base()
		{
			this.paylineDrawable			= paylineDrawable;
			this.obderelInnerPaybox			= obderelInnerPaybox;
			this.obderelOuterPaybox			= obderelOuterPaybox;
			this.paylineAnimationTileMap	= paylineAnimTileMap;
			this.slotType					= slotType;
			this.numberOfLines				= numberOfLines;
			currentPayline					= -1;
			fLastPaylineChangedTime			= PhantomUtil.PhantomGetTimeMS();

			// Without a tile map there is no frame animation; every use checks for null. The
			// defaults are the top win tier, frames 0-31 at 24 fps.
			if(paylineAnimTileMap != null)
			{
				animatingPaylineTileMap = new AnimatingTileMap(null, paylineAnimationTileMap, -1, 0, 31, 24f);
			}
		}

		/// <summary>
		/// The frame animation is set up only when the shown payline changes: wins of 100 or more
		/// play frames 0-31, 50 or more frames 32-63, 25 or more frames 64-94, and smaller wins stop
		/// it. Then the line mesh is drawn and a box goes round each winning symbol from reel 0.
		/// </summary>
		public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
		{
			if(currentPayline != payline)
			{
				currentPayline = payline;
				StartPayboxAnimation(winAmount);
			}

			PhantomQuadArrayMeshRenderable paylineLineMesh = DrawUtils.GetGameRenderer().GetOrCreateQuadArray(
				new int[]{payline, symbolCount, (useOffset ? 1 : 0)},
				(m_freeSpinMode ? "freespin_payline" : "payline_") + payline + "-" + symbolCount + (useOffset ? "-offset" : string.Empty),
				CreatePaylineQuadArray);
			if(paylineLineMesh != null)
			{
				paylineLineMesh.Draw();
			}

			for(int reel = 0; reel < symbolCount; reel++)
			{
				int row = SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(reel);
				DrawPaybox(reel, row, winAmount, SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfLines));
			}
		}

		/// <summary>
		/// Picks the frame range and size of the box animation from the win.
		/// </summary>
		protected void StartPayboxAnimation(long winAmount)
		{
			if(animatingPaylineTileMap == null)
			{
				return;
			}

			if(winAmount >= 100)
			{
				paylineAnimationTileMap.SetDrawSize(0.14921875f, 0.24583334f);
				animatingPaylineTileMap.SetPlaybackInfo(0, 31, 24f, true, 0f, 0, 0);
				animatingPaylineTileMap.StartAnimating();
			}
			else if(winAmount >= 50)
			{
				paylineAnimationTileMap.SetDrawSize(0.13359375f, 0.21805556f);
				animatingPaylineTileMap.SetPlaybackInfo(32, 63, 24f, true, 0f, 0, 32);
				animatingPaylineTileMap.StartAnimating();
			}
			else if(winAmount >= 25)
			{
				paylineAnimationTileMap.SetDrawSize(0.12578125f, 0.20416667f);
				animatingPaylineTileMap.SetPlaybackInfo(64, 94, 24f, true, 0f, 0, 64);
				animatingPaylineTileMap.StartAnimating();
			}
			else
			{
				animatingPaylineTileMap.StopAnimating();
			}
		}

		/// <summary>
		/// The inner box takes the payline colour, the outer box is drawn additively and untinted,
		/// and the animation frame goes on top while it runs.
		/// </summary>
		public override void DrawPaybox(int reel, int row, long winAmount, PhantomColor color)
		{
			PhantomPoint mid = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType);

			RenderTransform innerTransform = new RenderTransform();
			innerTransform.color = color;

			RenderTransform outerTransform = new RenderTransform();
			outerTransform.bAdditive = true;

			if(obderelInnerPaybox != null)
			{
				obderelInnerPaybox.DrawMid(mid, innerTransform);
			}
			if(obderelOuterPaybox != null)
			{
				obderelOuterPaybox.DrawMid(mid, outerTransform);
			}

			if(animatingPaylineTileMap != null && animatingPaylineTileMap.IsAnimating())
			{
				animatingPaylineTileMap.Update();
				animatingPaylineTileMap.DrawMid(mid.x, mid.y, null);
			}
		}

		public override void SetLastPaylineChangedTime()
		{
			fLastPaylineChangedTime = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// On 4-row slots lines 0-19 start from the left; otherwise lines 0-8 and 19-22 do, which
		/// is the split the skittle tables use.
		/// </summary>
		public virtual bool IsLeftSidePayline(int payline)
		{
			if(SlotUtilityFunctions.GetSlotRowCount(slotType) == 4)
			{
				return payline < 20;
			}
			if(payline >= 0 && payline <= 8)
			{
				return true;
			}
			if(payline >= 19 && payline <= 22)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds a strip of the given thickness around the segment. The corners are ordered
		/// start-minus, end-minus, end-plus, start-plus, so edge 0-1 and edge 3-2 run along the line.
		/// </summary>
		public Quad GetQuad(PhantomPoint startPos, PhantomPoint endPos, float thickness)
		{
			float halfThick = thickness / 2f;
			float dy = endPos.y - startPos.y;
			float dx = endPos.x - startPos.x;

			if(dy == 0.0f)
			{
				return new Quad(
					new PhantomPoint(startPos.x, startPos.y - halfThick),
					new PhantomPoint(endPos.x, endPos.y - halfThick),
					new PhantomPoint(endPos.x, endPos.y + halfThick),
					new PhantomPoint(startPos.x, startPos.y + halfThick));
			}

			// The normal of the line is its angle plus a quarter turn.
			float theta = UnityEngine.Mathf.Atan2(dy, dx) + UnityEngine.Mathf.PI / 2.0f;
			float cos = UnityEngine.Mathf.Cos(theta);
			float sin = UnityEngine.Mathf.Sin(theta);
			return new Quad(
				new PhantomPoint(startPos.x - (halfThick * cos), startPos.y - (halfThick * sin)),
				new PhantomPoint(endPos.x - (halfThick * cos), endPos.y - (halfThick * sin)),
				new PhantomPoint(endPos.x + (halfThick * cos), endPos.y + (halfThick * sin)),
				new PhantomPoint(startPos.x + (halfThick * cos), startPos.y + (halfThick * sin)));
		}

		public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			return GetLineIntersection(x1, y1, x2, y2, x3, y3, x4, y4, false);
		}

		/// <summary>
		/// Where line 1-2 meets line 3-4. (-1,-1) means none: the lines are parallel, or, when
		/// constrained, the crossing falls outside either segment.
		/// </summary>
		public PhantomPoint GetLineIntersection(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4, bool constrainToSegment)
		{
			float denom = (y4 - y3) * (x2 - x1) - (x4 - x3) * (y2 - y1);
			if(denom == 0.0f)
			{
				return new PhantomPoint(-1f, -1f);
			}

			float ua = ((x4 - x3) * (y1 - y3) - (y4 - y3) * (x1 - x3)) / denom;
			if(constrainToSegment)
			{
				if(ua < 0.0f || ua > 1.0f)
				{
					return new PhantomPoint(-1f, -1f);
				}

				float ub = ((x2 - x1) * (y1 - y3) - (y2 - y1) * (x1 - x3)) / denom;
				if(ub < 0.0f || ub > 1.0f)
				{
					return new PhantomPoint(-1f, -1f);
				}
			}
			return new PhantomPoint(x1 + ua * (x2 - x1), y1 + ua * (y2 - y1));
		}

		/// <summary>
		/// Pulls the end of a strip back to the edge of the box around the last winning symbol
		/// (reel symbolCount-1). With no winning symbol there is no box and the strip is left alone.
		/// </summary>
		public virtual void ClipQuadToPayBox(Quad quad, int payline, int symbolCount)
		{
			if(symbolCount == 0)
			{
				return;
			}

			int reel = symbolCount - 1;
			ClipQuadToRect(quad, GetPayboxRect(reel, SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(reel)));
		}

		/// <summary>
		/// The box around one symbol, the paybox size centred on the symbol.
		/// </summary>
		protected PhantomRect GetPayboxRect(int reel, int row)
		{
			PhantomPoint mid = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType);
			float w = SlotUtilityFunctions.GetPayboxWidth(slotType);
			float h = SlotUtilityFunctions.GetPayboxHeight(slotType);
			return new PhantomRect(mid.x - w / 2f, mid.y - h / 2f, w, h);
		}

		/// <summary>
		/// Moves the two corners of the strip that lie in the rect onto its edges. A strip that
		/// starts left of the rect has its far end (corners 1 and 2) moved, otherwise its start
		/// (corners 0 and 3). The edges are tested left, right, top, bottom; a later hit wins.
		/// </summary>
		protected void ClipQuadToRect(Quad quad, PhantomRect rect)
		{
			int fromIndex;
			int toIndex;
			if(quad.points[0].x < rect.x)
			{
				fromIndex = 1;
				toIndex = 2;
			}
			else
			{
				fromIndex = 0;
				toIndex = 3;
			}

			float[,] edges = new float[,] {
				{ rect.x, rect.y, rect.x, rect.y + rect.h },
				{ rect.x + rect.w, rect.y, rect.x + rect.w, rect.y + rect.h },
				{ rect.x, rect.y, rect.x + rect.w, rect.y },
				{ rect.x, rect.y + rect.h, rect.x + rect.w, rect.y + rect.h }
			};

			for(int e = 0; e < 4; e++)
			{
				PhantomPoint p = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
					edges[e, 0], edges[e, 1], edges[e, 2], edges[e, 3], true);
				PhantomPoint p2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
					edges[e, 0], edges[e, 1], edges[e, 2], edges[e, 3], true);
				if(p.x != -1 && p.y != -1)
				{
					quad.points[fromIndex].x = p.x;
					quad.points[fromIndex].y = p.y;
				}
				if(p2.x != -1 && p2.y != -1)
				{
					quad.points[toIndex].x = p2.x;
					quad.points[toIndex].y = p2.y;
				}
			}
		}

		/// <summary>
		/// hashParams is { payline, symbolCount, useOffset } as ints or longs; key is the cache key. The line runs through
		/// the symbol centres of the payline shape; with useOffset it also runs PAYLINE_LEAD_LENGTH
		/// past the first and last reel. Segments that end inside a winning box are left out and the
		/// one leaving the last winning box is clipped by ClipQuadToPayBox.
		/// </summary>
		public Quad[] CreatePaylineQuadArray(object hashParams, string key)
		{
			long[] p = GetHashParams(hashParams);
			if(p.Length < 2)
			{
				return null;
			}
			int payline = (int)p[0];
			int symbolCount = (int)p[1];
			bool useOffset = p.Length > 2 && p[2] != 0;

			PhantomArrayList<PhantomPoint> points = GetPaylinePoints(payline, useOffset);
			int iLead = useOffset ? 1 : 0;

			PhantomArrayList<Quad> quads = new PhantomArrayList<Quad>();
			for(int i = 0; i < points.Size() - 1; i++)
			{
				int reelAtStart = i - iLead;
				int reelAtEnd = i + 1 - iLead;
				if(symbolCount > 0 && reelAtEnd <= symbolCount - 1)
				{
					continue;
				}

				Quad quad = GetQuad(points[i], points[i + 1], SlotUtilityFunctions.GetPaylineThickness(slotType));
				if(symbolCount > 0 && reelAtStart == symbolCount - 1)
				{
					ClipQuadToPayBox(quad, payline, symbolCount);
				}
				quads.Add(quad);
			}
			return quads.ToArray();
		}

		/// <summary>
		/// The line of a win counted from the rightmost reel: it runs with its lead segments, the
		/// segments that start inside a winning box are left out, and the one entering the leftmost
		/// winning box from the left is clipped to that box. hashParams starts { payline,
		/// symbolCount }.
		/// </summary>
		public Quad[] CreateReversePaylineQuadArray(object hashParams, string key)
		{
			return CreateReverseQuads(hashParams, true);
		}

		/// <summary>
		/// The reverse line without the lead segments: it starts at the first reel's centre and ends
		/// at the leftmost winning box.
		/// </summary>
		public Quad[] CreateReversePaylineAltQuadArray(object hashParams, string key)
		{
			return CreateReverseQuads(hashParams, false);
		}

		protected Quad[] CreateReverseQuads(object hashParams, bool bLeadSegments)
		{
			long[] p = GetHashParams(hashParams);
			if(p.Length < 2)
			{
				return null;
			}
			int payline = (int)p[0];
			int symbolCount = (int)p[1];

			PhantomArrayList<PhantomPoint> points = GetPaylinePoints(payline, bLeadSegments);
			int iLead = bLeadSegments ? 1 : 0;
			int reelCount = 5;
			int firstWinningReel = reelCount - symbolCount;

			PhantomArrayList<Quad> quads = new PhantomArrayList<Quad>();
			for(int i = 0; i < points.Size() - 1; i++)
			{
				int reelAtStart = i - iLead;
				int reelAtEnd = i + 1 - iLead;
				if(symbolCount > 0 && reelAtStart >= firstWinningReel)
				{
					continue;
				}

				Quad quad = GetQuad(points[i], points[i + 1], SlotUtilityFunctions.GetPaylineThickness(slotType));
				if(symbolCount > 0 && reelAtEnd == firstWinningReel)
				{
					ClipQuadToRect(quad, GetPayboxRect(firstWinningReel, SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(firstWinningReel)));
				}
				quads.Add(quad);
			}
			return quads.ToArray();
		}

		/// <summary>
		/// The centres of the payline's symbols on the five reels, with the lead-in and lead-out
		/// points when asked for.
		/// </summary>
		protected PhantomArrayList<PhantomPoint> GetPaylinePoints(int payline, bool bLeadSegments)
		{
			PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
			PhantomArrayList<PhantomPoint> points = new PhantomArrayList<PhantomPoint>();
			for(int reel = 0; reel < 5; reel++)
			{
				points.Add(SlotUtilityFunctions.GetSymbolMidPosition(reel, shape.GetRowForReel(reel), slotType));
			}
			if(bLeadSegments)
			{
				points.PushFront(new PhantomPoint(points.First().x - PAYLINE_LEAD_LENGTH, points.First().y));
				points.Add(new PhantomPoint(points.Last().x + PAYLINE_LEAD_LENGTH, points.Last().y));
			}
			return points;
		}

		/// <summary>
		/// The cache parameters as longs, whether the caller passed ints, longs or a single value.
		/// </summary>
		protected static long[] GetHashParams(object hashParams)
		{
			if(hashParams is long[])
			{
				return (long[])hashParams;
			}
			if(hashParams is int[])
			{
				int[] ints = (int[])hashParams;
				long[] longs = new long[ints.Length];
				for(int i = 0; i < ints.Length; i++)
				{
					longs[i] = ints[i];
				}
				return longs;
			}
			if(hashParams != null)
			{
				return new long[] { System.Convert.ToInt64(hashParams) };
			}
			return new long[0];
		}
	}
}
