namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The buried treasure meter of the slot being played.
	/// </summary>
	public class BuriedTreasureSlotBarComponent : PickemMeterSlotBarComponent<BuriedTreasure>
	{
		public BuriedTreasureSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "buried_treasure_slotbar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "buried_treasure_slotbar"; }
		}
	}
}
