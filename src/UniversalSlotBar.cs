/*
 * Builds and runs the slot bar: Init subscribes to slot events, stores the respin flag, then
 * creates the bar components and the left and right tab shelves. Each frame, Draw updates and then
 * draws the components and both shelves, and HandleInput offers input to the left shelf, the right
 * shelf, then the components. The help-screen flag set here is read by each TabShelf to hide its
 * panels and block their input. Deinit unloads everything and removes the listeners that Init
 * added.
 */
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

public class UniversalSlotBar
{
	private TabShelf tabShelfLeft;
	private TabShelf tabShelfRight;
	private UIComponentManager slotBarComponentManager = new UIComponentManager();

    /// <summary>
    /// Set by SHOW_PAYCHARTS and cleared by CLOSE_PAYCHARTS; while it is true, neither tab shelf
    /// draws or accepts input.
    /// </summary>
    public bool bDisplayingHelpScreens { get; private set; }
	public bool bFreeSpinning { get; private set; }
	
	// Helper function for internal components, since InHotHotSuper might not be the same as HotHotEnabled.
	public bool bInHotHotSuperRespin { get { return bHotHotSuperRespinActive && bHotHotSuperRespinSlot; } }
	private bool bHotHotSuperRespinActive { get; set; }
	private bool bHotHotSuperRespinSlot { get; set; }
	public bool	usesHelpNavigationComponent { get; set; }

	public UniversalSlotBar()
    {
    }
	
	/// <summary>
	/// Must be called before Draw, HandleInput or Deinit, because the tab shelves they use are only
	/// created here.
	/// </summary>
	public void Init(bool useHHSR)
	{
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandleClosePaycharts);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
		
		bHotHotSuperRespinSlot = useHHSR;
		
		InitializeSlotBarComponents();
		InitializePanels();
	}
	
	// Derived class overriden because they might want to add their own components,
	// but they should still call the base function.
	public virtual void Deinit()
	{		
		// Runs before the shelves unload, so components go first and listeners are removed last.
		slotBarComponentManager.Unload();	// Unload deletes the objects
		
		tabShelfLeft.Unload();
		tabShelfRight.Unload();
		
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandleClosePaycharts);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
	}
	
	/// <summary>
	/// Combines update and draw: all updates run first, so shelf animations advance before anything
	/// is drawn, and shelves are drawn after the components.
	/// </summary>
	public virtual void Draw()
	{		
		slotBarComponentManager.Update();
		
		tabShelfLeft.Update();
		tabShelfRight.Update();
		
		slotBarComponentManager.Draw();
		
		tabShelfLeft.Draw();
		tabShelfRight.Draw();		
	}
	
	/// <summary>
	/// The first handler that returns true consumes the input, so the left shelf has priority over
	/// the right, and both over the components.
	/// </summary>
	public virtual bool HandleInput()
	{
		// Don't allow any tabshelf/custom UI component interaction if they're off screen.
		// (Such as when help screens are on display.)				
		if (tabShelfLeft.HandleInput())
		{
			return true;
		}
			
		if (tabShelfRight.HandleInput())
		{
			return true;
		}

		// Things like the SwipeAreaComponent of SlotBarComponents can always handle input
		// (even if they're not on screen, though they leave it up to the object to handle that state).
		return slotBarComponentManager.HandleInput();
	}
				
	private void HandleDashInfo(SlotEvent e)
	{
		// Assumes every DASH_INFO event is a SlotEventDashInfo; any other type makes the cast
		// throw.
		bHotHotSuperRespinActive = ((SlotEventDashInfo)e).hothotEnabled;
	}
	
	private void HandleFreeSpinsStarted(SlotEvent e)
	{
		bFreeSpinning = true;
	}
	
	private void HandleFreeSpinsEnded(SlotEvent e)
	{
		bFreeSpinning = false;
	}
	
	private void HandleShowPaycharts(SlotEvent e)
	{
		bDisplayingHelpScreens = true;
	}
	
	private void HandleClosePaycharts(SlotEvent e)
	{
		bDisplayingHelpScreens = false;
	}
	
	private void InitializeSlotBarComponents()
	{
		slotBarComponentManager.Add(new SwipeAreaSlotBarComponent(this));
		slotBarComponentManager.Add(new BackgroundSlotBarComponent(this));
		slotBarComponentManager.Add(new LobbySlotBarComponent(this));
		slotBarComponentManager.Add(new SettingsSlotBarComponent(this));
		slotBarComponentManager.Add(new BetWinSlotBarComponent(this));
		slotBarComponentManager.Add(new PayTablesSlotBarComponent(this));
		slotBarComponentManager.Add(new SpinSlotBarComponent(this));
		slotBarComponentManager.Add(new GetCoinsSlotBarComponent(this));
		slotBarComponentManager.Add(new BankrollSlotBarComponent(this));
		slotBarComponentManager.Add(new ProgressMetersSlotBarComponent(this));
		
		// Exactly one of the challenges meter or the store button is added, depending on whether
		// challenges are active.
		if (SGSingleton<Challenges>.Instance.bIsActive)
		{
			slotBarComponentManager.Add(new ChallengesMeterSlotBarComponent(this));
		}
		else
		{
			slotBarComponentManager.Add(new StoreButtonSlotBarComponent(this));
		}

		slotBarComponentManager.Add(new HelpScreenNavigationSlotBarComponent(this));
		slotBarComponentManager.Add(new BuriedTreasureSlotBarComponent(this));
		slotBarComponentManager.Add(new ChipDropSlotBarComponent(this));
		
		// The jackpots component is added only when the "jackpots_slotbar" theme is available.
		if(SGSingleton<ThemeManager>.Instance.ThemeAvailableByKey("jackpots_slotbar", false))
		{	
			slotBarComponentManager.Add(new JackpotsSlotBarComponent(this));
		}
		slotBarComponentManager.Add(new TimedPromotionsSlotBarComponent(this));

		// Load and Initialize run only after every component has been added.
		slotBarComponentManager.Load();
		slotBarComponentManager.Initialize();
	}
	
	// Initializes the tabshelves.
	private void InitializePanels()
	{		
		// Each shelf ignores add-panel events for the other orientation, so one event adds a panel
		// to a single side.
		tabShelfLeft = new TabShelf(this, TabShelf.Orientation.Left);
		tabShelfRight = new TabShelf(this, TabShelf.Orientation.Right);
		
		PromoSlots.UpdatePanelEnabledState();
		Tournaments.UpdatePanelEnabledState();
	}
}
