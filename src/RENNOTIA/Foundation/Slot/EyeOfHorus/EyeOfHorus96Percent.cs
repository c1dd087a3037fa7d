// The title data of Eye of Horus (reel strips, pays and floating-wild weight tables) is not in this project.
namespace RENNOTIA.Foundation.Slot.EyeOfHorus
{
	/// <summary>
	/// The 96% math the Eye of Horus controllers give their game. The title's strips, pays and
	/// weight tables are not in this project, so the reels get no strip and the pays stay 0.
	/// </summary>
	public class EyeOfHorus96Percent : EyeOfHorusMathClass
	{
		public EyeOfHorus96Percent() : base()
		{
		}

		public override void InitReelProbs(SlotReel[] slotReels)
		{
		}

		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
		}

		public override void InitSymbolPays(int[,] symbolPays)
		{
		}
	}
}
