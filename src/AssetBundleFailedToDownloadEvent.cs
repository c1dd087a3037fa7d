/// <summary>
/// Broadcast through GameEventDispatcher when a slot's asset bundle could not be downloaded.
/// </summary>
public class AssetBundleFailedToDownloadEvent
{
	public int iGameID;
	public string sBundleName;

	public AssetBundleFailedToDownloadEvent(int iNewGameID, string sNewBundleName)
	{
		iGameID = iNewGameID;
		sBundleName = sNewBundleName;
	}
}
