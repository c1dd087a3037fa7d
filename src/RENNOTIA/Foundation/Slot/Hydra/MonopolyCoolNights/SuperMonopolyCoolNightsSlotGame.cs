// The title data of Super Monopoly Cool Nights (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights
{
	/// <summary>
	/// Super Monopoly Cool Nights, a Hydra game. This project has its asset map
	/// (MonopolyCoolNightsAssetMap), but not the title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class SuperMonopolyCoolNightsSlotGame : HydraReelSlotGame
	{
		protected MonopolyCoolNightsAssetMap assetMap_MonopolyCoolNights;

		public SuperMonopolyCoolNightsSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Super Monopoly Cool Nights";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_MonopolyCoolNights = new MonopolyCoolNightsAssetMap(atlas);
			assetMapManager.Add(assetMap_MonopolyCoolNights);
		}
	}
}
