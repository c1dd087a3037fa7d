/*
 * Shows a themed background behind a slot bar. The constructor checks out the "background" theme,
 * Load takes the "slot_bar" component collection from it, and update and draw calls are passed to
 * that collection only while the bar is displaying. Unload returns the theme to the manager. The
 * bar never consumes input.
 */
using UnityEngine;
using System.Collections.Generic;
using RENNOTIA;
using RENNOTIA.Foundation;
using Theming;
using System.Collections;

///////////////////////////////
// BackgroundSlotBarComponent //
///////////////////////////////
internal class BackgroundSlotBarComponent : SlotBarComponent
{
	protected Theme						theme = null;
	protected ThemableComponentCollection	componentCollection = null;
	
	public BackgroundSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
	{
		theme = ThemeManager.Instance.CheckOutTheme("background");
	}
	
	public override IEnumerator Load()
	{
		// The collection is only fetched here, so it stays null until Load has run.
		componentCollection = theme.GetComponentCollection("slot_bar", null, null, true);

		RENNOTIA.Foundation.InitCoroutineQueue.Increment();
		yield return null;
		RENNOTIA.Foundation.InitCoroutineQueue.EndInitCoroutine();
	}

	public override void Unload()
	{
		if(theme != null) ThemeManager.Instance.ReturnTheme(theme);
	}

	public override void Initialize()
	{
		
	}
	
	protected override void DerivedUpdate()
	{
		// The null check keeps Update from failing when it is called before Load.
		if(bDisplaying && componentCollection != null) componentCollection.Update();
	}
	
	protected override void DerivedDraw()
	{
		if(bDisplaying && componentCollection != null) componentCollection.Draw();
	}

	protected override bool DerivedHandleInput()
	{
		return false;
	}
}
