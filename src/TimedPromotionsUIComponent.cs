/*
 * Keeps a list of promotion components and re-runs Initialize on each TimedPromotionsUpdatedEvent.
 * Subclasses implement InitializeComponents by calling ProcessComponentsOfType for each promotion
 * type. When promotions are inactive overall, the component disables itself and unloads every
 * entry. Update and Draw go to all entries, and input stops at the first entry that handles it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


using TimedPromotions;
using RENNOTIA;
using RENNOTIA.Foundation;

public abstract class TimedPromotionsUIComponent : UIComponent
{
	protected abstract void InitializeComponents();
	
	private List<TimedPromotionComponent> promotionComponents
		= new List<TimedPromotionComponent>();
	
	public TimedPromotionsUIComponent()
	{
		GameEventDispatcher.AddGameEventListener
			(typeof(TimedPromotionsUpdatedEvent)
				, new GameEventDispatcher.EventHandler(HandleTimedPromotionsUpdateEvent));
	}
	
	public override IEnumerator Load()
	{
		InitCoroutineQueue.Increment();

		yield return null;

		InitCoroutineQueue.EndInitCoroutine();
	}
	
	public override void Unload()
	{
		GameEventDispatcher.RemoveGameEventListener
			(typeof(TimedPromotionsUpdatedEvent)
				, new GameEventDispatcher.EventHandler(HandleTimedPromotionsUpdateEvent));
	}
	
	public override void Initialize()
	{
		enabled = TimedPromotionsManager.bIsActive;
	
		if(enabled)
		{
			InitializeComponents();
		}
		else
		{
			promotionComponents.ForEach(x => x.Unload());
			promotionComponents.Clear();
		}
	}

	protected override void DerivedUpdate()
	{
		promotionComponents.ForEach(x => x.Update());
	}

	protected override void DerivedDraw()
	{
		promotionComponents.ForEach(x => x.Draw());
	}

	protected override bool DerivedHandleInput()
	{
		// Any stops at the first component that returns true, so later entries do not see that
		// input.
		return promotionComponents.Any(x => x.HandleInput());
	}

	/// <summary>
	/// An instance of the type is added when none exists. An existing one is unloaded and removed
	/// once its promotion goes inactive, and an active existing one is left alone. A newly created
	/// instance whose promotion is inactive is still added, with a null collection, and is removed
	/// on a later call. The type needs a public parameterless constructor for Activator.
	/// </summary>
	protected void ProcessComponentsOfType(System.Type type)
	{
		var existingComponent = default(TimedPromotionComponent);
		
		if(promotionComponents.Count > 0)
		{
			existingComponent = promotionComponents.Find
				(x => x.GetType() == type);
		}
		
		if(existingComponent == null)
		{
			promotionComponents.Add
				((TimedPromotionComponent)System.Activator.CreateInstance(type));
		}
		else if(!TimedPromotionsManager.PromotionIsActive(existingComponent.sPromotionKey))
		{
			existingComponent.Unload();
			promotionComponents.Remove(existingComponent);
		}
	}
	
	private void HandleTimedPromotionsUpdateEvent(object e)
	{
		Initialize();
	}
}
