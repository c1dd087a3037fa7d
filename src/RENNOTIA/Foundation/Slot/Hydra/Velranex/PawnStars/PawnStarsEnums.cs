namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PawnStars
{
	/// <summary>
	/// Constants of the Pawn Stars inventory: its states (iInventoryState), its size and the fades
	/// it uses. Times are in milliseconds, fades 0 (invisible) to 1 (visible).
	/// </summary>
	public class PawnStarsEnums
	{
		#region inventory states
		/// <summary>
		/// Closed: nothing shown, clicks ignored.
		/// </summary>
		public const int kINV_INACTIVE = 0;
		/// <summary>
		/// Open for a look only.
		/// </summary>
		public const int kINV_VIEW_ONLY = 1;
		/// <summary>
		/// The player picks an item to sell in the negotiation bonus.
		/// </summary>
		public const int kINV_SELECT_FOR_SALE = 2;
		/// <summary>
		/// The inventory is full: the player picks the item the new one replaces.
		/// </summary>
		public const int kINV_SWAP = 3;
		/// <summary>
		/// The item pick'em fades in; no picks yet.
		/// </summary>
		public const int kINV_PICK_FADE_IN = 4;
		/// <summary>
		/// The item pick'em waits for a pick.
		/// </summary>
		public const int kINV_PICK_VALID = 5;
		/// <summary>
		/// A pick was made; the other pick'em items fade out.
		/// </summary>
		public const int kINV_PICK_FADING_OTHER = 6;
		/// <summary>
		/// The picked item goes into the last free slot.
		/// </summary>
		public const int kINV_ADD_LAST = 7;
		#endregion

		/// <summary>
		/// Slots of the inventory; once they are all filled a new item has to be swapped in.
		/// </summary>
		public const int kMAX_ITEMS_IN_INVENTORY = 5;

		public const float kFADE_INVISIBLE = 0.0f;
		public const float kFADE_VISIBLE = 1.0f;
		public const float kDEFAULT_FADE_TIME = 250.0f;
		/// <summary>
		/// Pick'em fades that happen at once.
		/// </summary>
		public const float kPICKEM_NO_FADE_DUR = 0.0f;
	}
}
