namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DesertMoon
{
	/// <summary>
	/// Desert Moon, a G+ Deluxe game. The title's data (reel strips, pays, art) is not in this
	/// project: no asset map and no math, so the game stays a blank placeholder.
	/// </summary>
	public class DesertMoonSlotGame : HydraGPlusDeluxeSlotGame
	{
		public DesertMoonSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Desert Moon";
		}

		/// <summary>
		/// The controller plugs the title's math in (DesertMoonMathClass); it is built here when it
		/// did not. With no math data it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new DesertMoonMathClass();
			}

			// The title's math data is not in this project: a blank loader keeps the
			// game a placeholder.
			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("DesertMoon96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
