/*
 * Runs a pick-a-character bonus in which six buttons hide prizes and one, chosen in advance from
 * the prize list, is the winner. InitializePrizeList must come first, because it takes the picked
 * prize from the list. PerformIntroAnimation fades in the title and glow. PerformClick then
 * reveals all six prizes, the picked one with its voice line and a particle, and records when the
 * bonus ends. Update and Draw tick the sprites each frame, and a keep-picking timer re-queues a
 * reminder voice line while the bonus waits. Times are in milliseconds, and the timed methods
 * return how long the queued work lasts, or 0 when insta spins are on.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public class MonopolyPartyTrainCharacterPickem : IMonopolyPickemMediaController
	{
		#region Constants

		private const int _BUTTON_COUNT = 6;

		/// <summary>
		/// Duration in milliseconds of the fade-in and fade-out of the pick prompt sprites.
		/// </summary>
		private const float _PICK_INFO_FADE_DURATION = 250.0f;

		#endregion Constants

		#region Members

		private MonopolyPartyTrainAssetMap _pAssetMap;

		private MonopolyButton[] _pButtonArray;

		private float _fBonusEndTime;

		private PhantomPickemPrizeList _pPickemPrizeList;
		private PhantomPickemPrize _pPrize_Picked;

		private int _iTrainID;
		private bool _bInstaSpinsEnabled;
		private bool _bIsActive;

		/// <summary>
		/// Counts calls to InitializePrizeList since the last ResetForNewPick. A value of 1 selects
		/// the pick-again sample; any other value selects a random keep-picking sample.
		/// </summary>
		private int _iNumberOfPlays;

		private PhantomSprite _pSprite_Timer;

		private PhantomSprite _pSprite_AECompMaster;
		private PhantomSprite _pSprite_Glow;
		private List<PhantomSprite> _pSpriteList_Prizes;
		private PhantomSprite _pSprite_NumberParticle;
		private PhantomSprite _pSprite_PickACharacter;

		/// <summary>
		/// Used only for its action queue: once the queue runs empty while the bonus is active,
		/// Update queues another reminder sound.
		/// </summary>
		private PhantomSprite _pSprite_KeepPickingTimer;

		private PhantomSample _pSample_WildReel;
		private PhantomSample _pSample_TwoWildReels;
		private PhantomSample _pSample_10x;
		private PhantomSample _pSample_20x;
		private PhantomSample _pSample_CharacterPickSound;

		private PhantomSample[] _pSampleArray_PickAgain;
		private PhantomSample[] _pSampleArray_KeepPicking;

		private PhantomRect[] _pRectArray_PickemLocations;

		#endregion Members

		#region Public Class Methods

		public MonopolyPartyTrainCharacterPickem(MonopolyPartyTrainAssetMap pAssetMap, MonopolyPartyTrainMathModel pMathModel, int iTrainID, bool bInstaSpinning)
		{
			_pAssetMap = pAssetMap;
			_iTrainID = iTrainID;
			_bInstaSpinsEnabled = bInstaSpinning;

			CreateBonus();

			_pSprite_KeepPickingTimer = new PhantomSprite();

			_bIsActive = false;
		}

		public void InitializePrizeList(PhantomPickemPrizeList pickPrizeList, long iBetPerLine)
		{
			_pPickemPrizeList = pickPrizeList;

			// The first entry of the list becomes the winning prize. GetNextUnpickedPrize later
			// skips this entry when filling the other buttons.
			_pPrize_Picked = _pPickemPrizeList.GetNext();
			_bIsActive = true;

			_iNumberOfPlays++;
		}

		public float PerformIntroAnimation(float fTime)
		{
			if (_bInstaSpinsEnabled == true)
			{
				return 0.0f;
			}

			float fStansTime = fTime;

			// Drops the prize sprites left from the previous reveal so the new round starts with
			// empty buttons.
			_pSpriteList_Prizes.Clear();

			if (_iNumberOfPlays == 1)
			{
				_pSampleArray_PickAgain[0].Play();
			}
			else
			{
				_pSampleArray_KeepPicking[UnityEngine.Random.Range(0, _pSampleArray_KeepPicking.Length)].Play();
			}

			// A dummy action 18000 ms out keeps the timer's queue busy, so Update does not queue a
			// reminder until that much time has passed.
			_pSprite_KeepPickingTimer.QueueDummyAction(fTime + 18000, 0.0f);

			_pSprite_AECompMaster.QueueFade(fTime, 0.0f, 1.0f, _PICK_INFO_FADE_DURATION);
			_pSprite_AECompMaster.QueueStartAnimation(fTime);

			_pSprite_Glow.QueueFade(fTime, 0.0f, 1.0f, _PICK_INFO_FADE_DURATION);
			_pSprite_Glow.QueueStartAnimation(fTime);

			_pSprite_PickACharacter.QueueFade(fTime, 0.0f, 1.0f, _PICK_INFO_FADE_DURATION);

			fTime += _PICK_INFO_FADE_DURATION;

			// Without insta spins this always returns the fade length of 250 ms.
			return fTime - fStansTime;
		}

		public bool IsClickInsideButton(PhantomPoint pPoint)
		{
			return WasClickInsideButton(pPoint);
		}

		public float PerformClick(PhantomPoint pPoint_ClickPoint, float fTime)
		{
			float fStartTime = fTime;

			// With insta spins this is always button 0, whatever the click point. Otherwise it is
			// the first button whose rect contains the point.
			int iButtonPicked = GetWhichButtonWasClicked(pPoint_ClickPoint);

			// Cancels any pending reminder voice line once the player has picked.
			_pSprite_KeepPickingTimer.ClearActionsQueue();

			_pSample_CharacterPickSound.Play();

			fTime += SetPrizeForPickedButton(iButtonPicked, fTime);

			_pSprite_Glow.QueueFade(fTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);
			_pSprite_PickACharacter.QueueFade(fTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);

			// Traced with fTime = 5000: the reveal adds 1000, so the fades start at 6000; this
			// step adds 1500 more, so the bonus ends at 7500 and the method returns 2500.
			fTime += 1500;

			if (!_bInstaSpinsEnabled)
			{
				_pSprite_Timer.QueueDummyAction(fTime, 0.0f);
			}

			// With insta spins the bonus ends at the moment of the click, and the queued reveal is
			// not waited on.
			_fBonusEndTime = _bInstaSpinsEnabled ? fStartTime : fTime;

			if (_bInstaSpinsEnabled == true)
			{
				return 0.0f;
			}

			return fTime - fStartTime;
		}

		public void ResetForNewPick()
		{
			_pSpriteList_Prizes.Clear();
			_iNumberOfPlays = 0;
		}

		public void EnteringWaitForPick()
		{
		}

		public void Update()
		{
			_pSprite_KeepPickingTimer.Update();

			// Both conditions must hold: the queue is empty and the bonus is active. EndBonus and
			// a cleared flag both stop the reminders.
			if (_pSprite_KeepPickingTimer.ActionsComplete() && _bIsActive)
			{
				// With insta spins the flag is cleared here, so this branch runs once and queues
				// one last sound.
				if (_bInstaSpinsEnabled && _bIsActive)
				{
					_bIsActive = !_bIsActive;
				}

				PhantomSample pSample = (_iNumberOfPlays == 1) ? _pSampleArray_PickAgain[0] :
					_pSampleArray_KeepPicking[UnityEngine.Random.Range(0, _pSampleArray_KeepPicking.Length)];

				// Schedules the reminder 18000 ms from the current clock rather than from a frame
				// time passed in.
				_pSprite_KeepPickingTimer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 18000, pSample);
			}

			_pSprite_AECompMaster.Update();
			_pSprite_Glow.Update();

			// Prize sprites are created during PerformClick and kept here until the next intro or
			// ResetForNewPick clears them.
			foreach (PhantomSprite pSprite in _pSpriteList_Prizes)
			{
				pSprite.Update();
			}

			_pSprite_NumberParticle.Update();
			_pSprite_PickACharacter.Update();
		}

		public void Draw()
		{
			_pSprite_Glow.Draw();

			foreach (PhantomSprite pSprite in _pSpriteList_Prizes)
			{
				pSprite.Draw();
			}

			_pSprite_NumberParticle.Draw();
			_pSprite_PickACharacter.Draw();
		}

		public void EndBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			_bIsActive = false;

			if (!_bInstaSpinsEnabled)
			{
				// Fades out from the current fade level rather than from 1, so a fade still in
				// progress does not jump.
				_pSprite_AECompMaster.QueueFade(fTime,
					_pSprite_AECompMaster.GetFadeLevel(), 0.0f, _PICK_INFO_FADE_DURATION);
			}
			_pSprite_KeepPickingTimer.ClearActionsQueue();
		}

		public float SkipPayout()
		{
			return 0.0f;
		}

		public float GetBonusEndTime()
		{
			return _fBonusEndTime;
		}

		#endregion Public Class Methods

		#region Private Class Methods

		private void CreateBonus()
		{
			_pSpriteList_Prizes = new List<PhantomSprite>();

			// These rects are indexed by button number. Index 0 to 5 is used both for the click
			// buttons and for where the prize sprites are placed.
			_pRectArray_PickemLocations = _pAssetMap.GetCharacterPickemButtonRects();

			_pSprite_Timer = new PhantomSprite();
			_pSprite_AECompMaster = _pAssetMap.GetCharacterPickemAEComp(_iTrainID);
			_pSprite_Glow = _pAssetMap.GetCharacterPickemGlow();

			_pButtonArray = new MonopolyButton[_BUTTON_COUNT];

			_pSprite_NumberParticle = _pAssetMap.GetPickedParticle();

			_pSprite_PickACharacter = _pAssetMap.GetPickACharacterTitle();

			_pSample_WildReel = _pAssetMap.GetWildReelVoiceOver();
			_pSample_TwoWildReels = _pAssetMap.GetTwoWildReelVoiceOver();
			_pSample_10x = _pAssetMap.GetTenXVoiceOver();
			_pSample_20x = _pAssetMap.GetTwentyXVoiceOver();

			_pSample_CharacterPickSound = _pAssetMap.GetCharacterPickSample();

			_pSampleArray_KeepPicking = _pAssetMap.GetKeepPickingSamples();
			_pSampleArray_PickAgain = _pAssetMap.GetPickAgainSamples();

			for (int iIndex = 0; iIndex < _BUTTON_COUNT; iIndex++)
			{
				_pButtonArray[iIndex] = new MonopolyButton(_pRectArray_PickemLocations[iIndex]);
			}
		}


		private bool WasClickInsideButton(PhantomPoint pPoint)
		{
			bool bClickInsideButton = false;

			for (int iIndex = 0; !bClickInsideButton && iIndex < _pButtonArray.Length; iIndex++)
			{
				if (_pButtonArray[iIndex].ClickIsInsideButton(pPoint))
				{
					bClickInsideButton = true;
				}
			}

			return bClickInsideButton;
		}

		private int GetWhichButtonWasClicked(PhantomPoint pPoint)
		{
			if (_bInstaSpinsEnabled)
			{
				return 0;
			}

			int iWhichButton = -1;

			for (int iIndex = 0; iIndex < _pButtonArray.Length; iIndex++)
			{
				if (_pButtonArray[iIndex].ClickIsInsideButton(pPoint))
				{
					iWhichButton = iIndex;
					break;
				}
			}

			return iWhichButton;
		}

		private float SetPrizeForPickedButton(int iPickedButton, float fTime)
		{
			// Every position gets a sprite. Only the index equal to iPickedButton shows the
			// winning prize; each other position draws the next unpicked prize from the list.
			for (int iIndex = 0; iIndex < _BUTTON_COUNT; iIndex++)
			{
				if (iIndex == iPickedButton)
				{
					SetPrizeSpriteToLocation(_pPrize_Picked, _pRectArray_PickemLocations[iIndex], fTime, true);
				}
				else
				{
					SetPrizeSpriteToLocation(GetNextUnpickedPrize(), _pRectArray_PickemLocations[iIndex], fTime, false);
				}
			}

			// A fixed 1000 ms that the caller adds to its timeline before fading out the prompt.
			return 1000.0f;
		}

		// ReSharper disable once UnusedParameter.Local
		private void SetFontSprite(int iSide, PhantomPickemPrize pPrize, bool bWinningPick)
		{
		}

		private PhantomPickemPrize GetNextUnpickedPrize()
		{
			PhantomPickemPrize pPrize = _pPickemPrizeList.GetNext();

			// The match is by reference, so only the very entry taken in InitializePrizeList is
			// skipped, and only once per call.
			if (pPrize == _pPrize_Picked)
			{
				pPrize = _pPickemPrizeList.GetNext();
			}

			return pPrize;
		}

		private string GetPrizeTextForPrize(PhantomPickemPrize pPrize)
		{
			string strText = string.Empty;

			// For example, a prize value of 5 gives "5 Free Spins"; the prize type is not used.
			strText = pPrize.iPrizeValue.ToString() + " Free Spins";

			return strText;
		}

		private void SetPrizeSpriteToLocation(PhantomPickemPrize pPrize, PhantomRect pRect,
			float fTime, bool bPicked)
		{
			PhantomSprite pPrizeSprite = _pAssetMap.GetCharacterPickemPrize(pPrize.iPrizeType, pPrize.iPrizeValue, bPicked);
			pPrizeSprite.SetMidPosition(pRect.Center());
			pPrizeSprite.QueueStartAnimation(fTime);
			// A fade with zero duration makes the sprite appear fully at fTime.
			pPrizeSprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);

			if (bPicked)
			{
				if (pPrize.iPrizeType == 1)
				{
					// For type 1, values below 10 play no voice line, exactly 10 plays the 10x
					// sample, and anything above 10 plays the 20x sample.
					if (pPrize.iPrizeValue >= 10)
					{
						if (pPrize.iPrizeValue == 10)
						{
							pPrizeSprite.QueuePlaySound(fTime, _pSample_10x);
						}
						else
						{
							pPrizeSprite.QueuePlaySound(fTime, _pSample_20x);
						}
					}
				}
				else if (pPrize.iPrizeType == 4)
				{
					pPrizeSprite.QueuePlaySound(fTime, _pSample_WildReel);
				}
				else
				{
					// Every prize type other than 1 and 4 falls through to the two-wild-reels
					// voice line.
					pPrizeSprite.QueuePlaySound(fTime, _pSample_TwoWildReels);
				}

				// The single particle sprite is moved to the winning button's centre and replays
				// its animation there.
				_pSprite_NumberParticle.SetMidPosition(pRect.Center());
				_pSprite_NumberParticle.QueueStartAnimation(fTime);
			}

			_pSpriteList_Prizes.Add(pPrizeSprite);
		}

		#endregion Private Class Methods
	}
}
