using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice
{
	/// <summary>
	/// The idle character animations of the Alice games: while the base game waits, one of the
	/// characters (Cheshire Cat, Caterpillar, Mad Hatter, Alice, the Queen) plays its idle loop
	/// once at a random moment. Instant spins turn them off.
	/// </summary>
	public class AliceCommonIdleAnim
	{
		/// <summary>
		/// Shortest and longest wait between two idle animations, in milliseconds.
		/// </summary>
		private const float MIN_IDLE_DELAY = 8000.0f;
		private const float MAX_IDLE_DELAY = 15000.0f;
		private const float IDLE_FPS = 16.0f;
		/// <summary>
		/// The characters stand in the feature background area of the common coordinates.
		/// </summary>
		private const int COORD_IDLE_AREA = 19;

		protected AliceCommonAssetMap assetMap_Common;
		protected bool bInstaSpinsEnabled;
		protected bool bIsPaused;

		protected PhantomSprite[] pSprites_Idle;
		protected int[] iIdleFrameCounts;
		protected PhantomSprite pSprite_IdleTimer = new PhantomSprite();
		protected int iCurrentIdle = -1;

		public AliceCommonIdleAnim(AliceCommonAssetMap assetMap, bool bInstaSpins)
		{
			assetMap_Common = assetMap;
			bInstaSpinsEnabled = bInstaSpins;

			PhantomTileMap[] pTileMaps = new PhantomTileMap[]
			{
				assetMap_Common.pTileMap_CatIdleHairball,
				assetMap_Common.pTileMap_CaterpillarIdle,
				assetMap_Common.pTileMap_HatterIdle,
				assetMap_Common.pTileMap_AliceIdleTurnAndBlink,
				assetMap_Common.pTileMap_QueenIdle
			};

			PhantomPoint pMidPoint = assetMap_Common.cl_AliceCommon.GetMidPoint(COORD_IDLE_AREA);

			pSprites_Idle = new PhantomSprite[pTileMaps.Length];
			iIdleFrameCounts = new int[pTileMaps.Length];
			for (int i = 0; i < pTileMaps.Length; i++)
			{
				iIdleFrameCounts[i] = pTileMaps[i].GetNumFrames();
				pSprites_Idle[i] = new PhantomSprite();
				pSprites_Idle[i].CreateFromTileMap(pTileMaps[i]);
				pSprites_Idle[i].SetMidPosition(pMidPoint);
				pSprites_Idle[i].SetFadeLevel(0.0f);
			}

			QueueNextIdle();
		}

		public void SetInstaSpinsEnabled(bool bEnabled)
		{
			bInstaSpinsEnabled = bEnabled;
			if (bInstaSpinsEnabled)
			{
				StopIdleAnims();
			}
		}

		/// <summary>
		/// Paused while the reels spin or a feature runs; resuming waits a whole delay again.
		/// </summary>
		public void SetPaused(bool bPaused)
		{
			if (bPaused == bIsPaused)
			{
				return;
			}

			bIsPaused = bPaused;
			StopIdleAnims();
		}

		/// <summary>
		/// Hides the playing character and starts a new wait.
		/// </summary>
		public void StopIdleAnims()
		{
			for (int i = 0; i < pSprites_Idle.Length; i++)
			{
				pSprites_Idle[i].ClearActionsQueue();
				pSprites_Idle[i].SetFadeLevel(0.0f);
			}
			iCurrentIdle = -1;
			QueueNextIdle();
		}

		private void QueueNextIdle()
		{
			pSprite_IdleTimer.ClearActionsQueue();
			pSprite_IdleTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), Random.Range(MIN_IDLE_DELAY, MAX_IDLE_DELAY));
		}

		private void StartIdle(int iIdle)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			PhantomSprite pSprite = pSprites_Idle[iIdle];
			int iLastFrame = iIdleFrameCounts[iIdle] - 1;

			iCurrentIdle = iIdle;
			pSprite.ClearActionsQueue();
			pSprite.QueueFade(fTime, 0.0f, 1.0f, 150.0f);
			pSprite.QueueTileMapAnimation(fTime, 0, iLastFrame, IDLE_FPS);
			fTime += (iLastFrame + 1) / IDLE_FPS * 1000.0f;
			pSprite.QueueFade(fTime, 1.0f, 0.0f, 150.0f);
		}

		public void Update()
		{
			if (bInstaSpinsEnabled || bIsPaused)
			{
				return;
			}

			pSprite_IdleTimer.Update();

			if (iCurrentIdle >= 0)
			{
				pSprites_Idle[iCurrentIdle].Update();
				if (pSprites_Idle[iCurrentIdle].ActionsComplete())
				{
					iCurrentIdle = -1;
					QueueNextIdle();
				}
			}
			else if (pSprite_IdleTimer.ActionsComplete())
			{
				StartIdle(Random.Range(0, pSprites_Idle.Length));
			}
		}

		public void Draw()
		{
			if (bInstaSpinsEnabled || bIsPaused || iCurrentIdle < 0)
			{
				return;
			}

			pSprites_Idle[iCurrentIdle].Draw();
		}
	}
}
