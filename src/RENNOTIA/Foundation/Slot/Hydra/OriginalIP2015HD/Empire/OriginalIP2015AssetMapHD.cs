namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	public class OriginalIP2015AssetMapHD : AssetMap
	{
		public OriginalIP2015AssetMapHD(Atlas atlas) : base(atlas)
		{
		}
	}
}
