namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The paylines a math configuration evaluates, as rows counted from 0 at the top of the
	/// visible window. Built from the cabinet's payline shapes (rows counted from 1), from a
	/// PaylineConfiguration, or from rows given directly.
	/// </summary>
	public class SlotPaylineConfiguration
	{
		private int[][] paylines;

		/// <summary>
		/// The first numberOfPaylines paylines of the cabinet type.
		/// </summary>
		public SlotPaylineConfiguration(SlotTypes slotType, int numberOfPaylines)
		{
			paylines = new int[numberOfPaylines][];
			for(int i = 0; i < numberOfPaylines; i++)
			{
				PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(i, slotType);
				paylines[i] = new int[shape.paylineIndexes.Length];
				for(int reel = 0; reel < shape.paylineIndexes.Length; reel++)
				{
					paylines[i][reel] = shape.paylineIndexes[reel] - 1;
				}
			}
		}

		public SlotPaylineConfiguration(PaylineConfiguration config)
		{
			int[][] shapes = config.GetPaylineShapes();
			paylines = new int[shapes.Length][];
			for(int i = 0; i < shapes.Length; i++)
			{
				paylines[i] = new int[shapes[i].Length];
				for(int reel = 0; reel < shapes[i].Length; reel++)
				{
					paylines[i][reel] = shapes[i][reel] - 1;
				}
			}
		}

		/// <summary>
		/// Rows counted from 0, one array per payline.
		/// </summary>
		public SlotPaylineConfiguration(int[][] zeroBasedPaylines)
		{
			paylines = zeroBasedPaylines;
		}

		public int GetNumberOfPaylines()
		{
			return paylines.Length;
		}

		public int[] GetPaylineShapeForMathModel(int payline)
		{
			return paylines[payline];
		}
	}
}
