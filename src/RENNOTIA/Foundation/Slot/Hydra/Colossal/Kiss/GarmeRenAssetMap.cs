namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	public class GarmeRenAssetMap : AssetMap
	{
		public GarmeRenAssetMap(Atlas atlas) : base(atlas)
		{
		}
	}
}
