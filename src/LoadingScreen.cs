/*
 * Shows a loading screen built from themed components: a loading text line, an empty bar and a
 * fill bar, drawn over an optional themed background. The constructor checks out the themes and
 * subscribes to LoadingScreenTextEvent, and Unload undoes both. Events only store the latest text;
 * each Update call then applies that text and resizes the fill bar from
 * InitCoroutineQueue.Progress(). Draw renders the background collection first, then the loading
 * collection.
 */
using System;
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;
using Theming;

public class LoadingScreen
{
	/// <summary>
	/// Themes are checked out before InitializeAssets, which reads them. With bDisplayBackground
	/// false, backgroundTheme and backgroundComponents stay null, so Update and Draw skip the
	/// background.
	/// </summary>
	public LoadingScreen(bool bDisplayBackground = true)
	{
		loadingTheme = SGSingleton<ThemeManager>.Instance.CheckOutTheme("loading_screen", false);
		
		if (bDisplayBackground == true)
			backgroundTheme = SGSingleton<ThemeManager>.Instance.CheckOutTheme("background", false);
		
		AddEventListeners();
		InitializeAssets();
	}
	
	private Theme loadingTheme
	{
		get;
		set;
	}
	
	private Theme backgroundTheme
	{
		get;
		set;
	}
	
	private ThemableComponentCollection loadingComponents
	{
		get;
		set;
	}
	
	private ThemableComponentCollection backgroundComponents
	{
		get;
		set;
	}
	
	private Theming.ThemableComponents.ThemableTextComponent loadingTextComponent
	{
		get;
		set;
	}
	
	private Theming.ThemableComponents.ThemableSpriteComponent loadingBarEmptyComponent
	{
		get;
		set;
	}
	
	private Theming.ThemableComponents.ThemableSpriteComponent loadingBarFillComponent
	{
		get;
		set;
	}
	
	private string sLoadingText
	{
		get;
		set;
	}
	
	private float fLastProgress
	{
		get;
		set;
	}
	
	/// <summary>
	/// Pairs with the constructor: it removes the listener added there and hands back both
	/// checked-out themes.
	/// </summary>
	public void Unload()
	{
		RemoveEventListeners();
		
		SGSingleton<ThemeManager>.Instance.ReturnTheme(loadingTheme);
		SGSingleton<ThemeManager>.Instance.ReturnTheme(backgroundTheme);
	}
	
	public void Update()
	{
		UpdateText();
		
		if (backgroundComponents != null)
			backgroundComponents.Update();
		
		loadingComponents.Update();
		
		UpdateProgress();
	}
	
	public void Draw()
	{
		if (backgroundComponents != null)
			backgroundComponents.Draw();
		
		loadingComponents.Draw();
	}
	
	/// <summary>
	/// Only calls SetText when text has arrived and differs from what the text sprite shows.
	/// </summary>
	private void UpdateText()
	{		
		if (sLoadingText != null && sLoadingText != loadingTextComponent.GetTextSprite().GetText())
		{
			loadingTextComponent.SetText(sLoadingText.ToUpper(), true);
		}
	}
	
	/// <summary>
	/// Both bar sprites stay hidden while progress is 0 or less. The fill is resized only when
	/// progress changes. Its scale is componentCoords.w / texture width * progress, and its
	/// midpoint is x + w/2 * progress, so the left edge stays at x. For example, w = 200, texture
	/// width 100 and progress 0.5 give an x scale of 1.0 and a midpoint at x + 50.
	/// </summary>
	private void UpdateProgress()
	{
		bool bShowProgress = InitCoroutineQueue.Progress() > 0f;
		
		loadingBarEmptyComponent.SetEnabled(bShowProgress);
		loadingBarFillComponent.SetEnabled(bShowProgress);
		
		if (bShowProgress == true && fLastProgress != InitCoroutineQueue.Progress())
		{
			fLastProgress = InitCoroutineQueue.Progress();
			loadingBarFillComponent.sprite.SetXScale(loadingBarFillComponent.componentCoords.w / loadingBarFillComponent.sprite.GetPhantomTexture().GetWidth() * fLastProgress);
			loadingBarFillComponent.sprite.SetMidPosition(new PhantomPoint(loadingBarFillComponent.componentCoords.x + (loadingBarFillComponent.componentCoords.w / 2f) * fLastProgress, loadingBarFillComponent.componentCoords.Center().y));
		}
	}
	
	private void InitializeAssets()
	{
		loadingComponents = loadingTheme.GetComponentCollection("loading_screen", null, null, true);
		
		if (backgroundTheme != null)
			backgroundComponents = backgroundTheme.GetComponentCollection("loading_screen", null, null, true);
		
		loadingTextComponent = (Theming.ThemableComponents.ThemableTextComponent)loadingComponents.GetComponent("loading", ThemableComponentCollection.ComponentTypes.Text);
		loadingBarEmptyComponent = (Theming.ThemableComponents.ThemableSpriteComponent)loadingComponents.GetComponent("empty", ThemableComponentCollection.ComponentTypes.Sprite);
		loadingBarFillComponent = (Theming.ThemableComponents.ThemableSpriteComponent)loadingComponents.GetComponent("full", ThemableComponentCollection.ComponentTypes.Sprite);
	}
	
	private void AddEventListeners()
	{
		GameEventDispatcher.AddGameEventListener(typeof(LoadingScreenTextEvent), HandleLoadingScreenTextEvent);
	}
	
	private void RemoveEventListeners()
	{
		GameEventDispatcher.RemoveGameEventListener(typeof(LoadingScreenTextEvent), HandleLoadingScreenTextEvent);
	}
	
	/// <summary>
	/// Runs when the dispatcher raises the event; the text is stored here and applied on the next
	/// Update.
	/// </summary>
	private void HandleLoadingScreenTextEvent(object e)
	{
		LoadingScreenTextEvent loadingScreenTextEvent = (LoadingScreenTextEvent)e;
		sLoadingText = loadingScreenTextEvent.sText;
	}
}
