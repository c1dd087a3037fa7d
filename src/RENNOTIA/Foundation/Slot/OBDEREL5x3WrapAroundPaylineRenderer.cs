/*
 * Draws win highlights for a five-reel slot whose paylines can start on any reel and wrap past the
 * last reel back to the first. DrawPayline hands off to RefreshPayline, which boxes each winning
 * symbol starting from a reel derived from the payline number. DrawReversePayline picks a looping
 * animation by win size, draws a cached quad mesh and boxes the symbols from the rightmost reel
 * leftwards. ClipQuadToPayBox trims a line quad to the box of the last winning symbol.
 * currentPayline and fLastPaylineChangedTime carry state from one call to the next.
 */
using System;
using RENNOTIA.Foundation.RenderingEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class OBDEREL5x3WrapAroundPaylineRenderer : OBDERELPaylineRenderer 
	{
		protected PhantomTileMap bigWinPaylineTilemap;
		protected PhantomTileMap mediumWinPaylineTilemap;
		
		protected PhantomSprite [] bigWinParticleSprites = new PhantomSprite[5];
		protected PhantomSprite [] mediumWinParticleSprites = new PhantomSprite[5];
		protected PhantomSprite [] smallWinParticleSprites = new PhantomSprite[5];
			
		protected PhantomSprite offScreenSprite;
		
		protected PhantomSprite[,] pSprWinBoxes = new PhantomSprite[5, 4];
		protected RenderTransform lastDrawnPaylineTransform = new RenderTransform();

		public OBDEREL5x3WrapAroundPaylineRenderer (	PhantomTexture paylineDrawable, 
													PhantomTexture obderelInnerPaybox, 
													PhantomTexture obderelOuterPaybox, 
													PhantomTileMap paylineAnimTileMap, 
													SlotTypes slotType, 
													int numberOfLines) :
			base (paylineDrawable, obderelInnerPaybox, obderelOuterPaybox, paylineAnimTileMap, slotType, numberOfLines)
		{
			
			this.slotType = slotType;
			// Starting at -1 means the first DrawReversePayline call sees a changed payline, so
			// its animation setup runs.
			currentPayline = -1;
			this.numberOfLines = numberOfLines;
		}
		
		public override void DrawPayline(int payline, int symbolCount, long winAmount, bool useOffset)
		{
			RefreshPayline(payline, symbolCount, (int)winAmount, useOffset);
			
			// fLastPaylineChangedTime is the stamp set by SetLastPaylineChangedTime5x4; either
			// branch leaves currentPayline equal to payline.
			if (currentPayline != payline || PhantomUtil.PhantomGetTimeMS() - fLastPaylineChangedTime > 1000)
			{
				currentPayline = payline;
			}
		}
		
		public override void DrawPaybox(int reel, int row, long winAmount, PhantomColor color)
		{
			// winAmount is not read here; the box is the inner paybox texture, tinted by color and
			// centred on the symbol's midpoint.
			RenderTransform pBoxTransform = new RenderTransform();
			pBoxTransform.color = color;
			
			this.obderelInnerPaybox.DrawMid(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, slotType), pBoxTransform);
		}
		
		public void DrawReversePayline(int payline, int symbolCount, long winAmount, bool useOffset)
		{
			///if the payline has changed, reset the frame animation
			if(currentPayline != payline)
			{
				currentPayline = payline;
				
				if(animatingPaylineTileMap != null)
				{
					// Checked from the highest threshold down, so a win of 120 takes frames 0–31,
					// 60 takes 32–63, 30 takes 64–94, and anything below 25 stops the animation.
					if(winAmount >= 100)
					{
						paylineAnimationTileMap.SetDrawSize(0.14921875f, 0.24583334f);
						animatingPaylineTileMap.SetPlaybackInfo(0, 31, 24, true, 0, 0, 0);
						animatingPaylineTileMap.StartAnimating();
					}
					else if(winAmount >= 50)
					{
						paylineAnimationTileMap.SetDrawSize(0.13359375f, 0.21805556f);
						animatingPaylineTileMap.SetPlaybackInfo(32, 63, 24, true, 0, 0, 32);
						animatingPaylineTileMap.StartAnimating();
					}
					else if(winAmount >= 25)
					{
						paylineAnimationTileMap.SetDrawSize(0.12578125f, 0.20416667f);
						animatingPaylineTileMap.SetPlaybackInfo(64, 94, 24, true, 0, 0, 64);
						animatingPaylineTileMap.StartAnimating();
					}
					else
					{
						animatingPaylineTileMap.StopAnimating();
					}
				}
			}
			
			int i;
			// winAmount is in the hash parameters but not in the key string; free-spin mode uses
			// its own key prefix, so its meshes are cached apart from normal ones.
			long[] hashParams = {payline, symbolCount, winAmount  };
			String quadShapeKey = (m_freeSpinMode? "freespin_reverse_payline_" : "reverse_payline_" ) + payline+"-"+symbolCount;

			PhantomQuadArrayMeshRenderable quadShape = DrawUtils.GetGameRenderer().GetOrCreateQuadArray(hashParams, quadShapeKey, 	new GameRenderer.CreateQuadArrayDelegate(CreateReversePaylineQuadArray));
			if(quadShape != null)
			{
				quadShape.Draw();
			}
			
			///draw on win payboxes
			for(i=0; i<symbolCount; i++)
			{
				///( right to left )
				int winningRow = SlotUtilityFunctions.GetPaylineShape(payline, slotType).GetRowForReel(4 - i);
				// Reels are visited as 4, 3, 2 and so on, one for each counted symbol; a
				// symbolCount of 3 boxes reels 4, 3 and 2.
				DrawPaybox(4 - i, winningRow, winAmount, SlotUtilityFunctions.GetPaylineColor(payline, slotType, numberOfLines));
			}
		}
		
		
		
		public virtual void SetLastPaylineChangedTime5x4()
		{
			// DrawPayline compares against this stamp for its 1000 ms check.
			fLastPaylineChangedTime = PhantomUtil.PhantomGetTimeMS();
		}
			
		public override void ClipQuadToPayBox(Quad quad, int payline, int symbolCount)
		{
			// With no winning symbols there is no box to clip against, so the quad is left as it
			// is.
			if (symbolCount == 0)
			{
				return;
			}
			
			PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
			// The clip box is centred on the last winning symbol, reel symbolCount-1, at the row
			// the payline shape gives for that reel.
			PhantomPoint paylinePhantomPoint = SlotUtilityFunctions.GetSymbolMidPosition(symbolCount - 1, shape.GetRowForReel(symbolCount - 1), slotType);
			PhantomRect clippingRect = new PhantomRect((paylinePhantomPoint.x) - SlotUtilityFunctions.GetPayboxWidth(slotType) / 2.0f, 
														(paylinePhantomPoint.y) - SlotUtilityFunctions.GetPayboxHeight(slotType) / 2.0f - 0.06944445f, 
														SlotUtilityFunctions.GetPayboxWidth(slotType), 
														SlotUtilityFunctions.GetPayboxHeight(slotType));
			
			int leftIndex;
			int rightIndex;
			
			// If the first point lies left of the box, the line runs into it from the left, so the
			// far-end points 1 and 2 are moved; otherwise the near-end points 0 and 3 are.
			if (quad.points[0].x < clippingRect.x)
			{
				leftIndex = 1;
				rightIndex = 2;
			}
			else
			{
				leftIndex = 0;
				rightIndex = 3;
			}
			
			/// LEFT SIDE TEST //////////////////////////////////////////////////////////////////////////////////////
			///this quad is a intersecting square, with points comming in from the corners (nw, se)
			///check for intersect on the left side of the screen at coords x, where x = the paybox's x component
			PhantomPoint left = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, clippingRect.x, clippingRect.y, clippingRect.x, clippingRect.y + clippingRect.h, true);
			// Edge 0→1 and edge 3→2 are each tested against the box side; a result with x or y
			// equal to -1 counts as no hit.
			PhantomPoint right = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, clippingRect.x, clippingRect.y, clippingRect.x, clippingRect.y + clippingRect.h, true);
			
			if (left.x != -1 && left.y != -1)
			{
				quad.points[leftIndex].x = left.x;
				quad.points[leftIndex].y = left.y;
			}
			
			if (right.x != -1 && right.y != -1)
			{
				quad.points[rightIndex].x = right.x;
				quad.points[rightIndex].y = right.y;
			}
			
			/// RIGHT SIDE TEST //////////////////////////////////////////////////////////////////////////////////////
			///check for intersect on the right side of the screen at coords x, where x = the paybox's x + width component
			left = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, clippingRect.x + clippingRect.w, clippingRect.y, clippingRect.x + clippingRect.w, clippingRect.y + clippingRect.h, true);
			// Each test reads the points as moved by the tests before it, so a later hit
			// overwrites an earlier one at the same index; the order left, right, top, bottom
			// therefore matters.
			right = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, clippingRect.x + clippingRect.w, clippingRect.y, clippingRect.x + clippingRect.w, clippingRect.y + clippingRect.h, true);
			
			if (left.x != -1 && left.y != -1)
			{
				quad.points[leftIndex].x = left.x;
				quad.points[leftIndex].y = left.y;
			}
			
			if (right.x != -1 && right.y != -1)
			{
				quad.points[rightIndex].x = right.x;
				quad.points[rightIndex].y = right.y;
			}
			
			/// TOP TEST //////////////////////////////////////////////////////////////////////////////////////
			///check for intersect on the top of the screen at coords y, where x = the paybox's y component
			left = GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, clippingRect.x, clippingRect.y, clippingRect.x + clippingRect.w, clippingRect.y, true);
			right = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, clippingRect.x, clippingRect.y, clippingRect.x + clippingRect.w, clippingRect.y, true);
			
			if (left.x != -1 && left.y != -1)
			{
				quad.points[leftIndex].x = left.x;
				quad.points[leftIndex].y = left.y;
			}
			
			if (right.x != -1 && right.y != -1)
			{
				quad.points[rightIndex].x = right.x;
				quad.points[rightIndex].y = right.y;
			}
			
			/// BOTTOM TEST //////////////////////////////////////////////////////////////////////////////////////
			///check for intersect on the bottom of the screen at coords y, where x = the paybox's y + height component
			left =  GetLineIntersection(quad.points[0].x, quad.points[0].y, quad.points[1].x, quad.points[1].y, clippingRect.x, clippingRect.y + clippingRect.h, clippingRect.x + clippingRect.w, clippingRect.y + clippingRect.h, true);
			right = GetLineIntersection(quad.points[3].x, quad.points[3].y, quad.points[2].x, quad.points[2].y, clippingRect.x, clippingRect.y + clippingRect.h, clippingRect.x + clippingRect.w, clippingRect.y + clippingRect.h, true);
			
			if (left.x != -1 && left.y != -1)
			{
				quad.points[leftIndex].x = left.x;
				quad.points[leftIndex].y = left.y;
			}
			
			if (right.x != -1 && right.y != -1)
			{
				quad.points[rightIndex].x = right.x;
				quad.points[rightIndex].y = right.y;
			}
		}
		
		
		
		public override bool IsLeftSidePayline(int payline)
		{
			// No payline is treated as a left-side payline by this renderer.
			return false;
		}

		public void RefreshPayline(int payline, int symbolCount, int winAmount, bool useOffset)
		{
			PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, slotType);
			
			int reelBase = 0;
			
			int paylineAccum = 0;
			
			// Each block of 20 payline numbers starts one reel further right: 25 gives reel 1 and
			// 85 gives reel 4. Numbers below 0 or from 100 up keep reel 0.
			if (payline < 20)
			{
				reelBase = 0;
			}
			else if (payline < 40)
			{
				reelBase = 1;
			}
			else if (payline < 60)
			{
				reelBase = 2;
			}
			else if (payline < 80)
			{
				reelBase = 3;
			}
			else if (payline < 100)
			{
				reelBase = 4;
			}
			
			// The colour is looked up as if there were 20 lines, whatever numberOfLines holds.
			PhantomColor color = SlotUtilityFunctions.GetPaylineColor(payline, slotType, 20);
			for (paylineAccum = 0; paylineAccum < symbolCount; paylineAccum++)
			{
				// The reel wraps with % 5, but the row is looked up by position within the shape.
				// Payline 70 with 4 symbols boxes reels 3, 4, 0 and 1, using the rows for shape
				// positions 0 to 3.
				DrawPaybox((reelBase + paylineAccum) % 5, shape.GetRowForReel(paylineAccum), winAmount, color);
			}
		}
	}
}
