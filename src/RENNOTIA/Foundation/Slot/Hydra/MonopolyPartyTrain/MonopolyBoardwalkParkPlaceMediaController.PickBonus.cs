/*
 * Runs a four-card pick bonus whose prize is fixed before any click. The first prize-list entry is
 * the winning pick; the intro shuffles its value among other values inside one intro composition.
 * A click flips the chosen card to show that prize while the other cards flip grey with the
 * remaining prizes. The methods expect to be called in this order: construction,
 * InitializePrizeList, PerformIntroAnimation, EnteringWaitForPick, then PerformClick, with Update
 * and Draw driven each frame. Timed methods queue actions at millisecond times and return how long
 * their sequence lasts; with insta spins enabled most of them skip their visuals and return zero.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public partial class MonopolyBoardwalkParkPlaceMediaController : IMonopolyPickemMediaController
	{
		/// <summary>
		/// All sprites, buttons and sounds are built here, so the asset map must already be usable;
		/// the prize list arrives later through InitializePrizeList.
		/// </summary>
		public MonopolyBoardwalkParkPlaceMediaController(MonopolyPartyTrainAssetMap assetMap, MonopolyPartyTrainCelebrations pSlotCeleb, int iBonusID, bool bInstaSpinning)
		{
			_pAssetMap = assetMap;
			_pSlotCelebrations = pSlotCeleb;
			_iBonusID = iBonusID;
			_bInstaSpinsEnabled = bInstaSpinning;
			CreateBonus();
		}

		public void InitializePrizeList(PhantomPickemPrizeList pickPrizeList, long iBetPerLine)
		{
			_pPickemPrizeList = pickPrizeList;
			_iBetPerLine = iBetPerLine;
			_pSprite_AECompMaster = _pAssetMap.GetFivePickemAEComp();
			// The first entry becomes the winning prize before the player picks, so which card is
			// clicked only decides where it is shown.
			_pPrize_Picked = _pPickemPrizeList.GetNext();
		}
		
		/// <summary>
		/// Queues fades, the intro animation and sounds from fTime and returns the total length in
		/// milliseconds. For example, an end frame of 60 at 30 frames per second gives 250 + 2000 +
		/// 250 = 2500.
		/// </summary>
		public float PerformIntroAnimation(float fTime)
		{
			if(_bInstaSpinsEnabled) return 0.0f;
			
			float startTime = fTime;
			AttachPrizesForIntroShuffle();
			_pSprite_AECompMaster.SetFadeLevel(0.0f);
			SwapIntroAnimPickCard();
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_MusicLoop, true);
			_pSprite_PickTitle.QueueFade(fTime, 0.0f, 1.0f, _PICK_INFO_FADE_DURATION);
			_pSprite_IntroAnim.QueueFade(fTime, 0.0f, 1.0f, _PICK_INFO_FADE_DURATION);
			fTime += _PICK_INFO_FADE_DURATION;
			_pSprite_IntroAnim.QueueStartAnimation(fTime);
			// The shuffle sound starts 1250 ms after the intro animation begins.
			_pSprite_SoundController.QueuePlaySound(1.25f * _PRIZE_DISPLAY_PAUSE_DURATION + fTime, _pSample_CardShuffle, false);
			// Converts the frame count to milliseconds: end frame divided by frame rate, times
			// 1000.
			fTime += _pSprite_IntroAnim.GetAnimatingTileMap().GetEndFrame() * _PRIZE_DISPLAY_PAUSE_DURATION / _pSprite_IntroAnim.GetAnimatingTileMap().GetFrameRate();
			fTime += _PICK_INFO_FADE_DURATION;
			
			return (fTime - startTime);
		}
		
		public bool IsClickInsideButton(PhantomPoint pPoint)
		{
			return WasClickInsideButton(pPoint);
		}
		
		public float PerformClick(PhantomPoint pPoint_ClickPoint, float fTime)
		{
			float startTime = fTime;
			// The index must be 0 to 3; it is -1 when no button contains the point, so the point
			// should first pass IsClickInsideButton. The index is looked up before the insta-spin
			// check, which makes it always 0 in that mode.
			int buttonClicked = GetWhichButtonWasClicked(pPoint_ClickPoint);
			
			if (_bInstaSpinsEnabled) return 0.0f;
			
			FadePickMessage(false, fTime);
			_pSprite_PickMessage.QueueFade(fTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);
			fTime += SetPrizeForPickedButton(buttonClicked, fTime);
			
			_pSample_CreditPick.Play();
			return (fTime - startTime);
		}
		
		public void ResetForNewPick()
		{
			
		}
		
		public void Update()
		{
			_pSlotCelebrations.UpdateAccumulator();
			_pSprite_SoundController.Update();
			_pSprite_IntroAnim.Update();
			_pSprite_PickTitle.Update();
			_pSprite_PickMessage.Update();		
		}
		
		/// <summary>
		/// Sprites are drawn in this order each frame: intro, title, then message.
		/// </summary>
		public void Draw()
		{
			_pSprite_IntroAnim.Draw();
			_pSprite_PickTitle.Draw();
			_pSprite_PickMessage.Draw();		
		}
		
		public void EndBonus()
		{
			// The fade-out starts at the current clock time, not at a time passed in by the
			// caller.
			float startTime = PhantomUtil.PhantomGetTimeMS();
			
			if(!_bInstaSpinsEnabled){
				_pSprite_PickTitle.QueueFade(startTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);
				_pSprite_PickMessage.QueueFade(startTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);
				_pSprite_IntroAnim.QueueFade(startTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION);
			}
		}
		
		/// <summary>
		/// Stays at its default of zero until StartAccumulator runs after a pick.
		/// </summary>
		public float GetBonusEndTime()
		{
			return _fBonusEndTime;
		}
        
        #region Helper Functions
		/// <summary>
		/// Puts a prize value on every card for the shuffle animation. Three values come from the
		/// list and the fourth is the winning prize, so the winner appears on one card in a random
		/// place.
		/// </summary>
		private void AttachPrizesForIntroShuffle()
		{
			PhantomArrayList<long> valueArray = new PhantomArrayList<long>();
			
			AnimatingAEComposition introComp = _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;
			introComp.SetCurrentFrame(0);
			
			for(int i = 0; i < (_pSprite_PrizeText_Colored.Length - 1); i++)
			{
				valueArray.Add(_pPickemPrizeList.GetNext().iPrizeValue);
			}
			
			valueArray.Add(_pPrize_Picked.iPrizeValue);
			
			// The list is shuffled ten times before the values are assigned to cards.
			for(int i = 0; i < 10; i++){
				valueArray.Shuffle();
			}
			
			
			for(int i = 0; i < _pSprite_PrizeText_Colored.Length; i++){
				// A value of -1 shows the award-all graphic instead of a money amount.
				if(valueArray.At(i) == -1){
					_pSprite_PrizeText_Colored[i] = _pAssetMap.GetAwardAllPrize(true);
				}
				else{
					_pSprite_PrizeText_Colored[i] = _pAssetMap.GetMultiFontColored(true);
					_pSprite_PrizeText_Colored[i].SetText(GetPrizeTextForPrizeValue(valueArray.At(i)));
				}
				_pSprite_PrizeText_Colored[i].SetFadeLevel(1.0f);
				
				// Card i owns three intro layers: 3i for the card, 3i+1 for the prize text and
				// 3i+2 for the icon.
				introComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForCreditsIndex(i), _pSprite_PrizeText_Colored[i]);
				introComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(i), _pSprite_PickIcon[i]);
			}
			
			// Leaves the list cursor after its first two entries, so later GetNextUnpickedPrize
			// calls start from the third entry.
			_pPickemPrizeList.Reset();
			_pPickemPrizeList.GetNext();
			_pPickemPrizeList.GetNext();
		}
		
		/// <summary>
		/// Builds each card's flip animation and puts it into the intro composition. Returns the
		/// picked card's flip length in milliseconds, and starts the payout when that flip ends.
		/// </summary>
		private float SetPrizeForPickedButton(int iPickedButton, float fTime)
		{
			if (_bInstaSpinsEnabled) return 0.0f;
			
			float frameRate = 0.0f;
			int endFrame = 0;
			RemovePickIcons();
			
			for(int i = 0; i < _BUTTON_COUNT; i++){
				// Each flip goes into the icon layer of the mirrored index 3 - i, so button 0
				// lands in layer 11 and button 3 lands in layer 2.
				if(i == iPickedButton){
					SetFontSprite(i, _pPrize_Picked, true);
					(_pSprite_CardFlipColored[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(3, _pSprite_PrizeText_Colored[i]);
					(_pSprite_CardFlipColored[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PickIcon[i]);
					(_pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(3 - i), _pSprite_CardFlipColored[i]);
					_pSprite_CardFlipColored[i].QueueStartAnimation(fTime);
				}
				else{
					// Unpicked cards take the next list entries in order, skipping the winning
					// prize object.
					SetFontSprite(i, GetNextUnpickedPrize(), false);
					(_pSprite_CardFlipGrey[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PrizeText_Grey[i]);
					(_pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(3 - i), _pSprite_CardFlipGrey[i]);
					_pSprite_CardFlipGrey[i].QueueStartAnimation(fTime);
				}
			}
			
			// Only the picked card's flip sets the timing; the grey flips are assumed to end no
			// later than it does.
			frameRate = _pSprite_CardFlipColored[iPickedButton].GetAnimatingTileMap().GetFrameRate();
			endFrame = _pSprite_CardFlipColored[iPickedButton].GetAnimatingTileMap().GetEndFrame();
			
			StartAccumulator(fTime + _PRIZE_DISPLAY_PAUSE_DURATION * endFrame / frameRate);
		
			return (_PRIZE_DISPLAY_PAUSE_DURATION * endFrame / frameRate);
		}
		
		/// <summary>
		/// A prize type of 2 shows the award-all graphic; any other type shows its value as money
		/// text. Colored sprites are used for the winning card and grey sprites for the others.
		/// </summary>
		private void SetFontSprite(int iSide, PhantomPickemPrize pPrize, bool bWinningPick)
		{
			if(bWinningPick)
			{
				if(pPrize.iPrizeType == 2){
					_pSprite_PrizeText_Colored[iSide] = _pAssetMap.GetAwardAllPrize(bWinningPick);
				}
				else{
					_pSprite_PrizeText_Colored[iSide] = _pAssetMap.GetMultiFontColored(true);
					_pSprite_PrizeText_Colored[iSide].SetText(GetPrizeTextForPrize(pPrize));
				}
				_pSprite_PrizeText_Colored[iSide].SetFadeLevel(1.0f);
			}
			else
			{
				if(pPrize.iPrizeType == 2){
					_pSprite_PrizeText_Grey[iSide] = _pAssetMap.GetAwardAllPrize(bWinningPick);
				}
				else{
					_pSprite_PrizeText_Grey[iSide] = _pAssetMap.GetMultiFontGrey(true);
					_pSprite_PrizeText_Grey[iSide].SetText(GetPrizeTextForPrize(pPrize));
				}
				_pSprite_PrizeText_Grey[iSide].SetFadeLevel(1.0f);
			}
		}
		
		private string GetPrizeTextForPrize(PhantomPickemPrize pPrize)
		{
			string creditString = string.Empty;
			creditString = GetPrizeTextForPrizeValue(pPrize.iPrizeValue);
			
			return creditString;
		}

		private string GetPrizeTextForPrizeValue(long lValue)
		{
			string creditString = string.Empty;
			// The third argument is true only when the bet per line is at least 100.
			creditString = HydraUtil.GetMoneyStringFromPennies(lValue, true, (_iBetPerLine >= 100), false, 1);
			
			return creditString;
		}

		private PhantomPickemPrize GetNextUnpickedPrize()
		{
			PhantomPickemPrize next = _pPickemPrizeList.GetNext();
			// Compared with ==, so only the winning prize object itself is skipped, and at most
			// once per call.
			if(next == _pPrize_Picked){
				next = _pPickemPrizeList.GetNext();
			}
			
			return next;
		}
		
		private void FadePickMessage(bool bFadeIn, float fTime)
		{
		}
		
		/// <summary>
		/// Maps cards 0 to 3 to layers 1, 4, 7 and 10 (3i+1). Any other index falls back to 2i+1.
		/// </summary>
		private int GetReplacementLayerForCreditsIndex(int iIndex)
		{
			int layerNumber = (iIndex * 2) + 1;
		
			switch(iIndex)
			{
				case 0:
				layerNumber = 1;
				break;
				
				case 1:
				layerNumber = 4;
				break;
				
				case 2:
				layerNumber = 7;
				break;
				
				case 3:
				layerNumber = 10;
				break;
			}
			
			return layerNumber;
		}
		
		/// <summary>
		/// Maps cards 0 to 3 to layers 2, 5, 8 and 11 (3i+2). Any other index falls back to 2i+1.
		/// </summary>
		private int GetReplacementLayerForPickIcon(int iIndex)
		{
			int layerNumber = (iIndex * 2) + 1;
		
			switch(iIndex)
			{
				case 0:
				layerNumber = 2;
				break;
				
				case 1:
				layerNumber = 5;
				break;
				
				case 2:
				layerNumber = 8;
				break;
				
				case 3:
				layerNumber = 11;
				break;
			}
			
			return layerNumber;
		}
		
		public void EnteringWaitForPick()
		{
			if(!_bInstaSpinsEnabled){
				AnimatingAEComposition pComp = _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;
				// Blanks layers 0, 3, 6 and 9, which are where SwapIntroAnimPickCard put the pick
				// cards.
				for(int i = 0; i < 4; ++i) {
					pComp.ReplaceLayerWithPhantomSprite(3 * i, new PhantomSprite());
				}
				
				SwapIntroAnimCardGlow();
				_pSprite_PickMessage.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, _PICK_INFO_FADE_DURATION);
			}
		}
		
		/// <summary>
		/// Places each pick card in its card layer, 3i.
		/// </summary>
		private void SwapIntroAnimPickCard()
		{
			if(!_bInstaSpinsEnabled){
				AnimatingAEComposition introComp = _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;
				for(int i = 0; i < _pSprite_PickCard.Length; ++i){
					introComp.ReplaceLayerWithPhantomSprite(i * 3, _pSprite_PickCard[i]);
				}
			}
		}
		
		/// <summary>
		/// Each glow background already holds that card's pick icon in its own layer 2, set in
		/// CreateBonus. It replaces the icon layer, the prize text layer is blanked, and the glow
		/// starts playing immediately.
		/// </summary>
		private void SwapIntroAnimCardGlow()
		{
			if(!_bInstaSpinsEnabled){
				AnimatingAEComposition introComp = _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;
				for(int i = 0; i < _pSprite_PickCard.Length; ++i){
					introComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(i), _pSprite_CardGlowBackground[i]);
					introComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForCreditsIndex(i), new PhantomSprite());
					_pSprite_CardGlowBackground[i].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				}
			}
		}
		
		/// <summary>
		/// Unlike its neighbours, this has no insta-spin check.
		/// </summary>
		private void RemovePickIcons()
		{
			AnimatingAEComposition introComp = _pSprite_IntroAnim.GetAnimatingTileMap() as AnimatingAEComposition;
			for(int i = 0; i < _pSprite_PickCard.Length; ++i){
				introComp.ReplaceLayerWithPhantomSprite(GetReplacementLayerForPickIcon(i), new PhantomSprite());
			}
		}
		
		private bool WasClickInsideButton(PhantomPoint pPoint)
		{
			bool bReturn = false;
			// Stops at the first button that contains the point.
			for(int i = 0; bReturn == false && i < _pButtonArray.Length; i++)
			{
				if(_pButtonArray[i].ClickIsInsideButton(pPoint))
				{
					bReturn = true;
				}
			}
			return bReturn;
		}
		
		private int GetWhichButtonWasClicked(PhantomPoint pPoint)
		{
			int iReturn = -1;
			
			// In insta-spin mode the point is ignored and the first button is always used.
			if (_bInstaSpinsEnabled) return _BUTTON_ONE;
			
			for(int i = 0; i < _pButtonArray.Length; i++)
			{
				if(_pButtonArray[i].ClickIsInsideButton(pPoint))
				{
					iReturn = i;
					break;
				}
			}
			return iReturn;
		}
		
		/// <summary>
		/// Queues the credit count-up and the closing sounds. With fTime = T, the count-up runs
		/// from T+1000 to T+1000+dur, then the stinger and end music play. The bonus end time is
		/// that moment plus 6500 ms.
		/// </summary>
		private void StartAccumulator(float fTime)
		{
			if (_bInstaSpinsEnabled) return;
			
			long prizeValue = 0;
			// For an award-all prize, the amount paid is the value of the list's first entry after
			// Reset.
			if(_pPrize_Picked.iPrizeType == 2){
				_pPickemPrizeList.Reset();
				prizeValue = _pPickemPrizeList.GetNext().iPrizeValue;
			}
			else{
				prizeValue = _pPrize_Picked.iPrizeValue;
			}
			
			float dur = GetDurationForCountup(prizeValue);
			
			// Both accumulators get the same amount, length and start time so that they stay in
			// step.
			_pCreditAccumulator.Add(prizeValue, dur, fTime + _PRIZE_DISPLAY_PAUSE_DURATION);
			_pSlotCelebrations.AddToAccumulator(prizeValue, dur, fTime + _PRIZE_DISPLAY_PAUSE_DURATION);
			
			_pSprite_Timer.QueueDummyAction(fTime, _PRIZE_DISPLAY_PAUSE_DURATION);
			_pSprite_SoundController.QueuePlaySound(fTime + _PRIZE_DISPLAY_PAUSE_DURATION, _pSample_Countup, true);
			
			fTime += (dur + _PRIZE_DISPLAY_PAUSE_DURATION);
			_pSprite_SoundController.QueueStopSound(fTime, _pSample_Countup);
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_Stinger);
			_pSprite_SoundController.QueueStopSound(fTime, _pSample_MusicLoop);
			_pSprite_SoundController.QueuePlaySound(fTime, _pSample_MusicEnd);
			
			_fBonusEndTime = fTime + 6500.0f;
		}
		
		/// <summary>
		/// Divides the win by 20 times the bet per line and picks a length: below 1 gives 750,
		/// below 3 gives 1500, below 7 gives 3000, below 15 gives 4500, otherwise 8000. For
		/// example, 2000 at a bet per line of 10 gives a ratio of 10, so 4500 ms. A bet of zero
		/// gives an infinite or NaN ratio, which ends in 8000.
		/// </summary>
		private float GetDurationForCountup(float winRatio)
		{
			if (_bInstaSpinsEnabled) return 1.0f;
			
			float reel2Duration = 0.0f;
			
			winRatio /= (_iBetPerLine * 20);
			
			if(winRatio < 1.0f) {
				reel2Duration = 750.0f;
			}
			else if(winRatio >= 1.0f && winRatio < 3.0f) {
				reel2Duration = 1500.0f;
			}
			else if(winRatio >= 3.0f && winRatio < 7.0f) {
				reel2Duration = 3000.0f;
			}
			else if(winRatio >= 7.0f && winRatio < 15.0f) {
				reel2Duration = 4500.0f;
			}
			else {
				reel2Duration = 8000.0f;
			}
			
			return reel2Duration;
		}
        #endregion
		/// <summary>
		/// Fills every per-card array with _BUTTON_COUNT new sprites taken from the asset map. Each
		/// call to the map is assumed to return a separate instance per card.
		/// </summary>
		private void CreateBonus(){
			_pSprite_SoundController = new PhantomSprite();
			_pSprite_Timer = new PhantomSprite();
			_pCreditAccumulator = new CreditAccumulator(new PhantomSprite());
			_pSprite_AECompMaster = _pAssetMap.GetFivePickemAEComp();
			_pSprite_IntroAnim = _pAssetMap.GetBWPPIntroAnim();
			_pSprite_PickTitle = _pAssetMap.GetBWPPPickTitle(_iBonusID);
			_pSprite_PickMessage = _pAssetMap.GetBWPPPickMessage();
			
			_pButtonArray = new MonopolyButton[_BUTTON_COUNT];
			_pSprite_CardGlowBackground = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PickIcon = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipColored = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_CardFlipGrey = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Colored = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PrizeText_Grey = new PhantomSprite[_BUTTON_COUNT];
			_pSprite_PickCard = new PhantomSprite[_BUTTON_COUNT];
			
			for(int i = 0; i < _BUTTON_COUNT; i++){
				_pButtonArray[i] = new MonopolyButton(_pAssetMap.GetBWPPButtonRects(i));
				_pSprite_CardGlowBackground[i] = _pAssetMap.GetCardPickGlowSprite();
				_pSprite_PickIcon[i] = _pAssetMap.GetBWPPPickIcon(_iBonusID);
				_pSprite_CardFlipColored[i] = _pAssetMap.GetCardPickColored();
				_pSprite_CardFlipGrey[i] = _pAssetMap.GetCardPickGrey();
				_pSprite_PrizeText_Colored[i] = _pAssetMap.GetMultiFontColored(true);
				_pSprite_PrizeText_Grey[i] = _pAssetMap.GetMultiFontGrey(true);
				_pSprite_PickCard[i] = _pAssetMap.GetPickCard();
			}
			_pSample_CreditPick = _pAssetMap.GetMoveFeaturePickemMusics(0);
			_pSample_MusicEnd = _pAssetMap.GetMoveFeaturePickemMusics(2);
			_pSample_MusicLoop = _pAssetMap.GetMoveFeaturePickemMusics(3);
			_pSample_CardShuffle = _pAssetMap.GetCardShuffleSound();
			_pSample_Countup = _pAssetMap.GetNonFSBonusBangupSound();
			_pSample_Stinger = _pAssetMap.GetNonFSBonusStingerSound();

			// Nests each card's pick icon inside its glow background, so that swapping the glow
			// into the intro also shows the icon.
			for(int i = 0; i < _pSprite_CardGlowBackground.Length; i++)
			{
				(_pSprite_CardGlowBackground[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, _pSprite_PickIcon[i]);
			}
		}

        /// <summary>
        /// Ends the payout at once: it drops queued sounds, pays what is left in both accumulators,
        /// and swaps a playing count-up or music loop for its closing sound. Returns the end music
        /// length, even if that music was not started here.
        /// </summary>
        public float SkipPayout()
        {
            _pSprite_SoundController.ClearActionsQueue();
            _pCreditAccumulator.AwardRemainingCredits();
            _pSlotCelebrations.AwardRemainingCredits();


            if (_pSample_Countup.IsPlaying())
            {
                _pSample_Countup.Stop();
                _pSample_Stinger.Play();
            }

            if (_pSample_MusicLoop.IsPlaying())
            {
                _pSample_MusicLoop.Stop();
                _pSample_MusicEnd.Play();
            }

            return _pSample_MusicEnd.GetSampleLength();
        }
	}
}
