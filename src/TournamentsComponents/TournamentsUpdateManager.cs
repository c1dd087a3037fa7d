/*
 * Refreshes tournament data on a repeating timer that runs between spins only. The constructor
 * listens for spin start and ready-for-spin events and starts the timer; DeInit removes both
 * listeners and the timer. Each timer firing schedules the next one before it requests tournament
 * info.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Theming;
using Theming.ThemableComponents;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace TournamentsComponents
{
	public class TournamentsUpdateManager
	{
		public TournamentsUpdateManager()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpin);

			StartUpdateLoop();
		}

		public void DeInit()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpin);

			StopUpdateLoop();
		}
		public void InitializeDataUpdateCallback(float fTime = 10000)
		{
			// Removing first means a repeated call replaces the pending callback and does not add
			// a second one.
			TimerDeferredCallback.Instance.Remove(DataUpdateCallback);

			float updateNearestToMilliSeconds = (float)Tournaments.currentTimeRemaining.TotalMilliseconds;
			// Before a tournament starts, the wait stretches past its start by 1 to 10 seconds;
			// with 60000 ms left and the default 10000, the next refresh is at 61000 to 70000 ms.
			if (updateNearestToMilliSeconds > fTime && Tournaments.tournamentState == Tournaments.State.WaitingToStart)
			{
				fTime = updateNearestToMilliSeconds + UnityEngine.Random.Range(1000f, 10000f);
			}

			TimerDeferredCallback.Instance.Add(fTime, DataUpdateCallback);
		}
		void DataUpdateCallback()
        {
			// Rescheduling comes first, so the loop keeps going whatever the request does.
			InitializeDataUpdateCallback();
			Tournaments.RequestTournamentInfo();
		}

		void HandleReadyForNewSpin(SlotEvent e)
		{
			StartUpdateLoop();
		}

		void HandleSpinStarted(SlotEvent e)
		{
			StopUpdateLoop();
		}

		void StartUpdateLoop()
		{
			InitializeDataUpdateCallback();
		}

		void StopUpdateLoop()
		{
			TimerDeferredCallback.Instance.Remove(DataUpdateCallback);
		}
	}
}
