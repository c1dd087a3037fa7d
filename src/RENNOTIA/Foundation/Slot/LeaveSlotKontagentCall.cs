using System.Collections.Specialized;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Analytics event for leaving a slot for the lobby.
	/// </summary>
	public class LeaveSlotKontagentCall : KontagentCall
	{
		private int iGameID;

		public LeaveSlotKontagentCall()
		{
			iGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
		}

		public override string sEventName
		{
			get { return "leave_slot"; }
		}

		protected override OrderedDictionary GetCallSpecificData()
		{
			OrderedDictionary data = new OrderedDictionary();
			data.Add("game_id", iGameID);
			return data;
		}
	}
}
