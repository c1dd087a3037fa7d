namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Math of Clue 2: one reel set for the base game and one for each room (Clue2SlotEnums
	/// REELSET_*), read from the title's math data. The math data is not in this project.
	/// bCheating is the detective pick'em cheat of the cheat window.
	/// </summary>
	public class Clue2MathModel : HydraPhantomMathModel
	{
		public bool bCheating;

		public Clue2MathModel() : base()
		{
			iReelProbs = new int[Clue2SlotEnums.REELSET_COUNT][][];
			iReelProbsCopy = new int[Clue2SlotEnums.REELSET_COUNT][][];
			bCheating = false;
		}
	}
}
