namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	public class MonopolyCoolNightsAssetMap : AssetMap
	{
		public MonopolyCoolNightsAssetMap(Atlas atlas) : base(atlas)
		{
		}
	}
}
