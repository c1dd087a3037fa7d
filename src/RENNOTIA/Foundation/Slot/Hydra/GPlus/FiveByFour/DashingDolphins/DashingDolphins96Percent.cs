namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.DashingDolphins
{
	/// <summary>
	/// The 96 percent math of Dashing Dolphins, read from its math data ("DashingDolphins96"): the
	/// Main and Free strips, pay table 0, and the weights of the clump symbol, the random wilds
	/// feature, the number of wilds it gives and the free spins wild reels. The math data is not in
	/// this project.
	/// </summary>
	public class DashingDolphins96Percent : DashingDolphinsMathClass
	{
		public DashingDolphins96Percent() : base()
		{
		}

		/// <summary>
		/// The feature weights, by the names the math data lists them under.
		/// </summary>
		public override void InitWeightTables()
		{
			base.InitWeightTables();

			pwtSymbolReplacementWeights = GetWeightTable("SymbolReplacement");
			pwtRandomWildsWeights = GetWeightTable("RandomWilds");
			pwtNumberOfWildsToGive = GetWeightTable("NumberOfWildsToGive");
			pwtFSWildReelWeights = GetWeightTable("FSWildReels");
		}
	}
}
