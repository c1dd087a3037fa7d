using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A texture atlas as an asset: the texture and the sprites (PhantomSpriteAsset) placed on it.
	/// </summary>
	public class PhantomAtlasAsset : ScriptableObject
	{
		[SerializeField()]
		Texture2D m_texture;

		[SerializeField()]
		List<PhantomSpriteAsset> m_sprites = new List<PhantomSpriteAsset>();

		public Texture2D Texture
		{
			get { return m_texture; }
			set { m_texture = value; }
		}

		public List<PhantomSpriteAsset> Sprites
		{
			get { return m_sprites; }
		}

		/// <summary>
		/// Adds a sprite placed on this atlas (see PhantomSpriteAsset.CreateInstance).
		/// </summary>
		public PhantomSpriteAsset AddSprite(string name, Rect uv, Vector2 size, Rect extractRect, bool rotated)
		{
			PhantomSpriteAsset sprite = PhantomSpriteAsset.CreateInstance(this, name, uv, size, extractRect, rotated);
			m_sprites.Add(sprite);
			return sprite;
		}

		/// <summary>
		/// The sprite of that name, or null.
		/// </summary>
		public PhantomSpriteAsset GetSprite(string name)
		{
			for (int i = 0; i < m_sprites.Count; i++)
			{
				if (m_sprites[i] != null && m_sprites[i].Name == name)
				{
					return m_sprites[i];
				}
			}
			return null;
		}

		/// <summary>
		/// An atlas for a TexturePacker sheet: every sprite of the data, on texture.
		/// </summary>
		public static PhantomAtlasAsset CreateFromJSON(string json, Texture2D texture)
		{
			PhantomAtlasAsset atlas = CreateInstance<PhantomAtlasAsset>();
			atlas.Texture = texture;
			TexturePackerJSONModel model = new TexturePackerJSONModel(json);
			if (model.Count == 0)
			{
				return atlas;
			}
			foreach (TexturePackerSpriteFrameJSONModel frame in model)
			{
				TexturePackerSpriteFrameJSONModel.PixelRect area = frame.Frame;
				TexturePackerSpriteFrameJSONModel.PixelRect trimmed = frame.SpriteSourceSize;
				atlas.AddSprite(frame.Name, new Rect(area.x, area.y, area.w, area.h),
				                new Vector2(frame.SourceSize.w, frame.SourceSize.h),
				                new Rect(trimmed.x, trimmed.y, trimmed.w, trimmed.h), frame.Rotated);
			}
			return atlas;
		}
	}
}
