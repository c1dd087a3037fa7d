/*
 * Runs the presentation of a pick-a-card bonus that leads into a wheel spin and a credit count-up.
 * The constructor loads every sprite, button and sample and builds a twelve-wedge wheel.
 * InitializePrizeList must run before any click, because the card flips and the wheel read the
 * prize list and the picked prize it stores. PerformIntroAnimation and PerformClick queue timed
 * fades and animations and return how long they take; PerformClick also moves the state to spin.
 * Update then polls the timer sprite and, once its queued actions finish, spins the wheel and
 * schedules the tally. With insta-spins enabled, most animation and sound is skipped and zero or
 * minimal durations are returned.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	using System;
	using UnityEngine;
	
	public class MonopolyPTFourCornerPickemMediaController : IMonopolyPickemMediaController
	{
		/// <summary>
		/// Indices into the per-card arrays; _BUTTON_ONE is the card reported as clicked whenever
		/// insta-spins are on.
		/// </summary>
		private const int  _BUTTON_ONE = 0;
		private const int  _BUTTON_TWO = 1;
		private const int  _BUTTON_THREE = 2;
		private const int  _BUTTON_FOUR = 3;
		private const int  _BUTTON_FIVE = 4;
		
		/// <summary>
		/// Sizes every per-card array and the loops in CreateBonus, PerformIntroAnimation and
		/// SetPrizeForPickedButton.
		/// </summary>
		private const int  _BUTTON_COUNT = 5;
		
		/// <summary>
		/// State is _STATE_NONE until a click, _STATE_SPIN_WHEEL after PerformClick, and
		/// _STATE_DISPLAY_TALLY once Update has scheduled the spin and tally; keep-picking
		/// reminders play only while it is _STATE_NONE.
		/// </summary>
		private const int  _STATE_NONE = 0;
		private const int  _STATE_SPIN_WHEEL = 1;
		private const int  _STATE_WHEEL_SPINNING = 2;
		private const int  _STATE_DISPLAY_TALLY = 3;
		private const int  _STATE_WAIT_FOR_PICK = 4;
		
		/// <summary>
		/// Times are in milliseconds; _PRIZE_DISPLAY_PAUSE_DURATION also serves as the 1000 factor
		/// that turns an animation's end frame and frame rate into milliseconds.
		/// </summary>
		private const float  _PICK_INFO_FADE_DURATION        = 250.0f;
		private const float  _PAUSE_UNTIL_PICKABLE           = 2000.0f;
		private const float  _PRIZE_DISPLAY_PAUSE_DURATION   = 1000.0f;
		private const float  _WHEEL_SPIN_DURATION            = 13000.0f;
		private const float  _TALLY_DURATION                 = 3000.0f;		
		
		
		private const float  _WHEEL_MAX_ACCELERATION         = 2.0f;
		private const float  _WHEEL_ACCELERATION_ADDITIVE    = 0.01f;
		private const float  _WHEEL_ACCELERATION_SUBTRACTIVE = 0.007f;
		
		
		/// <summary>
		/// Counts the win up over time; Update advances it each frame and SkipPayout pays out
		/// whatever is left at once.
		/// </summary>
		private CreditAccumulator  _pCreditAccumulator;
	
		/// <summary>
		/// Used only as a timer: dummy actions queued on it gate the wheel spin in Update, which
		/// waits for ActionsComplete.
		/// </summary>
		private PhantomSprite _pSprite_Timer;
		/// <summary>
		/// Holds sounds queued to play or stop at absolute times; SkipPayout clears its queue to
		/// cancel them.
		/// </summary>
		private PhantomSprite _pSprite_SoundController;
		
		private int    _iBonusID;
		private int    _iState;
		private bool   _bInstsSpinsEnabled;
		
		/// <summary>
		/// Set only by PerformTally outside insta mode; otherwise it stays 0.
		/// </summary>
		private float  _fBonusEndTime;
		
		/// <summary>
		/// Scales the count-up duration and chooses a formatting flag for the total-won text.
		/// </summary>
		private long _iBetPerLine;
		private long  _totalWinnings;
		
		private MonopolyPartyTrainMathModel         _mathModel;
		private MonopolyPartyTrainAssetMap          _pAssetMap;
		private MonopolyButton[]               _pButtonArray;
		/// <summary>
		/// The first GetNext result becomes the picked prize; later GetNext calls feed the grey
		/// cards, and SpinWheel resets the list and takes its first entry as the win.
		/// </summary>
		private PhantomPickemPrizeList         _pPickemPrizeList;
		private PhantomPickemPrize             _pPrize_Picked;
		private MonopolyPartyTrainCelebrations      _pSlotCelebrations;
		private HydraWheel                     _pWheel;
		
		/// <summary>
		/// Time the count-up begins; SkipPayout does nothing before this moment.
		/// </summary>
		private float                          _fBangupBeginTime;

		
		/// <summary>
		/// Created after CreateBonus; Update reschedules a random reminder on it whenever its queue
		/// empties while no card has been picked.
		/// </summary>
		private PhantomSprite  _pSprite_KeepPickingTimer;
		
		private PhantomSprite  _pSprite_AECompMaster;
		
		private PhantomSprite  _pSprite_PickTitle;
		private PhantomSprite  _pSprite_PickMessage;
		
		
		private PhantomSprite  _pSprite_Wheel;
		private PhantomSprite  _pSprite_TallyCenter;
		private PhantomSprite  _pSprite_WheelTab;
		private PhantomSprite  _pSprite_MultiGlow;
		private PhantomSprite  _pSprite_MultiplierFont;
		private PhantomSprite  _pSprite_TotalWonFont;
		
		private PhantomSprite[]  _pSprite_CardGlowBackground;
		private PhantomSprite[]  _pSprite_PickIcon;
		private PhantomSprite[]  _pSprite_CardFlipColored;
		private PhantomSprite[]  _pSprite_CardFlipGrey;
		private PhantomSprite[]  _pSprite_PrizeText_Colored;
		private PhantomSprite[]  _pSprite_PrizeText_Grey;
		private PhantomSprite[]  _pSprite_PickCard;
		
		private PhantomSample   _pSample_Countup;
		private PhantomSample   _pSample_Stinger;
		private PhantomSample   _pSample_CreditPick;
		private PhantomSample   _pSample_MusicLoop;
		private PhantomSample   _pSample_MusicEnd;
		private PhantomSample[] _pSampleArray_RandomVoiceOvers;
		private PhantomSample[] _pSampleArray_KeepPicking;
		private PhantomSample   _pSample_PickACardForAMulti;

		

		/// <summary>
		/// The fields assigned before CreateBonus are read inside it: the asset map, the bonus ID
		/// and the insta flag.
		/// </summary>
		public MonopolyPTFourCornerPickemMediaController(  MonopolyPartyTrainAssetMap assetMap,
															   MonopolyPartyTrainCelebrations pSlotCeleb,
															   MonopolyPartyTrainMathModel mathModel,
															   int iBonusID,
															   bool bInstaSpinning)
		{
			_pAssetMap = assetMap;
			_pSlotCelebrations    = pSlotCeleb;
			_mathModel            = mathModel;
			_iBonusID             = iBonusID;
			_iState               = _STATE_NONE;
			_bInstsSpinsEnabled   = bInstaSpinning;
			
			CreateBonus();
			
			_pSprite_KeepPickingTimer = new PhantomSprite();
		}
		
		/// <summary>
		/// Starts the looping music right away unless insta-spins are on.
		/// </summary>
		public void InitializePrizeList(PhantomPickemPrizeList pickPrizeList, long iBetPerLine)
		{
			_iBetPerLine = iBetPerLine;
			
			_pPrize_Picked = pickPrizeList.GetNext();
			_pPickemPrizeList = pickPrizeList;
			
			if(!_bInstsSpinsEnabled)
			{
				_pSprite_SoundController.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), _pSample_MusicLoop, true);
			}
		}
		
		/// <summary>
		/// Returns the time the intro takes; for any fTime it returns 250, the single fade
		/// duration.
		/// </summary>
		public float PerformIntroAnimation(float fTime)
		{
			if( _bInstsSpinsEnabled )
				return 0;
			float fStartTime = fTime;
			
			AnimatingAEComposition pComp = _pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition;
			
			_pSample_PickACardForAMulti.Play();
			
			// Each card's glow composition gets the pick icon on layer 2, and that glow sprite
			// then replaces layer z of the master composition; the zero-length icon fade makes the
			// icon fully visible immediately.
			for(int z = 0; z < _BUTTON_COUNT; z++) //Setup replacement sprites for the first layer of the cards
			{
				_pSprite_PickIcon[z].QueueFade(fTime, 0.0f, 1.0f, 0);
				
				(_pSprite_CardGlowBackground[z].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PickIcon[z]);
				_pSprite_CardGlowBackground[z].QueueStartAnimation(fTime);
				pComp.ReplaceLayerWithPhantomSprite(z, _pSprite_CardGlowBackground[z]); 
			}
			
			_pSprite_PickTitle.QueueFade(fTime,   0.0f,1.0f,_PICK_INFO_FADE_DURATION);
			_pSprite_AECompMaster.QueueFade(fTime,0.0f,1.0f,_PICK_INFO_FADE_DURATION);
			_pSprite_PickMessage.QueueFade(fTime, 0.0f,1.0f,_PICK_INFO_FADE_DURATION); 
			fTime += _PICK_INFO_FADE_DURATION;
			
			return fTime - fStartTime;
		}
		
		public bool IsClickInsideButton(PhantomPoint pPoint)
		{
			return WasClickInsideButton(pPoint);
		}
		
		/// <summary>
		/// Returns the time it queues. For example, a card flip of 30 frames at 30 fps gives 1000,
		/// then 1000 of prize display and 500 before the timer's dummy action, 2500 in total;
		/// Update spins the wheel only after that dummy action completes.
		/// </summary>
		public float PerformClick( PhantomPoint pPoint_ClickPoint, float fTime )
		{
			float fStartTime = fTime;
			
			// This index is passed to SetPrizeForPickedButton, which flips that card coloured and
			// the rest grey.
			int iWhichButton = GetWhichButtonWasClicked(pPoint_ClickPoint);

			if(!_bInstsSpinsEnabled)
			{
				_pSprite_KeepPickingTimer.ClearActionsQueue();
	
				_pSprite_PickMessage.QueueFade(fTime, 1.0f, 0.0f,_PICK_INFO_FADE_DURATION); 
				fTime += SetPrizeForPickedButton(iWhichButton, fTime);
				
				// A prize value of 3 shows as "3x".
				_pSprite_MultiplierFont.SetText( string.Concat(_pPrize_Picked.iPrizeValue.ToString(),"x") );
				
				fTime += _PRIZE_DISPLAY_PAUSE_DURATION;
				
				_pSprite_PickTitle.QueueFade   (  fTime,    1.0f, 0.0f,_PICK_INFO_FADE_DURATION);
				_pSprite_AECompMaster.QueueFade(  fTime,    1.0f, 0.0f,_PICK_INFO_FADE_DURATION);  
				_pSprite_MultiplierFont.QueueFade(fTime,    0.0f, 1.0f,_PICK_INFO_FADE_DURATION); 
				_pSprite_Wheel.QueueFade(         fTime,    0.0f, 1.0f,_PICK_INFO_FADE_DURATION); 
				_pSprite_WheelTab.QueueFade(      fTime,    0.0f, 1.0f,_PICK_INFO_FADE_DURATION); 
				_pSprite_MultiGlow.QueueFade(     fTime,    0.0f, 1.0f,_PICK_INFO_FADE_DURATION); 
				_pSprite_TallyCenter.QueueFade(   fTime,    0.0f, 1.0f,_PICK_INFO_FADE_DURATION); 
				fTime += 500.0f;
				
				_pSprite_Timer.QueueDummyAction(fTime, 0);
			}	
			
			// Set in both modes, so Update starts the spin as soon as the timer's queued actions
			// are complete.
			_iState = _STATE_SPIN_WHEEL;
			
			_pSample_CreditPick.Play();
			

			// In quick-spin mode no animations are queued and a zero duration is returned.
			return _bInstsSpinsEnabled ? 0 : fTime - fStartTime;
		}

		public void ResetForNewPick()
		{
		}
		
		public void EnteringWaitForPick()
		{
		}
		
		/// <summary>
		/// Advances every animated object once per frame, then checks whether the spin should
		/// start.
		/// </summary>
		public void Update()
		{
			_pSprite_KeepPickingTimer.Update();
			
			if( _pSprite_KeepPickingTimer.ActionsComplete() && _iState == _STATE_NONE && !_bInstsSpinsEnabled)
			{
				// Random.Range with int bounds excludes the upper bound, so any entry of the array
				// can be chosen; the sound is queued 18000 ms ahead.
				_pSprite_KeepPickingTimer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 18000.0f, _pSampleArray_KeepPicking[ UnityEngine.Random.Range(0,_pSampleArray_KeepPicking.Length) ]);
			}
			
			_pCreditAccumulator.Update();
			_pSlotCelebrations.UpdateAccumulator();
			_pSprite_SoundController.Update();
			
			float  fTime = PhantomUtil.PhantomGetTimeMS();
			
			
			_pSprite_Timer.Update();
			
			_pSprite_AECompMaster.Update();
			
			_pSprite_PickTitle.Update();
			_pSprite_PickMessage.Update();
			
			_pSprite_TallyCenter.Update();
			_pSprite_WheelTab.Update();
			_pSprite_MultiGlow.Update();
			_pSprite_MultiplierFont.Update();
			_pSprite_TotalWonFont.Update();
			
			_pWheel.Update();
			
			// Runs once, because the state leaves _STATE_SPIN_WHEEL right away; the tally is
			// scheduled to start after the full spin duration, or at once in insta mode.
			if ( _iState == _STATE_SPIN_WHEEL &&  _pSprite_Timer.ActionsComplete()  )
			{
				SpinWheel(fTime); 
				if(!_bInstsSpinsEnabled)
					fTime += _WHEEL_SPIN_DURATION;
				PerformTally(fTime);
				
				_iState = _STATE_DISPLAY_TALLY;
			}	
		}
		
		/// <summary>
		/// Draws the card composite first, then the titles, the wheel and the tally overlays in
		/// this order; the wheel sprite is drawn through _pWheel, which holds it as its control
		/// sprite.
		/// </summary>
		public void Draw()
		{
			//MAIN COMPOSITE
			_pSprite_AECompMaster.Draw();
			
			_pSprite_PickTitle.Draw();
			_pSprite_PickMessage.Draw();
			
			_pWheel.Draw();
			_pSprite_TallyCenter.Draw();
			_pSprite_WheelTab.Draw();
			_pSprite_MultiGlow.Draw();
			_pSprite_MultiplierFont.Draw();
			_pSprite_TotalWonFont.Draw();
		}
		
		/// <summary>
		/// The master composite fades from its current level because PerformClick may already have
		/// faded it out; the other sprites are assumed fully visible.
		/// </summary>
		public void EndBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
				
			_pSprite_KeepPickingTimer.ClearActionsQueue();

			if(!_bInstsSpinsEnabled)
			{
				_pSprite_AECompMaster .QueueFade(   fTime, _pSprite_AECompMaster.GetFadeLevel(),  0.0f, _PICK_INFO_FADE_DURATION	);
				_pSprite_Wheel        .QueueFade(   fTime, 1.0f,  0.0f, _PICK_INFO_FADE_DURATION	);
				_pSprite_TallyCenter  .QueueFade(   fTime, 1.0f,  0.0f, _PICK_INFO_FADE_DURATION	);
				_pSprite_WheelTab     .QueueFade(   fTime, 1.0f,  0.0f, _PICK_INFO_FADE_DURATION	);
				_pSprite_MultiGlow    .QueueFade(   fTime, 1.0f,  0.0f, _PICK_INFO_FADE_DURATION	);
				_pSprite_TotalWonFont.QueueFade(    fTime, 1.0f,  0.0f, _PICK_INFO_FADE_DURATION	);
				_pSprite_MultiplierFont.QueueFade(  fTime, 1.0f,  0.0f, _PICK_INFO_FADE_DURATION	);
			}	
		}
		
		/// <summary>
		/// Stays 0 in insta mode or before the tally is scheduled.
		/// </summary>
		public float GetBonusEndTime()
		{
			return _fBonusEndTime;
		}
		
		/// <summary>
		/// Example with an arrow animation of 15 frames at 30 fps (500 ms) and start T: at T+3000
		/// the spin sound stops and the end sound plays; the arrows restart at T+3000, 3500, 4000
		/// and 4500; a pause of 2000-1500=500 brings the total-won fade to T+5000; a 1500 count-up
		/// adds 2500, giving T+7500; a final 3000 sets the end time to T+10500.
		/// </summary>
		private float PerformTally(float fTime)
		{
			float fStartTime = fTime;
			
			AnimatingAEComposition pArrowsComp = _pSprite_WheelTab.GetAnimatingTileMap() as AnimatingAEComposition;
			float fArrowDuration =  pArrowsComp.GetEndFrame() * _PRIZE_DISPLAY_PAUSE_DURATION / pArrowsComp.GetFrameRate();
			
			if(!_bInstsSpinsEnabled)
			{
				fTime += _TALLY_DURATION;
	
				_pSprite_SoundController.QueueStopSound(fTime, _pAssetMap.GetWheelSpinSample());
				_pSprite_SoundController.QueuePlaySound(fTime, _pAssetMap.GetWheelSpinEndSample());
				
				_pSprite_WheelTab.QueueStartAnimation(fTime);
				fTime += fArrowDuration;
				_pSprite_WheelTab.QueueStartAnimation(fTime);
				fTime += fArrowDuration;
				_pSprite_WheelTab.QueueStartAnimation(fTime);
				fTime += fArrowDuration;
				_pSprite_WheelTab.QueueStartAnimation(fTime);
				
				// Clamped at zero, so the pause disappears when three arrow plays already exceed
				// 2000 ms.
				fTime += ((_PAUSE_UNTIL_PICKABLE - (fArrowDuration * 3)) > 0) ? _PAUSE_UNTIL_PICKABLE - (fArrowDuration * 3) : 0;
				
				_pSprite_TotalWonFont.QueueFade(fTime, 0.0f, 1.0f,_PICK_INFO_FADE_DURATION);
				fTime += StartAccumulator(fTime);
				fTime += _TALLY_DURATION;				
				
				_fBonusEndTime = fTime;
			}
			return fTime - fStartTime;
		}
		
		/// <summary>
		/// The displayed win and the wheel stop come from separate sources: the prize list gives
		/// the amount, the math model gives the wedge.
		/// </summary>
		private void SpinWheel(float fTime)
		{
			_pPickemPrizeList.Reset();

			int   iWedgeID = 0;
			PhantomPickemPrize pRandomPrize     = _pPickemPrizeList.GetNext();
			long iPrize                        = pRandomPrize.iPrizeValue;
			
			_totalWinnings                     = iPrize;
			
			if(!_bInstsSpinsEnabled)
			{
				// The third argument is true only when the bet per line is at least 100.
				_pSprite_TotalWonFont.SetText( HydraUtil.GetMoneyStringFromPennies(iPrize, true, (_iBetPerLine >= 100), false, 1) );
			}	
			iWedgeID = _mathModel.GetNextWheelStop();
			// Insta mode uses its own set of control values; SpinToWedgeID is called the same way
			// in both modes.
			if(_bInstsSpinsEnabled)
			{
				_pWheel.SetControlVariables(1,  1,    1,    1080);
			}else
			{
				_pWheel.SetControlVariables(_PRIZE_DISPLAY_PAUSE_DURATION,  10000,    _PAUSE_UNTIL_PICKABLE,    160);
			}
			
			_pWheel.SpinToWedgeID(iWedgeID, true);
			
			
			if(!_bInstsSpinsEnabled)
			{
				//Play sound after prize display
				_pSprite_SoundController.QueuePlaySound(fTime, _pAssetMap.GetWheelSpinSample(), false);
				// Range(0,2) returns only 0 or 1, so only the first two voice-overs can play.
				_pSprite_SoundController.QueuePlaySound(fTime, _pSampleArray_RandomVoiceOvers[UnityEngine.Random.Range(0,2)]);
				fTime += _WHEEL_SPIN_DURATION;
			}
		}
		
		/// <summary>
		/// The picked card gets the coloured flip, with its prize text on layer 3 and the icon on
		/// layer 2; every other card gets the grey flip with text from GetNextUnpickedPrize. All
		/// the flips start together, and only the coloured card's length is returned, for example
		/// 24 frames at 24 fps gives 1000.
		/// </summary>
		private float SetPrizeForPickedButton(int iPickedButton, float fTime)
		{
			if(_bInstsSpinsEnabled)
				return 0;
			float fFrameRate = 0;
			int   iEndFrame  = 0;
			
			for(int z = 0; z < _BUTTON_COUNT; z++)
			{
				if(z == iPickedButton)
				{
					SetFontSprite(z, _pPrize_Picked, true);
					(_pSprite_CardFlipColored[z].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(3,_pSprite_PrizeText_Colored[z]);
					(_pSprite_CardFlipColored[z].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2,_pSprite_PickIcon[z]);
					(_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(z,_pSprite_CardFlipColored[z]);
					_pSprite_CardFlipColored[z].QueueStartAnimation(fTime);
				}else
				{
					SetFontSprite(z, GetNextUnpickedPrize(), false);
					(_pSprite_CardFlipGrey[z].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2,_pSprite_PrizeText_Grey[z]);
					(_pSprite_AECompMaster.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(z,_pSprite_CardFlipGrey[z]);
					_pSprite_CardFlipGrey[z].QueueStartAnimation(fTime);
				}
			}
			
			fFrameRate = _pSprite_CardFlipColored[iPickedButton].GetAnimatingTileMap().GetFrameRate();
			iEndFrame  = _pSprite_CardFlipColored[iPickedButton].GetAnimatingTileMap().GetEndFrame();
			
			return (_PRIZE_DISPLAY_PAUSE_DURATION * iEndFrame)/fFrameRate;
		}
		
		/// <summary>
		/// Sets the text and forces full opacity on the coloured or grey text sprite of that card.
		/// </summary>
		private void SetFontSprite(int iSide, PhantomPickemPrize pPrize, bool bWinningPick)
		{
			if(bWinningPick)
			{
				_pSprite_PrizeText_Colored[iSide].SetText(GetPrizeTextForPrize(pPrize));
				_pSprite_PrizeText_Colored[iSide].SetFadeLevel(1.0f);
			}else
			{
				_pSprite_PrizeText_Grey[iSide].SetText(GetPrizeTextForPrize(pPrize));
				_pSprite_PrizeText_Grey[iSide].SetFadeLevel(1.0f);
			}			
		}
		
		/// <summary>
		/// A value of 5 becomes "5x".
		/// </summary>
		private string GetPrizeTextForPrize(PhantomPickemPrize pPrize)
		{
			string sPrizeText   = string.Empty;

			sPrizeText = string.Concat(pPrize.iPrizeValue.ToString(),"x");

			return sPrizeText;
		}
		
		/// <summary>
		/// Compares by reference and skips the picked prize at most once, so the grey cards show
		/// the other prizes in list order.
		/// </summary>
		private PhantomPickemPrize GetNextUnpickedPrize()
		{
			PhantomPickemPrize pPrize =  _pPickemPrizeList.GetNext();
			
			if((object)pPrize == (object)_pPrize_Picked)
				pPrize =  _pPickemPrizeList.GetNext();
			
			return pPrize;
		}
		
		/// <summary>
		/// The credit accumulator and the celebration accumulator receive the same amount, duration
		/// and start (fTime+1000) so they count in step. Returns the duration plus 1000; at that
		/// point the count-up sound and the music loop stop and the stinger and end music play.
		/// </summary>
		private float StartAccumulator(float fTime)
		{
			if(_bInstsSpinsEnabled)
				return 0;
			float fStartTime = fTime;
			float fDuration  = GetDurationForCountup(_totalWinnings);

			_pCreditAccumulator.Add(_totalWinnings,  fDuration,  fTime + _PRIZE_DISPLAY_PAUSE_DURATION );
			_pSlotCelebrations.AddToAccumulator(_totalWinnings,  fDuration,  fTime + _PRIZE_DISPLAY_PAUSE_DURATION );
			
			_pSprite_Timer.QueueDummyAction(fTime, _PRIZE_DISPLAY_PAUSE_DURATION);
			_pSprite_SoundController.QueuePlaySound(fTime + _PRIZE_DISPLAY_PAUSE_DURATION, _pSample_Countup, true);
			_fBangupBeginTime = fTime+_PRIZE_DISPLAY_PAUSE_DURATION;
			
			fTime += fDuration + _PRIZE_DISPLAY_PAUSE_DURATION;

			_pSprite_SoundController.QueueStopSound(fTime, _pSample_Countup);
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_Stinger);
			_pSprite_SoundController.QueueStopSound(fTime, _pSample_MusicLoop);
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_MusicEnd);

			return fTime - fStartTime;
		}
		
		/// <summary>
		/// The win is divided by twenty times the bet per line, and the ratio picks a band: below 1
		/// gives 750, [1,3) 1500, [3,7) 3000, [7,15) 4500, else 8000. For example, bet 5 and win
		/// 400 give 4, so 3000. A zero bet makes the ratio infinite, or NaN for a zero win, and
		/// both land in the 8000 branch.
		/// </summary>
		private float GetDurationForCountup(float winRatio)
		{
			if(_bInstsSpinsEnabled)
				return 5.0f;
			float fDuration = 0.0f;
			winRatio /= (_iBetPerLine * 20);
			if (winRatio < 1f)
			{
				fDuration = 750.0f;
			}
			else if (winRatio >= 1f && winRatio < 3f)
			{
				fDuration = 1500.0f;
			}
			else if (winRatio >= 3f && winRatio < 7f)
			{
				fDuration = _TALLY_DURATION;
			}
			else if (winRatio >= 7f && winRatio < 15f)
			{
				fDuration = 4500.0f;
			}
			else 
			{
				fDuration = 8000f;
			}
	
			return fDuration;
		}
		
		/// <summary>
		/// Returns the first button whose rectangle holds the point, or -1 if none does.
		/// </summary>
		private int GetWhichButtonWasClicked(PhantomPoint pPoint)
		{
			if(_bInstsSpinsEnabled)
				return _BUTTON_ONE;
			int iRV = -1;
			
			for(int z = 0; z < _pButtonArray.Length; z++)
			{
				if(_pButtonArray[z].ClickIsInsideButton(pPoint))
				{
					iRV = z;
					break;
				}
			}
			
			return iRV;
		}
		
		/// <summary>
		/// Stops at the first hit through both the loop condition and the break.
		/// </summary>
		private bool WasClickInsideButton(PhantomPoint pPoint)
		{
			bool bRV = false;
			
			for(int z = 0; !bRV && z < _pButtonArray.Length; z++)
			{
				if(_pButtonArray[z].ClickIsInsideButton(pPoint))
				{
					bRV = true;
					break;
				}
			}
			
			return bRV;
		}
		
		/// <summary>
		/// Builds one button and one set of card sprites per card from the asset map, then the
		/// wheel, which takes the wheel sprite as its control sprite.
		/// </summary>
		private void CreateBonus()
		{
			_pSprite_SoundController = new PhantomSprite();
			_pSprite_Timer = new PhantomSprite();
			
			//Setup Instant Accumulator
		    _pCreditAccumulator = new CreditAccumulator( new PhantomSprite());
			
			
			//***********   LOAD SPRITES   ***********//
			_pSprite_AECompMaster = _pAssetMap.GetFivePickemAEComp();
			
			_pSprite_PickTitle  = _pAssetMap.GetFourCornersPickTitle(_iBonusID);
			_pSprite_PickMessage= _pAssetMap.GetFourCornersPickMessage();
			
			_pSprite_Wheel          = _pAssetMap.GetFourCornersWheel();
			_pSprite_TallyCenter    = _pAssetMap.GetFourCornersTally();
			_pSprite_WheelTab       = _pAssetMap.GetFourCornersWheelTab();
			_pSprite_MultiGlow      = _pAssetMap.GetMultiGlow();
			_pSprite_MultiplierFont = _pAssetMap.GetFourCornersTallyFontPartOne();
			_pSprite_TotalWonFont   = _pAssetMap.GetFourCornersTallyFontPartTwo();
			
			
			
			_pButtonArray                 = new MonopolyButton[_BUTTON_COUNT];
			
			
			_pSprite_CardGlowBackground   = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PickIcon             = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipColored      = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipGrey         = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Colored    = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Grey       = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PickCard             = new PhantomSprite[_BUTTON_COUNT];
			
			
			for(int z = 0; z < _BUTTON_COUNT; z++)
			{
				_pButtonArray[z]     = new MonopolyButton( _pAssetMap.GetFourCornersButtonRect(z) );
				
				_pSprite_CardGlowBackground[z]          = _pAssetMap.GetCardPickGlowSprite();
				_pSprite_PickIcon[z]                    = _pAssetMap.GetFourCornersPickIcon(_iBonusID);
				
				_pSprite_CardFlipColored[z]     = _pAssetMap.GetCardPickColored();
				_pSprite_CardFlipGrey[z]        = _pAssetMap.GetCardPickGrey();
				
				_pSprite_PrizeText_Colored[z]   = _pAssetMap.GetMultiFontColored(true);
				_pSprite_PrizeText_Grey[z]      = _pAssetMap.GetMultiFontGrey(true);
				_pSprite_PickCard[z]			= _pAssetMap.GetPickCard();
			}
			
			
			_pSample_CreditPick            = _pAssetMap.GetMoveFeaturePickemMusics(0);
			_pSample_MusicLoop             = _pAssetMap.GetMoveFeaturePickemMusics(3);
			_pSample_MusicEnd              = _pAssetMap.GetMoveFeaturePickemMusics(2);
			_pSample_Countup               = _pAssetMap.GetNonFSBonusBangupSound();
			_pSample_Stinger               = _pAssetMap.GetNonFSBonusStingerSound();
			_pSampleArray_RandomVoiceOvers = _pAssetMap.GetWheelSpinVoiceOvers();
			_pSampleArray_KeepPicking      = _pAssetMap.GetKeepPickingSamples();
			_pSample_PickACardForAMulti    = _pAssetMap.GetPickACardForAMulti();
			
			_pWheel = new HydraWheel();
			_pWheel.AttachControlSprite(_pSprite_Wheel);
			_pWheel.SetInstaSpinsEnabled(_bInstsSpinsEnabled);
			
			// Twelve wedges sit 30 degrees apart, each spanning plus or minus 15 degrees. Wedge 0
			// has ID 0 and wedge z>0 has ID 12-z, so IDs run 0, 11, 10 and on down to 1 as the
			// angle grows; for example z=1 covers 15 to 45 with ID 11.
			float fWedgeWidth = 15;
			float fWedgeAngle = 0;
			
			int iWedgeCount = 12;
			
			for(int z = 0; z < iWedgeCount; z++)
			{
				if(z == 0)
				{
					_pWheel.AddWedge(new HydraWheelWedge(fWedgeAngle - fWedgeWidth, fWedgeAngle + fWedgeWidth,  z , 0) );			
				}else
				{
					_pWheel.AddWedge(new HydraWheelWedge(fWedgeAngle - fWedgeWidth, fWedgeAngle + fWedgeWidth,  iWedgeCount - z , 0));
				}
				fWedgeAngle += 30;
			}
		}
		
		/// <summary>
		/// Returns -1 and does nothing before the count-up start. Otherwise it drops every queued
		/// sound, awards the remaining credits at once, swaps a running count-up sound for the
		/// stinger, makes sure the end music plays, and returns that sample's length.
		/// </summary>
		public float SkipPayout()
		{
			if(PhantomUtil.PhantomGetTimeMS() >= _fBangupBeginTime)
			{
				_pSprite_SoundController.ClearActionsQueue();
				
				_pCreditAccumulator.AwardRemainingCredits();
				_pSlotCelebrations.AwardRemainingCredits();
				_pSample_MusicLoop.Stop();
				
				if(_pSample_Countup.IsPlaying())
				{
					_pSample_Countup.Stop();
					_pSample_Stinger.Play();
				}
				if(!_pSample_MusicEnd.IsPlaying())
				{
					_pSample_MusicEnd.Play();
				}
				return _pSample_MusicEnd.GetSampleLength();
			}
			else
			{
				return -1;
			}
		 }
	}
}
