using System.Collections.Generic;

/// <summary>
/// Per game, whether it is released on mobile and which bundles its scene needs, as the games
/// list's release system says.
/// </summary>
public class SlotAssetBundleMap
{
	private Dictionary<int, SlotReleaseSystemJSONModel> releaseInfo = new Dictionary<int, SlotReleaseSystemJSONModel>();

	public void SetReleaseInfo(int iGameID, SlotReleaseSystemJSONModel newReleaseInfo)
	{
		if(newReleaseInfo == null)
			releaseInfo.Remove(iGameID);
		else
			releaseInfo[iGameID] = newReleaseInfo;
	}

	/// <summary>
	/// A game the release system does not list is not released on mobile.
	/// </summary>
	public bool ReleasedOnMobile(int iGameID)
	{
		SlotReleaseSystemJSONModel info;
		return releaseInfo.TryGetValue(iGameID, out info) && info.bReleasedOnMobile;
	}

	/// <summary>
	/// The bundles of a game; empty when it needs none.
	/// </summary>
	public List<SlotBundleJSONModel> GetBundles(int iGameID)
	{
		SlotReleaseSystemJSONModel info;
		if(releaseInfo.TryGetValue(iGameID, out info) && info.bundles != null)
			return info.bundles;

		return new List<SlotBundleJSONModel>();
	}
}
