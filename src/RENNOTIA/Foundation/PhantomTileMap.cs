using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A numbered list of frames (tiles), each a PhantomTexture. Frames come from a regular grid on
	/// one or more textures, or by name from TexturePacker sheets, where each frame keeps its own
	/// size ("irregular" tiles). A frame that is missing from its sheet is a blank placeholder, so
	/// frame numbers stay where the caller expects them.
	/// </summary>
	public class PhantomTileMap
	{
		protected List<PhantomTexture> frames = new List<PhantomTexture>();
		protected float fDrawWidth;
		protected float fDrawHeight;
		protected float fTileWidth;
		protected float fTileHeight;
		protected int iBorder;
		protected bool bIrregular;

		#region Constructors

		/// <summary>
		/// A grid of tileWidth x tileHeight pixel tiles, columns x rows of them, each with a border
		/// of iBorderIn pixels on every side, on a textureWidth x textureHeight texture. Every tile
		/// draws at fDrawWidthIn x fDrawHeightIn screen units. Frames run left to right, top to
		/// bottom.
		/// </summary>
		public PhantomTileMap(PhantomTexture texture, float fDrawWidthIn, float fDrawHeightIn, float tileWidth, float tileHeight,
		                      int columns, int rows, int iBorderIn, float textureWidth, float textureHeight)
		{
			fDrawWidth = fDrawWidthIn;
			fDrawHeight = fDrawHeightIn;
			fTileWidth = tileWidth;
			fTileHeight = tileHeight;
			iBorder = iBorderIn;
			bIrregular = false;
			AddTexture(texture, columns, rows, textureWidth, textureHeight);
		}

		/// <summary>
		/// The same grid on a plain texture.
		/// </summary>
		public PhantomTileMap(Texture2D texture, float fDrawWidthIn, float fDrawHeightIn, int tileWidth, int tileHeight,
		                      int columns, int rows, int iBorderIn, float textureWidth, float textureHeight)
			: this(new PhantomTexture(texture, fDrawWidthIn, fDrawHeightIn), fDrawWidthIn, fDrawHeightIn, (float)tileWidth, (float)tileHeight,
			       columns, rows, iBorderIn, textureWidth, textureHeight)
		{
		}

		/// <summary>
		/// Every sprite whose name starts with framePattern, in name order, from the sheets
		/// jsonFiles (text assets in the bundle) laid out on textures.
		/// </summary>
		public PhantomTileMap(PhantomAssetBundle assetBundle, string[] jsonFiles, string jsonDirectory, Texture2D[] textures,
		                      string framePattern, int iScreenWidth, int iScreenHeight)
		{
			PhantomJSONData jsonData = new PhantomJSONData();
			jsonData.Load(assetBundle, jsonFiles, jsonDirectory, textures);
			InitFromPattern(jsonData, framePattern, iScreenWidth, iScreenHeight);
		}

		/// <summary>
		/// Every sprite whose name starts with framePattern ("Bonus_" takes Bonus_01, Bonus_02 ...).
		/// </summary>
		public PhantomTileMap(PhantomJSONData jsonData, string framePattern, int iScreenWidth, int iScreenHeight)
		{
			InitFromPattern(jsonData, framePattern, iScreenWidth, iScreenHeight);
		}

		public PhantomTileMap(PhantomJSONData jsonData, string framePattern, int iScreenWidth, int iScreenHeight, float fScaleX, float fScaleY)
		{
			InitFromPattern(jsonData, framePattern, iScreenWidth, iScreenHeight);
			ScaleIrregularTextures(fScaleX, fScaleY);
		}

		/// <summary>
		/// One frame per name, in the given order.
		/// </summary>
		public PhantomTileMap(PhantomJSONData jsonData, string[] frameNames, int iScreenWidth, int iScreenHeight)
		{
			InitFromNames(jsonData, frameNames, iScreenWidth, iScreenHeight);
		}

		public PhantomTileMap(PhantomJSONData jsonData, string[] frameNames, int iScreenWidth, int iScreenHeight, float fScaleX, float fScaleY)
		{
			InitFromNames(jsonData, frameNames, iScreenWidth, iScreenHeight);
			ScaleIrregularTextures(fScaleX, fScaleY);
		}

		/// <summary>
		/// Frames that are textures already (as given, in order).
		/// </summary>
		public PhantomTileMap(PhantomTexture[] textures)
		{
			bIrregular = true;
			if (textures != null)
			{
				for (int i = 0; i < textures.Length; i++)
				{
					frames.Add(textures[i]);
				}
			}
			UpdateDrawSizeFromFirstFrame();
		}

		protected void InitFromPattern(PhantomJSONData jsonData, string framePattern, int iScreenWidth, int iScreenHeight)
		{
			bIrregular = true;
			if (jsonData != null && framePattern != null)
			{
				List<string> names = jsonData.GetNamesWithPrefix(framePattern);
				for (int i = 0; i < names.Count; i++)
				{
					frames.Add(new PhantomTexture(jsonData, names[i], iScreenWidth, iScreenHeight));
				}
			}
			if (frames.Count == 0)
			{
				// Missing art: one blank frame.
				frames.Add(new PhantomTexture(jsonData, framePattern, iScreenWidth, iScreenHeight));
			}
			UpdateDrawSizeFromFirstFrame();
		}

		protected void InitFromNames(PhantomJSONData jsonData, string[] frameNames, int iScreenWidth, int iScreenHeight)
		{
			bIrregular = true;
			if (frameNames != null)
			{
				for (int i = 0; i < frameNames.Length; i++)
				{
					frames.Add(new PhantomTexture(jsonData, frameNames[i], iScreenWidth, iScreenHeight));
				}
			}
			UpdateDrawSizeFromFirstFrame();
		}

		private void UpdateDrawSizeFromFirstFrame()
		{
			if (frames.Count > 0 && frames[0] != null)
			{
				fDrawWidth = frames[0].GetWidth();
				fDrawHeight = frames[0].GetHeight();
			}
		}

		#endregion

		#region Building

		/// <summary>
		/// Adds the grid tiles of another texture after the existing frames (same tile size and
		/// border as the first texture).
		/// </summary>
		public void AddTexture(PhantomTexture texture, int columns, int rows, float textureWidth, float textureHeight)
		{
			if (textureWidth <= 0.0f)
			{
				textureWidth = 1.0f;
			}
			if (textureHeight <= 0.0f)
			{
				textureHeight = 1.0f;
			}
			Texture2D tex = (texture != null) ? texture.texture : null;

			for (int row = 0; row < rows; row++)
			{
				for (int column = 0; column < columns; column++)
				{
					// Every tile has a border on both sides, so column c starts after 2c + 1 borders.
					float x = iBorder * (column * 2 + 1) + column * fTileWidth;
					float y = iBorder * (row * 2 + 1) + row * fTileHeight;
					PhantomTexture frame = new PhantomTexture(tex, fDrawWidth, fDrawHeight,
						new PhantomRect(x / textureWidth, y / textureHeight, fTileWidth / textureWidth, fTileHeight / textureHeight));
					if (texture != null)
					{
						frame.bAdditive = texture.bAdditive;
					}
					frames.Add(frame);
				}
			}
		}

		public void AddTexture(Texture2D texture, int columns, int rows, float textureWidth, float textureHeight)
		{
			AddTexture(new PhantomTexture(texture, fDrawWidth, fDrawHeight), columns, rows, textureWidth, textureHeight);
		}

		/// <summary>
		/// Scales every frame's draw size (and the tile map's).
		/// </summary>
		public void ScaleIrregularTextures(float fScaleX, float fScaleY)
		{
			for (int i = 0; i < frames.Count; i++)
			{
				if (frames[i] != null)
				{
					frames[i].SetDrawSize(frames[i].GetWidth() * fScaleX, frames[i].GetHeight() * fScaleY);
				}
			}
			fDrawWidth *= fScaleX;
			fDrawHeight *= fScaleY;
		}

		/// <summary>
		/// Sets the draw size of every frame.
		/// </summary>
		public void SetDrawSize(float fWidth, float fHeight)
		{
			if (bIrregular && fDrawWidth > 0.0f && fDrawHeight > 0.0f)
			{
				ScaleIrregularTextures(fWidth / fDrawWidth, fHeight / fDrawHeight);
				return;
			}
			for (int i = 0; i < frames.Count; i++)
			{
				if (frames[i] != null)
				{
					frames[i].SetDrawSize(fWidth, fHeight);
				}
			}
			fDrawWidth = fWidth;
			fDrawHeight = fHeight;
		}

		#endregion

		#region Queries

		public int GetNumFrames()
		{
			return frames.Count;
		}

		public float GetDrawWidth()
		{
			return fDrawWidth;
		}

		public float GetDrawHeight()
		{
			return fDrawHeight;
		}

		/// <summary>
		/// The frame as a texture; frame numbers past the end wrap around. Null when there are no
		/// frames.
		/// </summary>
		public PhantomTexture GetTilemapTexture(int iFrame)
		{
			if (frames.Count == 0)
			{
				return null;
			}
			if (iFrame < 0)
			{
				iFrame = 0;
			}
			return frames[iFrame % frames.Count];
		}

		public void SetAdditive(bool bAdditive)
		{
			for (int i = 0; i < frames.Count; i++)
			{
				if (frames[i] != null)
				{
					frames[i].bAdditive = bAdditive;
				}
			}
		}

		#endregion

		#region Drawing

		public void DrawMid(int iFrame, PhantomPoint mid, RenderTransform transform)
		{
			DrawMid(iFrame, mid.x, mid.y, transform);
		}

		/// <summary>
		/// Draws the frame centred on (fMidX, fMidY).
		/// </summary>
		public void DrawMid(int iFrame, float fMidX, float fMidY, RenderTransform transform)
		{
			PhantomTexture frame = GetTilemapTexture(iFrame);
			if (frame != null)
			{
				frame.DrawMid(fMidX, fMidY, transform);
			}
		}

		/// <summary>
		/// Draws the frame centred on (fMidX, fMidY). A rectModifier with a size draws only that
		/// part of the frame (fractions of the frame, from its top left) at the place it has in
		/// the whole frame; an empty one draws the whole frame.
		/// </summary>
		public void DrawMid(int iFrame, float fMidX, float fMidY, PhantomRect rectModifier, RenderTransform transform)
		{
			if (rectModifier.w <= 0.0f || rectModifier.h <= 0.0f)
			{
				DrawMid(iFrame, fMidX, fMidY, transform);
				return;
			}

			PhantomTexture frame = GetTilemapTexture(iFrame);
			if (frame == null)
			{
				return;
			}
			if (transform == null)
			{
				transform = RenderTransform.Default;
			}
			float fWidth = frame.GetWidth() * transform.xScale * transform.globalScale;
			float fHeight = frame.GetHeight() * transform.yScale * transform.globalScale;
			PhantomRect uv = frame.GetUVRect();

			PhantomRect drawRect = new PhantomRect(fMidX - fWidth * 0.5f + rectModifier.x * fWidth,
			                                       fMidY - fHeight * 0.5f + rectModifier.y * fHeight,
			                                       rectModifier.w * fWidth, rectModifier.h * fHeight);
			PhantomRect partUV = new PhantomRect(uv.x + rectModifier.x * uv.w, uv.y + rectModifier.y * uv.h,
			                                     rectModifier.w * uv.w, rectModifier.h * uv.h);
			frame.Draw(drawRect, partUV, transform);
		}

		/// <summary>
		/// Draws the frame filling drawRect.
		/// </summary>
		public void Draw(int iFrame, PhantomRect drawRect, RenderTransform transform)
		{
			PhantomTexture frame = GetTilemapTexture(iFrame);
			if (frame != null)
			{
				frame.Draw(drawRect, frame.GetUVRect(), transform);
			}
		}

		#endregion
	}
}
