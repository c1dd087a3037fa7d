using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// An "aftereffects_" line: the theme's AE composition of the same full name, centred on the
	/// component's rect. It starts playing once PhantomGetTimeMS reaches its animate time, which
	/// is the creation time unless SetAnimateTime moves it.
	/// </summary>
	public class ThemableAfterEffectsComponent : ThemableComponent
	{
		public PhantomSprite sprite { get; private set; }
		
		private AnimatingAEComposition aeComposition;
		private PhantomPoint baseMidPosition;
		private float fAnimateTime;
		private bool bLoop = true;
		private bool bStarted;
		
		public ThemableAfterEffectsComponent(ThemableComponentCollection collection, string fullName, PhantomRect coords)
			: base(collection, fullName, ThemableComponentCollection.ComponentTypes.AfterEffects, coords)
		{
			aeComposition = (AnimatingAEComposition)collection.theme.GetOrLoadFileOfType(fullName, typeof(AnimatingAEComposition), collection.bForceLoad);
			
			sprite = new PhantomSprite(aeComposition);
			baseMidPosition = componentCoords.Center();
			sprite.SetMidPosition(baseMidPosition);
			
			fAnimateTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public void SetAnimateTime(float fTime, bool bNewLoop)
		{
			fAnimateTime = fTime;
			bLoop = bNewLoop;
			
			if(bStarted)
			{
				sprite.StopAnimation();
				bStarted = false;
			}
		}
		
		public override void Update()
		{
			if(!bStarted && PhantomUtil.PhantomGetTimeMS() >= fAnimateTime)
			{
				aeComposition.SetLoopFlag(bLoop);
				sprite.StartAnimation();
				bStarted = true;
			}
			
			if(parentCollection.animationSprite != null)
			{
				sprite.SetMidPosition(GetModifiedPositionRelativeToScale(baseMidPosition));
				sprite.SetScale(GetModifiedScale(1f));
			}
			
			sprite.Update();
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
