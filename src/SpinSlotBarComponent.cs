using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using Theming;
using Theming.ThemableComponents;

/// <summary>
/// The spin button. A tap spins once; holding it for a second turns auto spin on, and any tap
/// while auto spin runs turns it off. Auto spin asks for the next spin each time the game is
/// ready for one, and stops when the player cannot afford the bet or leaves the slot. During free
/// spins the button shows the free spins left.
/// </summary>
public class SpinSlotBarComponent : ThemedSlotBarComponent
{
	private const float AUTO_SPIN_HOLD_TIME = 1000f;
	
	/// <summary>
	/// Read by the analytics; there is one slot bar at a time.
	/// </summary>
	public static bool bAutoSpinEnabled = false;
	
	private ThemableButtonComponent spinButtonComponent;
	private ThemableTextComponent freeSpinsTextComponent;
	
	private bool bGameCanSpin = false;
	private int iFreeSpinsRemaining = 0;
	
	private float fPressStartTime = -1f;
	private bool bHoldHandled = false;
	
	public SpinSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
	{
		bAutoSpinEnabled = false;
	}
	
	protected override string sThemeKey
	{
		get { return "slot_bar"; }
	}
	
	protected override string sCollectionKey
	{
		get { return "spin_button"; }
	}
	
	protected override void InitializeComponents()
	{
		spinButtonComponent = (ThemableButtonComponent)componentCollection.GetComponent("spin", ThemableComponentCollection.ComponentTypes.Button);
		freeSpinsTextComponent = (ThemableTextComponent)componentCollection.GetComponent("freespins", ThemableComponentCollection.ComponentTypes.Text);
		
		componentCollection.SetButtonComponentHandler("spin", HandleSpinButton);
		UpdateLabels();
	}
	
	protected override void AddEventListeners()
	{
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSUFFICIENT_FUNDS_BET, HandleInsufficientFunds);
	}
	
	protected override void RemoveEventListeners()
	{
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.INSUFFICIENT_FUNDS_BET, HandleInsufficientFunds);
	}
	
	public override void Unload()
	{
		bAutoSpinEnabled = false;
		base.Unload();
	}
	
	protected override void DerivedUpdate()
	{
		base.DerivedUpdate();
		
		// Auto spin waits out free spins, which the game plays by itself.
		if(bAutoSpinEnabled && bGameCanSpin && iFreeSpinsRemaining == 0 && !parent.bFreeSpinning)
		{
			RequestSpin();
		}
	}
	
	/// <summary>
	/// A press held past the hold time switches auto spin on once, and the release that ends it
	/// does not spin.
	/// </summary>
	protected override bool DerivedHandleInput()
	{
		bool bHandled = base.DerivedHandleInput();
		
		if(spinButtonComponent != null && spinButtonComponent.button.IsBeingClicked())
		{
			if(fPressStartTime < 0f)
			{
				fPressStartTime = PhantomUtil.PhantomGetTimeMS();
				bHoldHandled = false;
			}
			else if(!bHoldHandled && !bAutoSpinEnabled && PhantomUtil.PhantomGetTimeMS() - fPressStartTime >= AUTO_SPIN_HOLD_TIME)
			{
				bHoldHandled = true;
				bAutoSpinEnabled = true;
				UpdateLabels();
			}
		}
		else if(spinButtonComponent != null && !spinButtonComponent.button.WasClicked())
		{
			fPressStartTime = -1f;
		}
		
		return bHandled;
	}
	
	private void HandleSpinButton(ButtonEvent e)
	{
		fPressStartTime = -1f;
		
		if(bHoldHandled)
		{
			bHoldHandled = false;
			return;
		}
		
		if(bAutoSpinEnabled)
		{
			bAutoSpinEnabled = false;
			UpdateLabels();
		}
		else if(bGameCanSpin)
		{
			RequestSpin();
		}
	}
	
	/// <summary>
	/// Asked once per ready state: the next DASH_INFO says whether the game took it.
	/// </summary>
	private void RequestSpin()
	{
		bGameCanSpin = false;
		SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
	}
	
	private void HandleDashInfo(SlotEvent e)
	{
		SlotEventDashInfo dashInfo = (SlotEventDashInfo)e;
		
		bGameCanSpin = dashInfo.canSpin && dashInfo.buttonInputEnabled && !dashInfo.slotIsSpinning;
		
		if(iFreeSpinsRemaining != dashInfo.numberOfFreeSpins)
		{
			iFreeSpinsRemaining = dashInfo.numberOfFreeSpins;
			UpdateLabels();
		}
	}
	
	private void HandleInsufficientFunds(SlotEvent e)
	{
		bAutoSpinEnabled = false;
		UpdateLabels();
	}
	
	/// <summary>
	/// "spin" or "autospin" label by the auto spin state; the free spins count over both while
	/// free spins run.
	/// </summary>
	private void UpdateLabels()
	{
		if(componentCollection == null)
		{
			return;
		}
		
		ThemableComponent spinText = componentCollection.GetComponent("spin", ThemableComponentCollection.ComponentTypes.Text);
		ThemableComponent autoSpinText = componentCollection.GetComponent("autospin", ThemableComponentCollection.ComponentTypes.Text);
		
		if(spinText != null)
		{
			spinText.SetEnabled(!bAutoSpinEnabled && iFreeSpinsRemaining == 0);
		}
		if(autoSpinText != null)
		{
			autoSpinText.SetEnabled(bAutoSpinEnabled && iFreeSpinsRemaining == 0);
		}
		if(freeSpinsTextComponent != null)
		{
			freeSpinsTextComponent.SetEnabled(iFreeSpinsRemaining > 0);
			freeSpinsTextComponent.SetText(componentCollection.textFields.GetText("text_freespins").Replace("{0}", iFreeSpinsRemaining.ToString()), true);
		}
	}
}
