/*
 * Draws single tiles from a texture atlas laid out as a grid of tilesPerLine columns, where each
 * tile has a border of borderSize on every side. A tile index becomes a UV rectangle in the 0..1
 * range by dividing its pixel offset by the atlas size w and h. The DrawMid variants center the
 * output on a point and trim the output and UV rectangles by the same fractions. Each method
 * returns without drawing when the texture is null or reports zero width or height.
 */
namespace RENNOTIA.Foundation
{
	public class PhantomTileMapTexture
	{
		public PhantomTexture texture;
		public int tilesPerLine, numLines;
		/// <summary>
		/// Atlas size in pixels, used as divisors to turn tile pixel offsets into normalized
		/// texture coordinates.
		/// </summary>
		public float w, h;
		public PhantomTileMapTexture(PhantomTexture tex, int tilesPerLine, int numLines, float width, float height)
		{
			this.texture = tex;
			this.tilesPerLine = tilesPerLine;
			this.numLines = numLines;
			this.w = width;
			this.h = height;
		}
		public int GetNumFrames()
		{
			return tilesPerLine * numLines;
		}
		public void DrawMid(int tileIdx, float xMid, float yMid, float drawWidth, float drawHeight, float tileWidth, float tileHeight, float borderSize, PhantomRect rectModifier, RenderTransform transform)
		{
			if (texture == null)
			{
				return;
			}
			if (texture.GetWidth() == 0f || texture.GetHeight() == 0f)
			{
				return;
			}
			PhantomRect drawRect = new PhantomRect(xMid - drawWidth / 2f, yMid - drawHeight / 2f, drawWidth, drawHeight);
			// Each tile step is the tile plus a border on both sides, and the extra borderSize
			// skips this tile's leading border; e.g. tileIdx 5 with 4 per line is column 1, row 1,
			// so tileWidth 32, border 1, w 256 gives x = (34 + 1) / 256.
			PhantomRect uvRect = new PhantomRect(((float)(tileIdx % tilesPerLine) * (tileWidth + borderSize * 2f) + borderSize) / w, ((float)(tileIdx / tilesPerLine) * (tileHeight + borderSize * 2f) + borderSize) / h, tileWidth / w, tileHeight / h);
			// rectModifier x and y are fractions cut from the left and top, and w and h are
			// fractions cut from the right and bottom; x 0.25 shifts by a quarter and keeps 75% of
			// the width.
			drawRect.x += rectModifier.x * drawWidth;
			drawRect.y += rectModifier.y * drawHeight;
			drawRect.w *= 1f - (rectModifier.x + rectModifier.w);
			drawRect.h *= 1f - (rectModifier.y + rectModifier.h);
			// The same fractions applied to the UV rectangle keep the shown part of the tile
			// matching the trimmed output.
			uvRect.x += rectModifier.x * uvRect.w;
			uvRect.y += rectModifier.y * uvRect.h;
			uvRect.w *= 1f - (rectModifier.x + rectModifier.w);
			uvRect.h *= 1f - (rectModifier.y + rectModifier.h);
			if (drawRect.h > 0f && uvRect.h > 0f)
			{
				texture.Draw(drawRect, uvRect, transform);
			}
		}
		public void Draw(int tileIdx, PhantomRect drawRect, float tileWidth, float tileHeight, float borderSize, RenderTransform transform)
		{
			if (texture == null)
			{
				return;
			}
			if (texture.GetWidth() == 0f || texture.GetHeight() == 0f)
			{
				return;
			}
			PhantomRect uvRect = new PhantomRect(((float)(tileIdx % tilesPerLine) * (tileWidth + borderSize * 2f) + borderSize) / w, ((float)(tileIdx / tilesPerLine) * (tileHeight + borderSize * 2f) + borderSize) / h, tileWidth / w, tileHeight / h);
			texture.Draw(drawRect, uvRect, transform);
		}
		public void DrawMid(PhantomRect uvRect, float xMid, float yMid, float drawWidth, float drawHeight, float tileWidth, float tileHeight, float borderSize, PhantomRect rectModifier, RenderTransform transform, bool rotated)
		{
			if (texture == null)
			{
				return;
			}
			if (texture.GetWidth() == 0f || texture.GetHeight() == 0f)
			{
				return;
			}
			PhantomRect drawRect = new PhantomRect(xMid - drawWidth / 2f, yMid - drawHeight / 2f, drawWidth, drawHeight);
			drawRect.x += rectModifier.x * drawWidth;
			drawRect.y += rectModifier.y * drawHeight;
			drawRect.w *= 1f - (rectModifier.x + rectModifier.w);
			drawRect.h *= 1f - (rectModifier.y + rectModifier.h);
			uvRect.x += rectModifier.x * uvRect.w;
			uvRect.y += rectModifier.y * uvRect.h;
			uvRect.w *= 1f - (rectModifier.x + rectModifier.w);
			uvRect.h *= 1f - (rectModifier.y + rectModifier.h);
			// Stored on the texture and not reset here, so it stays set for later draws through
			// this texture.
			texture.rotated = rotated;
			if (drawRect.h > 0f && uvRect.h > 0f)
			{
				texture.Draw(drawRect, uvRect, transform);
			}
		}
		/// <summary>
		/// Draws the given UV rectangle as-is, with no tile lookup or trimming.
		/// </summary>
		public void Draw(PhantomRect uvRect, PhantomRect drawRect, float tileWidth, float tileHeight, float borderSize, RenderTransform transform)
		{
			if (texture == null)
			{
				return;
			}
			if (texture.GetWidth() == 0f || texture.GetHeight() == 0f)
			{
				return;
			}
			texture.Draw(drawRect, uvRect, transform);
		}
	}
}
