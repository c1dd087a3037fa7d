using UnityEngine;
using RENNOTIA.Foundation.RenderingEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A drawable image: part of a Texture2D (uvRect, texture fractions from the top left) with a
	/// draw size in screen units (fractions of the draw region). Images from a TexturePacker
	/// sheet keep the trimmed part's place inside the original image, so they draw where the
	/// untrimmed image would have.
	///
	/// Drawing hands a quad in target pixels to the GameRenderer, which records it. A null texture
	/// draws as a blank quad.
	/// </summary>
	public class PhantomTexture
	{
		/// <summary>
		/// The pixel size art is made for when nothing else says (a 16:9 canvas).
		/// </summary>
		public const float REFERENCE_SCREEN_WIDTH = 2048.0f;
		public const float REFERENCE_SCREEN_HEIGHT = 1152.0f;

		private static GameRenderer gameRenderer = null;

		public Texture2D texture;
		/// <summary>
		/// Drawn with additive blending.
		/// </summary>
		public bool bAdditive;
		/// <summary>
		/// The image lies a quarter turn clockwise on its texture (TexturePacker rotation).
		/// </summary>
		public bool rotated;

		protected float fDrawWidth;
		protected float fDrawHeight;
		protected PhantomRect uvRect;
		/// <summary>
		/// The part of the draw rect the image covers, as fractions of the draw size: (0,0,1,1)
		/// unless the image was trimmed.
		/// </summary>
		protected PhantomRect trimRect;
		protected string sName;

		#region Constructors

		/// <summary>
		/// The whole texture at its pixel size over the renderer's default screen size (2048x1152
		/// when none is set).
		/// </summary>
		public PhantomTexture(Texture2D tex)
		{
			Vector2 reference = GetReferenceScreenSize();
			float fWidth = (tex != null) ? tex.width / reference.x : 0.0f;
			float fHeight = (tex != null) ? tex.height / reference.y : 0.0f;
			Init(tex, fWidth, fHeight, new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
		}

		/// <summary>
		/// The whole texture drawn at the given size in screen units.
		/// </summary>
		public PhantomTexture(Texture2D tex, float fWidth, float fHeight)
		{
			Init(tex, fWidth, fHeight, new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
		}

		/// <summary>
		/// The part uv (texture fractions, top-left origin) drawn at the given size.
		/// </summary>
		public PhantomTexture(Texture2D tex, float fWidth, float fHeight, PhantomRect uv)
		{
			Init(tex, fWidth, fHeight, uv);
		}

		/// <summary>
		/// The sprite extractName of a loaded sheet collection, sized for a screen of
		/// iScreenWidth x iScreenHeight pixels. A missing sprite is a blank placeholder.
		/// </summary>
		public PhantomTexture(PhantomJSONData jsonData, string extractName, int iScreenWidth, int iScreenHeight)
		{
			InitFromJSON(jsonData, extractName, iScreenWidth, iScreenHeight);
		}

		/// <summary>
		/// The sprite extractName of the sheet jsonFilePath (a text asset in the bundle) laid out on
		/// texture.
		/// </summary>
		public PhantomTexture(PhantomAssetBundle assetBundle, string jsonFilePath, string jsonDirectory, Texture2D tex,
		                      string extractName, int iScreenWidth, int iScreenHeight)
		{
			PhantomJSONData jsonData = new PhantomJSONData();
			jsonData.Load(assetBundle, jsonFilePath, jsonDirectory, tex);
			InitFromJSON(jsonData, extractName, iScreenWidth, iScreenHeight);
			if (texture == null)
			{
				texture = tex;
			}
		}

		protected void Init(Texture2D tex, float fWidth, float fHeight, PhantomRect uv)
		{
			texture = tex;
			fDrawWidth = fWidth;
			fDrawHeight = fHeight;
			uvRect = uv;
			trimRect = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			rotated = false;
			bAdditive = false;
			sName = (tex != null) ? tex.name : string.Empty;
		}

		protected void InitFromJSON(PhantomJSONData jsonData, string extractName, int iScreenWidth, int iScreenHeight)
		{
			PhantomJSONData.Entry entry = (jsonData != null) ? jsonData.GetEntry(extractName) : null;
			if (entry == null)
			{
				// Missing art: a blank square of placeholder size.
				Vector2 reference = (iScreenWidth > 0 && iScreenHeight > 0) ? new Vector2(iScreenWidth, iScreenHeight) : GetReferenceScreenSize();
				Init(PhantomAssetBundle.CreatePlaceholderTexture(extractName),
				     PhantomAssetBundle.PLACEHOLDER_TEXTURE_SIZE / reference.x,
				     PhantomAssetBundle.PLACEHOLDER_TEXTURE_SIZE / reference.y,
				     new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
				sName = extractName;
				return;
			}
			InitFromEntry(entry, iScreenWidth, iScreenHeight);
		}

		protected void InitFromEntry(PhantomJSONData.Entry entry, int iScreenWidth, int iScreenHeight)
		{
			Vector2 reference = (iScreenWidth > 0 && iScreenHeight > 0) ? new Vector2(iScreenWidth, iScreenHeight) : GetReferenceScreenSize();
			TexturePackerSpriteFrameJSONModel frame = entry.frame;
			TexturePackerSpriteFrameJSONModel.PixelRect area = frame.Frame;
			TexturePackerSpriteFrameJSONModel.PixelRect trimmed = frame.SpriteSourceSize;
			TexturePackerSpriteFrameJSONModel.PixelSize source = frame.SourceSize;

			float fSheetWidth = entry.fSheetWidth > 0.0f ? entry.fSheetWidth : 1.0f;
			float fSheetHeight = entry.fSheetHeight > 0.0f ? entry.fSheetHeight : 1.0f;

			// A rotated sprite covers h by w pixels of the sheet.
			float fAreaWidth = frame.Rotated ? area.h : area.w;
			float fAreaHeight = frame.Rotated ? area.w : area.h;

			Init(entry.texture, source.w / reference.x, source.h / reference.y,
			     new PhantomRect(area.x / fSheetWidth, area.y / fSheetHeight, fAreaWidth / fSheetWidth, fAreaHeight / fSheetHeight));
			rotated = frame.Rotated;
			sName = entry.name;

			if (source.w > 0 && source.h > 0)
			{
				trimRect = new PhantomRect(trimmed.x / (float)source.w, trimmed.y / (float)source.h,
				                           trimmed.w / (float)source.w, trimmed.h / (float)source.h);
			}
		}

		#endregion

		#region Renderer

		/// <summary>
		/// The renderer textures draw to; DrawUtils' renderer when none is set here.
		/// </summary>
		public static void SetGameRenderer(GameRenderer renderer)
		{
			gameRenderer = renderer;
		}

		protected static GameRenderer GetGameRenderer()
		{
			if (gameRenderer != null)
			{
				return gameRenderer;
			}
			return DrawUtils.GetGameRenderer();
		}

		public static Vector2 GetReferenceScreenSize()
		{
			GameRenderer renderer = GetGameRenderer();
			if (renderer != null && renderer.DefaultScreenSize.x > 0.0f && renderer.DefaultScreenSize.y > 0.0f)
			{
				return renderer.DefaultScreenSize;
			}
			return new Vector2(REFERENCE_SCREEN_WIDTH, REFERENCE_SCREEN_HEIGHT);
		}

		#endregion

		#region Size

		/// <summary>
		/// Draw width in screen units.
		/// </summary>
		public virtual float GetWidth()
		{
			return fDrawWidth;
		}

		/// <summary>
		/// Draw height in screen units.
		/// </summary>
		public virtual float GetHeight()
		{
			return fDrawHeight;
		}

		public virtual void SetDrawSize(float fWidth, float fHeight)
		{
			fDrawWidth = fWidth;
			fDrawHeight = fHeight;
		}

		public PhantomRect GetUVRect()
		{
			return uvRect;
		}

		public string GetName()
		{
			return sName;
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Draws the image centred on mid.
		/// </summary>
		public virtual void DrawMid(PhantomPoint mid, RenderTransform transform)
		{
			DrawMid(mid.x, mid.y, transform);
		}

		/// <summary>
		/// Draws the image centred on (fMidX, fMidY), scaled, rotated (degrees, around the centre
		/// or the transform's pivot), flipped and tinted by the transform.
		/// </summary>
		public virtual void DrawMid(float fMidX, float fMidY, RenderTransform transform)
		{
			if (transform == null)
			{
				transform = RenderTransform.Default;
			}
			float fWidth = fDrawWidth * transform.xScale * transform.globalScale;
			float fHeight = fDrawHeight * transform.yScale * transform.globalScale;

			if (transform.usePivot && transform.rotate != 0.0f)
			{
				// Rotating around the pivot moves the centre; the quad then turns around its own
				// centre by the same angle.
				PhantomPoint moved = new PhantomPoint(fMidX, fMidY).RotateAroundPointWithAspectRatio(
					transform.pivot, transform.rotate * PhantomUtil.kDegreesToRadians, DrawUtils.GetAspectRatio());
				fMidX = moved.x;
				fMidY = moved.y;
			}

			PhantomRect full = new PhantomRect(fMidX - fWidth * 0.5f, fMidY - fHeight * 0.5f, fWidth, fHeight);
			DrawPart(full, uvRect, transform);
		}

		/// <summary>
		/// Draws the image filling drawRect.
		/// </summary>
		public virtual void Draw(PhantomRect drawRect, PhantomRect uv)
		{
			Draw(drawRect, uv, null);
		}

		/// <summary>
		/// Draws the image filling drawRect, tinted and turned by the transform (null: none).
		/// </summary>
		public virtual void Draw(PhantomRect drawRect, RenderTransform transform)
		{
			Draw(drawRect, uvRect, transform);
		}

		/// <summary>
		/// Draws the part uv of the texture (texture fractions, top-left origin) filling drawRect.
		/// </summary>
		public virtual void Draw(PhantomRect drawRect, PhantomRect uv, RenderTransform transform)
		{
			if (transform == null)
			{
				transform = RenderTransform.Default;
			}
			DrawPart(drawRect, uv, transform);
		}

		/// <summary>
		/// The image at its draw size with its top-left corner at (x, y).
		/// </summary>
		public virtual void Draw(float x, float y, RenderTransform transform)
		{
			if (transform == null)
			{
				transform = RenderTransform.Default;
			}
			float fWidth = fDrawWidth * transform.xScale * transform.globalScale;
			float fHeight = fDrawHeight * transform.yScale * transform.globalScale;
			DrawPart(new PhantomRect(x, y, fWidth, fHeight), uvRect, transform);
		}

		/// <summary>
		/// Hands one quad to the renderer: the trimmed part of full, in target pixels.
		/// </summary>
		protected void DrawPart(PhantomRect full, PhantomRect uv, RenderTransform transform)
		{
			GameRenderer renderer = GetGameRenderer();
			if (renderer == null || transform.color.a <= 0.0f)
			{
				return;
			}

			PhantomRect part = new PhantomRect(full.x + trimRect.x * full.w, full.y + trimRect.y * full.h,
			                                   trimRect.w * full.w, trimRect.h * full.h);
			if (transform.horizFlip)
			{
				part.x = full.x + (1.0f - trimRect.x - trimRect.w) * full.w;
			}
			if (transform.vertFlip)
			{
				part.y = full.y + (1.0f - trimRect.y - trimRect.h) * full.h;
			}

			Rect screenRect = DrawUtils.RegionToScreen(part);
			// Unity's texture space starts at the bottom left.
			Rect unityUV = new Rect(uv.x, 1.0f - uv.y - uv.h, uv.w, uv.h);
			Color color = new Color(transform.color.r, transform.color.g, transform.color.b, transform.color.a);
			// A rotated sheet image is turned back upright (a quarter turn the other way).
			float fRotation = transform.rotate + (rotated ? -90.0f : 0.0f);

			renderer.DrawTexture(texture, screenRect, unityUV, color, fRotation, bAdditive || transform.bAdditive,
			                     transform.horizFlip, transform.vertFlip);
		}

		/// <summary>
		/// Draws rect as a plain quad of the transform's colour.
		/// </summary>
		public static void DrawColoredQuad(PhantomRect rect, RenderTransform transform)
		{
			GameRenderer renderer = GetGameRenderer();
			if (renderer == null)
			{
				return;
			}
			if (transform == null)
			{
				transform = RenderTransform.Default;
			}
			Color color = new Color(transform.color.r, transform.color.g, transform.color.b, transform.color.a);
			renderer.DrawColoredQuad(DrawUtils.RegionToScreen(rect), color, transform.rotate, transform.bAdditive);
		}

		#endregion
	}
}
