namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Unique IDs of the plate bonus rounds (BonusInformation.iUniqueID) shared by Hydra games
	/// that run their features as queued plates. They sit apart from the per-game IDs below 100.
	/// </summary>
	public class HydraBonusIDs
	{
		public const int PLATE_SPINKICKOFF = 200;
		public const int PLATE_BONUSKICKOFF = 201;
		public const int PLATE_BONUSRESPIN = 202;
		public const int PLATE_AROUNDTHEBOARD = 203;
		public const int PLATE_BONUSPAYOUT = 204;
		public const int PLATE_FREESPINSKICKOFF = 205;
		public const int PLATE_FREESPINRETRIGGER = 206;
		public const int PLATE_FREESPINEND = 207;
		public const int PLATE_FSAFTERTALLY = 208;
		public const int PLATE_FSAFTERTRANSITIONS = 209;
	}
}
