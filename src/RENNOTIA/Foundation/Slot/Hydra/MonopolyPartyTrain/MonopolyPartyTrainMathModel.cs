namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// Math of Monopoly Party Train, read from the title's math data: the base game and free
	/// spins strips and the tables of its features; the four corners wheel lands on a wedge
	/// drawn from its weights. The math data is not in this project.
	/// </summary>
	public class MonopolyPartyTrainMathModel : HydraPhantomMathModel
	{
		protected const string FOUR_CORNERS_WHEEL = "Four_Corners_Wheel";

		public MonopolyPartyTrainMathModel() : base()
		{
		}

		/// <summary>
		/// The wedge the four corners wheel stops on (0 when the table is empty).
		/// </summary>
		public int GetNextWheelStop()
		{
			PhantomWeightTable pWheel = GetWeightTable(FOUR_CORNERS_WHEEL);
			return (pWheel.GetTotalWeight() > 0) ? pWheel.GetRandomID() : 0;
		}
	}
}
