namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	/// <summary>
	/// The mirror pick'em of Alice and the Enchanted Mirror: it keeps the art, the math and the
	/// instant spin setting it plays with, and formats its prize amounts through the game's money
	/// delegate.
	/// </summary>
	public class AliceEnchantedMirrorPickem
	{
		/// <summary>
		/// Formats a credit amount the way the game shows money.
		/// </summary>
		public delegate string GetMoneyString(long lAmount);

		protected AliceEnchantedMirrorAssetMap assetMap_Mirror;
		protected AliceCommonAssetMap assetMap_Common;
		protected AliceEnchantedMirrorMathModel pMathModel;
		protected bool bInstaSpinsEnabled;
		protected GetMoneyString getMoneyString;

		public AliceEnchantedMirrorPickem(AliceEnchantedMirrorAssetMap assetMapMirror, AliceCommonAssetMap assetMapCommon, AliceEnchantedMirrorMathModel mathModel, bool bInstaSpins)
		{
			assetMap_Mirror = assetMapMirror;
			assetMap_Common = assetMapCommon;
			pMathModel = mathModel;
			bInstaSpinsEnabled = bInstaSpins;
		}

		public void SetGetMoneyStringDelegate(GetMoneyString getMoneyStringIn)
		{
			getMoneyString = getMoneyStringIn;
		}

		/// <summary>
		/// The amount as the game formats money; plain digits when no delegate is set.
		/// </summary>
		public string FormatMoney(long lAmount)
		{
			if (getMoneyString != null)
			{
				return getMoneyString(lAmount);
			}
			return lAmount.ToString();
		}
	}
}
