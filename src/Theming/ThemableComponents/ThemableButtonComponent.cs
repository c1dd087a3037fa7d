using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// A "button_" line: a button over the component's rect, drawn with the theme's texture of
	/// the same full name and, while pressed, its "<name>_pressed" texture when the theme has one.
	/// Its control name is the component's name, and the owner sets its handler through
	/// ThemableComponentCollection.SetButtonComponentHandler.
	/// </summary>
	public class ThemableButtonComponent : ThemableComponent
	{
		public PhantomButton button { get; private set; }
		
		public ThemableButtonComponent(ThemableComponentCollection collection, string fullName, PhantomRect coords)
			: base(collection, fullName, ThemableComponentCollection.ComponentTypes.Button, coords)
		{
			Theme theme = collection.theme;
			
			PhantomTexture baseTexture = new PhantomTexture(theme.jsonData, fullName, theme.iScreenWidth, theme.iScreenHeight);
			PhantomTexture pressedTexture = baseTexture;
			if(theme.jsonData.dataMap.ContainsKey(fullName + "_pressed"))
			{
				pressedTexture = new PhantomTexture(theme.jsonData, fullName + "_pressed", theme.iScreenWidth, theme.iScreenHeight);
			}
			
			button = new PhantomButton(componentCoords, componentCoords, baseTexture, null, pressedTexture, null);
			button.SetControlName(sName);
			button.SetEventSounds(StandardUIAssetProvider.Instance.MakeButtonPressSample(), StandardUIAssetProvider.Instance.MakeButtonReleaseSample(), null);
		}
		
		/// <summary>
		/// A disabled button also drops a press in progress, so it cannot fire when enabled again.
		/// </summary>
		public override void SetEnabled(bool bEnable)
		{
			base.SetEnabled(bEnable);
			button.SetEnabled(bEnable);
			
			if(!bEnable)
			{
				button.ResetButton();
			}
		}
		
		public override void Update()
		{
			if(parentCollection.animationSprite != null)
			{
				button.SetMidPosition(GetModifiedPositionRelativeToScale(componentCoords.Center()));
				button.SetScale(GetModifiedScale(1f));
			}
		}
		
		public override void SetFadeLevel(float fFadeLevel)
		{
			button.SetFadeLevel(fFadeLevel);
		}
		
		public override void Draw()
		{
			if(bEnabled)
			{
				button.Draw();
			}
		}
		
		/// <summary>
		/// The button reads the pointer here, inside the collection's input pass, so it only fires
		/// when nothing above it took the input. A press held on the button also counts as taken.
		/// </summary>
		public override bool HandleInput()
		{
			if(!bEnabled)
			{
				return false;
			}
			
			button.Update();
			
			return button.WasClicked() || button.IsBeingClicked();
		}
	}
}
