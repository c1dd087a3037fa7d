namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/// <summary>
	/// The 96 percent math of Jackpot Block Party, read from its math data ("JackpotBlockParty96"),
	/// which is not in this project; which tables the title reads is not known, so this is the
	/// plain Hydra math.
	/// </summary>
	public class JackpotBlockParty96Percent : HydraPhantomMathModel
	{
		public JackpotBlockParty96Percent() : base()
		{
		}
	}
}
