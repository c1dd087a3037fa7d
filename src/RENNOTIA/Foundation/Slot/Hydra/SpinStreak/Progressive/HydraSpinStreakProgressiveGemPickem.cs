/*
 * Runs a pick-a-gem bonus. The constructor shuffles the prize list and builds one pickem object
 * per position rect, each given the prize at its index and a callback into ReceivePrizeInfo. The
 * Add methods create each sprite hidden at fade 0; Update and Draw call every sprite field
 * directly, so all of them must run before the first frame. ActivateBonus reloads and reshuffles
 * prizes, queues intro fades and sounds, and sets substate 1. Each Update then steps the
 * UpdateBonus state machine, which moves on when pSprite_Timer's queued dummy actions finish,
 * until the caller sees IsBonusReadyToEnd. A negative prize value marks the progressive gem, and
 * its magnitude is the multiplier of the total bet.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive {
public class HydraSpinStreakProgressiveGemPickem
{
	protected HydraSpinStreakProgressiveAssetMap	pAssetMap_SSP;
	protected HydraBaseAssetMap						pAssetMap_Base;
	protected PhantomSprite				pSprite_GemBackground;
	protected PhantomSprite				pSprite_GemParticleSystem;
	protected PhantomSprite				pSprite_PanelBackground;
	protected PhantomSprite				pSprite_PanelPopUp;
	protected PhantomSprite				pSprite_GemAwardedText;
	protected PhantomSprite				pSprite_SelectAGem;
	protected PhantomSprite				pSprite_LeftProgGem;
	protected PhantomSprite				pSprite_RightProgGem;
	protected PhantomSprite				pSprite_BankRollMeter;
	protected PhantomSprite				pSprite_WinMeter;
	protected PhantomSprite				pSprite_BankRollText;
	protected PhantomSprite				pSprite_WinMeterText;
	protected PhantomSprite				pSprite_ProgressiveText;
	protected PhantomSprite				pSprite_ProgressiveName;
	protected PhantomSprite				pSprite_Timer;
	protected PhantomSprite				pSprite_SoundDummy;
	protected PhantomSprite				pSprite_PlusProgressiveAward;
	protected PhantomSprite				pSprite_IsWorth;
	protected PhantomSample				pSample_CrowdResponse;
	protected PhantomFont				pFont_ColoredPrizeFont;
	protected PhantomFont				pFont_GreyPrizeFont;
	/// <summary>
	/// Prize multipliers, indexed the same as pList_PickemObjects. A negative entry is the
	/// progressive gem, and its absolute value is still the credit multiplier.
	/// </summary>
	protected PhantomArrayList<int>		pList_Prizes;
	protected PhantomArrayList<HydraPickemObject> pList_PickemObjects;
	/// <summary>
	/// Home position of the panel. ActivateBonus puts the panel back here, and the exit sequence
	/// slides the panel down from it and then snaps it back.
	/// </summary>
	protected PhantomPoint				pPoint_PanelOrigin;
	protected PhantomRect[]				pRectArray_PlusProgressiveAwardPositions;

	/// <summary>
	/// Bonus state: 0 idle, 1 waiting for the intro timer, 2 waiting for a pick, 3 waiting for the
	/// reveals, 4 holding the credits before fade-out, 5 finished.
	/// </summary>
	protected int	iBonusSubstate;
	protected bool	bReadyToEndBonus;
	protected bool	bHasProgressiveToAward;
	protected int	iProgressiveMultiplier;
	protected int	iSelectedPrizeValue;
	protected bool	bCHEAT_ShowPrizes;
	/// <summary>
	/// Index of the pickem holding the negative prize. It is written only by
	/// SetPlusProgressiveGraphicPosition and read by RevealOtherPrizes.
	/// </summary>
	protected int	iPlusProgressiveGraphicLocation;
	protected bool	bQueuedToExitBonus;
	protected bool	bInstaSpinsEnabled;
	/// <summary>
	/// Selects the voice lines in the two sound switches. Any value outside 0 to 3, including this
	/// initial -99, falls to the stinger sound.
	/// </summary>
	protected int	iGemEnum = -99;

	/// <summary>
	/// The prize list is kept by reference and shuffled in place, so the caller's list is
	/// reordered. pRect_Positions must not have more entries than prizeList, because pickem i takes
	/// pList_Prizes.At(i). Buttons start disabled, and substate 1 of UpdateBonus later calls
	/// ActivateButton on each.
	/// </summary>
	public HydraSpinStreakProgressiveGemPickem(PhantomRect[] pRect_Positions, PhantomArrayList<int> prizeList, bool instaspin)
	{
		pList_Prizes = prizeList;
		pList_PickemObjects = new PhantomArrayList<HydraPickemObject>();
		ShufflePrizeList();
		bCHEAT_ShowPrizes = false;
		bQueuedToExitBonus = false;
		bInstaSpinsEnabled = instaspin;

		for (int i = 0; i < pRect_Positions.Length; i++)
		{
			HydraPickemObject newPickemObject = new HydraPickemObject(pRect_Positions[i],
				new HydraPickemObject.TransferPrizeInfo(ReceivePrizeInfo),
				pList_Prizes.At(i),
				i);
			pList_PickemObjects.Add(newPickemObject);
		}

		SetAllButtonsEnabled(false);

		pSprite_Timer = new PhantomSprite();
		pSprite_SoundDummy = new PhantomSprite();

		bReadyToEndBonus = false;
		bHasProgressiveToAward = false;
		iBonusSubstate = 0;
	}

	public void SetGemEnum(int iEnum) {
		iGemEnum = iEnum;
	}

	public void SetProgressiveMultiplier(int iMulti)
	{
		iProgressiveMultiplier = iMulti;
	}

	public void AddCrowdResponseToProgressiveAwarded(PhantomSample pSample)
	{
		pSample_CrowdResponse = pSample;
	}

	public void AddAssetMaps(
			HydraSpinStreakProgressiveAssetMap	Assetmap_ssp,
			HydraBaseAssetMap 					Assetmap_base)
	{
		pAssetMap_SSP = Assetmap_ssp;
		pAssetMap_Base = Assetmap_base;
	}
	
	public void AddProgressiveTextFont(PhantomFont pFont, PhantomRect pRect_Pos)
	{
		pSprite_ProgressiveText = new PhantomSprite();
		pSprite_ProgressiveText.CreateFromText ( string.Empty, pFont );
				
		PhantomRect pRect_TextPosition = pRect_Pos.Clone();
		// Shifts the copied rect by a fixed y amount before centring, so the text sits off the
		// rect's centre. The width limit still uses the unshifted rect's w.
		pRect_TextPosition.y -= 0.019444445f;
		pSprite_ProgressiveText.SetMidPosition( pRect_TextPosition.Center() );
		pSprite_ProgressiveText.SetDrawWithinWidth(pRect_Pos.w);
		pSprite_ProgressiveText.SetFadeLevel(0.0f);
		// Stays hidden until ActivateBonus fades it in and writes the bet-scaled amount into it.
		pSprite_ProgressiveText.SetScale(0.8f);
	}		
	
	public void AddPanel(PhantomTexture pTexture, PhantomRect pRect_Pos)
	{
		pSprite_PanelBackground = new PhantomSprite();
		pSprite_PanelBackground.CreateFromPhantomTexture ( pTexture );
		pSprite_PanelBackground.SetMidPosition( pRect_Pos.Center() );
		pSprite_PanelBackground.SetFadeLevel(0.0f);
		pPoint_PanelOrigin = pRect_Pos.Center();
	}

	public void AddPlusProgressiveGraphic(PhantomTexture pTexture, PhantomRect[] pRect_Pos)
	{
		pSprite_PlusProgressiveAward = new PhantomSprite();
		pSprite_PlusProgressiveAward.CreateFromPhantomTexture(pTexture);
		pSprite_PlusProgressiveAward.SetFadeLevel(0.0f);
		// Only the array is stored. SetPlusProgressiveGraphicPosition later centres the graphic on
		// the entry whose index matches the progressive pickem.
		pRectArray_PlusProgressiveAwardPositions = pRect_Pos;
	}

	public void AddIsWorthGraphic(PhantomTexture pTexture, PhantomRect pRect_Pos)
	{
		pSprite_IsWorth = new PhantomSprite();
		pSprite_IsWorth.CreateFromPhantomTexture(pTexture);
		pSprite_IsWorth.SetMidPosition( pRect_Pos.Center() );
		pSprite_IsWorth.SetFadeLevel(0.0f);
	}

	public void AddGemBackground(PhantomTexture pTexture_GemBG, PhantomRect  pRect_ReelPlate)
	{
		pSprite_GemBackground = new PhantomSprite();
		pSprite_GemBackground.CreateFromPhantomTexture(pTexture_GemBG);
		pSprite_GemBackground.SetMidPosition( pRect_ReelPlate.Center() );
		pSprite_GemBackground.SetYScale( 1.5f );
		pSprite_GemBackground.SetXScale( 1.5f );
		pSprite_GemBackground.SetFadeLevel(0.0f); 
	}

	public void AddGemPopUpPanel(PhantomTexture pTexture_PanelPop, PhantomRect pRect_PanelPopup)
	{
		pSprite_PanelPopUp = new PhantomSprite();
		pSprite_PanelPopUp.CreateFromPhantomTexture(pTexture_PanelPop);
		pSprite_PanelPopUp.SetMidPosition( pRect_PanelPopup.Center() );
		pSprite_PanelPopUp.SetFadeLevel(0.0f); 
	}

	public void AddGemMeterAwardedText(PhantomTexture pTexture_GemAwardedText, PhantomRect pRect_GemAward)
	{
		pSprite_GemAwardedText = new PhantomSprite();
		pSprite_GemAwardedText.CreateFromPhantomTexture(pTexture_GemAwardedText);
		pSprite_GemAwardedText.SetMidPosition( pRect_GemAward.Center() );
		pSprite_GemAwardedText.SetFadeLevel(0.0f); 
	}

	public void AddProgressiveGemAnims(AnimatingTileMap pAnim_GemAnims, PhantomRect pRect_LeftGem, PhantomRect pRect_RightGem)
	{
		pSprite_LeftProgGem = new PhantomSprite();
		pSprite_LeftProgGem.CreateFromAnimatingTileMap(pAnim_GemAnims);
		pSprite_LeftProgGem.SetFadeLevel(0.0f); 
		pSprite_LeftProgGem.SetMidPosition( pRect_LeftGem.Center() );

		pSprite_RightProgGem = new PhantomSprite();
		pSprite_RightProgGem.CreateFromAnimatingTileMap(pAnim_GemAnims);
		pSprite_RightProgGem.SetFadeLevel(0.0f); 
		// Both gems share one animating tile map and stay hidden until PlayProgressiveWin fades
		// them in and starts the animation.
		pSprite_RightProgGem.SetMidPosition( pRect_RightGem.Center() );
	}

	public void AddSelectAGem(PhantomTileMap pTilemap_SelectAGem, PhantomRect pRect_SelectAGem)
	{
		pSprite_SelectAGem = new PhantomSprite();
		pSprite_SelectAGem.CreateFromTileMap(pTilemap_SelectAGem);
		pSprite_SelectAGem.SetCurrentTile(2);
		pSprite_SelectAGem.SetMidPosition( pRect_SelectAGem.Center() );
		pSprite_SelectAGem.SetFadeLevel(0.0f);
	}

	public void AddWinAndBankRollMeters(PhantomTexture pTexture_BankRollMeter, PhantomTexture pTexture_WinMeter, PhantomRect pRect_BankRoll, PhantomRect pRect_WinMeter)
	{
		pSprite_BankRollMeter = new PhantomSprite();
		pSprite_BankRollMeter.CreateFromPhantomTexture(pTexture_BankRollMeter);
		pSprite_BankRollMeter.SetMidPosition( pRect_BankRoll.Center() );
		pSprite_BankRollMeter.SetFadeLevel(0.0f);

		pSprite_WinMeter = new PhantomSprite();
		pSprite_WinMeter.CreateFromPhantomTexture(pTexture_WinMeter);
		pSprite_WinMeter.SetMidPosition( pRect_WinMeter.Center() );
		pSprite_WinMeter.SetFadeLevel(0.0f);
	}

	public void AddWinAndBankRollTextObjects(PhantomFont pFont_WinMeter, PhantomRect pRect_BankRollText, PhantomRect pRect_WinMeterText)
	{
		pSprite_BankRollText = new PhantomSprite();
		pSprite_BankRollText.CreateFromText( string.Empty, pFont_WinMeter );
		pSprite_BankRollText.SetMidPosition( pRect_BankRollText.Center() );
		pSprite_BankRollText.SetDrawWithinWidth(pRect_BankRollText.w);
		pSprite_BankRollText.SetFadeLevel(0.0f);

		pSprite_WinMeterText = new PhantomSprite();
		pSprite_WinMeterText.CreateFromText( string.Empty, pFont_WinMeter );
		pSprite_WinMeterText.SetMidPosition( pRect_WinMeterText.Center() );
		pSprite_WinMeterText.SetDrawWithinWidth(pRect_WinMeterText.w);
		pSprite_WinMeterText.SetFadeLevel(0.0f);
	}

	/// <summary>
	/// Both text sprites come from AddWinAndBankRollTextObjects, so that method must be called
	/// first.
	/// </summary>
	public void SetWinAndBankRollMeters(string pString_BankRoll, string pString_Win)
	{
		pSprite_BankRollText.SetText(pString_BankRoll);
		pSprite_WinMeterText.SetText(pString_Win);
	}

	public void AddGemParticleSystem(NewPhantomParticleSystem pParticleSys_Gem, PhantomRect pRect_GemParticles)
	{
		pSprite_GemParticleSystem = new PhantomSprite();
		pSprite_GemParticleSystem.CreateFromParticleSystem(pParticleSys_Gem);
		pSprite_GemParticleSystem.SetMidPosition(pRect_GemParticles.Center());
		pSprite_GemParticleSystem.SetFadeLevel(0.0f);
	}

	/// <summary>
	/// Acts only on the pickem objects built in the constructor; the same holds for the intro,
	/// overlay and reveal loops below.
	/// </summary>
	public void AddGemClickSound(PhantomSample pSample_Click)
	{
		for(int i = 0; i < pList_PickemObjects.Size(); ++i)
			pList_PickemObjects.At(i).SetPickemClickSound(pSample_Click);
	}

	public void AddGemIntro(AnimatingTileMap pAnim)
	{
		for (int i = 0; i < pList_PickemObjects.Size(); ++i)
		{
			pList_PickemObjects.At(i).AddIntroAnimation(pAnim);
		}
	}

	public void AddGemOverlay(AnimatingTileMap pAnim)
	{
		for (int i = 0; i < pList_PickemObjects.Size(); ++i)
		{
			pList_PickemObjects.At(i).AddOverlayAnimation(pAnim);
		}
	}

	public void AddGemReveal(AnimatingTileMap pAnim)
	{
		for (int i = 0; i < pList_PickemObjects.Size(); ++i)
		{
			pList_PickemObjects.At(i).AddRevealAnimation(pAnim);
		}
	}

	/// <summary>
	/// Each pickem gets a coloured text sprite for a picked prize and a grey one for unpicked
	/// prizes. Both start empty, and ActivateBonus fills them through SetPrizeText.
	/// </summary>
	public void AddPrizeFonts(PhantomFont pFont_Colored, PhantomFont pFont_Grey)
	{
		pFont_ColoredPrizeFont = pFont_Colored;
		pFont_GreyPrizeFont = pFont_Grey;
		for (int i = 0; i < pList_PickemObjects.Size(); ++i)
		{
			pList_PickemObjects.At(i).AddPrizeSpriteText(string.Empty, pFont_ColoredPrizeFont, 1f);
		}
		for (int i = 0; i < pList_PickemObjects.Size(); ++i)
		{
			pList_PickemObjects.At(i).AddUnpickedPrizeSpriteText(string.Empty, pFont_GreyPrizeFont, 1f);
		}
	}

	public void AddGemNameToProgressiveBar(PhantomTexture pTexture, PhantomRect pRect_Pos)
	{
		pSprite_ProgressiveName = new PhantomSprite();
		pSprite_ProgressiveName.CreateFromPhantomTexture(pTexture);
		pSprite_ProgressiveName.SetMidPosition( pRect_Pos.Center() );
		pSprite_ProgressiveName.SetFadeLevel(0.0f);
	}

	/// <summary>
	/// Clear acts on the previous list object, which the constructor took from its caller, so that
	/// caller's list is emptied too. This neither shuffles the new list nor pushes values into the
	/// pickem objects; ActivateBonus does both.
	/// </summary>
	public void SetPrizeList(PhantomArrayList<int> newPrizeList)
	{
		pList_Prizes.Clear();
		pList_Prizes = newPrizeList;
	}	

	/// <summary>
	/// Shuffles the list in place 1000 times in a row.
	/// </summary>
	protected void ShufflePrizeList()
	{
		for (int i = 0; i < 1000; ++i)
		{
			pList_Prizes.Shuffle();
		}
	}

	/// <summary>
	/// Resets the end and progressive flags and every pickem object. It leaves iBonusSubstate and
	/// the prize assignments unchanged.
	/// </summary>
	public void InitBonus()
	{
		bReadyToEndBonus = false;
		bHasProgressiveToAward = false;
		for (int i = 0; i < pList_PickemObjects.Size(); ++i)
		{
			pList_PickemObjects.At(i).InitializePickemObject();
		}
	}

	protected void PlayThePickAGemIntroSound() {
		float fTime = PhantomUtil.PhantomGetTimeMS();
		switch(iGemEnum) {
			case 0:
				pSprite_SoundDummy.QueuePlaySound(fTime + 1000.0f, pAssetMap_SSP.pSample_en_US_PICK_A_GEM_RUBY );
				break;
			case 1:
				pSprite_SoundDummy.QueuePlaySound(fTime + 1000.0f, pAssetMap_SSP.pSample_en_US_PICK_A_GEM_EMERALD );
				break;
			case 2:
				pSprite_SoundDummy.QueuePlaySound(fTime + 1000.0f, pAssetMap_SSP.pSample_en_US_PICK_A_GEM_SAPPHIRE );
				break;
			case 3:
				pSprite_SoundDummy.QueuePlaySound(fTime + 1000.0f, pAssetMap_SSP.pSample_en_US_PICK_A_GEM_DIAMOND );
				break;
			default: //we'll use the placeholder sound
				pSprite_SoundDummy.QueuePlaySound(fTime + 500.0f, pAssetMap_SSP.pSample_Bangup3_stinger );
				break;
		}
	}

	/// <summary>
	/// With instaspin off, sounds and the gem cascade start now, and the panel group fades in 1000
	/// ms later only when AddPanel was called. With instaspin on, no intro is queued at all. The
	/// progressive text shows totalBet * iProgressiveMultiplier; for example, 250 pennies times 100
	/// formats 25000 pennies.
	/// </summary>
	public void ActivateBonus(PhantomArrayList<int> prizeList, long m_iBetPerLine, long totalBet)
	{
		pList_Prizes.Clear();
		pList_Prizes = prizeList;
		ShufflePrizeList();
		bCHEAT_ShowPrizes = false;
		bQueuedToExitBonus = false;

		float fTime = PhantomUtil.PhantomGetTimeMS();

		if(bInstaSpinsEnabled == false) {
			pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_SSP.pSample_SSP_MOVE_DOWN);
			PlayThePickAGemIntroSound();
			pSprite_SoundDummy.QueuePlaySound(fTime + 750.0f, pAssetMap_SSP.pSample_SSP_PICKING_LOOP, true );
			pSprite_GemParticleSystem.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			pSprite_GemParticleSystem.QueueStartAnimation(fTime);
			pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_SSP.pSample_SSP_GEM_CASCADE );
			pSprite_GemBackground.SetFadeLevel(0.0f); 
			pSprite_GemBackground.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
			fTime += 1000.0f;

			// if the panel (SpinStreak logo) exists then proceed with the sequence.
			if (pSprite_PanelBackground != null) {
				pSprite_ProgressiveText.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
				pSprite_ProgressiveText.QueueChangeText(fTime,
					PhantomUtil.GetAbbreviatedMoneyStringFromPennies(totalBet * iProgressiveMultiplier, (m_iBetPerLine >= 100), true, 1));
				pSprite_PanelBackground.SetMidPosition(pPoint_PanelOrigin);
				pSprite_PanelBackground.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
				pSprite_PanelPopUp.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
				pSprite_SelectAGem.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
				pSprite_ProgressiveName.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
				pSprite_BankRollMeter.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
				pSprite_BankRollText.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
				pSprite_WinMeter.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
				pSprite_WinMeterText.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
				pSprite_IsWorth.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
			}
		}

		// SetPrizeValue gets the raw, possibly negative value, so the sign reaches
		// ReceivePrizeInfo when that gem is picked. The text uses the absolute value times
		// totalBet: a prize of -50 with totalBet 40 shows 2000 pennies and moves the plus graphic
		// to that index.
		for (int i = 0; i < pList_PickemObjects.Size(); ++i) {
			pList_PickemObjects.At(i).InitializePickemObject();
			pList_PickemObjects.At(i).SetPrizeValue(pList_Prizes.At(i));
			pList_PickemObjects.At(i).SetPrizeText(
				PhantomUtil.GetAbbreviatedMoneyStringFromPennies(GetPrizeValueFromList(i) * totalBet, (m_iBetPerLine >= 100), true, 1)
			);
		}
		// With instaspin off, fTime is now 2000 ms after activation, so the 1 ms dummy action lets
		// substate 1 enable the buttons about two seconds in. With instaspin on, nothing is
		// queued, so the timer is already idle.
		fTime += 1000.0f;

		iBonusSubstate = 1;
		if (bInstaSpinsEnabled == false) {
			pSprite_Timer.QueueDummyAction(fTime, 1.0f);
		}
	}

	/// <summary>
	/// Returns the absolute value. For a negative entry it also places the plus-progressive graphic
	/// as a side effect, so with several negative entries the last one checked wins.
	/// </summary>
	protected virtual int GetPrizeValueFromList(int iPos) {
		int prize = pList_Prizes.At(iPos);
		if(prize < 0) {
			prize *= -1;
			SetPlusProgressiveGraphicPosition(iPos);
		}
		
		return prize;
	}

	protected virtual void SetPlusProgressiveGraphicPosition(int iPos) {
		pSprite_PlusProgressiveAward.SetMidPosition(pRectArray_PlusProgressiveAwardPositions[iPos].Center());
		iPlusProgressiveGraphicLocation = iPos;
	}

	/// <summary>
	/// Each branch advances only once pSprite_Timer has no actions left. The timer is checked here,
	/// before Update calls pSprite_Timer.Update for this frame.
	/// </summary>
	protected void UpdateBonus()
	{
		float fTime = PhantomUtil.PhantomGetTimeMS();
		float fDuration = 10.0f;

		// NOOP
		if (iBonusSubstate == 0)
		{

		}
		else if (iBonusSubstate == 1)
		{
			if (pSprite_Timer.ActionsComplete())
			{
				for (int i = 0; i < pList_PickemObjects.Size();  ++i)
				{
					pList_PickemObjects.At(i).ActivateButton();
				}
				iBonusSubstate = 2;
				if (bInstaSpinsEnabled) {
					ButtonEvent newEvent = new ButtonEvent();
					// Range(int, int) excludes the upper bound, so the index is always a valid
					// pickem. The event object only holds that index. The automated click takes
					// the place of a player's pick.
					newEvent.eventID = UnityEngine.Random.Range(0, pList_PickemObjects.Size());
					pList_PickemObjects.At(newEvent.eventID).Handle_AutomatedClick();
				}
			}
		}
		else if (iBonusSubstate == 2)
		{
			// idling
		}
		else if (iBonusSubstate == 3)
		{
			if (pSprite_Timer.ActionsComplete())
			{
				// The 1000 ms hold begins only after the reveal timer queued by ReceivePrizeInfo
				// has finished.
				if (bInstaSpinsEnabled == false) {
					// hang out for a bit so the player can see the credits
					pSprite_Timer.QueueDummyAction(fTime, 1000.0f);
				}
				iBonusSubstate = 4;
			}
		}
		else if (iBonusSubstate == 4)
		{
			if (pSprite_Timer.ActionsComplete())
			{
				pAssetMap_SSP.pSample_SSP_PICKING_LOOP.SetFadeOut ( 500.0f );
				if (bInstaSpinsEnabled == false) {
					// The panel slides down by a fixed 2.0833333 over 250 ms while the other
					// sprites fade out over 10 ms. Sprites that may already be hidden fade from
					// their current level, not from 1.
					pSprite_PanelBackground.QueueMove(fTime, pPoint_PanelOrigin, new PhantomPoint(pPoint_PanelOrigin.x, pPoint_PanelOrigin.y + 2.0833333f), 250.0f, PhantomSpriteInterpolationCurveTypes.NONE);
					pSprite_PanelPopUp.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
					pSprite_GemAwardedText.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
					pSprite_LeftProgGem.QueueFade(fTime, pSprite_LeftProgGem.GetFadeLevel(), 0.0f, 10.0f);
					pSprite_RightProgGem.QueueFade(fTime, pSprite_RightProgGem.GetFadeLevel(), 0.0f, 10.0f);
					pSprite_SelectAGem.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
					pSprite_WinMeter.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
					pSprite_WinMeterText.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
					pSprite_BankRollMeter.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
					pSprite_BankRollText.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
					pSprite_ProgressiveText.QueueFade(fTime, pSprite_ProgressiveText.GetFadeLevel(), 0.0f, 10.0f);
					pSprite_ProgressiveName.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
					pSprite_IsWorth.QueueFade(fTime, 1.0f, 0.0f, 10.0f);
					pSprite_PlusProgressiveAward.QueueFade(fTime, pSprite_PlusProgressiveAward.GetFadeLevel(), 0.0f, 10.0f);
					for (int i = 0; i < pList_PickemObjects.Size();  ++i)
					{
						pList_PickemObjects.At(i).FadeOutAssets(fTime, fDuration);
					}

					if (pSample_CrowdResponse != null)
					{
						pSprite_SoundDummy.QueueFadeOutSound(fTime, 10.0f, pSample_CrowdResponse);
					}

					// pad
					pSprite_Timer.QueueDummyAction(fTime, 1000.0f);
					// 250 ms later, once the slide is done, the panel is hidden at once and moved
					// back to its origin, ready for the next ActivateBonus.
					fTime += 250.0f;
					pSprite_PanelBackground.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
					pSprite_PanelBackground.QueueMove(fTime, pSprite_PanelBackground.GetMidPosition(), pPoint_PanelOrigin, 0);
				}
				
				iBonusSubstate = 5;
			}
		}
		else if (iBonusSubstate == 5)
		{
			// This branch runs again whenever the timer empties, because the substate stays at 5.
			// With instaspin off, each pass requeues the 1000 ms pad and the background fade.
			if (pSprite_Timer.ActionsComplete())
			{
				if (bInstaSpinsEnabled == false) {
					pSprite_Timer.QueueDummyAction(fTime, 1000.0f);
					pSprite_GemBackground.QueueFade(fTime + 1000.0f, 1.0f, 0.0f, 250.0f);
				}
				bReadyToEndBonus = true;
				pAssetMap_SSP.pSample_SSP_PICK_CREDITS.SetFadeOut(1000.0f);
			}
		}
	}

	public bool IsBonusReadyToEnd()
	{
		return bReadyToEndBonus;
	}

	/// <summary>
	/// Every unpicked reveal starts 750 ms from now, after the click animation. The result is the
	/// value returned by the last unpicked pickem's ShowUnpicked, not the largest one. It is 0 when
	/// no other pickem exists.
	/// </summary>
	protected float RevealOtherPrizes(int iSelectedPrizeID)
	{
		float fTime = PhantomUtil.PhantomGetTimeMS();
		float fTimeToRevealAll = 0.0f;
		float fWaitForClickToFinish = 750.0f;

		// Reveal all unpicked prizes
		for (int i = 0; i < pList_PickemObjects.Size();  ++i)
		{
			if (i != iSelectedPrizeID)
			{
				// The plus-progressive graphic appears at once alongside that gem's reveal, but
				// only with instaspin off.
				if (i == iPlusProgressiveGraphicLocation && bInstaSpinsEnabled == false)
				{
					pSprite_PlusProgressiveAward.QueueFade(fTime+fWaitForClickToFinish, 0.0f, 1.0f, 0.0f);
				}
				fTimeToRevealAll = pList_PickemObjects.At(i).ShowUnpicked(fTime + fWaitForClickToFinish);
			}
		}

		return fTimeToRevealAll;
	}

	protected void SetAllButtonsEnabled(bool bEnable)
	{
		for (int i = 0; i < pList_PickemObjects.Size();  ++i)
		{
			pList_PickemObjects.At(i).SetButtonEnabled(bEnable);
		}
	}

	/// <summary>
	/// This flag is only stored and returned here. The constructor and ActivateBonus both clear it.
	/// </summary>
	public virtual void SetQueueToExitBonus(bool bSetToQueue) {
		bQueuedToExitBonus = bSetToQueue;
	}

	public virtual bool GetIsQueuedToExitBonus() {
		return bQueuedToExitBonus;
	}

	/// <summary>
	/// UpdateBonus runs before the sprites update, so any state change it makes is decided on the
	/// timer as it stood at the end of the previous frame.
	/// </summary>
	public void Update()
	{
		UpdateBonus();
		pSprite_ProgressiveText.Update();
		pSprite_Timer.Update();
		pSprite_SoundDummy.Update();
		pSprite_PanelBackground.Update();
		pSprite_GemParticleSystem.Update();
		pSprite_GemBackground.Update();
		pSprite_PanelPopUp.Update();
		pSprite_GemAwardedText.Update();
		pSprite_SelectAGem.Update();
		pSprite_LeftProgGem.Update();
		pSprite_RightProgGem.Update();
		pSprite_BankRollMeter.Update();
		pSprite_WinMeter.Update();
		pSprite_WinMeterText.Update();
		pSprite_BankRollText.Update();
		pSprite_ProgressiveName.Update();
		pSprite_IsWorth.Update();
		pSprite_PlusProgressiveAward.Update();
		for (int i = 0; i < pList_PickemObjects.Size();  ++i)
		{
			pList_PickemObjects.At(i).Update();
		}
	}

	/// <summary>
	/// Sprites drawn later appear on top: the gem background sits at the bottom, the pickem objects
	/// above the panel and meters, and the particle system above everything.
	/// </summary>
	public void Draw()
	{
		pSprite_GemBackground.Draw();
		pSprite_PanelBackground.Draw();
		pSprite_PanelPopUp.Draw();
		pSprite_ProgressiveText.Draw();
		pSprite_ProgressiveName.Draw();
		pSprite_IsWorth.Draw();
		pSprite_LeftProgGem.Draw();
		pSprite_RightProgGem.Draw();
		pSprite_PlusProgressiveAward.Draw();
		pSprite_SelectAGem.Draw();
		pSprite_GemAwardedText.Draw();
		pSprite_WinMeter.Draw();
		pSprite_BankRollMeter.Draw();
		pSprite_WinMeterText.Draw();
		pSprite_BankRollText.Draw();
		for (int i = 0; i < pList_PickemObjects.Size();  ++i)
		{
			pList_PickemObjects.At(i).Draw();
		}
		pSprite_GemParticleSystem.Draw();
	}

	/// <summary>
	/// Holds the absolute value of the most recently picked prize, even when that prize was
	/// negative.
	/// </summary>
	public int GetPrize()
	{
		return iSelectedPrizeValue;
	}

	public bool GetDoWeHaveProgressivePrizeToAward()
	{
		return bHasProgressiveToAward;
	}

	/// <summary>
	/// Returns 0 unless the picked prize was negative, even when a multiplier has been set.
	/// </summary>
	public int GetProgressiveMultiplier() {
		int retVal = 0;
		if(bHasProgressiveToAward) {
			retVal = iProgressiveMultiplier;
		}
		return retVal;
	}

	/// <summary>
	/// Receives the info from the pickem object.
	/// </summary>
	/// <param name="iPrizeID">The id for the pickem that was selected.</param>
	/// <param name="iPrizeValue">I prize value.</param>
	/// <param name="fRevealTime">F reveal time.</param>
	protected void ReceivePrizeInfo(int iPrizeID, int iPrizeValue, float fRevealTime)
	{
		float fTime = PhantomUtil.PhantomGetTimeMS();
		float fTimeToRevealAllPickemPrizes = 0.0f;
		float fTimeToSeePanelFlyOffScreen = 1500.0f;
		iSelectedPrizeValue = iPrizeValue;
		if (iSelectedPrizeValue < 0)
		{
			// You just picked a progressive prize
			PlayProgressiveWin(fTime, iPrizeID);
			iSelectedPrizeValue *= -1;
			bHasProgressiveToAward = true;
		}
		
		if (pSample_CrowdResponse != null)
		{
			pSprite_SoundDummy.QueuePlaySound(fTime, pSample_CrowdResponse );
			pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_SSP.pSample_SSP_PICK_PROGRESSIVE );
			pSprite_SoundDummy.QueuePlaySound(fTime, pAssetMap_SSP.pSample_SSP_PICK_CREDITS );
		}

		// First reveal the prizes that have not been selected.
		fTimeToRevealAllPickemPrizes = RevealOtherPrizes(iPrizeID);

		// Lock out input from the rest of the game until we exit the bonus.
		SetAllButtonsEnabled(false);

		// Then zoom away
		fTime += fTimeToRevealAllPickemPrizes + fRevealTime + fTimeToSeePanelFlyOffScreen;
		if (bInstaSpinsEnabled == false) {
			pSprite_Timer.QueueDummyAction(fTime, 1.0f);
		}
		iBonusSubstate = 3;
	}

	/// <summary>
	/// With instaspin on, no visuals or sounds play, but ReceivePrizeInfo still sets
	/// bHasProgressiveToAward. The method is virtual so a subclass can change the effect while the
	/// flag stays set.
	/// </summary>
	protected virtual void PlayProgressiveWin(float fTime, int iPrizeID) {
		if(bInstaSpinsEnabled == false) {
			PlayTheProgressiveAwardedSound(fTime);
			pSprite_ProgressiveName.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			pSprite_IsWorth.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			pSprite_GemAwardedText.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_LeftProgGem.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
			pSprite_RightProgGem.QueueFade(fTime, 0.0f, 1.0f, 10.0f);
			pSprite_LeftProgGem.QueueStartAnimation(fTime);
			pSprite_RightProgGem.QueueStartAnimation(fTime);
		}
	}

	/// <summary>
	/// Uses the same rule as the pick-a-gem intro: 1000 ms delay for gem values 0 to 3, 500 ms for
	/// the stinger.
	/// </summary>
	protected void PlayTheProgressiveAwardedSound(float fTime) {
		switch(iGemEnum) {
			case 0:
				pSprite_SoundDummy.QueuePlaySound(fTime + 1000.0f, pAssetMap_SSP.pSample_en_US_RUBY_JACKPOT_AWARDED );
				break;
			case 1:
				pSprite_SoundDummy.QueuePlaySound(fTime + 1000.0f, pAssetMap_SSP.pSample_en_US_EMERALD_JACKPOT_AWARDED );
				break;
			case 2:
				pSprite_SoundDummy.QueuePlaySound(fTime + 1000.0f, pAssetMap_SSP.pSample_en_US_SAPPHIRE_PROGRESSIVE_AWARDED );
				break;
			case 3:
				pSprite_SoundDummy.QueuePlaySound(fTime + 1000.0f, pAssetMap_SSP.pSample_en_US_DIAMOND_PROGRESSIVE_AWARDED );
				break;
			default: //we'll use the placeholder sound
				pSprite_SoundDummy.QueuePlaySound(fTime + 500.0f, pAssetMap_SSP.pSample_Bangup3_stinger );
				break;
		}
	}

	/// <summary>
	/// Each call flips the flag. It shows or hides every pickem's prize text and the
	/// plus-progressive graphic together, whatever state the bonus is in.
	/// </summary>
	public void TogglePrizeVisibility() {
		bCHEAT_ShowPrizes = !bCHEAT_ShowPrizes;
		if(bCHEAT_ShowPrizes) {
			for(int i = 0; i < pList_PickemObjects.Size(); ++i) {
				pList_PickemObjects.At(i).SetPrizeVisibility(1f, .5f);
			}
			pSprite_PlusProgressiveAward.SetFadeLevel(1f);
		} else {
			for(int i = 0; i < pList_PickemObjects.Size(); ++i) {
				pList_PickemObjects.At(i).SetPrizeVisibility(0f, 1f);
			}
			pSprite_PlusProgressiveAward.SetFadeLevel(0f);
		}
	}
}
}
