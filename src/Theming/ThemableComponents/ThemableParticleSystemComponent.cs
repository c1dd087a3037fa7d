/*
 * Loads the theme's particle system into a sprite centred on the rect; Update holds it idle until
 * PhantomGetTimeMS reaches the animate time, then moves it with the collection's animation sprite
 * and advances it, and Draw shows it only once started and enabled.
 */
using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// A "particles_" line: the theme's particle system of the same full name, emitting from the
	/// centre of the component's rect once PhantomGetTimeMS reaches its animate time.
	/// </summary>
	public class ThemableParticleSystemComponent : ThemableComponent
	{
		public PhantomSprite sprite { get; private set; }
		
		private PhantomPoint baseMidPosition;
		private float fAnimateTime;
		private bool bStarted;
		
		public ThemableParticleSystemComponent(ThemableComponentCollection collection, string fullName, PhantomRect coords)
			: base(collection, fullName, ThemableComponentCollection.ComponentTypes.ParticleSystem, coords)
		{
			NewPhantomParticleSystem particleSystem = (NewPhantomParticleSystem)collection.theme.GetOrLoadFileOfType(fullName, typeof(NewPhantomParticleSystem), collection.bForceLoad);
			
			sprite = new PhantomSprite();
			sprite.CreateFromParticleSystem(particleSystem);
			baseMidPosition = componentCoords.Center();
			sprite.SetMidPosition(baseMidPosition);
			
			// The default time is creation, so emission begins on the first Update unless
			// SetAnimateTime moves it.
			fAnimateTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public void SetAnimateTime(float fTime)
		{
			fAnimateTime = fTime;
			// Clearing bStarted stops updating and drawing until the new time is reached.
			bStarted = false;
		}
		
		public override void Update()
		{
			if(!bStarted && PhantomUtil.PhantomGetTimeMS() >= fAnimateTime)
			{
				bStarted = true;
			}
			
			if(bStarted)
			{
				// Only the position follows the animation sprite; the particle scale is left as
				// loaded.
				if(parentCollection.animationSprite != null)
				{
					sprite.SetMidPosition(GetModifiedPositionRelativeToScale(baseMidPosition));
				}
				
				sprite.Update();
			}
		}
		
		public override void SetFadeLevel(float fFadeLevel)
		{
			sprite.SetFadeLevel(fFadeLevel);
		}
		
		public override void Draw()
		{
			if(bEnabled && bStarted)
			{
				sprite.Draw();
			}
		}
	}
}
