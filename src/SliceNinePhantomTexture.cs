using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// A texture cut in nine so it can be drawn at any size: the four corners keep their own size,
/// the edges stretch along one axis and the centre along both. The cut comes from a coordinates
/// file whose first line is the image's size in pixels and whose first entry is the stretchable
/// centre, for example "48,48" then "center,12,12,24,24" for 12 pixel corners. Without an entry
/// the image is cut in thirds.
/// </summary>
public class SliceNinePhantomTexture : PhantomTexture
{
	/// <summary>
	/// The stretchable centre as fractions of the image.
	/// </summary>
	private PhantomRect centerRect;
	
	/// <summary>
	/// The image's own draw size, which the corners keep.
	/// </summary>
	private float fSourceWidth;
	private float fSourceHeight;
	
	public SliceNinePhantomTexture(CoordLoader sliceCoords, PhantomJSONData jsonData, string extractName, int iScreenWidth, int iScreenHeight)
		: base(jsonData, extractName, iScreenWidth, iScreenHeight)
	{
		if(sliceCoords != null && sliceCoords.GetDataCount() > 0)
		{
			centerRect = sliceCoords.GetNewRect(0);
		}
		else
		{
			centerRect = new PhantomRect(1f / 3f, 1f / 3f, 1f / 3f, 1f / 3f);
		}
		
		fSourceWidth = GetWidth();
		fSourceHeight = GetHeight();
	}
	
	/// <summary>
	/// The size the whole texture is drawn at, in screen units.
	/// </summary>
	public void SetSize(float fWidth, float fHeight)
	{
		SetDrawSize(fWidth, fHeight);
	}
	
	public override void DrawMid(float fMidX, float fMidY, RenderTransform transform)
	{
		if(transform == null)
		{
			transform = RenderTransform.Default;
		}
		
		float fWidth = fDrawWidth * transform.xScale * transform.globalScale;
		float fHeight = fDrawHeight * transform.yScale * transform.globalScale;
		DrawSlices(new PhantomRect(fMidX - fWidth * 0.5f, fMidY - fHeight * 0.5f, fWidth, fHeight), transform);
	}
	
	public override void Draw(float x, float y, RenderTransform transform)
	{
		if(transform == null)
		{
			transform = RenderTransform.Default;
		}
		
		DrawSlices(new PhantomRect(x, y, fDrawWidth * transform.xScale * transform.globalScale, fDrawHeight * transform.yScale * transform.globalScale), transform);
	}
	
	/// <summary>
	/// Corners are drawn at the image's own size, but never more than half the drawn size, so a
	/// texture drawn smaller than its corners still fits.
	/// </summary>
	private void DrawSlices(PhantomRect full, RenderTransform transform)
	{
		float fLeft = Mathf.Min(fSourceWidth * centerRect.x, full.w * 0.5f);
		float fRight = Mathf.Min(fSourceWidth * (1f - centerRect.x - centerRect.w), full.w * 0.5f);
		float fTop = Mathf.Min(fSourceHeight * centerRect.y, full.h * 0.5f);
		float fBottom = Mathf.Min(fSourceHeight * (1f - centerRect.y - centerRect.h), full.h * 0.5f);
		
		float[] xs = { full.x, full.x + fLeft, full.x + full.w - fRight, full.x + full.w };
		float[] ys = { full.y, full.y + fTop, full.y + full.h - fBottom, full.y + full.h };
		float[] us = { 0f, centerRect.x, centerRect.x + centerRect.w, 1f };
		float[] vs = { 0f, centerRect.y, centerRect.y + centerRect.h, 1f };
		
		for(int iRow = 0; iRow < 3; ++iRow)
		{
			for(int iColumn = 0; iColumn < 3; ++iColumn)
			{
				PhantomRect part = new PhantomRect(xs[iColumn], ys[iRow], xs[iColumn + 1] - xs[iColumn], ys[iRow + 1] - ys[iRow]);
				if(part.w <= 0f || part.h <= 0f)
				{
					continue;
				}
				
				PhantomRect uv = new PhantomRect(uvRect.x + us[iColumn] * uvRect.w, uvRect.y + vs[iRow] * uvRect.h, (us[iColumn + 1] - us[iColumn]) * uvRect.w, (vs[iRow + 1] - vs[iRow]) * uvRect.h);
				DrawPart(part, uv, transform);
			}
		}
	}
}
