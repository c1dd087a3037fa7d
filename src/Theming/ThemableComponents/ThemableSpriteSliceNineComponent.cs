using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// A "slicenine_" line: a sprite whose texture is cut in nine by the theme's coordinates file
	/// of the same full name (read against its own header, the image's size in pixels), so it can
	/// be resized without stretching its corners. Without that file the texture is cut in thirds.
	/// It is a Sprite component, and its texture starts sized to the component's rect.
	/// </summary>
	public class ThemableSpriteSliceNineComponent : ThemableSpriteComponent
	{
		public ThemableSpriteSliceNineComponent(ThemableComponentCollection collection, string fullName, PhantomRect coords)
			: base(collection, fullName, coords, CreateTexture(collection, fullName, coords))
		{
		}
		
		private static SliceNinePhantomTexture CreateTexture(ThemableComponentCollection collection, string fullName, PhantomRect coords)
		{
			CoordLoader sliceCoords = null;
			if(collection.theme.AssetAvailable(fullName))
			{
				sliceCoords = new CoordLoader();
				sliceCoords.Load(collection.theme.assetBundle, fullName, string.Empty, 0f, 0f);
			}
			
			SliceNinePhantomTexture texture = new SliceNinePhantomTexture(sliceCoords, collection.theme.jsonData, fullName, collection.theme.iScreenWidth, collection.theme.iScreenHeight);
			texture.SetSize(coords.w, coords.h);
			
			return texture;
		}
	}
}
