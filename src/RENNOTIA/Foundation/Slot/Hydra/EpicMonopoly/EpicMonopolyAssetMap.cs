namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	public class EpicMonopolyAssetMap : AssetMap
	{
		public EpicMonopolyAssetMap(Atlas atlas) : base(atlas)
		{
		}
	}
}
