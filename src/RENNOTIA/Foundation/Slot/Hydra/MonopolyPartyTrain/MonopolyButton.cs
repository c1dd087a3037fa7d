namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// A pick'em card or character of Monopoly Party Train: the area a click picks it in.
	/// </summary>
	public class MonopolyButton
	{
		protected PhantomRect pRect_Button;

		public MonopolyButton(PhantomRect pRect)
		{
			pRect_Button = pRect;
		}

		public bool ClickIsInsideButton(PhantomPoint pPoint)
		{
			return pPoint.x >= pRect_Button.x && pPoint.x <= pRect_Button.x + pRect_Button.w
				&& pPoint.y >= pRect_Button.y && pPoint.y <= pRect_Button.y + pRect_Button.h;
		}
	}
}
