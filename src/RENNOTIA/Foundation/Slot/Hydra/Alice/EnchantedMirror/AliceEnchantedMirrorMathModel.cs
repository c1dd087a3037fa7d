namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	/// <summary>
	/// Math of Alice and the Enchanted Mirror, read from the title's math data
	/// (AliceEnchantedMirrorAssetMap.ml_AliceEnchantedMirror, "AliceEnchantedMirror96"): reel
	/// set 0 is the base game, reel set 1 the free spins. The math data is not in this
	/// project, so the loader is blank and the game stays a placeholder.
	/// </summary>
	public class AliceEnchantedMirrorMathModel : HydraPhantomMathModel
	{
		public AliceEnchantedMirrorMathModel() : base()
		{
			iReelProbs = new int[AliceEnchantedMirrorSlotEnums.REEL_SET_COUNT][][];
			iReelProbsCopy = new int[AliceEnchantedMirrorSlotEnums.REEL_SET_COUNT][][];
		}
	}
}
