using System;
using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// A "placeholder_" line: a named rect that draws nothing itself. Code either reads its rect
	/// for layout or hangs its own update, draw and input on it through the callbacks, which then
	/// run at the placeholder's place in the collection's order. The callbacks run whether or not
	/// the placeholder is enabled: what they draw is the owner's to show or hide.
	/// </summary>
	public class ThemablePlaceholderComponent : ThemableComponent
	{
		public Action updateCallback;
		public Action drawCallback;
		public Func<bool> handleInputCallback;
		
		/// <summary>
		/// Runs after updateCallback while the collection has an animation sprite, so the owner can
		/// move and scale what it draws with the collection.
		/// </summary>
		public Action modifyPositionScaleCallback;
		
		public ThemablePlaceholderComponent(ThemableComponentCollection collection, string fullName, PhantomRect coords)
			: base(collection, fullName, ThemableComponentCollection.ComponentTypes.Placeholder, coords)
		{
		}
		
		public override void Update()
		{
			if(updateCallback != null)
			{
				updateCallback();
			}
			
			if(parentCollection.animationSprite != null && modifyPositionScaleCallback != null)
			{
				modifyPositionScaleCallback();
			}
		}
		
		public override void Draw()
		{
			if(drawCallback != null)
			{
				drawCallback();
			}
		}
		
		public override bool HandleInput()
		{
			if(handleInputCallback != null)
			{
				return handleInputCallback();
			}
			
			return false;
		}
	}
}
