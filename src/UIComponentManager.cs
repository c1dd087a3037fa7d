/*
 * Keeps components in insertion order and passes each lifecycle call to them. Update, Draw,
 * Initialize and Unload walk the list forwards. HandleInput walks it backwards, so components
 * added last, which draw on top, get input first.
 */
using UnityEngine;
using System.Collections.Generic;

using RENNOTIA;
using RENNOTIA.Foundation;

public class UIComponentManager
{
	public bool bLoaded { get; private set; }
	
	protected List<UIComponent> components = new List<UIComponent>();

	public UIComponentManager()
	{
		
	}
	
	public void Load()
	{
		// Only queues each component's Load coroutine. bLoaded turns true before any of those
		// coroutines has run.
		for(int i = 0; i < components.Count; ++i) InitCoroutineQueue.Add(components[i].Load(), 1);
		
		bLoaded = true;
	}
	
	public void Update()
	{
		for(int i = 0; i < components.Count; ++i) components[i].Update();
	}
	
	public void Draw()
	{
		for(int i = 0; i < components.Count; ++i) components[i].Draw();
	}
	
	public bool HandleInput()
	{
		// The first component to return true stops the walk, so earlier components do not see the
		// input.
		for(int i = components.Count - 1; i >= 0; --i) if(components[i].HandleInput()) return true;
		
		return false;
	}
	
	public void Unload()
	{
		for(int i = 0; i < components.Count; ++i) components[i].Unload();
		
		bLoaded = false;
	}
	
	public void Add(UIComponent newComponent)
	{
		components.Add(newComponent);
	}
	
	public void Initialize()
	{
		for(int i = 0; i < components.Count; ++i) components[i].Initialize();
	}
	
	/// <summary>
	/// Matches the exact runtime type only, so subclasses of the requested type are not found.
	/// Returns the first match, or null.
	/// </summary>
	public UIComponent GetLobbyComponentByType(System.Type type)
	{
		for(int i = 0; i < components.Count; ++i)
		{
			if(components[i].GetType() == type)
			{
				return components[i];
			}
		}
		
		return null;
	}
}
