namespace RENNOTIA.Foundation.Slot.Hydra.HotHotPenny.PlanetLoot
{
	/// <summary>
	/// Math of Planet Loot. The title's data (reel strips, pays, art) is not in this project.
	/// </summary>
	public class PlanetLootMathClass : HydraPhantomMathModel
	{
		public PlanetLootMathClass() : base()
		{
		}
	}
}
