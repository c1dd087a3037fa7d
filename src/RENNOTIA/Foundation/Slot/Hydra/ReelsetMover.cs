using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Slides a reel set from one set of reel clip rects to another over a time: every reel's
	/// clip rect is interpolated from its start rect to its end rect. Starting actions run when the
	/// move begins and ending actions when it arrives. A mover that is never started is finished
	/// at once (insta spins), so its set jumps to the end rects and both action lists run.
	/// </summary>
	public class ReelsetMover
	{
		protected HydraReelSet pReelSet;
		protected List<PhantomRect> pList_StartRects;
		protected List<PhantomRect> pList_EndRects;
		protected List<IReelsetMoveAction> pList_StartingActions;
		protected List<IReelsetMoveAction> pList_EndingActions;

		protected float fStartTime;
		protected float fDuration;
		protected bool bScheduled;
		protected bool bStarted;
		protected bool bFinished;

		public ReelsetMover(HydraReelSet pSet, List<PhantomRect> startRects, List<PhantomRect> endRects)
		{
			pReelSet = pSet;
			pList_StartRects = (startRects != null) ? startRects : new List<PhantomRect>();
			pList_EndRects = (endRects != null) ? endRects : new List<PhantomRect>();
			pList_StartingActions = new List<IReelsetMoveAction>();
			pList_EndingActions = new List<IReelsetMoveAction>();
			bScheduled = false;
			bStarted = false;
			bFinished = false;
		}

		public HydraReelSet GetReelSet()
		{
			return pReelSet;
		}

		public void AddStartingAction(IReelsetMoveAction pAction)
		{
			pList_StartingActions.Add(pAction);
		}

		public void AddEndingAction(IReelsetMoveAction pAction)
		{
			pList_EndingActions.Add(pAction);
		}

		/// <summary>
		/// Places the reels at the start rects now.
		/// </summary>
		public void ResetReelsetToStart()
		{
			ApplyRects(0.0f);
		}

		/// <summary>
		/// Schedules the move to begin at fStartTimeIn (ms) and last fDurationIn ms.
		/// </summary>
		public void Start(float fStartTimeIn, float fDurationIn)
		{
			fStartTime = fStartTimeIn;
			fDuration = Math.Max(0.0f, fDurationIn);
			bScheduled = true;
			bStarted = false;
			bFinished = false;
		}

		public bool IsScheduled()
		{
			return bScheduled;
		}

		public bool IsFinished()
		{
			return bFinished;
		}

		/// <summary>
		/// Runs the whole move now: start actions, end rects, end actions.
		/// </summary>
		public void Finish()
		{
			if (bFinished)
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();

			if (!bStarted)
			{
				bStarted = true;
				RunActions(pList_StartingActions, fNow);
			}

			ApplyRects(1.0f);
			bFinished = true;
			RunActions(pList_EndingActions, fNow);
		}

		public void Update()
		{
			if (bFinished || !bScheduled)
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();

			if (fNow < fStartTime)
			{
				return;
			}

			if (!bStarted)
			{
				bStarted = true;
				RunActions(pList_StartingActions, fStartTime);
			}

			float t = (fDuration > 0.0f) ? (fNow - fStartTime) / fDuration : 1.0f;

			if (t >= 1.0f)
			{
				ApplyRects(1.0f);
				bFinished = true;
				RunActions(pList_EndingActions, fStartTime + fDuration);
			}
			else
			{
				ApplyRects(t);
			}
		}

		protected void ApplyRects(float t)
		{
			if (pReelSet == null)
			{
				return;
			}

			for (int i = 0; i < pReelSet.GetNumberOfReels() && i < pList_StartRects.Count && i < pList_EndRects.Count; i++)
			{
				pReelSet.GetReel(i).SetClipRect(HydraUtil.GetInterpolatedRectangle(pList_StartRects[i], pList_EndRects[i], t));
			}
		}

		protected static void RunActions(List<IReelsetMoveAction> pActions, float fTime)
		{
			for (int i = 0; i < pActions.Count; i++)
			{
				if (pActions[i] != null)
				{
					pActions[i].PerformAction(fTime);
				}
			}
		}
	}
}
