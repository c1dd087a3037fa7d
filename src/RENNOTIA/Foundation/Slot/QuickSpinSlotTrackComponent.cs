using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The lobby's quick-spin track: the level track's form for the games of the QuickSpin location,
	/// in the places of collection "quick_spin_slot_track". Its launchers open by the player's level,
	/// so it shows the games the player's level opened last and, in its last place, the next one.
	/// </summary>
	public class QuickSpinSlotTrackComponent : LevelSlotTrackComponent
	{
		protected override string sCollectionKey
		{
			get { return "quick_spin_slot_track"; }
		}

		protected override SlotGameInfo.Locations location
		{
			get { return SlotGameInfo.Locations.QuickSpin; }
		}

		/// <summary>
		/// The games are in order of required level: the first one above the player's level takes
		/// the last place.
		/// </summary>
		protected override int GetFirstGameIndex(List<SlotGameInfo> games, int iPlaces)
		{
			int iNextGame = 0;
			while(iNextGame < games.Count && games[iNextGame].iRequiredLevel <= StaticClient.GetPlayerLevel())
			{
				++iNextGame;
			}

			return System.Math.Max(0, iNextGame + 1 - iPlaces);
		}
	}
}
