namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// One wedge of a HydraWheel: the arc it covers on the wheel art (degrees, measured the way
	/// the wheel turns, 0 under the pointer when the wheel is at rest), the id the math names it
	/// by, and the prize it shows.
	/// </summary>
	public class HydraWheelWedge
	{
		public float fStartAngle;
		public float fEndAngle;
		public int iWedgeID;
		public int iPrizeValue;

		public HydraWheelWedge(float fStartAngleIn, float fEndAngleIn, int iWedgeIDIn, int iPrizeValueIn)
		{
			fStartAngle = fStartAngleIn;
			fEndAngle = fEndAngleIn;
			iWedgeID = iWedgeIDIn;
			iPrizeValue = iPrizeValueIn;
		}

		/// <summary>
		/// The middle of the wedge's arc.
		/// </summary>
		public float GetCenterAngle()
		{
			return (fStartAngle + fEndAngle) * 0.5f;
		}

		public float GetWidth()
		{
			return fEndAngle - fStartAngle;
		}

		/// <summary>
		/// True when the angle (any turn, negative or past 360) lies on this wedge.
		/// </summary>
		public bool ContainsAngle(float fAngle)
		{
			float fFromStart = NormalizeAngle(fAngle - fStartAngle);
			return fFromStart < GetWidth();
		}

		public static float NormalizeAngle(float fAngle)
		{
			fAngle = fAngle % 360.0f;
			if (fAngle < 0.0f)
			{
				fAngle += 360.0f;
			}
			return fAngle;
		}
	}
}
