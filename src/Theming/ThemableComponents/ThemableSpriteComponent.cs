using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// A "texture_" line: the theme's texture of the same full name, stretched over the
	/// component's rect. A "<name>_color" style tints it.
	/// </summary>
	public class ThemableSpriteComponent : ThemableComponent
	{
		public PhantomSprite sprite { get; protected set; }
		
		private PhantomPoint baseMidPosition;
		private float fBaseXScale = 1f;
		private float fBaseYScale = 1f;
		
		public ThemableSpriteComponent(ThemableComponentCollection collection, string fullName, PhantomRect coords)
			: this(collection, fullName, coords, new PhantomTexture(collection.theme.jsonData, fullName, collection.theme.iScreenWidth, collection.theme.iScreenHeight))
		{
		}
		
		protected ThemableSpriteComponent(ThemableComponentCollection collection, string fullName, PhantomRect coords, PhantomTexture texture)
			: base(collection, fullName, ThemableComponentCollection.ComponentTypes.Sprite, coords)
		{
			sprite = new PhantomSprite(texture);
			
			// Each axis is scaled on its own, so the texture fills the rect exactly. A texture
			// 100 wide in a rect 200 wide gets an X scale of 2.
			if(texture.GetWidth() > 0f)
			{
				sprite.SetXScale(componentCoords.w / texture.GetWidth());
			}
			if(texture.GetHeight() > 0f)
			{
				sprite.SetYScale(componentCoords.h / texture.GetHeight());
			}
			sprite.SetMidPosition(componentCoords.Center());
			
			baseMidPosition = componentCoords.Center();
			fBaseXScale = sprite.GetXScale();
			fBaseYScale = sprite.GetYScale();
			
			if(collection.styles.ContainsKey(StyleKey("color")))
			{
				sprite.SetColor(collection.styles.GetColor(StyleKey("color")));
			}
		}
		
		/// <summary>
		/// With an animation sprite the sprite is placed and scaled from the theme's values every
		/// frame, before its own update, so GetMidPosition and GetXScale give where it is drawn and
		/// owners can Modify from there for the frame.
		/// </summary>
		public override void Update()
		{
			if(parentCollection.animationSprite != null)
			{
				float fScale = GetModifiedScale(1f);
				sprite.SetMidPosition(GetModifiedPositionRelativeToScale(baseMidPosition));
				sprite.SetXScale(fBaseXScale * fScale);
				sprite.SetYScale(fBaseYScale * fScale);
			}
			
			sprite.Update();
		}
		
		public override void SetFadeLevel(float fFadeLevel)
		{
			sprite.SetFadeLevel(fFadeLevel);
		}
		
		public override void Draw()
		{
			if(bEnabled)
			{
				sprite.Draw();
			}
		}
	}
}
