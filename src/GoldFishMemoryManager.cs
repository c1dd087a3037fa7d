using System;
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;

/// <summary>
/// Frees unused assets and memory when the game changes scene and when the app goes to the
/// background, where a mobile system would otherwise close it for its memory.
/// </summary>
public class GoldFishMemoryManager : SGMonoBehaviourSingleton<GoldFishMemoryManager>
{
	private bool bInitialized = false;
	private string sLastLevelName = string.Empty;

	public void Init()
	{
		if(bInitialized)
			return;

		bInitialized = true;
		sLastLevelName = Application.loadedLevelName;
	}

	protected void Update()
	{
		if(!bInitialized)
			return;

		// The assets of the scene left behind are freed once the next one is up.
		if(Application.loadedLevelName != sLastLevelName)
		{
			sLastLevelName = Application.loadedLevelName;
			FreeMemory();
		}
	}

	protected void OnApplicationPause(bool bPaused)
	{
		if(bInitialized && bPaused)
			FreeMemory();
	}

	public void FreeMemory()
	{
		Resources.UnloadUnusedAssets();
		GC.Collect();

		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "GoldFishMemoryManager: freed memory, " + (GC.GetTotalMemory(false) / 1024) + " KB in use.");
	}
}
