namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Draws the payline markers ("skittles") beside the reels: one per payline at its skittle
	/// coordinate, in the payline's colour, full while that line is bet and faded when it is not.
	/// Nothing is drawn when the game turns skittles off or gave no texture.
	/// </summary>
	public class OBDERELSkittleRenderer
	{
		/// <summary>
		/// Opacity of the marker of a line that is not bet.
		/// </summary>
		protected const float UNBET_SKITTLE_ALPHA = 0.35f;

		protected PhantomTexture skittlesTexture;
		protected SlotTypes slotType;
		protected int numberOfLines;
		protected bool bDrawSkittles;

		protected int iPaylinesBet = -1;
		protected int iBetPerLineCount = -1;

		protected PhantomPoint[] skittleCoords;
		protected RenderTransform[] skittleTransforms;

		public OBDERELSkittleRenderer(PhantomTexture skittlesTexture, SlotTypes slotType, int numberOfLines, bool bDrawSkittles)
		{
			this.skittlesTexture = skittlesTexture;
			this.slotType = slotType;
			this.numberOfLines = numberOfLines;
			this.bDrawSkittles = bDrawSkittles;

			skittleCoords = new PhantomPoint[numberOfLines];
			skittleTransforms = new RenderTransform[numberOfLines];
			for(int i = 0; i < numberOfLines; i++)
			{
				skittleTransforms[i] = new RenderTransform();
			}
		}

		/// <summary>
		/// Sets which lines are lit from the bet. It is called every frame; the markers are only
		/// worked out again when the lines bet or the bet per line change.
		/// </summary>
		public void CreateSkittles(int paylinesBet, int betPerLineCount)
		{
			if(paylinesBet == iPaylinesBet && betPerLineCount == iBetPerLineCount)
			{
				return;
			}

			iPaylinesBet = paylinesBet;
			iBetPerLineCount = betPerLineCount;

			for(int i = 0; i < numberOfLines; i++)
			{
				skittleCoords[i] = SlotUtilityFunctions.GetSkittleCoord(i, SkittleStyles.COUNT, slotType);
				PhantomColor color = SlotUtilityFunctions.GetPaylineColor(i, slotType, numberOfLines);
				color.a = (i < paylinesBet) ? 1.0f : UNBET_SKITTLE_ALPHA;
				skittleTransforms[i].color = color;
			}
		}

		/// <summary>
		/// The markers hold no animation of their own; the state only changes in CreateSkittles.
		/// </summary>
		public void Update()
		{
		}

		public void Draw()
		{
			if(!bDrawSkittles || skittlesTexture == null || iPaylinesBet < 0)
			{
				return;
			}

			for(int i = 0; i < numberOfLines; i++)
			{
				skittlesTexture.DrawMid(skittleCoords[i], skittleTransforms[i]);
			}
		}

		/// <summary>
		/// Makes the next CreateSkittles work the markers out again.
		/// </summary>
		public void OnApplicationFocus()
		{
			iPaylinesBet = -1;
			iBetPerLineCount = -1;
		}

		public void OnDestroy()
		{
			skittlesTexture = null;
			bDrawSkittles = false;
		}
	}
}
