using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// The level-up pick'em, opened by a spin reply that levels the player up: the reply's awards
/// are hidden behind the "pick1", "pick2"... buttons in a random order, and the one picked is
/// paid by the server (SubmitLevelUpPickemAwardPacket). The popup closes with the pick.
/// </summary>
public class PopupLevelUpPickem : Popup
{
	private long[] lPickAwards;
	
	public PopupLevelUpPickem(LevelUpPickemItemsJSONModel pickemItems)
	{
		int iCount = pickemItems.awardList != null ? pickemItems.awardList.Count : 0;
		lPickAwards = new long[iCount];
		for(int i = 0; i < iCount; ++i)
		{
			lPickAwards[i] = pickemItems.awardList[i].minimumCoins;
		}
		
		for(int i = iCount - 1; i > 0; --i)
		{
			int iSwap = Random.Range(0, i + 1);
			long lAward = lPickAwards[i];
			lPickAwards[i] = lPickAwards[iSwap];
			lPickAwards[iSwap] = lAward;
		}
	}
	
	protected override string sThemeKey
	{
		get { return "level_up_pickem"; }
	}
	
	protected override string sCollectionKey
	{
		get { return "level_up_pickem"; }
	}
	
	/// <summary>
	/// The title's "{0}" is the new level.
	/// </summary>
	protected override void InitializeComponents()
	{
		componentCollection.SetTextComponentText("title", componentCollection.textFields.GetText("text_title").Replace("{0}", StaticClient.GetPlayerLevel().ToString()));
		
		for(int i = 0; i < lPickAwards.Length; ++i)
		{
			long lAward = lPickAwards[i];
			componentCollection.SetButtonComponentHandler("pick" + (i + 1), delegate(ButtonEvent e) { HandlePick(lAward); });
		}
	}
	
	private void HandlePick(long lAward)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Level-up pick'em: picked " + lAward);
		PersistentMonobehavior.instance.packetList.Add(new SubmitLevelUpPickemAwardPacket(lAward), false);
		Close();
	}
}
