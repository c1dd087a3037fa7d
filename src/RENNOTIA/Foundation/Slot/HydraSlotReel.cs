using System;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One spinning reel of a Hydra reel set. The reel strip holds symbol indices; the reel
	/// position is a strip index, and the symbol on row r is strip[(position + r) % stops]. Row 0
	/// is the row just above the window, rows 1 to iVisibleRowCount are visible and the last row
	/// is just below it.
	/// A spin runs from SpinReel (with its final stop) until Stop is called and its delay has
	/// passed; the reel then lands on the final stop, bounces and raises handleReelLandedEvent.
	/// Positions and speeds are in screen units (fractions of the draw region) and milliseconds.
	/// </summary>
	public class HydraSlotReel
	{
		public delegate void DelegateReelLanded(int iReelID);

		protected const int REEL_STATE_IDLE = 0;
		protected const int REEL_STATE_WAITING_TO_SPIN = 1;
		protected const int REEL_STATE_WINDING_UP = 2;
		protected const int REEL_STATE_SPINNING = 3;
		protected const int REEL_STATE_BOUNCING = 4;

		protected const int FADE_STATE_OFF = 0;
		protected const int FADE_STATE_IN = 1;
		protected const int FADE_STATE_OUT = 2;

		public int iSlotReelID;
		public HydraSymbol[] pListSymbols;
		public int[] iReelStrip;
		public int iMaxReelStop;
		public int iVisibleRowCount;
		public int iFinalReelStop;

		/// <summary>
		/// Symbol index and symbol shown on each row, from the row above the window (0) to the row
		/// below it (iVisibleRowCount + 1).
		/// </summary>
		public int[] slotSymbolTypes;
		public HydraSymbol[] slotSymbols;

		/// <summary>
		/// Called with the reel ID when the reel lands; the reel set attaches it.
		/// </summary>
		public DelegateReelLanded handleReelLandedEvent;

		protected PhantomRect clipRect;
		protected PhantomRect secondaryClipRect;
		protected bool bUseSecondaryClipRect;
		protected int iCurrentReelPosition;
		protected float fCurrentYOffset;
		public float fSpinPixelsPerSecond;
		public float fStandardReelSpinSpeed;
		public float fBouncePixelsPerSecond;
		public bool bBounceDisabled;
		/// <summary>
		/// Heights of the bounces as a reel lands, in rows (up to three; 0 ends the bounce).
		/// </summary>
		public float[] fBounceHeight;

		protected int eReelState;
		protected ReelSpinDirections eSpinDirection;
		protected float fSpinStartTime;
		protected float fMinimumSpinDuration;
		protected float fLastUpdateTime;
		protected bool bStopRequested;
		protected float fStopTime;
		protected bool bOKToStopSpinning;
		protected bool bReelLocked;
		protected bool bDoesAdjustReelStops;
		protected bool bAlwaysAdjustReelWhenStopping;
		protected bool bDoesReelWindUpBeforeSpinning;
		protected bool bUseDirectSymbolSize;
		protected int iBounceStep;
		protected float fBounceStepStartTime;

		protected bool bVisible;
		protected int eFadeState;
		protected float fFadeStartTime;
		protected float fFadeDuration;
		protected float fReelFadeLevel;

		protected RenderTransform pRenderTransform;
		protected bool bUseMinimumScalePosition;
		protected PhantomPoint pPoint_MinimumScalePosition;

		protected PhantomSample pSample_ReelStop;
		protected PhantomFont pFont_ReelStop;
		protected PhantomSprite pSprite_ReelStopText;
		protected PhantomPoint[] pPoints_ReelStopDisplay;
		protected int iCheatReelStop;

		protected PhantomArrayList<HydraAction> pQueue_Actions;
		protected int iQueuedShiftsRemaining;
		protected ReelSpinDirections eQueuedShiftDirection;
		protected float fQueuedShiftPixelsPerSecond;

		public HydraSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
		{
			pQueue_Actions = new PhantomArrayList<HydraAction>();
			pRenderTransform = new RenderTransform();
			fStandardReelSpinSpeed = 0.003f;
			fSpinPixelsPerSecond = fStandardReelSpinSpeed;
			fBounceHeight = new float[] { 0.15f, 0.0f, 0.0f };
			fBouncePixelsPerSecond = 0.0015f;
			bBounceDisabled = false;
			bDoesAdjustReelStops = true;
			bAlwaysAdjustReelWhenStopping = false;
			bDoesReelWindUpBeforeSpinning = true;
			bUseDirectSymbolSize = false;
			bVisible = true;
			eFadeState = FADE_STATE_OFF;
			fReelFadeLevel = 1.0f;
			iCheatReelStop = -1;
			eSpinDirection = ReelSpinDirections.FORWARDS;

			Init(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn);
		}

		#region Initialization
		public virtual void Init(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn)
		{
			iSlotReelID = id;
			pListSymbols = pListSymbolsIn;
			iVisibleRowCount = visibleRowCount;
			clipRect = clipRectIn;
			eReelState = REEL_STATE_IDLE;
			bReelLocked = false;
			bOKToStopSpinning = true;

			slotSymbolTypes = new int[iVisibleRowCount + 2];
			slotSymbols = new HydraSymbol[iVisibleRowCount + 2];

			InitReelStrip(reelProbs, (reelProbs != null) ? reelProbs.Length : 0);
		}

		/// <summary>
		/// Sets a new reel strip and shows it from its first stop.
		/// </summary>
		public virtual void InitReelStrip(int[] reelStrip, int reelStripSize)
		{
			iReelStrip = new int[Math.Max(0, reelStripSize)];

			for (int i = 0; i < iReelStrip.Length && reelStrip != null && i < reelStrip.Length; i++)
			{
				iReelStrip[i] = reelStrip[i];
			}

			iMaxReelStop = iReelStrip.Length;
			iCurrentReelPosition = 0;
			iFinalReelStop = 0;
			FillSymbolsFromPosition(iCurrentReelPosition);
		}

		/// <summary>
		/// Replaces the strip entries without moving the reel: used when the math substitutes the
		/// mystery (clump) symbols before a spin. Rows that are shown keep their symbols until the
		/// reel moves.
		/// </summary>
		public virtual void ReplaceReelStripSymbols(int[] reelStrip)
		{
			if (reelStrip == null || reelStrip.Length != iReelStrip.Length)
			{
				InitReelStrip(reelStrip, (reelStrip != null) ? reelStrip.Length : 0);
				return;
			}

			for (int i = 0; i < reelStrip.Length; i++)
			{
				iReelStrip[i] = reelStrip[i];
			}
		}

		public void SetReelStopSound(PhantomSample pSample)
		{
			pSample_ReelStop = pSample;
		}

		/// <summary>
		/// Speed in screen units per millisecond.
		/// </summary>
		public void SetStandardReelSpinSpeed(float fSpeed)
		{
			fStandardReelSpinSpeed = fSpeed;
			fSpinPixelsPerSecond = fSpeed;
		}

		/// <summary>
		/// The three heights of the landing bounce, as fractions of a symbol height; 0 ends the
		/// bounce early.
		/// </summary>
		public virtual void SetBounceHeight(float fBounceOne, float fBounceTwo, float fBounceThree)
		{
			fBounceHeight = new float[] { fBounceOne, fBounceTwo, fBounceThree };
			bBounceDisabled = (fBounceOne <= 0.0f);
		}

		public void SetDoesAdjustReelStops(bool bAdjust)
		{
			bDoesAdjustReelStops = bAdjust;
		}

		public void SetAlwaysAdjustReelWhenStopping(bool bAdjust)
		{
			bAlwaysAdjustReelWhenStopping = bAdjust;
		}

		public void SetDoesReelWindUpBeforeSpinning(bool bWindUp)
		{
			bDoesReelWindUpBeforeSpinning = bWindUp;
		}

		/// <summary>
		/// With the option on, rows are as tall as the symbols themselves instead of the clip rect
		/// divided by the visible row count.
		/// </summary>
		public void SetUseDirectSymbolSizeOption(bool bDirect)
		{
			bUseDirectSymbolSize = bDirect;
		}

		public void SetMinimumSpinDuration(float fDuration)
		{
			fMinimumSpinDuration = fDuration;
		}
		#endregion

		#region Strip and symbols
		public int GetSlotReelID()
		{
			return iSlotReelID;
		}

		public int GetNumberOfStops()
		{
			return iMaxReelStop;
		}

		public virtual int GetNumberOfVisibleRows()
		{
			return iVisibleRowCount;
		}

		public PhantomRect GetClipRect()
		{
			return clipRect;
		}

		public void SetClipRect(PhantomRect rect)
		{
			clipRect = rect;
			PositionSymbols();
		}

		public int GetReelPosition()
		{
			return iCurrentReelPosition;
		}

		/// <summary>
		/// The position iOffset stops away from the current one, wrapped onto the strip.
		/// </summary>
		public int GetReelPositionWithOffset(int iOffset)
		{
			if (iMaxReelStop == 0)
			{
				return 0;
			}

			return HydraUtil.Mod(iCurrentReelPosition + iOffset, iMaxReelStop);
		}

		public virtual int[] GetAllReelPositions()
		{
			return new int[] { iCurrentReelPosition };
		}

		/// <summary>
		/// Shows the strip from the given stop at once (no spin); the stop becomes the final stop.
		/// </summary>
		public void SetReelPosition(int iPosition)
		{
			if (iMaxReelStop == 0)
			{
				return;
			}

			iCurrentReelPosition = HydraUtil.Mod(iPosition, iMaxReelStop);
			iFinalReelStop = iCurrentReelPosition;
			fCurrentYOffset = 0.0f;
			FillSymbolsFromPosition(iCurrentReelPosition);
		}

		public virtual void RandomizePosition()
		{
			if (iMaxReelStop > 0)
			{
				SetReelPosition(UnityEngine.Random.Range(0, iMaxReelStop));
			}
		}

		public virtual int GetSymbolIDAtReelStop(int pos)
		{
			if (iMaxReelStop == 0)
			{
				return -1;
			}

			return iReelStrip[HydraUtil.Mod(pos, iMaxReelStop)];
		}

		/// <summary>
		/// Places a clone of the symbol at strip index stripIndex on the given row.
		/// </summary>
		public virtual void CloneSymbolAtPoint(int row, int stripIndex)
		{
			if (row < 0 || row >= slotSymbols.Length)
			{
				return;
			}

			int iSymbolID = GetSymbolIDAtReelStop(stripIndex);
			slotSymbolTypes[row] = iSymbolID;
			slotSymbols[row] = CreateSymbolForRow(iSymbolID, row);

			if (slotSymbols[row] != null)
			{
				slotSymbols[row].SetPositionOnReelStrip(HydraUtil.Mod(stripIndex, Math.Max(1, iMaxReelStop)));
			}
		}

		protected HydraSymbol CreateSymbolForRow(int iSymbolID, int row)
		{
			HydraSymbol pMaster = GetMasterSymbol(iSymbolID);

			if (pMaster == null)
			{
				return null;
			}

			HydraSymbol pSymbol = pMaster.Clone(false);
			pSymbol.SymbolPosition = new SlotSymbolPosition(iSlotReelID, row);
			pSymbol.SetRenderTransform(pRenderTransform);
			return pSymbol;
		}

		protected HydraSymbol GetMasterSymbol(int iSymbolID)
		{
			if (pListSymbols == null || iSymbolID < 0 || iSymbolID >= pListSymbols.Length)
			{
				return null;
			}

			return pListSymbols[iSymbolID];
		}

		protected void FillSymbolsFromPosition(int iPosition)
		{
			for (int row = 0; row < slotSymbols.Length; row++)
			{
				if (iMaxReelStop == 0)
				{
					slotSymbolTypes[row] = -1;
					slotSymbols[row] = null;
				}
				else
				{
					CloneSymbolAtPoint(row, iPosition + row);
				}
			}

			PositionSymbols();
		}

		/// <summary>
		/// Moves every row one strip position: forward moves the symbols down one row and brings
		/// the strip's previous symbol in at the top (the position falls by one); backward moves
		/// them up and brings the next symbol in at the bottom.
		/// </summary>
		public virtual void ShiftSlotSymbols(bool forward)
		{
			if (iMaxReelStop == 0)
			{
				return;
			}

			int last = slotSymbols.Length - 1;

			if (forward)
			{
				for (int i = last; i > 0; i--)
				{
					slotSymbolTypes[i] = slotSymbolTypes[i - 1];
					slotSymbols[i] = slotSymbols[i - 1];
					if (slotSymbols[i] != null)
					{
						slotSymbols[i].SymbolPosition = new SlotSymbolPosition(iSlotReelID, i);
					}
				}

				iCurrentReelPosition = HydraUtil.Mod(iCurrentReelPosition - 1, iMaxReelStop);
				CloneSymbolAtPoint(0, iCurrentReelPosition);
			}
			else
			{
				for (int i = 0; i < last; i++)
				{
					slotSymbolTypes[i] = slotSymbolTypes[i + 1];
					slotSymbols[i] = slotSymbols[i + 1];
					if (slotSymbols[i] != null)
					{
						slotSymbols[i].SymbolPosition = new SlotSymbolPosition(iSlotReelID, i);
					}
				}

				iCurrentReelPosition = HydraUtil.Mod(iCurrentReelPosition + 1, iMaxReelStop);
				CloneSymbolAtPoint(last, iCurrentReelPosition + last);
			}
		}

		/// <summary>
		/// The symbol shown on a row (0 is above the window).
		/// </summary>
		public virtual HydraSymbol GetReelSymbol(int pos)
		{
			if (pos < 0 || pos >= slotSymbols.Length)
			{
				return null;
			}

			return slotSymbols[pos];
		}

		/// <summary>
		/// The symbol the row shows once the reel has stopped: while the reel spins it is read
		/// from the strip at the final stop.
		/// </summary>
		public virtual HydraSymbol GetHydraSymbolOnRow(int row)
		{
			if (IsDoneSpinning())
			{
				return GetReelSymbol(row);
			}

			if (iMaxReelStop == 0)
			{
				return null;
			}

			HydraSymbol pSymbol = CreateSymbolForRow(GetSymbolIDAtReelStop(iFinalReelStop + row), row);
			if (pSymbol != null)
			{
				pSymbol.SetMidPosition(GetSymbolMidPosition(row));
				pSymbol.SetPositionOnReelStrip(HydraUtil.Mod(iFinalReelStop + row, iMaxReelStop));
			}
			return pSymbol;
		}

		/// <summary>
		/// Changes the symbol on a row (not the strip).
		/// </summary>
		public virtual void SetSymbolType(int pos, int type)
		{
			if (pos < 0 || pos >= slotSymbols.Length)
			{
				return;
			}

			slotSymbolTypes[pos] = type;
			slotSymbols[pos] = CreateSymbolForRow(type, pos);
			PositionSymbols();
		}

		/// <summary>
		/// Counts the visible rows showing symbolType; with onePerReel the reel counts at most one.
		/// </summary>
		public virtual int GetSymbolCountOnReel(int symbolType, bool onePerReel)
		{
			int count = 0;

			for (int row = 1; row <= GetNumberOfVisibleRows(); row++)
			{
				HydraSymbol pSymbol = GetHydraSymbolOnRow(row);

				if (pSymbol != null && pSymbol.GetIndex() == symbolType)
				{
					count++;

					if (onePerReel)
					{
						break;
					}
				}
			}

			return count;
		}

		protected float GetRowHeight()
		{
			if (bUseDirectSymbolSize && pListSymbols != null && pListSymbols.Length > 0 && pListSymbols[0] != null)
			{
				return pListSymbols[0].GetSymbolHeight();
			}

			if (iVisibleRowCount <= 0)
			{
				return clipRect.h;
			}

			return clipRect.h / iVisibleRowCount;
		}

		public virtual PhantomPoint GetSymbolMidPosition(int row)
		{
			float fRowHeight = GetRowHeight();
			PhantomPoint pPoint = new PhantomPoint(clipRect.x + (clipRect.w * 0.5f), clipRect.y + ((row - 0.5f) * fRowHeight) + fCurrentYOffset);

			if (bUseMinimumScalePosition && pRenderTransform.globalScale != 1.0f)
			{
				pPoint = PhantomUtil.InterpolatePointsGlobally(pPoint, pPoint_MinimumScalePosition, pRenderTransform.globalScale);
			}

			return pPoint;
		}

		protected void PositionSymbols()
		{
			for (int row = 0; row < slotSymbols.Length; row++)
			{
				if (slotSymbols[row] != null)
				{
					slotSymbols[row].SetMidPosition(GetSymbolMidPosition(row));
				}
			}
		}
		#endregion

		#region Spinning
		/// <summary>
		/// Starts the reel at startTime towards the final stop reelStopIdx; it spins at least
		/// spinDuration ms and then until Stop is called.
		/// </summary>
		public virtual void SpinReel(float startTime, float spinDuration, int reelStopIdx, ReelSpinDirections direction)
		{
			if (bReelLocked || iMaxReelStop == 0)
			{
				return;
			}

			iFinalReelStop = HydraUtil.Mod(reelStopIdx, iMaxReelStop);

			if (iCheatReelStop != -1)
			{
				iFinalReelStop = HydraUtil.Mod(iCheatReelStop, iMaxReelStop);
				iCheatReelStop = -1;
			}

			eSpinDirection = direction;
			fSpinStartTime = startTime;
			fMinimumSpinDuration = spinDuration;
			fSpinPixelsPerSecond = fStandardReelSpinSpeed;
			fLastUpdateTime = startTime;
			bStopRequested = false;
			eReelState = REEL_STATE_WAITING_TO_SPIN;

			for (int row = 0; row < slotSymbols.Length; row++)
			{
				if (slotSymbols[row] != null)
				{
					slotSymbols[row].StopAnimation();
				}
			}
		}

		/// <summary>
		/// Lands the reel delay ms from now, or once its minimum spin time is over if that is later.
		/// A later call replaces the time of an earlier one.
		/// </summary>
		public virtual void Stop(float delay)
		{
			if (eReelState == REEL_STATE_IDLE || eReelState == REEL_STATE_BOUNCING)
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();
			float fRequestedStop = fNow + delay;

			// The latest order wins, so a game can lengthen a stop it ordered (anticipation).
			bStopRequested = true;
			fStopTime = Math.Max(fRequestedStop, fSpinStartTime + fMinimumSpinDuration);
		}

		/// <summary>
		/// A skill stop lands a spinning reel fDelay ms from now instead of waiting for its turn.
		/// </summary>
		public virtual void DoSkillStop(float fDelay)
		{
			if (!OkayToDoSkillStop())
			{
				return;
			}

			float fNow = PhantomUtil.PhantomGetTimeMS();
			bStopRequested = true;
			fStopTime = fNow + fDelay;
		}

		public virtual bool OkayToDoSkillStop()
		{
			return eReelState == REEL_STATE_SPINNING || eReelState == REEL_STATE_WINDING_UP || eReelState == REEL_STATE_WAITING_TO_SPIN;
		}

		/// <summary>
		/// True once a stop has been ordered for the current spin.
		/// </summary>
		public bool IsStopRequested()
		{
			return bStopRequested;
		}

		public virtual void SetOKToStopSpinning(bool bVal)
		{
			bOKToStopSpinning = bVal;
		}

		/// <summary>
		/// True once this reel is cleared to stop: a stop has been ordered and is not held back.
		/// </summary>
		public virtual bool GetOKToStopSpinning()
		{
			return bStopRequested && bOKToStopSpinning;
		}

		public virtual bool IsSpinning()
		{
			return eReelState == REEL_STATE_WAITING_TO_SPIN || eReelState == REEL_STATE_WINDING_UP || eReelState == REEL_STATE_SPINNING;
		}

		/// <summary>
		/// True once the reel has landed and finished its bounce.
		/// </summary>
		public virtual bool IsDoneSpinning()
		{
			return eReelState == REEL_STATE_IDLE;
		}

		public virtual void SetReelLocked(bool bLocked)
		{
			bReelLocked = bLocked;
		}

		public virtual bool GetIsReelLocked()
		{
			return bReelLocked;
		}

		/// <summary>
		/// The next spin of this reel stops at iStop instead of the math model's stop.
		/// </summary>
		public void SetReelToCheat(int iStop)
		{
			iCheatReelStop = iStop;
		}

		/// <summary>
		/// Moves the strip iNumOfReelStopsToShift positions starting at fStartTime, at the given
		/// speed; used to slide symbols after the reel has landed.
		/// </summary>
		public void QueueShift(float fStartTime, int iNumOfReelStopsToShift, ReelSpinDirections iDirectionToShift, float fPixelsPerSecond)
		{
			iQueuedShiftsRemaining = Math.Max(0, iNumOfReelStopsToShift);
			eQueuedShiftDirection = iDirectionToShift;
			fQueuedShiftPixelsPerSecond = (fPixelsPerSecond > 0.0f) ? fPixelsPerSecond : fStandardReelSpinSpeed;
			fLastUpdateTime = Math.Max(PhantomUtil.PhantomGetTimeMS(), fStartTime);
		}

		public void AddHydraActionToQueue(HydraSlotReelAction pAction)
		{
			pQueue_Actions.Add(pAction);
		}

		/// <summary>
		/// FORWARDS and DOWN move the symbols down the window (the strip index falls); any other
		/// direction moves them up.
		/// </summary>
		protected static bool IsDownwardDirection(ReelSpinDirections eDirection)
		{
			return eDirection == ReelSpinDirections.FORWARDS || eDirection == ReelSpinDirections.DOWN;
		}

		/// <summary>
		/// Moves the strip by fDistance screen units, shifting a row each time a full row height
		/// has passed, at most iMaxShifts times. Returns the number of rows shifted.
		/// </summary>
		protected int AdvanceStrip(float fDistance, bool bDownward, int iMaxShifts)
		{
			float fRowHeight = GetRowHeight();
			int iShifts = 0;

			if (fRowHeight <= 0.0f)
			{
				return 0;
			}

			if (bDownward)
			{
				fCurrentYOffset += fDistance;
				while (fCurrentYOffset >= fRowHeight && iShifts < iMaxShifts)
				{
					fCurrentYOffset -= fRowHeight;
					ShiftSlotSymbols(true);
					iShifts++;
				}
			}
			else
			{
				fCurrentYOffset -= fDistance;
				while (fCurrentYOffset <= -fRowHeight && iShifts < iMaxShifts)
				{
					fCurrentYOffset += fRowHeight;
					ShiftSlotSymbols(false);
					iShifts++;
				}
			}

			return iShifts;
		}

		protected void LandReel()
		{
			iCurrentReelPosition = iFinalReelStop;
			fCurrentYOffset = 0.0f;
			FillSymbolsFromPosition(iFinalReelStop);

			if (pSample_ReelStop != null)
			{
				pSample_ReelStop.Play();
			}

			if (bBounceDisabled || fBounceHeight[0] <= 0.0f)
			{
				eReelState = REEL_STATE_IDLE;
			}
			else
			{
				eReelState = REEL_STATE_BOUNCING;
				iBounceStep = 0;
				fBounceStepStartTime = PhantomUtil.PhantomGetTimeMS();
			}

			if (handleReelLandedEvent != null)
			{
				handleReelLandedEvent(iSlotReelID);
			}
		}

		public virtual void Update()
		{
			HydraAction.UpdateActionQueue(pQueue_Actions, this);

			float fNow = PhantomUtil.PhantomGetTimeMS();
			float fElapsed = Math.Max(0.0f, fNow - fLastUpdateTime);
			fLastUpdateTime = fNow;
			float fRowHeight = GetRowHeight();

			UpdateFade(fNow);

			if (iQueuedShiftsRemaining > 0 && fRowHeight > 0.0f)
			{
				iQueuedShiftsRemaining -= AdvanceStrip(fElapsed * fQueuedShiftPixelsPerSecond, eQueuedShiftDirection == ReelSpinDirections.DOWN, iQueuedShiftsRemaining);

				if (iQueuedShiftsRemaining <= 0)
				{
					iQueuedShiftsRemaining = 0;
					fCurrentYOffset = 0.0f;
				}
			}

			switch (eReelState)
			{
				case REEL_STATE_WAITING_TO_SPIN:
				{
					if (fNow >= fSpinStartTime)
					{
						eReelState = bDoesReelWindUpBeforeSpinning ? REEL_STATE_WINDING_UP : REEL_STATE_SPINNING;
					}
					break;
				}
				case REEL_STATE_WINDING_UP:
				{
					// A short pull against the spin direction before the reel takes off.
					float fWindUpTime = 100.0f;
					float t = (fNow - fSpinStartTime) / fWindUpTime;
					fCurrentYOffset = -fRowHeight * 0.15f * (float)Math.Sin(Math.Min(1.0f, t) * Math.PI);
					if (t >= 1.0f)
					{
						fCurrentYOffset = 0.0f;
						eReelState = REEL_STATE_SPINNING;
					}
					break;
				}
				case REEL_STATE_SPINNING:
				{
					if (fRowHeight > 0.0f)
					{
						AdvanceStrip(fElapsed * fSpinPixelsPerSecond, IsDownwardDirection(eSpinDirection), 64);
					}

					if (bStopRequested && bOKToStopSpinning && fNow >= fStopTime)
					{
						LandReel();
					}
					break;
				}
				case REEL_STATE_BOUNCING:
				{
					float fHeight = fBounceHeight[iBounceStep] * fRowHeight;
					float fStepDuration = (fBouncePixelsPerSecond > 0.0f) ? (2.0f * Math.Max(fHeight, 0.0001f) / fBouncePixelsPerSecond) : 0.0f;
					float t = (fStepDuration > 0.0f) ? (fNow - fBounceStepStartTime) / fStepDuration : 1.0f;

					if (t >= 1.0f)
					{
						iBounceStep++;
						fBounceStepStartTime = fNow;
						fCurrentYOffset = 0.0f;

						if (iBounceStep >= fBounceHeight.Length || fBounceHeight[iBounceStep] <= 0.0f)
						{
							eReelState = REEL_STATE_IDLE;
						}
					}
					else
					{
						fCurrentYOffset = fHeight * (float)Math.Sin(t * Math.PI);
					}
					break;
				}
			}

			if (bDoesAdjustReelStops && eReelState == REEL_STATE_IDLE && iQueuedShiftsRemaining == 0)
			{
				fCurrentYOffset = 0.0f;
			}

			// The symbols run their own animations and queued steps as they are drawn.
			PositionSymbols();
		}
		#endregion

		#region Fading and visibility
		public virtual void SetToFadeIn(float fDuration)
		{
			bVisible = true;
			eFadeState = FADE_STATE_IN;
			fFadeStartTime = PhantomUtil.PhantomGetTimeMS();
			fFadeDuration = fDuration;
		}

		public virtual void SetToFadeOut(float fDuration)
		{
			eFadeState = FADE_STATE_OUT;
			fFadeStartTime = PhantomUtil.PhantomGetTimeMS();
			fFadeDuration = fDuration;
		}

		protected void UpdateFade(float fNow)
		{
			if (eFadeState == FADE_STATE_OFF)
			{
				return;
			}

			float t = (fFadeDuration > 0.0f) ? Math.Min(1.0f, (fNow - fFadeStartTime) / fFadeDuration) : 1.0f;

			if (eFadeState == FADE_STATE_IN)
			{
				fReelFadeLevel = t;
			}
			else
			{
				fReelFadeLevel = 1.0f - t;
			}

			if (t >= 1.0f)
			{
				if (eFadeState == FADE_STATE_OUT)
				{
					bVisible = false;
				}
				eFadeState = FADE_STATE_OFF;
			}
		}

		public virtual void SetVisible()
		{
			bVisible = true;
			eFadeState = FADE_STATE_OFF;
			fReelFadeLevel = 1.0f;
		}

		public virtual void SetInvisible()
		{
			bVisible = false;
			eFadeState = FADE_STATE_OFF;
			fReelFadeLevel = 0.0f;
		}

		public bool GetIsVisible()
		{
			return bVisible;
		}

		public virtual void SetRenderTransformOnSymbols(RenderTransform trans)
		{
			if (trans == null)
			{
				return;
			}

			trans.CopyTo(pRenderTransform);

			for (int row = 0; row < slotSymbols.Length; row++)
			{
				if (slotSymbols[row] != null)
				{
					slotSymbols[row].SetRenderTransform(pRenderTransform);
				}
			}
		}

		/// <summary>
		/// Point the reel scales towards when the render transform's global scale is not 1.
		/// </summary>
		public virtual void SetMinimumScalePosition(PhantomPoint pPoint_Mid)
		{
			bUseMinimumScalePosition = true;
			pPoint_MinimumScalePosition = pPoint_Mid;
		}
		#endregion

		#region Rendering
		public virtual void Render()
		{
			RenderSymbols(false);
			RenderSymbols(true);
		}

		/// <summary>
		/// Draws the symbols of one layer: the first pass draws the ordinary symbols clipped to the
		/// reel, the second the symbols flagged for the second layer.
		/// </summary>
		public virtual void RenderSymbols(bool bSecondLayer)
		{
			if (!bVisible)
			{
				return;
			}

			DrawUtils.SetClipRect(GetClippingRectForDraw());

			for (int row = 0; row < slotSymbols.Length; row++)
			{
				HydraSymbol pSymbol = slotSymbols[row];

				if (pSymbol == null || pSymbol.DoesSymbolRenderOnSecondLayer() != bSecondLayer)
				{
					continue;
				}

				RenderTransform pTransform = new RenderTransform(pRenderTransform);
				pTransform.color.a *= fReelFadeLevel;

				if (pSymbol.DoesSymbolRenderUnclipped())
				{
					// Oversized symbols leave the reel's clip; a secondary clip still bounds them.
					DrawUtils.UnSetClipRect();
					if (bUseSecondaryClipRect)
					{
						DrawUtils.SetClipRect(secondaryClipRect);
					}
					pSymbol.Draw(pTransform);
					if (bUseSecondaryClipRect)
					{
						DrawUtils.UnSetClipRect();
					}
					DrawUtils.SetClipRect(GetClippingRectForDraw());
				}
				else
				{
					pSymbol.Draw(pTransform);
				}
			}

			DrawUtils.UnSetClipRect();
		}

		/// <summary>
		/// Clip of the symbols that draw outside the reel (unclipped symbols): without one they
		/// are not clipped at all.
		/// </summary>
		public void SetSecondaryClipRect(PhantomRect rect)
		{
			secondaryClipRect = rect;
			bUseSecondaryClipRect = true;
		}

		public void ClearSecondaryClipRect()
		{
			bUseSecondaryClipRect = false;
		}

		protected PhantomRect GetClippingRectForDraw()
		{
			if (bUseMinimumScalePosition && pRenderTransform.globalScale != 1.0f)
			{
				return PhantomUtil.GetGlobalScaledRect(clipRect, pPoint_MinimumScalePosition, pRenderTransform.globalScale);
			}

			return clipRect;
		}

		public virtual void SetReelStopFont(PhantomFont stopFont)
		{
			pFont_ReelStop = stopFont;
			pSprite_ReelStopText = new PhantomSprite();
			pSprite_ReelStopText.CreateFromText(string.Empty, stopFont);
		}

		public virtual void SetReelStopDisplayPositions(PhantomPoint[] newPoints)
		{
			pPoints_ReelStopDisplay = newPoints;
		}

		/// <summary>
		/// Developer view: writes the reel's current stop under the reel.
		/// </summary>
		public virtual void RenderCheatStops()
		{
			if (pSprite_ReelStopText == null)
			{
				return;
			}

			PhantomPoint pPoint = (pPoints_ReelStopDisplay != null && pPoints_ReelStopDisplay.Length > 0) ? pPoints_ReelStopDisplay[0] : new PhantomPoint(clipRect.Center().x, clipRect.y + clipRect.h);
			pSprite_ReelStopText.SetText(iCurrentReelPosition.ToString());
			pSprite_ReelStopText.SetMidPosition(pPoint);
			pSprite_ReelStopText.Update();
			pSprite_ReelStopText.Draw();
		}
		#endregion

		#region Analytics
		public virtual void InitSubreelCountForAnalytics(int iSetID, HydraSlotAnalytics pAnalytics)
		{
			pAnalytics.InitSubreelCountForReelAtSetID(iSetID, iSlotReelID, 1);
		}

		public virtual void RecordSlotAnalyticsThisSpin(int iSetID, int iReelID, HydraSlotAnalytics pAnalytics)
		{
			SetReelStopIndexForAnalytics(iSetID, iReelID, 0, pAnalytics);
		}

		public void SetReelStopIndexForAnalytics(int iSetID, int iReelID, int iSubreelID, HydraSlotAnalytics pAnalytics)
		{
			pAnalytics.RecordReelStop(iSetID, iReelID, iSubreelID, iFinalReelStop);
		}
		#endregion
	}
}
