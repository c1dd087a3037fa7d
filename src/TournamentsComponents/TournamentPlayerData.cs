/*
 * Holds one tournament entry copied from its JSON model: player id, user id, score and rank.
 */
using TimedPromotions.Promotions;

namespace TournamentsComponents
{
	internal class TournamentPlayerData
	{
		private int _iPlayerRank = 0;
		
		public long lPlayerID {get; private set;}
		public string sFacebookID {get; private set;}
		public long lPlayerScore {get; private set;}
		public int iPlayerRank {get{return _iPlayerRank;} set{_iPlayerRank = value;}}
		
		public void SetPlayerDataValues( TournamentPlayerJSONModel playerJSONModel )
		{
			lPlayerID = playerJSONModel.lPlayerID;
			sFacebookID = playerJSONModel.sUserID;
			// Integer division, so a raw score of 12345 becomes 123.
			lPlayerScore = playerJSONModel.lScore / 100;
			iPlayerRank = playerJSONModel.iPosition;
		}
	}
}
