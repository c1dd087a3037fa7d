namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Runs a game's rotating info texts: each update it does its preparation work and, once it is
	/// ready, changes to the next info text. It listens for the start and end of free spins so a
	/// game can switch to a different set of texts there.
	/// </summary>
	public class HydraInfotextManager
	{
		protected int iInfotextCount;
		protected int iInfotextTracker;
		protected bool bListening;

		public HydraInfotextManager(int iNumInfotexts)
		{
			iInfotextCount = iNumInfotexts;
			iInfotextTracker = 0;
			bListening = false;
		}

		/// <summary>
		/// Creates the sprites from the game's asset map and starts listening for free spins.
		/// </summary>
		public virtual void InitAssets(AssetMap assetMap)
		{
			if (!bListening)
			{
				SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleSwitchInfotextSet);
				SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleSwitchInfotextSet);
				bListening = true;
			}
		}

		public virtual void OnDestroy()
		{
			if (bListening)
			{
				SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleSwitchInfotextSet);
				SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleSwitchInfotextSet);
				bListening = false;
			}
		}

		public virtual void Update()
		{
			DoUpdatePrepWork();

			if (IsReadyToChangeInfotext())
			{
				ChangeInfotextAndResetPrepWork();
			}
		}

		public virtual void Draw()
		{
		}

		protected virtual bool IsReadyToChangeInfotext()
		{
			return false;
		}

		protected virtual void DoUpdatePrepWork()
		{
		}

		protected virtual void ChangeInfotextAndResetPrepWork()
		{
		}

		/// <summary>
		/// Moves to the next info text, wrapping after the last.
		/// </summary>
		protected virtual void UpdateInfotextTracker()
		{
			iInfotextTracker++;

			if (iInfotextTracker >= iInfotextCount)
			{
				iInfotextTracker = 0;
			}
		}

		protected virtual void HandleSwitchInfotextSet(SlotEvent pEvent)
		{
		}

		public int GetCurrentInfotext()
		{
			return iInfotextTracker;
		}
	}
}
