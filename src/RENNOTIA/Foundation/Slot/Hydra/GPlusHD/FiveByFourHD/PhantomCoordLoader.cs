namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD
{
	/// <summary>
	/// Row numbers of the elements of the 5x4 HD coordinate file ("G+5x4Coords"), in the order
	/// the file lists them; CoordLoader.GetRect and GetMidPoint take them as indices.
	/// </summary>
	public class PhantomCoordLoader
	{
		public const int AWARDED_WORD_MID = 0;
		public const int BIGWIN_CGEM_HD_COUNTUP_MID = 1;
		public const int BIGWIN_CGEM_HD_X_MID = 2;
		public const int BIGWIN_CHRTL_HD_COUNTUP_MID = 3;
		public const int BIGWIN_CHRTL_HD_X_MID = 4;
		public const int BIGWIN_DIMAG_HD_COUNTUP_MID = 5;
		public const int BIGWIN_DIMAG_HD_X_MID = 6;
		public const int BONUS_TRIGGER_HYDRA_MID = 7;
		public const int BONUS_TRIGGER_HYDRA_NUMBER_MID = 8;
		public const int COUNT_UP_TOUCH_TO_START_MID = 9;
		public const int FSN_FREE_SPINS_HYDRA_MID = 10;
		public const int FSN_FREE_SPINS_NUMBER_MID = 11;
		public const int REEL_FIVE = 12;
		public const int REEL_FOUR = 13;
		public const int REEL_FRAME = 14;
		public const int REEL_ONE = 15;
		public const int REEL_THREE = 16;
		public const int REEL_TWO = 17;
		public const int RETRIGGER_HYDRA_MID = 18;
		public const int TALLY_WIN_MID = 19;
	}
}
