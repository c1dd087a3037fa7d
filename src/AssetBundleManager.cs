using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;

/// <summary>
/// Downloads and installs the slots' asset bundles, one game at a time in the order they were
/// asked for, from the asset server into the app's data folder, and keeps each game's download
/// state in its SlotGameInfo.
/// </summary>
public class AssetBundleManager : SGMonoBehaviourSingleton<AssetBundleManager>
{
	public SlotAssetBundleMap slotAssetBundleMap = new SlotAssetBundleMap();

	private List<SlotGameInfo> downloadQueue = new List<SlotGameInfo>();
	private SlotGameInfo currentDownload = null;
	private bool bDownloading = false;

	/// <summary>
	/// True while a slot's bundles are being downloaded or installed.
	/// </summary>
	public bool bLoadingSlotBundle
	{
		get { return currentDownload != null; }
	}

	/// <summary>
	/// True when every bundle of the game is on the device in its listed version.
	/// </summary>
	public bool AreSlotBundlesInstalled(SlotGameInfo game)
	{
		List<SlotBundleJSONModel> bundles = slotAssetBundleMap.GetBundles(game.iGameID);
		for(int i = 0; i < bundles.Count; ++i)
		{
			if(!StreamingDownloader.VersionExists(bundles[i].sName, bundles[i].iVersion))
				return false;
		}
		return true;
	}

	/// <summary>
	/// Sets a game that is not being downloaded to ReadyToPlay or CanDownload by what is on the
	/// device.
	/// </summary>
	public void UpdateInstalledState(SlotGameInfo game)
	{
		if(game == currentDownload || downloadQueue.Contains(game))
			return;

		if(AreSlotBundlesInstalled(game))
		{
			game.state = SlotGameInfo.States.ReadyToPlay;
			game.fDownloadProgress = 1.0f;
		}
		else
		{
			game.state = SlotGameInfo.States.CanDownload;
			game.fDownloadProgress = 0;
		}
	}

	public void QueueSlotDownload(SlotGameInfo game)
	{
		if(game == currentDownload)
			return;

		if(!downloadQueue.Contains(game))
		{
			downloadQueue.Add(game);
			game.state = SlotGameInfo.States.Queued;
		}
		else if(game.state == SlotGameInfo.States.Paused)
		{
			game.state = SlotGameInfo.States.Queued;
		}

		if(!bDownloading)
		{
			bDownloading = true;
			StartCoroutine(DownloadQueuedSlots());
		}
	}

	private IEnumerator DownloadQueuedSlots()
	{
		while(downloadQueue.Count > 0)
		{
			// Without a network the queue waits, its games shown as paused.
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				for(int i = 0; i < downloadQueue.Count; ++i)
					downloadQueue[i].state = SlotGameInfo.States.Paused;

				yield return null;
				continue;
			}

			currentDownload = downloadQueue[0];
			downloadQueue.RemoveAt(0);

			yield return StartCoroutine(DownloadSlot(currentDownload));

			currentDownload = null;
		}

		bDownloading = false;
	}

	private IEnumerator DownloadSlot(SlotGameInfo game)
	{
		List<SlotBundleJSONModel> bundles = slotAssetBundleMap.GetBundles(game.iGameID);
		string sAssetServer = StaticClient.GetAssetServerURL();
		string sFolder = "/" + game.sFolderName + "/";

		game.state = SlotGameInfo.States.Downloading;
		game.fDownloadProgress = 0;
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Downloading " + game.sGameName + " (" + game.iGameID + "): " + bundles.Count + " bundle(s)");

		for(int i = 0; i < bundles.Count; ++i)
		{
			SlotBundleJSONModel bundle = bundles[i];
			StreamingDownloader downloader = new StreamingDownloader();

			if(!downloader.RequiresUpdate(bundle.sName, bundle.iVersion))
				continue;

			IEnumerator download = downloader.VersionedDownloadCoroutine(sAssetServer, sFolder, bundle.sName, bundle.iVersion, bundle.uSize);
			bool bDone = false;
			StartCoroutine(RunAndFlag(download, delegate { bDone = true; }));

			while(!bDone)
			{
				game.state = downloader.Decompressing() ? SlotGameInfo.States.Installing : SlotGameInfo.States.Downloading;
				game.fDownloadProgress = (i + downloader.Progress) / bundles.Count;
				yield return null;
			}

			if(downloader.DownloadError() || !StreamingDownloader.VersionExists(bundle.sName, bundle.iVersion))
			{
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, "Download of " + bundle.sName + " for " + game.sGameName + " failed.");

				game.state = SlotGameInfo.States.CanDownload;
				game.fDownloadProgress = 0;
				GameEventDispatcher.Broadcast(new AssetBundleFailedToDownloadEvent(game.iGameID, bundle.sName));
				yield break;
			}
		}

		game.fDownloadProgress = 1.0f;
		game.state = SlotGameInfo.States.ReadyToPlay;
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, game.sGameName + " (" + game.iGameID + ") installed, ready to play");
	}

	private IEnumerator RunAndFlag(IEnumerator coroutine, System.Action onDone)
	{
		yield return StartCoroutine(coroutine);
		onDone();
	}
}
