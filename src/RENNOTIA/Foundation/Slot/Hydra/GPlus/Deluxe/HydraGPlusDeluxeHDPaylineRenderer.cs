/*
 * Draws paylines and payboxes for the GPlus Deluxe HD reels, keeping drawn lines aligned when a
 * control sprite scales or moves the reels. SetScaleSprite records the sprite's midpoint as the
 * unscaled origin, and each Draw call turns the sprite's current scale and its drift from that
 * origin into a scale and offset for every line quad before drawing it. Bonus symbols get no box,
 * and a helper computes two candidate clipping rectangles for a line segment traced back toward
 * the previous symbol.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
  public class HydraGPlusDeluxeHDPaylineRenderer : HydraPaylineRendererHD
  {
    /// <summary>
    /// Gold paybox animation, stored as the result of Clone() on the argument rather than as the
    /// caller's instance.
    /// </summary>
    protected AnimatingTileMap pAnim_Goldbox;
    /// <summary>
    /// Control sprite midpoint with y negated, captured in SetScaleSprite; Draw measures reel
    /// movement from this point.
    /// </summary>
    protected Vector2 UnscaledOrigin;

    public HydraGPlusDeluxeHDPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingTileMap payboxGold) :
      base(paylineDrawable, payboxDrawable)
    {
      pAnim_Goldbox = payboxGold.Clone();
    }

    /// <summary>
    /// Variant that also attaches the reel-scaling sprite, which sets UnscaledOrigin during
    /// construction.
    /// </summary>
    public HydraGPlusDeluxeHDPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable, AnimatingTileMap payboxGold, PhantomSprite controlSprite_ReelScaling) :
      base(paylineDrawable, payboxDrawable)
    {
      pAnim_Goldbox = payboxGold.Clone();
      SetScaleSprite(controlSprite_ReelScaling);
    }

    /// <summary>
    /// Replaces the control sprite; a null sprite turns off scaling in Draw but leaves the previous
    /// UnscaledOrigin in place, and later movement is measured from the midpoint seen at this call.
    /// </summary>
    public void SetScaleSprite(PhantomSprite sprite)
    {
      pControlSprite_ReelScaling = sprite;

      if (sprite != null)
      {
        this.UnscaledOrigin = new Vector2(sprite.GetMidPosition().x, -sprite.GetMidPosition().y);
      }
    }

    protected override void CreateBox(HydraSymbol pSymbol, PhantomColor color)
    {
      // Bonus symbols are skipped, so this renderer never gives them a paybox.
      if (!pSymbol.IsBonusSymbol())
      {
        base.CreateBox(pSymbol, color);
      }
    }

    public override void Draw()
    {
      // Refreshes the payline data before the quads are read.
      CheckPaylineForChanges();
      int i;
     
      Vector2 deltaOffset = Vector2.zero;
      Vector2 scale = Vector2.one;

      for(i = 0; i < this.pListQuads.Size(); i++)
      {
        // Reset for every quad so that a null control sprite leaves each quad unscaled and
        // unshifted.
        deltaOffset = Vector2.zero;
        scale = Vector2.one;

        if (pControlSprite_ReelScaling != null)
        {
          // Overall scale multiplies the per-axis scale by the uniform scale; for example an x
          // scale of 1.1 with a scale of 0.9 gives 0.99.
          scale.x = pControlSprite_ReelScaling.GetXScale() * pControlSprite_ReelScaling.GetScale();
          scale.y = pControlSprite_ReelScaling.GetYScale() * pControlSprite_ReelScaling.GetScale();

          // Line Offset
          deltaOffset = new Vector2(pControlSprite_ReelScaling.GetMidPosition().x, -pControlSprite_ReelScaling.GetMidPosition().y) - UnscaledOrigin;
          // Converts the midpoint drift into the quad's screen units, axis by axis: a drift of
          // (0.05, 0) with ScreenSize (1920, 1080) gives an offset of (96, 0).
          deltaOffset.Scale(pListQuads[i].ScreenSize);
        }

        pListQuads[i].Offset = deltaOffset;
        pListQuads[i].Scale = scale;
        pListQuads[i].Draw(null);
      }

      // Layers are drawn in a fixed order after the line quads: boxes under, boxes, highlighter
      // lines, then corners, with each sprite updated just before it is drawn.
      for (i = 0; i < pSpriteList_PayboxesUnder.Size(); i++)
      {
        pSpriteList_PayboxesUnder[i].Update();
        pSpriteList_PayboxesUnder[i].Draw();
      }

      for (i = 0; i < pSpriteList_Payboxes.Size(); i++)
      {
        pSpriteList_Payboxes[i].Update();
        pSpriteList_Payboxes[i].Draw();
      }

      for (i = 0; i < pSpriteList_HighlighterLines.Size(); i++)
      {
        pSpriteList_HighlighterLines[i].Update();
        pSpriteList_HighlighterLines[i].Draw();
      }

      for (i = 0; i < pSpriteList_HighlighterCorners.Size(); i++)
      {
        pSpriteList_HighlighterCorners[i].Update();
        pSpriteList_HighlighterCorners[i].Draw();
      }
    }

    /// <summary>
    /// Builds the two rectangles that bracket a segment from origin to destination, trimming their
    /// ends by half the rendered sizes of the neighbouring symbols; toggle picks the first
    /// rectangle, otherwise the second. symbolList must hold index currentSegment + 1, because that
    /// entry is read before the early exit.
    /// </summary>
    protected PhantomRect GetBackwardsClippingRects(PhantomPoint origin, PhantomPoint destination, int currentSegment, PhantomArrayList<HydraSymbol> symbolList, int winningSymbolCount, bool toggle)
    {
      PhantomRect returnRect;
      float segmentRectX = 0;
      float segmentRectY = 0;
      float segmentRectWidth = 0;
      float segmentRectHeight = 0;

      float otherSegmentRectX = 0;
      float otherSegmentRectY = 0;
      float otherSegmentRectWidth = 0;
      float otherSegmentRectHeight = 0;

      bool needsSplitting = false;


      // Rendered size is the symbol size times its transform's axis scale and global scale.
      float currentSymbolWidth = symbolList[currentSegment].GetSymbolWidth() * symbolList[currentSegment].GetRenderTransform().xScale * symbolList[currentSegment].GetRenderTransform().globalScale;
      float currentSymbolHeight = symbolList[currentSegment].GetSymbolHeight() * symbolList[currentSegment].GetRenderTransform().yScale * symbolList[currentSegment].GetRenderTransform().globalScale;

      float otherSymbolWidth = symbolList[currentSegment + 1].GetSymbolWidth() * symbolList[currentSegment + 1].GetRenderTransform().xScale * symbolList[currentSegment].GetRenderTransform().globalScale;
      float otherSymbolHeight = symbolList[currentSegment + 1].GetSymbolHeight() * symbolList[currentSegment + 1].GetRenderTransform().xScale * symbolList[currentSegment].GetRenderTransform().globalScale; //This is horizontal scale because spine animations use horizontal scaling instead of vertical.  There's logic somewhere else that handles this.  Don't set spine animations to vert scaling.

      // Bail out early if this is a 0 line win to avoid silliness
      if (currentSegment >= winningSymbolCount || pTexture_Paybox == null || this.bDisplayPayboxes == false)
      {
        // Past the winning symbols, without a paybox texture or with payboxes hidden, this returns
        // a full-height strip from origin.x to destination.x and records it in
        // pRectList_Paylines_A; no other path adds to that list.
        returnRect = new PhantomRect(origin.x, 0, destination.x - origin.x, 1);
        pRectList_Paylines_A.Add(returnRect);
        return returnRect;
      }

      // Every winning segment except the last is also trimmed at its origin end.
      if (currentSegment < winningSymbolCount - 1)
      {
        needsSplitting = true; //This is just a good general check for when things are going to need to be split either vertically or horizontally
      }

      // Same Heights means HORIZONTAL LINE
      if (origin.y == destination.y)
      {
        if (needsSplitting)
        {
          // Worked case: origin.x 0.2, destination.x 0.4 and both widths 0.1 give X 0.25 and width
          // 0.1, and both rectangles are the same full-height strip.
          segmentRectX = origin.x + otherSymbolWidth / 2;
          segmentRectY = 0;
          segmentRectWidth = destination.x - (currentSymbolWidth / 2) - segmentRectX;
          segmentRectHeight = 1;

          otherSegmentRectX = origin.x + otherSymbolWidth / 2;
          otherSegmentRectY = 0;
          otherSegmentRectWidth = destination.x - (currentSymbolWidth / 2) - otherSegmentRectX; 
          otherSegmentRectHeight = 1;

        }
        else
        {
          segmentRectX = origin.x;
          segmentRectY = 0;
          segmentRectWidth = destination.x - (currentSymbolWidth / 2) - segmentRectX;
          segmentRectHeight = 1;

          otherSegmentRectX = origin.x;
          otherSegmentRectY = 0;
          otherSegmentRectWidth = destination.x - (currentSymbolWidth / 2) - otherSegmentRectX;
          otherSegmentRectHeight = 1;
        }
      }

      // Origin Y is less than Destination Y, meaning step upwards (with a positive y Delta)
      else if (origin.y < destination.y)
      {
        if (needsSplitting)
        {
          // Upward step: the first rect runs from 0 to destination.x minus half the current width
          // and from origin.y, raised by half the other height, up to 1; the second runs from
          // origin.x to 1 and from 0 to destination.y minus half the current height.
          segmentRectX = 0;
          segmentRectY = origin.y + otherSymbolHeight / 2;
          segmentRectWidth = destination.x - (currentSymbolWidth / 2);
          segmentRectHeight = 1 - segmentRectY;

          otherSegmentRectX = origin.x + otherSymbolWidth / 2;//Inverse of above if statement
          otherSegmentRectY = 0;
          otherSegmentRectWidth = 1 - otherSegmentRectX;
          otherSegmentRectHeight = destination.y - currentSymbolHeight / 2;

        }
        else
        {
          segmentRectX = 0;
          segmentRectY = origin.y;
          segmentRectWidth = destination.x - (currentSymbolWidth / 2);
          segmentRectHeight = 1 - segmentRectY;
          otherSegmentRectX = origin.x;
          otherSegmentRectY = 0;
          otherSegmentRectWidth = 1 - otherSegmentRectX;
          otherSegmentRectHeight = destination.y - currentSymbolHeight / 2;
        }

      }

      // Origin Y is greater than Destination Y, meaning step downwards (with a negative y Delta)
      else if (origin.y > destination.y)
      {
        if (needsSplitting)
        {
          // Upper rect
          segmentRectX = 0; 
          // Downward step: the first rect spans y from 0 to origin.y less half the other height,
          // and the second spans from destination.y plus half the current height up to 1.
          segmentRectY = 0;
          segmentRectWidth = destination.x - (currentSymbolWidth / 2);
          segmentRectHeight = origin.y - otherSymbolHeight / 2;
          //Reversed below
          otherSegmentRectX = origin.x + otherSymbolWidth / 2;
          otherSegmentRectY = destination.y + currentSymbolHeight / 2; 
          otherSegmentRectWidth = 1 - otherSegmentRectX; 
          otherSegmentRectHeight = 1 - otherSegmentRectY;
        }
        else
        {
          segmentRectX = 0;
          segmentRectY = 0;
          segmentRectWidth = destination.x - (currentSymbolWidth / 2);
          segmentRectHeight = origin.y;
          otherSegmentRectX = origin.x;
          otherSegmentRectY = destination.y + currentSymbolHeight / 2; 
          otherSegmentRectWidth = 1 - otherSegmentRectX; 
          otherSegmentRectHeight = 1 - otherSegmentRectY;

        }
          
      }

      // Rectangles returned from here are not added to pRectList_Paylines_A.
      if (toggle)
      {
        return new PhantomRect(segmentRectX, segmentRectY, segmentRectWidth, segmentRectHeight);
      }
      return new PhantomRect(otherSegmentRectX, otherSegmentRectY, otherSegmentRectWidth, otherSegmentRectHeight);
        
    }
  }
}
