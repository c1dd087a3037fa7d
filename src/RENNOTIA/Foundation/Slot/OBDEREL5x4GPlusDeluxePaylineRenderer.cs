/*
 * Draws winning paylines on a 5x4 slot layout: a line mesh taken from the game renderer's
 * quad-array cache, then an inner and an outer paybox plus an optional looping animation over each
 * winning symbol. DrawPayline and the two reverse variants follow the same path: on a payline
 * change they pick an animation band from the win amount, then draw the cached mesh, then call
 * DrawPaybox once per winning reel. currentPayline and the animating tile map are shared by all
 * three, so the band is set only when the payline changes. ClipQuadToPayBox trims a line quad
 * against the box around the last winning symbol, using the paybox's vertical offset.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Paybox and tile-map fields, currentPayline and fLastPaylineChangedTime live in
	/// OBDERELPaylineRenderer; this subclass only changes how they are drawn and clipped.
	/// </summary>
	public class OBDEREL5x4GPlusDeluxePaylineRenderer : OBDERELPaylineRenderer
	{
		protected RenderTransform lastDrawnPaylineTransform = new RenderTransform();

		public OBDEREL5x4GPlusDeluxePaylineRenderer(
			PhantomTexture paylineDrawable, 
			PhantomTexture obderelInnerPaybox, 
			PhantomTexture obderelOuterPaybox,
			PhantomTileMap paylineAnimTileMap, 
			SlotTypes slotType, 
			int numberOfLines) : base(paylineDrawable, obderelInnerPaybox, obderelOuterPaybox, paylineAnimTileMap, slotType, numberOfLines)
		{
			this.paylineDrawable = paylineDrawable;
			this.obderelInnerPaybox = obderelInnerPaybox;
			this.obderelOuterPaybox = obderelOuterPaybox;
			this.paylineAnimationTileMap = paylineAnimTileMap;

			// The animation wrapper exists only when a tile map is supplied; every later use
			// checks animatingPaylineTileMap for null, so without one only lines and boxes are
			// drawn.
			if(paylineAnimTileMap != null)
			{
				// Starts with the same 0, 31 and 24f values that the top win band passes to
				// SetPlaybackInfo.
				this.animatingPaylineTileMap = new AnimatingTileMap(null, paylineAnimationTileMap, -1, 0, 31, 24f);
			}
			
			this.slotType = slotType;
			this.numberOfLines = numberOfLines;
		}
	
		public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
		{
			// Runs only when the payline changes, so calling this every frame for the same line
			// does not restart the animation. currentPayline is shared with the reverse methods,
			// so switching direction on the same payline keeps the current band.
			if(currentPayline != payline)
			{	
				currentPayline = payline;

				if(animatingPaylineTileMap != null)
				{
					// Bands are tested from the highest down, so order matters: a win of 150 takes
					// the first branch, 60 takes frames 32 to 63 and 30 takes frames 64 to 94.
					// Below 25 the animation is stopped, and DrawPaybox's IsAnimating check then
					// skips it.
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
			}

			// use the Slot renderer object to make and use a Payline Mesh
			// as opposed to the PhantomUtil.DrawQuadArray method
			PhantomQuadArrayMeshRenderable paylineLineMesh = (PhantomQuadArrayMeshRenderable)DrawUtils.GetGameRenderer().GetOrCreateQuadArray(
				new int[]{payline, symbolCount, (useOffset ? 1 : 0)},
				(m_freeSpinMode ? "freespin_payline" : "payline_") + payline + "-" + symbolCount, 
				CreatePaylineQuadArray);

			// The mesh is cached under a name built from the free-spin mode, payline and symbol
			// count, and CreatePaylineQuadArray builds it when absent. A null result only drops
			// the line; the payboxes below still draw.
			if(paylineLineMesh != null)
			{
				paylineLineMesh.Draw();
			}

			// Boxes run left to right over reels 0 to symbolCount-1, and the payline shape gives
			// each reel's row.
			for(int reel = 0; reel < symbolCount; reel++)
			{				
				int row = SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(reel);
				DrawPaybox(reel, row, winAmount, SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfLines));
			}			
		}

		public override void DrawPaybox(int reel, int row, long winAmount, PhantomColor color)
		{
			// The inner box takes the payline color at scale 1.195 by 0.93. The outer box has the
			// same scale with additive blending. The animation keeps only the x scale.
			RenderTransform transform = new RenderTransform();
			transform.color = color;
			transform.xScale = 1.195f;
			transform.yScale = 0.93f;

			RenderTransform ransform2 = new RenderTransform();
			ransform2.xScale = 1.195f;
			ransform2.yScale = 0.93f;

			RenderTransform ransform3 = new RenderTransform();
			ransform3.xScale = 1.195f;

			ransform2.bAdditive = true;

			// All three layers sit at the symbol's middle shifted by the same 0.06944445 offset
			// that ClipQuadToPayBox applies, so the clipped line meets the drawn box. The draw
			// order puts the animation on top.
			obderelInnerPaybox.DrawMid(	SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType).x, 
									SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType).y - 0.06944445f,
									transform);
			obderelOuterPaybox.DrawMid(	SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType).x, 
									SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType).y - 0.06944445f,
									ransform2);
			if(animatingPaylineTileMap != null && animatingPaylineTileMap.IsAnimating())
			{
				// Update runs once per drawn paybox, so one DrawPayline call with symbolCount
				// boxes advances it symbolCount times.
				animatingPaylineTileMap.Update();

				animatingPaylineTileMap.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType).x, 
												SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType).y - 0.06944445f,
												ransform3);
			}
		}

		/// <summary>
		/// Same flow as DrawPayline, but it uses the reverse mesh and counts boxes from reel 4
		/// downward, so symbolCount 3 marks reels 4, 3 and 2.
		/// </summary>
		public void DrawReversePayline(int payline, int symbolCount, long winAmount, bool useOffset)
		{
			if(currentPayline != payline)
			{	
				currentPayline = payline;

				if(animatingPaylineTileMap != null)
				{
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
			}
			
			// use the Slot renderer object to make and use a Payline Mesh
			// as opposed to the PhantomUtil.DrawQuadArray method
			PhantomQuadArrayMeshRenderable paylineLineMesh = (PhantomQuadArrayMeshRenderable)DrawUtils.GetGameRenderer().GetOrCreateQuadArray(
				new int[]{payline, symbolCount, (useOffset ? 1 : 0)},
				(m_freeSpinMode ? "freespin_reverse_payline_" : "reverse_payline_") +  payline + "-" + symbolCount,  
				CreateReversePaylineQuadArray);
			
			if(paylineLineMesh != null)
			{
				paylineLineMesh.Draw();
			}
			
			for(int reel = 0; reel < symbolCount; reel++)
			{				
				// 4-reel maps loop index 0 to the fifth reel, so reels are taken to be indexed 0
				// to 4.
				int row = SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(4-reel);
				DrawPaybox(4-reel, row, winAmount, SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfLines));
			}			
		}

		/// <summary>
		/// Identical to DrawReversePayline except for the cache name and
		/// CreateReversePaylineAltQuadArray, so the alternate mesh is cached apart from the plain
		/// reverse one.
		/// </summary>
		public void DrawReversePaylineAlt(int payline, int symbolCount, long winAmount, bool useOffset)
		{
			if(currentPayline != payline)
			{	
				currentPayline = payline;

				if(animatingPaylineTileMap != null)
				{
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
			}
			
			// use the Slot renderer object to make and use a Payline Mesh
			// as opposed to the PhantomUtil.DrawQuadArray method
			PhantomQuadArrayMeshRenderable paylineLineMesh = (PhantomQuadArrayMeshRenderable)DrawUtils.GetGameRenderer().GetOrCreateQuadArray(
				new int[]{payline, symbolCount, (useOffset ? 1 : 0)},
				(m_freeSpinMode ? "freespin_reverse_payline_alt_" : "reverse_payline_alt_") + payline + "-" + symbolCount, 
				CreateReversePaylineAltQuadArray);
			
			if(paylineLineMesh != null)
			{
				paylineLineMesh.Draw();
			}
			
			for(int reel = 0; reel < symbolCount; reel++)
			{				
				int row = SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(4-reel);
				DrawPaybox(4-reel, row, winAmount, SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfLines));
			}			
		}


		public virtual void SetLastPaylineChangedTime5x4()
		{
			// Stamps the current time in milliseconds into the base class's
			// fLastPaylineChangedTime.
			fLastPaylineChangedTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public override void ClipQuadToPayBox(Quad quad, int payline, int symbolCount)
		{
			// With no winning symbols there is no box to clip against, and the quad is left
			// unchanged.
			if(symbolCount == 0) 
			{
				return;
			}
			
			PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
			// The box surrounds the last winning symbol, reel symbolCount-1, on the row the
			// payline shape gives for it.
			PhantomPoint pos = SlotUtilityFunctions.GetSymbolMidPosition(symbolCount-1, shape.GetRowForReel(symbolCount-1), slotType);
			PhantomRect rect = new PhantomRect(	pos.x - (SlotUtilityFunctions.GetPayboxWidth(slotType) / 2f), 
												pos.y - (SlotUtilityFunctions.GetPayboxHeight(slotType) / 2f) - 0.06944445f,
												SlotUtilityFunctions.GetPayboxWidth(slotType), 
												SlotUtilityFunctions.GetPayboxHeight(slotType));

			int fromIndex;
			int toIndex;
			// calculate if the payline is moving from left to right or right to left
			if(quad.points[0].x < rect.x)
			{
				// If point 0 is left of the box, the line enters from the left, and its far-end
				// points 1 and 2 are moved. Otherwise points 0 and 3 are moved.
				fromIndex = 1;
				toIndex = 2;
			}
			else
			{
				fromIndex = 0;
				toIndex = 3;
			}
			
			// Edges 0-1 and 3-2 are tested against the left, right, top and bottom box sides in
			// turn. Each test uses points already moved by earlier tests. For example, with point
			// 0 at x 0.1, point 1 at x 0.5 and a box from 0.3 to 0.45, the left side moves point 1
			// to x 0.3, and the right-side test then finds no hit on the shortened edge.
			PhantomPoint p = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
				rect.x, rect.y, rect.x, rect.y+rect.h, true);
			PhantomPoint p2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
				rect.x, rect.y, rect.x, rect.y+rect.h, true);
			// A result of -1 in either coordinate is treated as no hit, and that point stays where
			// it is.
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
			
			p = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
				rect.x+rect.w, rect.y, rect.x+rect.w, rect.y+rect.h, true);
			p2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
				rect.x+rect.w, rect.y, rect.x+rect.w, rect.y+rect.h, true);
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

			// The top and bottom sides catch lines that reach the box vertically, where the side
			// tests find no crossing.
			p = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
				rect.x, rect.y, rect.x+rect.w, rect.y, true);
			p2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
				rect.x, rect.y, rect.x+rect.w, rect.y, true);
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
			
			p = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y,
				rect.x, rect.y+rect.h, rect.x+rect.w, rect.y+rect.h, true);
			p2 = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y,
				rect.x, rect.y+rect.h, rect.x+rect.w, rect.y+rect.h, true);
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
}
