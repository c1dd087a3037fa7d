namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Base of the timed steps that Hydra reels, symbols, sprites and games queue up. BeginAction
	/// runs once when the start time is reached, ContinueAction on every update until the duration
	/// has passed, then FinishAction once. A zero duration begins and finishes on the same update.
	/// </summary>
	public abstract class HydraAction : IQueuedAction
	{
		protected float fStartTime;
		protected float fDuration;
		protected bool bStarted;
		protected bool bFinished;

		public HydraAction(float fStartTime, float fDuration)
		{
			this.fStartTime = fStartTime;
			this.fDuration = fDuration;
			bStarted = false;
			bFinished = false;
		}

		public abstract void BeginAction(object pParent);
		public abstract void ContinueAction(object pParent);
		public abstract void FinishAction(object pParent);

		public float GetStartTime()
		{
			return fStartTime;
		}

		public float GetDuration()
		{
			return fDuration;
		}

		public float GetEndTime()
		{
			return fStartTime + fDuration;
		}

		public bool IsStarted()
		{
			return bStarted;
		}

		public bool IsFinished()
		{
			return bFinished;
		}

		public bool UpdateQueuedAction(object pParent, float fCurrentTime)
		{
			if (bFinished)
			{
				return true;
			}

			if (!bStarted)
			{
				if (fCurrentTime < fStartTime)
				{
					return false;
				}

				bStarted = true;
				BeginAction(pParent);
			}

			if (fCurrentTime >= fStartTime + fDuration)
			{
				bFinished = true;
				FinishAction(pParent);
				return true;
			}

			ContinueAction(pParent);
			return false;
		}

		/// <summary>
		/// Ends the step now: a step that has not begun begins first, so its finish always follows
		/// a begin.
		/// </summary>
		public void ForceFinish(object pParent)
		{
			if (bFinished)
			{
				return;
			}

			if (!bStarted)
			{
				bStarted = true;
				BeginAction(pParent);
			}

			bFinished = true;
			FinishAction(pParent);
		}

		/// <summary>
		/// Runs every step of the queue for the current time and drops the finished ones. Steps
		/// added while the queue runs wait for the next update.
		/// </summary>
		public static void UpdateActionQueue(PhantomArrayList<HydraAction> pQueue, object pParent)
		{
			if (pQueue == null || pQueue.Size() == 0)
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();
			int iCount = pQueue.Size();
			PhantomArrayList<HydraAction> pList_Running = new PhantomArrayList<HydraAction>();

			for (int i = 0; i < iCount; i++)
			{
				pList_Running.Add(pQueue.At(i));
			}

			for (int i = 0; i < pList_Running.Size(); i++)
			{
				HydraAction pAction = pList_Running.At(i);

				if (pAction.UpdateQueuedAction(pParent, fNow))
				{
					pQueue.Remove(pAction);
				}
			}
		}

		/// <summary>
		/// Finishes every step still in the queue, in queue order, and empties it.
		/// </summary>
		public static void FinishActionQueue(PhantomArrayList<HydraAction> pQueue, object pParent)
		{
			if (pQueue == null)
			{
				return;
			}

			while (pQueue.Size() > 0)
			{
				HydraAction pAction = pQueue.At(0);
				pQueue.RemoveAt(0);
				pAction.ForceFinish(pParent);
			}
		}
	}
}
