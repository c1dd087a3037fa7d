using RENNOTIA.Foundation.Slot.Hydra.Reels;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Starts another reel set move when this one starts or ends (a room sliding in once the last
	/// one has left): the move is added to the game's mover list and begins fDelay ms after the
	/// action time, lasting fDuration ms.
	/// </summary>
	public class BeginSeparateReelsetMoveAction : IReelsetMoveAction
	{
		protected ReelsetMover pMover;
		protected ReelsetMoverList pMoverList;
		protected float fDelay;
		protected float fDuration;

		public BeginSeparateReelsetMoveAction(ReelsetMover pMoverIn, ReelsetMoverList pMoverListIn, float fDelayIn, float fDurationIn)
		{
			pMover = pMoverIn;
			pMoverList = pMoverListIn;
			fDelay = fDelayIn;
			fDuration = fDurationIn;
		}

		public void PerformAction(float fCurrentTime)
		{
			pMover.Start(fCurrentTime + fDelay, fDuration);
			pMoverList.AddMover(pMover);
		}
	}
}
