using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One reel of a five-reel slot: its strip (symbol image indices), where it stands, and its
	/// spin. Six symbol slots are kept: row 0 just above the window, rows 1 to the row count in
	/// it, and the rest below. Row r shows iReelStrip[(iNextReelStop + r) % stops]; once the reel
	/// has landed iNextReelStop equals iFinalReelStop, the stop the spin was given.
	/// A spin scrolls the strip (each symbol step brings the next lower strip position into row
	/// 0) until its end time has passed and it may stop; it then jumps to a few positions before
	/// its final stop, scrolls onto it, bounces, and lands.
	/// </summary>
	public class SlotReel : WiSlotReelIp
	{
		public const int SYMBOL_SLOT_COUNT = 6;

		public delegate void ReelLandedHandler(int reel, int row);

		/// <summary>
		/// Called when the reel lands, with the reel index and its final stop.
		/// </summary>
		public ReelLandedHandler reelLandedHandler;

		public int iReelIndex;
		public SlotTypes eSlotType;

		public int[] iReelStrip = new int[0];
		/// <summary>
		/// Number of stops on the strip.
		/// </summary>
		public int iMaxReelStop;
		/// <summary>
		/// The stop the reel lands on.
		/// </summary>
		public int iFinalReelStop;
		/// <summary>
		/// The strip position shown in row 0 while the reel moves; the final stop once landed.
		/// </summary>
		public int iNextReelStop;

		public bool bOKToStopSpinning;
		public bool bAlwaysAdjustWhenStopping;
		public bool bDoingReelSlowDown;
		public float fReelSpinStartTime;
		public float fReelSpinEndTime;
		public float fSpinDuration;
		/// <summary>
		/// Scroll speed in screen heights per millisecond.
		/// </summary>
		public float fSpinPixelsPerSecond;
		public ReelSpinDirections eSpinDirection;

		/// <summary>
		/// How far the symbols are drawn below their rows, in screen heights.
		/// </summary>
		public float fCurrentYOffset;

		public int iFadeState = ReelFadeStates.VISIBLE;
		public float fFadeTimer;
		public float fFadeLength;

		public int[] slotSymbolTypes = new int[SYMBOL_SLOT_COUNT];
		public int[] slotSymbolAnimStates = new int[SYMBOL_SLOT_COUNT];

		private const int PHASE_STOPPED = 0;
		private const int PHASE_WAITING = 1;
		private const int PHASE_SPINNING = 2;
		private const int PHASE_STOPPING = 3;
		private const int PHASE_BOUNCING = 4;

		private int iPhase = PHASE_STOPPED;
		private int iBounceIndex;
		private float fBounceTarget;
		private bool bBounceReturning;
		private float fLastUpdateTime;
		private bool bSkillStopped;

		public SlotReel(int reelIndex, SlotTypes slotType)
		{
			iReelIndex = reelIndex;
			eSlotType = slotType;
			fSpinPixelsPerSecond = SlotUtilityFunctions.GetReelSpinSpeed(slotType);
			bAlwaysAdjustWhenStopping = true;
			for(int i = 0; i < SYMBOL_SLOT_COUNT; i++)
			{
				slotSymbolAnimStates[i] = SymbolAnimStates.IDLE;
			}
		}

		#region Strip and position

		/// <summary>
		/// Gives the reel a copy of the first numberOfStops entries of the strip. The position is
		/// kept, wrapped onto the new strip.
		/// </summary>
		public void InitReelStrip(int[] strip, int numberOfStops)
		{
			if(numberOfStops > strip.Length)
			{
				numberOfStops = strip.Length;
			}
			iReelStrip = new int[numberOfStops];
			for(int i = 0; i < numberOfStops; i++)
			{
				iReelStrip[i] = strip[i];
			}
			iMaxReelStop = numberOfStops;
			iFinalReelStop = Wrap(iFinalReelStop);
			iNextReelStop = Wrap(iNextReelStop);
			RefreshSymbols();
		}

		public int GetNumberOfStops()
		{
			return iMaxReelStop;
		}

		/// <summary>
		/// The stop the reel stands on (or will land on, while it spins).
		/// </summary>
		public int GetReelPosition()
		{
			return iFinalReelStop;
		}

		/// <summary>
		/// Puts the reel on a stop at once, with no spin.
		/// </summary>
		public void SetReelPosition(int position)
		{
			iFinalReelStop = Wrap(position);
			iNextReelStop = iFinalReelStop;
			fCurrentYOffset = 0.0f;
			iPhase = PHASE_STOPPED;
			bSkillStopped = false;
			RefreshSymbols();
		}

		/// <summary>
		/// The strip entry at a position counted from the stop the reel shows.
		/// </summary>
		public int GetSymbolAtOffset(int offset)
		{
			if(iMaxReelStop == 0)
			{
				return -1;
			}
			return iReelStrip[Wrap(iNextReelStop + offset)];
		}

		/// <summary>
		/// The symbol (image index) in a row of the reel as it is drawn now.
		/// </summary>
		public int GetReelSymbol(int row)
		{
			if(row < 0)
			{
				row = 0;
			}
			else if(row >= SYMBOL_SLOT_COUNT)
			{
				row = SYMBOL_SLOT_COUNT - 1;
			}
			return slotSymbolTypes[row];
		}

		/// <summary>
		/// The symbol a row will show once the reel has landed.
		/// </summary>
		public int GetLandedSymbol(int row)
		{
			if(iMaxReelStop == 0)
			{
				return -1;
			}
			return iReelStrip[Wrap(iFinalReelStop + row)];
		}

		/// <summary>
		/// Shows another symbol in a row until the strip next moves under it.
		/// </summary>
		public void SetReelSymbol(int row, int symbol)
		{
			if(row >= 0 && row < SYMBOL_SLOT_COUNT)
			{
				slotSymbolTypes[row] = symbol;
			}
		}

		public void RefreshSymbols()
		{
			for(int row = 0; row < SYMBOL_SLOT_COUNT; row++)
			{
				slotSymbolTypes[row] = iMaxReelStop == 0 ? 0 : iReelStrip[Wrap(iNextReelStop + row)];
			}
		}

		/// <summary>
		/// Copies the strip, position and look of another reel.
		/// </summary>
		public void CopyFrom(SlotReel other)
		{
			iReelStrip = new int[other.iReelStrip.Length];
			for(int i = 0; i < iReelStrip.Length; i++)
			{
				iReelStrip[i] = other.iReelStrip[i];
			}
			iMaxReelStop = other.iMaxReelStop;
			iFinalReelStop = other.iFinalReelStop;
			iNextReelStop = other.iFinalReelStop;
			fCurrentYOffset = 0.0f;
			iPhase = PHASE_STOPPED;
			RefreshSymbols();
		}

		private int Wrap(int index)
		{
			if(iMaxReelStop <= 0)
			{
				return 0;
			}
			int wrapped = index % iMaxReelStop;
			return wrapped < 0 ? wrapped + iMaxReelStop : wrapped;
		}

		#endregion

		#region Spinning

		/// <summary>
		/// Starts a spin at fStartTime that lands on stop. fDuration is how long the reel keeps
		/// spinning once it is allowed to stop (the first reel is allowed at once; the game allows
		/// the others as the reels before them land).
		/// </summary>
		public void SpinReel(float fStartTime, float fDuration, int stop, ReelSpinDirections direction)
		{
			iFinalReelStop = Wrap(stop);
			fReelSpinStartTime = fStartTime;
			fSpinDuration = fDuration;
			fReelSpinEndTime = fStartTime + fDuration;
			eSpinDirection = direction;
			bOKToStopSpinning = false;
			bSkillStopped = false;
			fCurrentYOffset = 0.0f;
			iPhase = PHASE_WAITING;
			fLastUpdateTime = fStartTime;
			SetAllSymbolsState(SymbolAnimStates.IDLE);
		}

		/// <summary>
		/// Lets the reel stop. The first time it is let, it spins on for its duration from now.
		/// </summary>
		public void SetOKToStopSpinning(bool bOK)
		{
			if(bOK && !bOKToStopSpinning && (iPhase == PHASE_WAITING || iPhase == PHASE_SPINNING) && !bSkillStopped)
			{
				float fNow = PhantomUtil.PhantomGetTimeMS();
				float fEnd = (fNow > fReelSpinStartTime ? fNow : fReelSpinStartTime) + fSpinDuration;
				if(fEnd > fReelSpinEndTime)
				{
					fReelSpinEndTime = fEnd;
				}
			}
			bOKToStopSpinning = bOK;
		}

		/// <summary>
		/// Stops the reel as soon as it can, on the stop it was given.
		/// </summary>
		public void SkillStop()
		{
			if(IsSpinning() && iPhase != PHASE_BOUNCING)
			{
				bSkillStopped = true;
				bOKToStopSpinning = true;
				fReelSpinEndTime = PhantomUtil.PhantomGetTimeMS();
			}
		}

		/// <summary>
		/// The reel is moving (this includes waiting to start and bouncing).
		/// </summary>
		public bool IsSpinning()
		{
			return iPhase != PHASE_STOPPED;
		}

		/// <summary>
		/// The reel has reached its stop (it may still be bouncing), so the next reel may stop.
		/// </summary>
		public bool IsDoneSpinning()
		{
			return iPhase == PHASE_STOPPED || iPhase == PHASE_BOUNCING;
		}

		/// <summary>
		/// Ends a spin at once: the reel lands on its final stop without moving there.
		/// </summary>
		public void LandNow()
		{
			if(iPhase == PHASE_STOPPED)
			{
				return;
			}
			Land();
		}

		public void Update()
		{
			UpdateFade();

			if(iPhase == PHASE_STOPPED)
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();
			if(iPhase == PHASE_WAITING)
			{
				if(fNow < fReelSpinStartTime)
				{
					return;
				}
				iPhase = PHASE_SPINNING;
				fLastUpdateTime = fReelSpinStartTime;
			}

			float fElapsed = fNow - fLastUpdateTime;
			fLastUpdateTime = fNow;
			if(fElapsed < 0.0f)
			{
				fElapsed = 0.0f;
			}

			if(iPhase == PHASE_SPINNING)
			{
				if(bOKToStopSpinning && fNow >= fReelSpinEndTime)
				{
					BeginStopping();
				}
				else
				{
					Scroll(fElapsed * fSpinPixelsPerSecond, false);
					return;
				}
			}

			if(iPhase == PHASE_STOPPING)
			{
				Scroll(fElapsed * fSpinPixelsPerSecond, true);
				return;
			}

			if(iPhase == PHASE_BOUNCING)
			{
				UpdateBounce(fElapsed);
			}
		}

		private void BeginStopping()
		{
			iPhase = PHASE_STOPPING;
			int adjust = SlotUtilityFunctions.GetSlotAdjustCount(eSlotType);
			if(adjust < 1)
			{
				adjust = 1;
			}
			if(bAlwaysAdjustWhenStopping || Wrap(iNextReelStop - iFinalReelStop) > adjust)
			{
				iNextReelStop = Wrap(iFinalReelStop + adjust);
				RefreshSymbols();
			}
		}

		/// <summary>
		/// Moves the symbols down by distance. Each full row moved brings the next strip position
		/// into row 0. When stopping, the reel stops scrolling on its final stop.
		/// </summary>
		private void Scroll(float distance, bool bStopping)
		{
			float rowHeight = GetRowHeight();
			fCurrentYOffset += distance;

			while(fCurrentYOffset >= rowHeight)
			{
				if(bStopping && iNextReelStop == iFinalReelStop)
				{
					break;
				}
				fCurrentYOffset -= rowHeight;
				if(eSpinDirection == ReelSpinDirections.DOWN)
				{
					iNextReelStop = Wrap(iNextReelStop + 1);
				}
				else
				{
					iNextReelStop = Wrap(iNextReelStop - 1);
				}
				RefreshSymbols();
			}

			if(bStopping && iNextReelStop == iFinalReelStop)
			{
				// Overshoot past the stop becomes the first bounce.
				fCurrentYOffset = 0.0f;
				iBounceIndex = 0;
				StartBounce();
			}
		}

		private void StartBounce()
		{
			fBounceTarget = SlotUtilityFunctions.GetReelBounceHeight(iBounceIndex, eSlotType);
			if(fBounceTarget == 0.0f || bSkillStopped)
			{
				Land();
				return;
			}
			bBounceReturning = false;
			iPhase = PHASE_BOUNCING;
		}

		private void UpdateBounce(float fElapsed)
		{
			float step = fElapsed * SlotUtilityFunctions.GetReelBouncePixelsPerSecond(eSlotType) * 20.0f;
			float target = bBounceReturning ? 0.0f : fBounceTarget;

			if(fCurrentYOffset < target)
			{
				fCurrentYOffset = Mathf.Min(target, fCurrentYOffset + step);
			}
			else
			{
				fCurrentYOffset = Mathf.Max(target, fCurrentYOffset - step);
			}

			if(fCurrentYOffset == target)
			{
				if(!bBounceReturning)
				{
					bBounceReturning = true;
				}
				else
				{
					iBounceIndex++;
					StartBounce();
				}
			}
		}

		private void Land()
		{
			iPhase = PHASE_STOPPED;
			iNextReelStop = iFinalReelStop;
			fCurrentYOffset = 0.0f;
			bSkillStopped = false;
			RefreshSymbols();
			if(reelLandedHandler != null)
			{
				reelLandedHandler(iReelIndex, iFinalReelStop);
			}
		}

		private float GetRowHeight()
		{
			float height = SlotUtilityFunctions.GetSymbolMidPosition(iReelIndex, 1, eSlotType).y - SlotUtilityFunctions.GetSymbolMidPosition(iReelIndex, 0, eSlotType).y;
			if(height <= 0.0f)
			{
				height = SlotUtilityFunctions.GetSymbolHeight(eSlotType);
			}
			if(height <= 0.0f)
			{
				height = 0.18f;
			}
			return height;
		}

		#endregion

		#region Symbol states and fades

		public void SetSymbolToAnimate(int row)
		{
			if(row >= 0 && row < SYMBOL_SLOT_COUNT)
			{
				slotSymbolAnimStates[row] = SymbolAnimStates.ANIMATING;
			}
		}

		public void SetAllSymbolsState(int state)
		{
			for(int i = 0; i < SYMBOL_SLOT_COUNT; i++)
			{
				slotSymbolAnimStates[i] = state;
			}
		}

		public void SetFadeIn(float fLengthMS)
		{
			iFadeState = ReelFadeStates.FADE_IN;
			fFadeTimer = PhantomUtil.PhantomGetTimeMS();
			fFadeLength = fLengthMS > 0.0f ? fLengthMS : 1.0f;
		}

		public void SetFadeOut(float fLengthMS)
		{
			iFadeState = ReelFadeStates.FADE_OUT;
			fFadeTimer = PhantomUtil.PhantomGetTimeMS();
			fFadeLength = fLengthMS > 0.0f ? fLengthMS : 1.0f;
		}

		public void SetVisible(bool bVisible)
		{
			iFadeState = bVisible ? ReelFadeStates.VISIBLE : ReelFadeStates.OFF;
		}

		private void UpdateFade()
		{
			if(iFadeState != ReelFadeStates.FADE_IN && iFadeState != ReelFadeStates.FADE_OUT)
			{
				return;
			}
			if(PhantomUtil.PhantomGetTimeMS() - fFadeTimer >= fFadeLength)
			{
				iFadeState = (iFadeState == ReelFadeStates.FADE_IN) ? ReelFadeStates.VISIBLE : ReelFadeStates.OFF;
			}
		}

		#endregion
	}
}
