namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The chip drop meter of the slot being played.
	/// </summary>
	public class ChipDropSlotBarComponent : PickemMeterSlotBarComponent<ChipDrop>
	{
		public ChipDropSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "chip_drop_slotbar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "chip_drop_slotbar"; }
		}
	}
}
