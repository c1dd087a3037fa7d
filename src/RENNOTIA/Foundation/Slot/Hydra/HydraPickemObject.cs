using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// One pick in a pick'em bonus: a button over a graphic (a tile of a tile map, or intro / overlay
	/// animations) that hides a prize. Picking it plays the reveal, shows the prize text and hands
	/// the prize to the owner through TransferPrizeInfo; the owner then reveals the other picks with
	/// ShowUnpicked. The owner calls Update and Draw every frame.
	/// </summary>
	public class HydraPickemObject
	{
		/// <summary>
		/// Tells the owner which pick was taken (its id), the prize it hid, and how long its reveal
		/// takes in ms.
		/// </summary>
		public delegate void TransferPrizeInfo(int iPrizeID, int iPrizeValue, float fRevealDuration);

		/// <summary>
		/// Fade time of the prize texts and graphics when revealed, in ms.
		/// </summary>
		protected const float REVEAL_FADE_DURATION = 250.0f;
		/// <summary>
		/// How long an unpicked prize takes to show when it has no reveal animation, in ms.
		/// </summary>
		protected const float UNPICKED_REVEAL_DURATION = 500.0f;

		protected PhantomRect pRect_Position;
		protected HydraPhantomButton pButton;
		protected TransferPrizeInfo pDelegate_TransferPrizeInfo;

		protected int iPrizeValue;
		protected int iPickemID;
		protected bool bPicked;
		protected bool bButtonActivated;
		protected bool bInstaSpinsEnabled;

		protected PhantomSprite pSprite_Background;
		protected PhantomSprite pSprite_UnpickedGraphic;
		protected PhantomSprite pSprite_Intro;
		protected PhantomSprite pSprite_Overlay;
		protected PhantomSprite pSprite_Reveal;
		protected PhantomSprite pSprite_PrizeText;
		protected PhantomSprite pSprite_UnpickedPrizeText;
		/// <summary>
		/// Never drawn: its queued actions schedule the click sound.
		/// </summary>
		protected PhantomSprite pSprite_SoundDummy;
		protected PhantomSample pSample_Click;

		public HydraPickemObject(PhantomRect pRect, TransferPrizeInfo pDelegate, int iPrize, int iID)
		{
			pRect_Position = pRect;
			pDelegate_TransferPrizeInfo = pDelegate;
			iPrizeValue = iPrize;
			iPickemID = iID;

			pButton = new HydraPhantomButton(pRect, pRect.Center());
			pButton.SetEventID(iID);
			pButton.buttonEventHandler = HandleButtonEvent;
			pButton.SetEnabled(false);

			pSprite_SoundDummy = new PhantomSprite();

			bPicked = false;
			bButtonActivated = false;
			bInstaSpinsEnabled = false;
		}

		/// <summary>
		/// Sets the pick back to its unpicked look for a new round: background shown, prizes,
		/// unpicked graphic and reveal hidden, intro animation playing, button off until
		/// ActivateButton.
		/// </summary>
		public void InitializePickemObject()
		{
			bPicked = false;
			bButtonActivated = false;
			pButton.SetEnabled(false);
			pButton.ResetButton();

			ResetSprite(pSprite_Background, 1.0f);
			ResetSprite(pSprite_UnpickedGraphic, 0.0f);
			ResetSprite(pSprite_Overlay, 0.0f);
			ResetSprite(pSprite_Reveal, 0.0f);
			ResetSprite(pSprite_PrizeText, 0.0f);
			ResetSprite(pSprite_UnpickedPrizeText, 0.0f);

			if (pSprite_Intro != null)
			{
				pSprite_Intro.ClearActionsQueue();
				pSprite_Intro.SetFadeLevel(1.0f);
				pSprite_Intro.StartAnimation();
			}
		}

		protected void ResetSprite(PhantomSprite pSprite, float fFade)
		{
			if (pSprite == null)
			{
				return;
			}
			pSprite.ClearActionsQueue();
			pSprite.StopAnimation();
			pSprite.SetFadeLevel(fFade);
		}

		/// <summary>
		/// Makes the pick clickable: the intro gives way to the looping overlay animation.
		/// </summary>
		public void ActivateButton()
		{
			if (bPicked)
			{
				return;
			}
			bButtonActivated = true;
			pButton.SetEnabled(true);

			if (pSprite_Intro != null)
			{
				pSprite_Intro.StopAnimation();
				pSprite_Intro.SetFadeLevel(0.0f);
			}
			if (pSprite_Overlay != null)
			{
				pSprite_Overlay.SetFadeLevel(1.0f);
				pSprite_Overlay.StartAnimation();
			}
		}

		public void SetButtonEnabled(bool bEnabled)
		{
			pButton.SetEnabled(bEnabled);
		}

		public bool GetButtonEnabled()
		{
			return pButton.GetEnabled();
		}

		public void SetInstaSpinsEnabled(bool bEnabled)
		{
			bInstaSpinsEnabled = bEnabled;
		}

		public void SetPickemClickSound(PhantomSample pSample)
		{
			pSample_Click = pSample;
		}

		public void SetPrizeValue(int iValue)
		{
			iPrizeValue = iValue;
		}

		public int GetPrizeValue()
		{
			return iPrizeValue;
		}

		/// <summary>
		/// The text shown for the prize, both when picked and when revealed unpicked.
		/// </summary>
		public void SetPrizeText(string sText)
		{
			if (pSprite_PrizeText != null)
			{
				pSprite_PrizeText.SetText(sText);
			}
			if (pSprite_UnpickedPrizeText != null)
			{
				pSprite_UnpickedPrizeText.SetText(sText);
			}
		}

		public void AddPrizeSpriteText(string sText, PhantomFont pFont, float fScale)
		{
			pSprite_PrizeText = CreateTextSprite(sText, pFont, fScale);
		}

		public void AddUnpickedPrizeSpriteText(string sText, PhantomFont pFont, float fScale)
		{
			pSprite_UnpickedPrizeText = CreateTextSprite(sText, pFont, fScale);
		}

		protected PhantomSprite CreateTextSprite(string sText, PhantomFont pFont, float fScale)
		{
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.CreateFromText(sText, pFont);
			pSprite.SetMidPosition(pRect_Position.Center());
			pSprite.SetDrawWithinWidth(pRect_Position.w);
			pSprite.SetScale(fScale);
			pSprite.SetFadeLevel(0.0f);
			return pSprite;
		}

		public void AddBackgroundTileMap(PhantomTileMap pTileMap)
		{
			pSprite_Background = new PhantomSprite();
			pSprite_Background.CreateFromTileMap(pTileMap);
			pSprite_Background.SetMidPosition(pRect_Position.Center());
			pSprite_Background.SetFadeLevel(1.0f);
		}

		public void SetBackgroundTile(int iTile)
		{
			if (pSprite_Background != null)
			{
				pSprite_Background.SetCurrentTile(iTile);
			}
		}

		public void SetBackgroundScale(float fScale)
		{
			if (pSprite_Background != null)
			{
				pSprite_Background.SetScale(fScale);
			}
		}

		/// <summary>
		/// The graphic shown over an unpicked pick when the prizes are revealed.
		/// </summary>
		public void AddUnpickedTileMap(PhantomTileMap pTileMap)
		{
			pSprite_UnpickedGraphic = new PhantomSprite();
			pSprite_UnpickedGraphic.CreateFromTileMap(pTileMap);
			pSprite_UnpickedGraphic.SetMidPosition(pRect_Position.Center());
			pSprite_UnpickedGraphic.SetFadeLevel(0.0f);
		}

		public void SetUnpickedGraphicTile(int iTile)
		{
			if (pSprite_UnpickedGraphic != null)
			{
				pSprite_UnpickedGraphic.SetCurrentTile(iTile);
			}
		}

		public void SetUnpickedGraphicScale(float fScale)
		{
			if (pSprite_UnpickedGraphic != null)
			{
				pSprite_UnpickedGraphic.SetScale(fScale);
			}
		}

		public void AddIntroAnimation(AnimatingTileMap pAnim)
		{
			pSprite_Intro = CreateAnimationSprite(pAnim);
		}

		public void AddOverlayAnimation(AnimatingTileMap pAnim)
		{
			pSprite_Overlay = CreateAnimationSprite(pAnim);
		}

		public void AddRevealAnimation(AnimatingTileMap pAnim)
		{
			pSprite_Reveal = CreateAnimationSprite(pAnim);
		}

		/// <summary>
		/// Each pick plays its own copy of a shared animation.
		/// </summary>
		protected PhantomSprite CreateAnimationSprite(AnimatingTileMap pAnim)
		{
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.CreateFromAnimatingTileMap(pAnim != null ? pAnim.Clone() : null);
			pSprite.SetMidPosition(pRect_Position.Center());
			pSprite.SetFadeLevel(0.0f);
			return pSprite;
		}

		protected float GetRevealAnimationDuration()
		{
			if (pSprite_Reveal == null || pSprite_Reveal.GetAnimatingTileMap() == null)
			{
				return 0.0f;
			}
			return pSprite_Reveal.GetAnimatingTileMap().GetAnimationDuration();
		}

		protected void HandleButtonEvent(ButtonEvent e)
		{
			Pick();
		}

		/// <summary>
		/// Picks this object as if it were clicked (instant spins, automated play).
		/// </summary>
		public void Handle_AutomatedClick()
		{
			Pick();
		}

		/// <summary>
		/// Reveals the prize under this pick and hands it to the owner. A pick is taken once.
		/// </summary>
		protected void Pick()
		{
			if (bPicked || pButton.GetEnabled() == false)
			{
				return;
			}
			bPicked = true;
			pButton.SetEnabled(false);

			float fTime = PhantomUtil.PhantomGetTimeMS();
			float fRevealDuration = 0.0f;

			if (pSample_Click != null)
			{
				pSprite_SoundDummy.QueuePlaySound(fTime, pSample_Click);
			}

			if (pSprite_Overlay != null)
			{
				pSprite_Overlay.StopAnimation();
				pSprite_Overlay.SetFadeLevel(0.0f);
			}

			if (bInstaSpinsEnabled)
			{
				if (pSprite_PrizeText != null)
				{
					pSprite_PrizeText.SetFadeLevel(1.0f);
				}
			}
			else
			{
				fRevealDuration = GetRevealAnimationDuration();
				if (pSprite_Reveal != null)
				{
					pSprite_Reveal.SetFadeLevel(1.0f);
					pSprite_Reveal.StartAnimation();
				}
				if (pSprite_PrizeText != null)
				{
					pSprite_PrizeText.QueueFade(fTime + fRevealDuration, 0.0f, 1.0f, REVEAL_FADE_DURATION);
				}
				fRevealDuration += REVEAL_FADE_DURATION;
			}

			if (pDelegate_TransferPrizeInfo != null)
			{
				pDelegate_TransferPrizeInfo(iPickemID, iPrizeValue, fRevealDuration);
			}
		}

		public bool WasPicked()
		{
			return bPicked;
		}

		/// <summary>
		/// Shows what this unpicked object hid, starting at fStartTime; returns how long the
		/// reveal takes in ms.
		/// </summary>
		public float ShowUnpicked(float fStartTime)
		{
			pButton.SetEnabled(false);
			if (pSprite_Overlay != null)
			{
				pSprite_Overlay.QueueFade(fStartTime, pSprite_Overlay.GetFadeLevel(), 0.0f, 0.0f);
				pSprite_Overlay.QueueStopAnimation(fStartTime);
			}

			if (bInstaSpinsEnabled)
			{
				if (pSprite_UnpickedGraphic != null)
				{
					pSprite_UnpickedGraphic.SetFadeLevel(1.0f);
				}
				if (pSprite_UnpickedPrizeText != null)
				{
					pSprite_UnpickedPrizeText.SetFadeLevel(1.0f);
				}
				return 0.0f;
			}

			if (pSprite_UnpickedGraphic != null)
			{
				pSprite_UnpickedGraphic.QueueFade(fStartTime, 0.0f, 1.0f, UNPICKED_REVEAL_DURATION);
			}
			if (pSprite_UnpickedPrizeText != null)
			{
				pSprite_UnpickedPrizeText.QueueFade(fStartTime, 0.0f, 1.0f, UNPICKED_REVEAL_DURATION);
			}
			return UNPICKED_REVEAL_DURATION;
		}

		/// <summary>
		/// Cheat view: shows (or hides) the prize text before a pick.
		/// </summary>
		public void SetPrizeVisibility(float fFade, float fDuration)
		{
			if (pSprite_PrizeText == null || bPicked)
			{
				return;
			}
			pSprite_PrizeText.QueueFade(PhantomUtil.PhantomGetTimeMS(), pSprite_PrizeText.GetFadeLevel(), fFade, fDuration);
		}

		/// <summary>
		/// Fades everything of this pick out from fStartTime over fDuration ms.
		/// </summary>
		public void FadeOutAssets(float fStartTime, float fDuration)
		{
			pButton.SetEnabled(false);
			FadeOutSprite(pSprite_Background, fStartTime, fDuration);
			FadeOutSprite(pSprite_UnpickedGraphic, fStartTime, fDuration);
			FadeOutSprite(pSprite_Intro, fStartTime, fDuration);
			FadeOutSprite(pSprite_Overlay, fStartTime, fDuration);
			FadeOutSprite(pSprite_Reveal, fStartTime, fDuration);
			FadeOutSprite(pSprite_PrizeText, fStartTime, fDuration);
			FadeOutSprite(pSprite_UnpickedPrizeText, fStartTime, fDuration);
		}

		protected void FadeOutSprite(PhantomSprite pSprite, float fStartTime, float fDuration)
		{
			if (pSprite == null)
			{
				return;
			}
			if (bInstaSpinsEnabled)
			{
				pSprite.ClearActionsQueue();
				pSprite.SetFadeLevel(0.0f);
				return;
			}
			pSprite.QueueFadeFromCurrent(fStartTime, 0.0f, fDuration);
		}

		public void Update()
		{
			pButton.Update();
			pSprite_SoundDummy.Update();
			UpdateSprite(pSprite_Background);
			UpdateSprite(pSprite_UnpickedGraphic);
			UpdateSprite(pSprite_Intro);
			UpdateSprite(pSprite_Overlay);
			UpdateSprite(pSprite_Reveal);
			UpdateSprite(pSprite_PrizeText);
			UpdateSprite(pSprite_UnpickedPrizeText);
		}

		protected void UpdateSprite(PhantomSprite pSprite)
		{
			if (pSprite != null)
			{
				pSprite.Update();
			}
		}

		/// <summary>
		/// Background, then the unpicked graphic, the animations, and the prize texts on top.
		/// </summary>
		public void Draw()
		{
			DrawSprite(pSprite_Background);
			DrawSprite(pSprite_UnpickedGraphic);
			DrawSprite(pSprite_Intro);
			DrawSprite(pSprite_Overlay);
			DrawSprite(pSprite_Reveal);
			DrawSprite(pSprite_UnpickedPrizeText);
			DrawSprite(pSprite_PrizeText);
		}

		protected void DrawSprite(PhantomSprite pSprite)
		{
			if (pSprite != null && pSprite.GetFadeLevel() > 0.0f)
			{
				pSprite.Draw();
			}
		}
	}
}
