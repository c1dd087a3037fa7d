// The title data of Lady of Athens (reel strips, pays, multiplier and burst weight tables) is not in this project.
namespace RENNOTIA.Foundation.Slot.LadyOfAthens
{
	/// <summary>
	/// The 96% math the Lady of Athens controller gives its game. The title's strips, pays and
	/// weight tables are not in this project, so the reels get no strip, the pays stay 0 and
	/// the weight tables stay empty.
	/// </summary>
	public class LadyOfAthens96Percent : LadyOfAthensMathClass
	{
		public LadyOfAthens96Percent() : base()
		{
		}

		public override void SetReelProbs(SlotReel[] slotReels)
		{
		}

		public override void SetFreeSpinReelProbs(SlotReel[] slotReels)
		{
		}

		public override void InitReelProbs(SlotReel[] slotReels)
		{
		}

		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
		}

		protected override void InitMultiplierWeightTables()
		{
		}

		protected override void InitAwesomeBurstWeightTables()
		{
		}

		public override void InitSymbolPays(int[,] symbolPays)
		{
		}
	}
}
