using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

/// <summary>
/// One sliding shelf of tabbed panels on one side of the screen. It cycles IsClosed, IsOpening,
/// IsOpen, IsClosing. The x offset of panelAnimationSprite is the slide position, and (0, 0) is
/// fully closed.
/// </summary>
public class TabShelf
{	
	//---------------
	// nested classes / enums
	//---------------
	// The collection of tabs are either on the left or right side of the screen.
	// It's important that the tabs open the same direction as the tabs face.
	public enum Orientation
	{
		Left,
		Right
	};
	
	// The various states the shelf can be in.
	private enum TabShelfState
	{
		IsOpen,
		IsClosed,
		IsOpening,
		IsClosing,
		COUNT
	};
	
	// Base class for the collection of tabs to show.
	public abstract class Panel
	{
		public TabShelf parent;
		
		/// <summary>
		/// Equals this panel's index in the parent's panelList. OrganizePanels reassigns it after
		/// every AddPanel and RemovePanel, so it can be compared with iFocusedPanel.
		/// </summary>
		public int iPanelID
		{
			get;
			private set;
		}
		
		public abstract void Load();
		public abstract void Unload();
		public abstract void Update();
		public abstract void Draw();
		public abstract bool HandleInput();
		
		public abstract void UpdateTab();
		public abstract void DrawTab (float fFadeLevel);
		public abstract bool HandleTabInput();
		
		public abstract float fPanelWidth
		{
			get;
		}
		
		public abstract float fTabHeight
		{
			get;
		}
		
		protected bool bDisplaying
		{
			get
			{
				return parent != null && parent.drawInterface;
			}
		}
		
		private bool bPanelOpened
		{
			get
			{
				// Counts as open from the moment the opening animation starts, not only once it
				// has finished.
				return parent != null && iPanelID == parent.iFocusedPanel && (parent.currentTabShelfState == TabShelfState.IsOpen || parent.currentTabShelfState == TabShelfState.IsOpening);
			}
		}
		
		private float fTabYOffset
		{
			get;
			set;
		}
		
		public void SetPanelID(int iNewID)
		{
			iPanelID = iNewID;
		}
		
		public abstract void SetTabBasePosition(float fYOffset);
	}

	//---------------
	// Private Members
	//---------------
	private const float INACTIVE_TAB_FADE_LEVEL = 0.7f;
	private const float ANIMATION_DURATION = 200;
	// Alters how tabs are spaced verically. Lower # is higher space
	private const float TAB_SPACING_MOD = 0.88f;	
	private List<Panel>			panelList								= new List<Panel>();
	private Orientation			orientation;
	private TabShelfState		currentTabShelfState					= TabShelfState.IsClosed;
	
	// HACK: There's an issue when loading that's loosely tied with how
	// tabshelves are respinsible for when a tab opens without input. The
	// problem is that if a tabshelf opens when there aren't any prior to "SetGameIsLoaded",
	// it will force return the game to normal mode when loading for certain slots.
	//
	// To resolve this for now, it's been made so that a tabshelf will not open until
	// the slot has been alerted it's loaded, which is called after all the important
	// slot handling aspects (like the UI) have been loaded.
	private bool				bSlotLoaded								= false;
	/// <summary>
	/// Index into panelList. It becomes -1 when SetFocus gets a panel that is not in the list,
	/// which is why Draw and HandleInput bounds-check it.
	/// </summary>
	private int					iFocusedPanel							= 0;
				
	// These members are used for if the player attempts to open a tab when one is already opening/open.
	private int 				iPanelToReopen							= 0;
	/// <summary>
	/// Set when a different tab is clicked while the shelf is open. Update reopens iPanelToReopen
	/// once the close animation completes.
	/// </summary>
	private bool				bReopenDifferentTab						= false;
	private UniversalSlotBar	parent									= null;
	
	//---------------
	// Public Members
	//---------------
	public PhantomSprite		panelAnimationSprite					{ get; private set; }
	public bool					bIsAnimating							{ get { return currentTabShelfState == TabShelfState.IsOpening || currentTabShelfState == TabShelfState.IsClosing; } }
	
	// Queried by panels when they draw to determine if they should.
	private bool				drawInterface							{ get { return !parent.bDisplayingHelpScreens; } }
	
	public TabShelf(UniversalSlotBar parentSlotBar, Orientation newOrientation)
	{
		parent = parentSlotBar;
		orientation = newOrientation;
		
		// Sets up the panel so it starts at a default, known position.
		panelAnimationSprite = new PhantomSprite();							
		// (0, 0) is the closed position that CloseShelf moves back to.
		panelAnimationSprite.SetPosition(0, 0);
		
		// Register for the events this component cares about.
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleSlotDoneLoadingEvent);
		GameEventDispatcher.AddGameEventListener(typeof(TabShelfOpenPanelTypeEvent), HandleTabShelfOpenEvent);
		GameEventDispatcher.AddGameEventListener(typeof(TabShelfCloseEvent), HandleTabShelfCloseEvent);
		GameEventDispatcher.AddGameEventListener(typeof(TabShelfRemovePanelTypeEvent), HandleTabShelfRemovePanelTypeEvent);
		GameEventDispatcher.AddGameEventListener(typeof(TabShelfAddPanelEvent), HandleTabShelfAddPanelEvent);
	}
	
	public void Unload()
	{				
		foreach (Panel currentPanel in panelList)
		{
			currentPanel.Unload();
		}		
		
		// Unregister from any events this component handles.
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleSlotDoneLoadingEvent);
		GameEventDispatcher.RemoveGameEventListener(typeof(TabShelfOpenPanelTypeEvent), HandleTabShelfOpenEvent);
		GameEventDispatcher.RemoveGameEventListener(typeof(TabShelfCloseEvent), HandleTabShelfCloseEvent);
		GameEventDispatcher.RemoveGameEventListener(typeof(TabShelfRemovePanelTypeEvent), HandleTabShelfRemovePanelTypeEvent);
		GameEventDispatcher.RemoveGameEventListener(typeof(TabShelfAddPanelEvent), HandleTabShelfAddPanelEvent);
	}
	
	public void Update()
	{
		panelAnimationSprite.Update();
		
		// Update animating state, if being animated.
		if (currentTabShelfState == TabShelfState.IsClosing)
		{
			// The state must become IsClosed before ToggleOpen runs. ToggleOpen ignores a shelf
			// that is still IsClosing, so the reopen would be lost.
			if (panelAnimationSprite.ActionsComplete())
			{				
				currentTabShelfState = TabShelfState.IsClosed;

				if (bReopenDifferentTab)
				{
					ToggleOpen(iPanelToReopen);
					bReopenDifferentTab = false;
				}
			}
		}
		else if (currentTabShelfState == TabShelfState.IsOpening)
		{
			if (panelAnimationSprite.ActionsComplete())
			{
				currentTabShelfState = TabShelfState.IsOpen;
			}
		}
		
		// Panels and tabs update every frame, even while the shelf is closed or help screens hide
		// it.
		foreach (Panel currentPanel in panelList)
		{		
			currentPanel.Update();
			currentPanel.UpdateTab();
		}
	}

	public void Draw()
	{
		if (drawInterface)
		{
			// Unfocused tabs are drawn first at the 0.7 fade level. The focused panel and tab come
			// last, at full opacity, so they sit on top.
			for (int currentPanel = 0; currentPanel < panelList.Count; currentPanel++)
			{
				if (currentPanel != iFocusedPanel)
				{
					panelList[currentPanel].DrawTab(INACTIVE_TAB_FADE_LEVEL);
				}
			}
			
			if (iFocusedPanel >= 0 && iFocusedPanel < panelList.Count)
			{
				panelList[iFocusedPanel].Draw();
				panelList[iFocusedPanel].DrawTab(1);
			}
		}
	}

	public bool HandleInput()
	{
		// Since the sliding panels are animated, we only care about input if they're open themselves.
		if (panelAnimationSprite.ActionsComplete() && drawInterface)
		{
			// HandleInput only gets here once the sprite's queued moves are done, so clicks during
			// an open or close animation are ignored.
			if (iFocusedPanel >= 0 && iFocusedPanel < panelList.Count)
			{
				if (panelList[iFocusedPanel].HandleInput())
				{			
					return true;
				}
			}
		
			// It's possible to switch quickly between tabs
			// (even during HHSR or FS) where no tab is in focus.
			for (int currentPanel = 0; currentPanel < panelList.Count; currentPanel++)
			{
				// Tab input is offered to every panel, including the focused one, so a tab can be
				// clicked while no panel has focus.
				if (panelList[currentPanel].HandleTabInput())
				{
					return true;
				}
			}
		}
		
		return false;
	}
	
	public void AddPanel(Panel newPanel)
	{	
		// parent is set before Load so that Load can already read bDisplaying.
		newPanel.parent = this;		
		newPanel.Load();
		
		panelList.Add(newPanel);
		OrganizePanels();
		
		// If the tabshelf hasn't were opened due to not being to load, open it.
		if (bSlotLoaded && panelList.Count == 1)
		{
			// Only the first panel added after loading opens the shelf. Panels added before then
			// are opened by HandleSlotDoneLoadingEvent.
			OpenShelf(panelList[0]);
		}	
	}
	
	public void RemovePanel(Panel removedPanel)
	{
		// removedPanel must be in panelList. IndexOf returns -1 otherwise, and RemoveAt throws.
		int indexRemoved = panelList.IndexOf(removedPanel);
		
		bool bFocusRemoved = false;
		// Focus only moves when another panel remains. Removing the only panel leaves
		// iFocusedPanel at its old index.
		if (indexRemoved == iFocusedPanel && panelList.Count > 1)
		{
			bFocusRemoved = true;
		}

		removedPanel.Unload();
		panelList.RemoveAt(indexRemoved);
		
		if (indexRemoved < iFocusedPanel)
		{
			iFocusedPanel--;
		}
		
		if (bFocusRemoved)
		{
			// This runs after RemoveAt, so panelList[0] is a remaining panel.
			SetFocus(panelList[0]);
		}
		
		OrganizePanels();
	}
	
	// Called when the specific panel to be viewed changes.
	public void SetFocus(Panel giveFocusToPanel)
	{
		iFocusedPanel = panelList.IndexOf(giveFocusToPanel);		
	}
	
	public void ToggleOpen(int clickedPanel)
	{
		bReopenDifferentTab = false;
		// A click while the shelf is opening or closing clears the queue and drops any pending
		// reopen, then changes no state.
		panelAnimationSprite.ClearActionsQueue();
		
		// It makes sense to either be completely open or completely closed for the clicked slot.  
		if (currentTabShelfState == TabShelfState.IsOpen)
		{
			// Clicking the tab already in focus just closes the shelf.
			if (clickedPanel != iFocusedPanel)
			{
				// If they're on a different tab than clicked and it's up, close the panel and queue up the new one.
				bReopenDifferentTab = true;
				iPanelToReopen = clickedPanel;
			}
			
			// Either way, clear the actions queue and start closing the shelf.
			CloseShelf();
		}
		else if (currentTabShelfState == TabShelfState.IsClosed)
		{
			// clickedPanel must be a valid index into panelList.
			OpenShelf(panelList[clickedPanel]);
		}
	}
	
	public void CloseShelf()
	{	
		// No state check here. Closing an already closed shelf still passes through IsClosing, and
		// Update settles it back to IsClosed.
		currentTabShelfState = TabShelfState.IsClosing;

		panelAnimationSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(0, 0), ANIMATION_DURATION);
	}
	
	public void OpenShelf(Panel newViewedPanel)
	{			
		// The sprite's queue is not cleared here, so this move is queued behind any actions still
		// pending.
		SetFocus(newViewedPanel);
		currentTabShelfState = TabShelfState.IsOpening;

		panelAnimationSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), GetPanelOpenPosition(newViewedPanel), ANIMATION_DURATION);
	}
	
	// Takes a panel type value and opens to that panel, if it exists.
	public void OpenShelfToPanelType(Type panelTypeToOpen)
	{
		// Matches the exact runtime type only, so subclasses do not match. The first match wins.
		Panel targetPanel = panelList.Find(x => x.GetType() == panelTypeToOpen);
		if (targetPanel != null)
		{
			OpenShelf(targetPanel);
		}
	}
	
	public void RemovePanelsOfType(Type panelType)
	{
		// Panel IDs, tab positions and iFocusedPanel are recomputed after removal.
		Panel focusedPanel = (iFocusedPanel >= 0 && iFocusedPanel < panelList.Count) ? panelList[iFocusedPanel] : null;
		panelList.RemoveAll(x => x.GetType() == panelType);
		if (focusedPanel != null && panelList.Count > 0)
		{
			SetFocus(panelList.Contains(focusedPanel) ? focusedPanel : panelList[0]);
		}
		OrganizePanels();
	}
	
	public bool PanelTypeExists(Type panelType)
	{
		return panelList.Exists(x => x.GetType() == panelType);
	}
	
	// Adjusts relevant panel members so they line up.
	private void OrganizePanels()
	{
		// With TAB_SPACING_MOD 0.88, tabs 100 high are placed at offsets 0, 88, 176, so
		// neighbouring tabs overlap by 12.
		float fYOffset = 0;
		for (int i = 0; i < panelList.Count; i++)
		{
			panelList[i].SetTabBasePosition(fYOffset);
			panelList[i].SetPanelID(i);
			
			// Each consecutive panel tab is verically offset by its height.
			fYOffset += panelList[i].fTabHeight * TAB_SPACING_MOD;
		}
	}
	
	// Converts the screen direction to a side of the screen.
	private PhantomPoint GetPanelOpenPosition(Panel newViewedPanel)
	{
		// A left shelf slides right and a right shelf slides left. For example, width 300 gives
		// (300, 0) or (-300, 0).
		return new PhantomPoint(orientation == Orientation.Left ? newViewedPanel.fPanelWidth : -newViewedPanel.fPanelWidth, 0);
	}

	// Simply callback for binding MessageBundle events.
	private void HandleTabShelfCloseEvent(object e)
	{
		CloseShelf();
	}
	
	private void HandleTabShelfOpenEvent(object e)
	{
		TabShelfOpenPanelTypeEvent evt = (TabShelfOpenPanelTypeEvent)e;
		OpenShelfToPanelType(evt.panelType);
	}
	
	private void HandleTabShelfRemovePanelTypeEvent(object e)
	{
		TabShelfRemovePanelTypeEvent evt = (TabShelfRemovePanelTypeEvent)e;
		RemovePanelsOfType(evt.panelType);
	}
	
	private void HandleTabShelfAddPanelEvent(object e)
	{
		TabShelfAddPanelEvent evt = (TabShelfAddPanelEvent)e;
		// Both shelves receive this event. Only the shelf with the matching side adds the panel,
		// and at most one panel per type.
		if (evt.orientation == orientation && !PanelTypeExists(evt.type))
		{
			// evt.type must derive from Panel and have a public parameterless constructor,
			// otherwise this throws.
			this.AddPanel((Panel)System.Activator.CreateInstance(evt.type));
		}
	}

	private void HandleSlotDoneLoadingEvent(SlotEvent e)
	{
		bSlotLoaded = true;
		
		// Open the default shelf so the user can see something on screen.
		if (panelList.Count > 0 && currentTabShelfState == TabShelfState.IsClosed)
		{
			// Only a closed shelf is opened, so a shelf already opened by an event stays as it is.
			OpenShelf(panelList[0]);
		}
	}
}
