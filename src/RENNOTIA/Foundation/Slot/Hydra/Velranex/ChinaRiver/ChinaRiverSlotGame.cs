namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiver
{
	/// <summary>
	/// China River (its symbol numbering, ChinaRiverSlotEnums, is in the tree). The title's data
	/// (reel strips, pays, art) is not in this project: no asset map and no math, so the game
	/// stays a blank placeholder.
	/// </summary>
	public class ChinaRiverSlotGame : HydraReelSlotGame
	{
		public ChinaRiverSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "China River";
		}

		/// <summary>
		/// The controller plugs the title's math in (HydraPhantomMathModel); it is built here when
		/// it did not. With no math data it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new HydraPhantomMathModel();
			}

			// The title's math data is not in this project: a blank loader keeps the
			// game a placeholder.
			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("ChinaRiver96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
