using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Reels
{
	/// <summary>
	/// The reel set moves in progress. Update moves them; with insta spins every mover added is
	/// run to its end at once.
	/// </summary>
	public class ReelsetMoverList
	{
		protected class MoverHandle : IReelsetMoverHandle
		{
			protected ReelsetMover pMover;

			public MoverHandle(ReelsetMover pMoverIn)
			{
				pMover = pMoverIn;
			}

			public ReelsetMover Item
			{
				get { return pMover; }
			}
		}

		protected bool bInstaSpinsEnabled;
		protected List<ReelsetMover> pList_Movers;

		public ReelsetMoverList(bool bInstaSpins)
		{
			bInstaSpinsEnabled = bInstaSpins;
			pList_Movers = new List<ReelsetMover>();
		}

		public void SetInstaSpinsEnabled(bool bInstaSpins)
		{
			bInstaSpinsEnabled = bInstaSpins;
		}

		public IReelsetMoverHandle AddMover(ReelsetMover pMover)
		{
			pList_Movers.Add(pMover);

			if (bInstaSpinsEnabled && !pMover.IsScheduled())
			{
				pMover.Finish();
			}

			return new MoverHandle(pMover);
		}

		public void Update()
		{
			// Movers started from another mover's actions join on the next update.
			List<ReelsetMover> pList_Running = new List<ReelsetMover>(pList_Movers);

			for (int i = 0; i < pList_Running.Count; i++)
			{
				pList_Running[i].Update();
			}
		}

		public void RemoveFinishedMoves()
		{
			pList_Movers.RemoveAll(IsMoverFinished);
		}

		protected static bool IsMoverFinished(ReelsetMover pMover)
		{
			return pMover.IsFinished();
		}

		public bool AreAllMovesFinished()
		{
			for (int i = 0; i < pList_Movers.Count; i++)
			{
				if (!pList_Movers[i].IsFinished())
				{
					return false;
				}
			}

			return true;
		}

		public int Size()
		{
			return pList_Movers.Count;
		}
	}
}
