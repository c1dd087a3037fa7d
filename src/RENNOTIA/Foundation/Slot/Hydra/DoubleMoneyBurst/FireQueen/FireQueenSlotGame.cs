namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
	/// <summary>
	/// Fire Queen, a Double Money Burst game. Its math (FireQueenMathClass pays, FireQueen96Percent
	/// free spins) is in the tree, but the reel strips it reads ("Main" and "Free") and the art are
	/// not in this project, so the game stays a blank placeholder.
	/// </summary>
	public class FireQueenSlotGame : HydraDoubleMoneyBurstSlotGame
	{
		public FireQueenSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Fire Queen";
		}

		/// <summary>
		/// The controller plugs the title's math in (FireQueen96Percent); it is built here when it
		/// did not. With no math data it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new FireQueen96Percent();
			}

			// The title's math data is not in this project: a blank loader keeps the
			// game a placeholder.
			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("FireQueen96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
