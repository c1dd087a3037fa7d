namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A credit meter that counts up to its total over time and shows the count on a text sprite.
	/// Add queues an amount to count up over a duration from a start time; Update moves the count
	/// on and writes it to the sprite; AwardRemainingCredits jumps to the total.
	/// </summary>
	public class CreditAccumulator
	{
		private PhantomSprite pSprite_Text;

		private long iCurrentValue;
		private long iTargetValue;
		private long iCountStartValue;
		private float fCountStartTime;
		private float fCountDuration;
		private bool bAdjusting;
		private bool bUsesAbbreviatedMoneyString;

		private PhantomSample pSample_Bangup;
		private PhantomSample pSample_Stinger;
		private bool bBangupPlaying;

		public CreditAccumulator(PhantomSprite textSprite)
		{
			pSprite_Text = textSprite;
			Reset();
		}

		public void Reset()
		{
			iCurrentValue = 0;
			iTargetValue = 0;
			iCountStartValue = 0;
			fCountStartTime = 0.0f;
			fCountDuration = 0.0f;
			bAdjusting = false;
			StopBangup(false);
		}

		public void SetUsesAbbreviatedMoneyString(bool bUses)
		{
			bUsesAbbreviatedMoneyString = bUses;
		}

		/// <summary>
		/// The bang-up loops while the meter counts, and the stinger plays when it reaches its
		/// total.
		/// </summary>
		public void AttachBangupAndStinger(PhantomSample bangup, PhantomSample stinger)
		{
			pSample_Bangup = bangup;
			pSample_Stinger = stinger;
		}

		/// <summary>
		/// Counts amount more, from whatever the meter shows at fStartTime, over fDuration ms. A
		/// duration of 0 adds it at the start time.
		/// </summary>
		public void Add(long amount, float fDuration, float fStartTime)
		{
			// A count still running is finished first, so the new one starts from a settled value.
			if(bAdjusting)
			{
				iCurrentValue = iTargetValue;
			}

			iCountStartValue = iCurrentValue;
			iTargetValue = iCurrentValue + amount;
			fCountStartTime = fStartTime;
			fCountDuration = fDuration < 0.0f ? 0.0f : fDuration;
			bAdjusting = true;
		}

		public bool IsAdjusting()
		{
			return bAdjusting;
		}

		/// <summary>
		/// What the meter shows now.
		/// </summary>
		public long GetCurrentValue()
		{
			return iCurrentValue;
		}

		/// <summary>
		/// What the meter counts to.
		/// </summary>
		public long GetTargetValue()
		{
			return iTargetValue;
		}

		public void AwardRemainingCredits()
		{
			if(bAdjusting)
			{
				iCurrentValue = iTargetValue;
				bAdjusting = false;
				StopBangup(true);
			}
		}

		/// <summary>
		/// Moves the count on without touching the sprite.
		/// </summary>
		public void Update()
		{
			if(!bAdjusting)
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();
			if(fNow < fCountStartTime)
			{
				return;
			}

			if(!bBangupPlaying && pSample_Bangup != null && fCountDuration > 0.0f)
			{
				pSample_Bangup.Loop();
				bBangupPlaying = true;
			}

			if(fCountDuration <= 0.0f || fNow >= fCountStartTime + fCountDuration)
			{
				iCurrentValue = iTargetValue;
				bAdjusting = false;
				StopBangup(true);
				return;
			}

			double fraction = (fNow - fCountStartTime) / (double)fCountDuration;
			iCurrentValue = iCountStartValue + (long)((iTargetValue - iCountStartValue) * fraction);
		}

		/// <summary>
		/// Moves the count on and shows it on the sprite as credits, or as money when bShowAsCash.
		/// </summary>
		public void Update(SlotMachineDenominations denom, bool bShowAsCash, long betPerLine)
		{
			Update();

			if(pSprite_Text != null)
			{
				string text;
				if(bUsesAbbreviatedMoneyString)
				{
					text = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(iCurrentValue * SlotUtilityFunctions.GetDenomInPennies(denom), true, true, 1);
				}
				else
				{
					text = PhantomSlotUtil.GetCreditsString(iCurrentValue, denom, bShowAsCash, false, betPerLine < 100, betPerLine);
				}
				pSprite_Text.SetText(text);
			}
		}

		private void StopBangup(bool bPlayStinger)
		{
			if(bBangupPlaying && pSample_Bangup != null)
			{
				pSample_Bangup.Stop();
			}
			bBangupPlaying = false;

			if(bPlayStinger && pSample_Stinger != null && pSample_Bangup != null)
			{
				pSample_Stinger.Play();
			}
		}
	}
}
