namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public class MonopolyPartyTrainAssetMap : AssetMap
	{
		public MonopolyPartyTrainAssetMap(Atlas atlas) : base(atlas)
		{
		}
	}
}
