using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// The queue of popups. Only the front popup is open, and it takes all input until it closes;
/// then the next one opens. While disableSpawning is set (a scene is loading) popups wait in the
/// queue unopened.
/// </summary>
public static class PopupManager
{
	public static bool disableSpawning = false;
	
	private static List<Popup> popupQueue = new List<Popup>();
	
	public static void AddPopup(Popup popup)
	{
		if(popup != null)
		{
			popupQueue.Add(popup);
		}
	}
	
	/// <summary>
	/// Counts the open popup and every one waiting behind it.
	/// </summary>
	public static int NumberOfPopupsInQueue()
	{
		return popupQueue.Count;
	}
	
	/// <summary>
	/// Closes the open popup, so its theme is handed back, and drops all waiting ones.
	/// </summary>
	public static void Clear()
	{
		for(int i = 0; i < popupQueue.Count; ++i)
		{
			if(popupQueue[i].bOpened)
			{
				popupQueue[i].Close();
			}
		}
		
		popupQueue.Clear();
	}
	
	public static void Update()
	{
		RemoveClosedPopups();
		
		if(popupQueue.Count > 0 && !popupQueue[0].bOpened && !disableSpawning)
		{
			popupQueue[0].Open();
			RemoveClosedPopups();
		}
		
		if(popupQueue.Count > 0 && popupQueue[0].bOpened)
		{
			popupQueue[0].Update();
		}
	}
	
	public static void Draw()
	{
		if(popupQueue.Count > 0 && popupQueue[0].bOpened && !popupQueue[0].bClosed)
		{
			popupQueue[0].Draw();
		}
	}
	
	/// <summary>
	/// True while a popup is open, whether or not it used the input.
	/// </summary>
	public static bool HandleInput()
	{
		if(popupQueue.Count > 0 && popupQueue[0].bOpened && !popupQueue[0].bClosed)
		{
			return popupQueue[0].HandleInput();
		}
		
		return false;
	}
	
	private static void RemoveClosedPopups()
	{
		popupQueue.RemoveAll(x => x.bClosed);
	}
}
