/*
 * Drives a loading overlay through a four-state cycle. ShowLoadingScreen starts the fade-in,
 * Update is called each frame with a completion percentage to advance the state, and Draw renders
 * the registered sprites whenever the state is not IDLE. Each sprite entry fades in and slides
 * from its start point to its end point. At 100 percent it slides back and fades out. Entries
 * flagged as loading bars are drawn clipped to a rectangle whose width scales with progress.
 * ReadyToLoad reports false only while the fade-in is still running.
 */
#pragma warning disable 219 // variable assigned but not used

namespace RENNOTIA.Foundation
{
	using UnityEngine;

	public class PhantomLoadingScreen
	{
		//-------------------
		public const int FADING_IN = 0;
		public const int SHOWING = 1;
		public const int FADING_OUT = 2;
		public const int IDLE = 3;

		protected int iUpdatePct;
		protected int currentState;
		/// <summary>
		/// rBaseClipRect is the full loading-bar area; rCurrentClipRect copies it with the width
		/// scaled by progress.
		/// </summary>
		protected PhantomRect rBaseClipRect;
		protected PhantomRect rCurrentClipRect;

		protected PhantomArrayList<LoadingScreenInfo> m_pDisplaySprites = new PhantomArrayList<LoadingScreenInfo>();

		public PhantomLoadingScreen()
		{
			m_pDisplaySprites.Clear();
			iUpdatePct = 100;
			currentState = IDLE;
			rBaseClipRect = new PhantomRect(0, 0, 1, 1);
			rCurrentClipRect = new PhantomRect(0, 0, 1, 1);
		}

		/// <summary>
		/// When bFaded is true, sprites start fully opaque and begin moving at once; when it is
		/// false, a 350 ms fade-in runs first and the move is queued after it.
		/// </summary>
		public void ShowLoadingScreen(bool bFaded)
		{
			float startFade = 0.0f;
			float fadeDuration = 350.0f;
			if (bFaded)
			{
				startFade = 1.0f;
				fadeDuration = 0.0f;
			}
			float curTime = PhantomUtil.PhantomGetTimeMS();
			currentState = FADING_IN;
			iUpdatePct = 0;
			// Because the state is already FADING_IN, this produces a zero-width bar.
			CalculateClipRect(0);

			for (int index = 0; index < m_pDisplaySprites.Count; ++index)
			{
				LoadingScreenInfo curScreenInfo = m_pDisplaySprites[index];
				curScreenInfo.sprite.ClearActionsQueue();
				curScreenInfo.sprite.SetFadeLevel(startFade);
				curScreenInfo.sprite.SetMidPosition(curScreenInfo.pStartLoc);
				if (!bFaded)
				{
					curScreenInfo.sprite.QueueFade(curTime, 1.0f, fadeDuration);
				}
				curScreenInfo.sprite.QueueMove(curTime + fadeDuration, curScreenInfo.pEndLoc, curScreenInfo.fMoveDuration);
				curScreenInfo.sprite.Update();
			}
		}

		public void CalculateClipRect(int pct)
		{
			// Example: pct 40 with a base width of 0.8 gives a width of 0.32; during FADING_IN the
			// width is always 0, and percentages outside 0 to 100 are clamped.
			float percent = (float)pct / 100.0f;

			if (currentState == FADING_IN)
			{
				percent = 0.0f;
			}

			if (percent > 1.0f) { percent = 1.0f; }
			if (percent < 0.0f) { percent = 0.0f; }

			rCurrentClipRect.x = rBaseClipRect.x;
			rCurrentClipRect.y = rBaseClipRect.y;
			rCurrentClipRect.h = rBaseClipRect.h;
			rCurrentClipRect.w = rBaseClipRect.w * percent;
		}

		public void Update(int pctComplete)
		{
			float curTime = PhantomUtil.PhantomGetTimeMS();
			CalculateClipRect(pctComplete);

			// This flag becomes true while any sprite still has pending actions, so the state
			// changes below wait until every sprite is done.
			bool bUpdatesFinished = false;
			for (int index = 0; index < m_pDisplaySprites.Count; ++index)
			{
				LoadingScreenInfo curScreenInfo = m_pDisplaySprites[index];
				curScreenInfo.sprite.Update();
				if (!curScreenInfo.sprite.ActionsComplete())
				{
					bUpdatesFinished = true;
				}
			}

			if (currentState == FADING_IN)
			{
				if (!bUpdatesFinished)
				{
					currentState = SHOWING;
				}
			}
			else if (currentState == SHOWING)
			{
				// The fade-out sequence starts 50 ms from now.
				curTime += 50.0f;
				float maxQueuedTime = 0.0f;
				// Only exactly 100 triggers the fade-out; larger values do not.
				if (pctComplete == 100)
				{
					//start fade out
					currentState = FADING_OUT;
					for (int index = 0; index < m_pDisplaySprites.Count; ++index)
					{
						LoadingScreenInfo curScreenInfo = m_pDisplaySprites[index];
						curScreenInfo.sprite.ClearActionsQueue();
						curScreenInfo.sprite.SetFadeLevel(1.0f);
						curScreenInfo.sprite.SetMidPosition(curScreenInfo.pEndLoc);
						curScreenInfo.sprite.QueueMove(curTime, curScreenInfo.pStartLoc, curScreenInfo.fMoveDuration);
						if (curScreenInfo.fMoveDuration > maxQueuedTime)
						{
							maxQueuedTime = curScreenInfo.fMoveDuration;
						}
					}
					// Fades are queued after the longest move. For example, moves of 200 and 500
					// ms make every 350 ms fade start at curTime+500, so all sprites fade
					// together.
					for (int index = 0; index < m_pDisplaySprites.Count; ++index)
					{
						LoadingScreenInfo curScreenInfo = m_pDisplaySprites[index];
						curScreenInfo.sprite.SetFadeLevel(1.0f);
						curScreenInfo.sprite.QueueFade(curTime + maxQueuedTime, 0.0f, 350.0f);
						curScreenInfo.sprite.Update();
					}
				}
			}
			else if (currentState == FADING_OUT)
			{
				if (!bUpdatesFinished)
				{
					currentState = IDLE;
				}
			}

		}

		public void Draw()
		{
			if (IsShowing())
			{
				for (int index = 0; index < m_pDisplaySprites.Count; ++index)
				{
					LoadingScreenInfo curScreenInfo = m_pDisplaySprites[index];
					if (curScreenInfo.bIsLoadingBar)
					{
						// The clip is unset right after each bar is drawn, so the sprites that
						// follow draw unclipped.
						DrawUtils.SetClipRect(rCurrentClipRect);
						curScreenInfo.sprite.Draw();
						DrawUtils.UnSetClipRect();
					}
					else
					{
						curScreenInfo.sprite.Draw();
					}
				}
			}
		}

		public bool IsShowing()
		{
			return (currentState != IDLE);
		}

		/// <summary>
		/// This returns true in SHOWING, FADING_OUT and IDLE.
		/// </summary>
		public bool ReadyToLoad()
		{
			return (currentState != FADING_IN);
		}

		public void AddSprite(LoadingScreenInfo sprite)
		{
			m_pDisplaySprites.PushBack(sprite);
		}

		public void SetLoadingBarArea(PhantomRect rClipRect)
		{
			rBaseClipRect = rClipRect;
		}

		//-------------------
		// Loading Screen Info
		//-------------------

		public class LoadingScreenInfo
		{
			public PhantomSprite sprite;
			public PhantomPoint pStartLoc;
			public PhantomPoint pEndLoc;
			public bool bIsLoadingBar;
			public float fMoveDuration;

			/// <summary>
			/// The defaults put start and end at (0.5, 0.5) with zero duration, so the sprite stays
			/// still unless SetMovement is called.
			/// </summary>
			public LoadingScreenInfo(PhantomSprite sprite)
			{
				this.sprite = sprite;
				this.pStartLoc = new PhantomPoint(0.5f, 0.5f);
				this.pEndLoc = new PhantomPoint(0.5f, 0.5f);
				this.bIsLoadingBar = false;
				this.fMoveDuration = 0.0f;
			}

			public void SetMovement(PhantomPoint start, PhantomPoint end, float fDuration)
			{
				pStartLoc = start;
				pEndLoc = end;
				fMoveDuration = fDuration;
			}
		}

	};
}
