/*
 * Draws and drives the in-game testing menu and the progress bar shown while a test runs. The
 * constructor checks out the theme and starts a test controller. Update builds the theme's
 * component collections once the theme reports loaded, then updates them and two scrolling button
 * lists, while the controller is updated every frame. Draw and HandleInput switch on the shared
 * isShowingGUI and isExecutingATest flags: the menu lists one button per test plus a fixed set of
 * player-data buttons, and the progress bar follows currentActionIndex. DeInit returns the theme,
 * removes the controller's listeners and clears this GUI's own packet list.
 */
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;
using Theming;
using Theming.ThemableComponents;

public class AutomatedTestGUI
{
	// MEMBER VARIABLES
	private PacketList packetList;
	/// <summary>
	/// This GUI's own packet list: player-data packets go here and are cleared by DeInit, while
	/// test-start packets go on PersistentMonobehavior's list.
	/// </summary>
	private AutomatedTestController testController;

    private Theming.Theme theme;
    private ThemableComponentCollection guiComponentCollection;
	private ThemableComponentCollection loadingBarComponentCollection;

	/// <summary>
	/// Left column: one button per test, with its scroll indicator sprite and the area it moves in.
	/// </summary>
	private InertiaSwipeList inertiaSwipeListOne;
	private ThemablePlaceholderComponent swipeAreaOnePlaceholderComponent;
	private ThemableSpriteComponent sliderOneSpriteComponent;
	private ThemablePlaceholderComponent sliderAreaOnePlaceholderComponent;
	
	/// <summary>
	/// Right column: player-data and debug buttons.
	/// </summary>
	private InertiaSwipeList inertiaSwipeListTwo;
	private ThemablePlaceholderComponent swipeAreaTwoPlaceholderComponent;
	
	private ThemableSpriteComponent sliderTwoSpriteComponent;
	private ThemablePlaceholderComponent sliderAreaTwoPlaceholderComponent;
	
	private ThemableTextComponent progressBarTextComponent;
	private SliceNinePhantomTexture progressBarFilledTexture;
	private PhantomSprite progressBarFilledSprite;
	/// <summary>
	/// The filled bar's full-size rect, kept so Draw scales from it each frame rather than from an
	/// already shrunk size.
	/// </summary>
	private PhantomRect progressBarFilledRect;

	// PUBLIC METHODS

	public AutomatedTestGUI()
    {
        theme = ThemeManager.Instance.CheckOutTheme("testing_gui", false);
		
		testController = new AutomatedTestController();
		// Listeners added here are removed only in DeInit.
		testController.AddEventListeners();

		packetList = new PacketList(PersistentMonobehavior.instance);
    }
	
	public void DeInit()
	{
		ThemeManager.Instance.ReturnTheme(theme);
		testController.RemoveEventListeners();
		packetList.Clear();
	}

	private void LoadAssets()
	{
		// Update and Draw treat the GUI as loaded only once both collections are set.
		guiComponentCollection = theme.GetComponentCollection("testing_GUI");
		loadingBarComponentCollection = theme.GetComponentCollection("loading_bar");

		InitTestingGUIElements();
		InitLoadingBarElements();
	}
	
	public void Update()
	{
		// Until the theme is loaded, only the controller is updated. The first frame after
		// theme.bLoaded builds all components, and every later frame takes this branch.
		if(guiComponentCollection != null && loadingBarComponentCollection != null)
		{
			guiComponentCollection.Update();
			loadingBarComponentCollection.Update();
			
			inertiaSwipeListOne.Update();
			inertiaSwipeListTwo.Update();
			UpdateSlider( inertiaSwipeListOne, sliderAreaOnePlaceholderComponent, sliderOneSpriteComponent ); 
			UpdateSlider( inertiaSwipeListTwo, sliderAreaTwoPlaceholderComponent, sliderTwoSpriteComponent );
		}
		else if(theme.bLoaded)
        {
			LoadAssets();
        }

		// The controller runs every frame, whether or not the GUI is loaded.
		testController.Update();
	}
	
	public void Draw()
	{
		if(guiComponentCollection != null && loadingBarComponentCollection != null)
		{
			if(StaticAutomatedTestData.Instance.isShowingGUI)
			{ 
				guiComponentCollection.Draw();
				DrawInertiaSlider();

			} // end is showing GUI
			else if(StaticAutomatedTestData.Instance.isExecutingATest)
			{
				int currentActionIndex = StaticAutomatedTestData.Instance.currentActionIndex;
				int totalActions = StaticAutomatedTestData.Instance.GetCurrentTest().GetNumberOfActions();
				// Share of actions already reached, for example index 1 of 4 actions gives 0.25.
				float percentComplete = (float)currentActionIndex / (float)totalActions;

				progressBarFilledTexture.SetSize(progressBarFilledRect.w * percentComplete, progressBarFilledRect.h);		
				// Keeps the bar's left edge fixed. For a rect at x 0 with width 400, 0.25 gives a
				// width of 100 and a mid x of 0 + (200 - 0) * 0.25 = 50, so the bar spans 0 to
				// 100.
				progressBarFilledSprite.ModifyMidPosition(new PhantomPoint(progressBarFilledRect.x + (progressBarFilledRect.Center().x - progressBarFilledRect.x) * percentComplete, progressBarFilledRect.Center().y));
				progressBarTextComponent.SetText("Test Action " + currentActionIndex.ToString() + " of " + totalActions.ToString(), true);
				
				loadingBarComponentCollection.Draw();
			} // end is executing a test

		} // end compontentcollection not null

	}
	
	public bool HandleInput() 
	{ 
		bool stopPropagationDueToHandled = false;
        // Returns true whenever the menu or the progress bar is shown, so the caller stops passing
        // this input on.
        if (StaticAutomatedTestData.Instance.isShowingGUI)
		{
			stopPropagationDueToHandled = true;

			// try and handle GUI button events, then list swipes
			if( guiComponentCollection != null && !guiComponentCollection.HandleInput() && !inertiaSwipeListOne.HandleInput() )
				inertiaSwipeListTwo.HandleInput(); 

		} // end is showing GUI
		else if(StaticAutomatedTestData.Instance.isExecutingATest)
		{
			stopPropagationDueToHandled = true;

			if (loadingBarComponentCollection != null)
				loadingBarComponentCollection.HandleInput();
		} 

		return stopPropagationDueToHandled;
	}

	// BUTTON HANDLERS

	protected void HandleCloseButton(ButtonEvent e)
	{
		StaticAutomatedTestData.Instance.isShowingGUI = false;
	}

	protected void HandleStartTestButton(ButtonEvent e)
	{
		// controlName is the test name given to the button in InitTestButtons; the packet goes on
		// the persistent list, not on this GUI's list.
		PersistentMonobehavior.instance.packetList.Add( new AutomatedTestDataPacket(e.controlName), false ); 
	}

	protected void HandleExceptionGUIToggle(ButtonEvent e)
	{
		// Flips the global exception display; the menu stays open, unlike with the player-data
		// buttons.
		QAExceptionHandler.showDisplay = !QAExceptionHandler.showDisplay;
	}

	protected void HandleModifyPlayerDataButton(ButtonEvent e)
	{
		// controlName is the command string given in InitPlayerButtons, such as "reset_player";
		// the menu closes after the packet is queued.
		packetList.Add( new PlayerDataSetupPacket(e.controlName), false ); 
		StaticAutomatedTestData.Instance.isShowingGUI = false;
	}

	// PRIVATE METHODS

	private void InitTestingGUIElements()
	{
		ThemablePlaceholderComponent 		button1PlaceholderComponent 	= (ThemablePlaceholderComponent) guiComponentCollection.GetComponent("leftbutton1", ThemableComponentCollection.ComponentTypes.Placeholder);
		ThemablePlaceholderComponent 		button2PlaceholderComponent 	= (ThemablePlaceholderComponent) guiComponentCollection.GetComponent("rightbutton1", ThemableComponentCollection.ComponentTypes.Placeholder);
		ThemablePlaceholderComponent 		button3PlaceholderComponent 	= (ThemablePlaceholderComponent) guiComponentCollection.GetComponent("leftbutton2", ThemableComponentCollection.ComponentTypes.Placeholder);
		ThemablePlaceholderComponent 		button4PlaceholderComponent 	= (ThemablePlaceholderComponent) guiComponentCollection.GetComponent("rightbutton2", ThemableComponentCollection.ComponentTypes.Placeholder);
		// Gap between list items, taken from two themed placeholders in each column. With the
		// first at y 100 and height 60 and the second at y 180, the gap is 180 - 100 - 60 = 20.
		float itemBuffer = button3PlaceholderComponent.componentCoords.y - button1PlaceholderComponent.componentCoords.y - button1PlaceholderComponent.componentCoords.h;
		float itemBufferForSecondList = button4PlaceholderComponent.componentCoords.y - button2PlaceholderComponent.componentCoords.y - button2PlaceholderComponent.componentCoords.h;

		swipeAreaOnePlaceholderComponent 		= (ThemablePlaceholderComponent) guiComponentCollection.GetComponent("leftswipe", ThemableComponentCollection.ComponentTypes.Placeholder);
		sliderAreaOnePlaceholderComponent		= (ThemablePlaceholderComponent) guiComponentCollection.GetComponent("leftsliderarea", ThemableComponentCollection.ComponentTypes.Placeholder);
		sliderOneSpriteComponent				= (ThemableSpriteComponent) guiComponentCollection.GetComponent("leftsliderindicator", ThemableComponentCollection.ComponentTypes.Sprite);

		swipeAreaTwoPlaceholderComponent 		= (ThemablePlaceholderComponent) guiComponentCollection.GetComponent("rightswipe", ThemableComponentCollection.ComponentTypes.Placeholder);
		sliderAreaTwoPlaceholderComponent		= (ThemablePlaceholderComponent) guiComponentCollection.GetComponent("rightsliderarea", ThemableComponentCollection.ComponentTypes.Placeholder);	
		sliderTwoSpriteComponent				= (ThemableSpriteComponent) guiComponentCollection.GetComponent("rightsliderindicator", ThemableComponentCollection.ComponentTypes.Sprite);

		// The last argument is the first button's vertical offset from the top of its swipe area.
		inertiaSwipeListOne = new InertiaSwipeList(InertiaSwipe.Orientation.Vertical, swipeAreaOnePlaceholderComponent.componentCoords, button1PlaceholderComponent.componentCoords.y - swipeAreaOnePlaceholderComponent.componentCoords.y);
		inertiaSwipeListTwo = new InertiaSwipeList(InertiaSwipe.Orientation.Vertical, swipeAreaTwoPlaceholderComponent.componentCoords, button2PlaceholderComponent.componentCoords.y - swipeAreaTwoPlaceholderComponent.componentCoords.y);

		InitTestButtons(button1PlaceholderComponent, itemBuffer);
		InitPlayerButtons(button2PlaceholderComponent, itemBufferForSecondList);

		ThemableTextComponent bigHeadlineTextComponent = (ThemableTextComponent) guiComponentCollection.GetComponent("headline", ThemableComponentCollection.ComponentTypes.Text);
		bigHeadlineTextComponent.SetFont( StandardUIAssetProvider.Instance.MakeRoundsBlackHeader96Font(), true );	
		
		// The close button only hides the menu; nothing is torn down.
		guiComponentCollection.SetButtonComponentHandler("standardclose", new PhantomButton.HandleButtonEvent( HandleCloseButton ));
	}

	private void InitLoadingBarElements()
	{
		ThemableSpriteSliceNineComponent progressBarFilledSliceNine = (ThemableSpriteSliceNineComponent) loadingBarComponentCollection.GetComponent("full", ThemableComponentCollection.ComponentTypes.Sprite);
		progressBarTextComponent 		= (ThemableTextComponent) loadingBarComponentCollection.GetComponent("bar", ThemableComponentCollection.ComponentTypes.Text);
		progressBarFilledSprite			= progressBarFilledSliceNine.sprite;	
		// The texture is cast to SliceNinePhantomTexture so Draw can set its width directly.
		progressBarFilledTexture 		= (SliceNinePhantomTexture) progressBarFilledSprite.GetPhantomTexture();
		progressBarFilledRect			= progressBarFilledSliceNine.componentCoords;
	}

	private void InitTestButtons(ThemablePlaceholderComponent firstButtonPlaceholderComponent, float itemBuffer)
	{
		PhantomArrayList<AutomatedTest> tests = StaticAutomatedTestData.Instance.GetTests();

		for(int i = 0; i < tests.Count; i++)
		{ 
			// Each test's name serves as both the button label and the control name that
			// HandleStartTestButton sends back.
			inertiaSwipeListOne.Add( new TestingGUIInertiaButton(theme, tests[i].name, new PhantomButton.HandleButtonEvent( HandleStartTestButton ), tests[i].name, itemBuffer) ); 
		}
	}

	private void InitPlayerButtons(ThemablePlaceholderComponent button1PlaceholderComponent, float itemBuffer)
	{ 
		// Every button here except Toggle GUI Log sends its control name as a
		// PlayerDataSetupPacket through HandleModifyPlayerDataButton.
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "Reset Player Data", new PhantomButton.HandleButtonEvent( HandleModifyPlayerDataButton ), "reset_player", itemBuffer) ); 
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "Plus One Mil", new PhantomButton.HandleButtonEvent( HandleModifyPlayerDataButton ), "add_one_million_credits", itemBuffer) ); 
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "Reset All Purchase Data", new PhantomButton.HandleButtonEvent( HandleModifyPlayerDataButton ), "reset_all_purchase_data", itemBuffer) );		
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "Reset FB Request IDs", new PhantomButton.HandleButtonEvent( HandleModifyPlayerDataButton ), "reset_facebook_request_ids", itemBuffer) );
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "Reset Platform Purchases", new PhantomButton.HandleButtonEvent( HandleModifyPlayerDataButton ), "reset_current_platform_purchase_data", itemBuffer) );
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "Reset Platform Purch (4 Days)", new PhantomButton.HandleButtonEvent( HandleModifyPlayerDataButton ), "reset_current_platform_purchase_data_four_days", itemBuffer) );
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "+20 Levels", new PhantomButton.HandleButtonEvent( HandleModifyPlayerDataButton ), "add_twenty_levels", itemBuffer) ); 
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "Zero Bankroll", new PhantomButton.HandleButtonEvent( HandleModifyPlayerDataButton ), "zero_bankroll", itemBuffer) ); 
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "Toggle GUI Log", new PhantomButton.HandleButtonEvent( HandleExceptionGUIToggle ), "toggle_exception_gui", itemBuffer) ); 
		inertiaSwipeListTwo.Add( new TestingGUIInertiaButton(theme, "Fill Ruby Meter", new PhantomButton.HandleButtonEvent( HandleModifyPlayerDataButton ), "fill_ruby_meter", itemBuffer) );
	}

	private void DrawInertiaSlider()
	{		 
		// Clips each list to its swipe area so scrolled buttons outside it are not drawn; the clip
		// is unset before the next list is drawn.
		DrawUtils.SetClipRect( swipeAreaOnePlaceholderComponent.componentCoords );  
		inertiaSwipeListOne.Draw();
		DrawUtils.UnSetClipRect();

		DrawUtils.SetClipRect( swipeAreaTwoPlaceholderComponent.componentCoords ); 
		inertiaSwipeListTwo.Draw(); 
		DrawUtils.UnSetClipRect();
	}

	private void UpdateSlider(InertiaSwipeList inertiaSwipeList, ThemablePlaceholderComponent sliderArea, ThemableSpriteComponent slider)
	{
		// position slider indicator
		float endPosition 		= sliderArea.componentCoords.y + sliderArea.componentCoords.h - slider.sprite.GetPhantomTexture().GetHeight() * 0.5f;
		// The indicator's center moves between these two points, inset by half its height so the
		// sprite stays inside the area. An area at y 50 with height 300 and a 20-high sprite gives
		// 60 to 340, and a slider position of 0.5 gives 200.
		float startPosition 	= sliderArea.componentCoords.y + slider.sprite.GetPhantomTexture().GetHeight() * 0.5f;
		PhantomPoint sliderPosition = new PhantomPoint();
		sliderPosition.y = startPosition + (endPosition - startPosition)*inertiaSwipeList.GetSliderPosition();
		// x stays fixed at half a sprite width from the area's left edge.
		sliderPosition.x = sliderArea.componentCoords.x + slider.sprite.GetPhantomTexture().GetWidth() * 0.5f;
		
		slider.sprite.SetFadeLevel( inertiaSwipeList.GetSliderOpacity() );
		slider.sprite.SetMidPosition( sliderPosition );
	}

}
