namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	/// <summary>
	/// The 96 percent math of Invaders Planet Moolah, read from its math data ("InvadersMathData"):
	/// the Main and Free strips, pay table 0, per reel the weights of the symbols cascading in and
	/// of the full reel wild, and the weight of the mystery free games trigger. The math data is
	/// not in this project.
	/// </summary>
	public class InvadersPlanetMoolah96Percent : InvadersPlanetMoolahMathClass
	{
		public InvadersPlanetMoolah96Percent() : base()
		{
		}

		/// <summary>
		/// The weights, by the names the math data lists them under (per reel: 1 to REEL_COUNT).
		/// </summary>
		public override void InitWeightTables()
		{
			base.InitWeightTables();

			pwtMainCascadeReelArray = new PhantomWeightTable[REEL_COUNT];
			pwtFreeCascadeReelArray = new PhantomWeightTable[REEL_COUNT];
			pwtMainFullReelWildFeatureArray = new PhantomWeightTable[REEL_COUNT];
			pwtFreeFullReelWildFeatureArray = new PhantomWeightTable[REEL_COUNT];
			for (int i = 0; i < REEL_COUNT; i++)
			{
				pwtMainCascadeReelArray[i] = GetWeightTable("MainCascadeReel" + (i + 1));
				pwtFreeCascadeReelArray[i] = GetWeightTable("FreeCascadeReel" + (i + 1));
				pwtMainFullReelWildFeatureArray[i] = GetWeightTable("MainFullReelWild" + (i + 1));
				pwtFreeFullReelWildFeatureArray[i] = GetWeightTable("FreeFullReelWild" + (i + 1));
			}
			pwtMysterBonusTrigger = GetWeightTable("MysteryBonusTrigger");
		}
	}
}
