using System;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A set of reels that spin together and pay together (a Hydra game may hold several: base
	/// game, free spins, colossal reels...). The set spins its reels from the math model, reports
	/// each landing through the attached DelegateHandleReelLandedEvent, evaluates the paylines
	/// (or any-way pays) and scatters of what it shows, keeps the winning lines and cycles them on
	/// screen through its payline renderer.
	/// Payline shapes hold one row per reel, rows counted from 1 at the top of the window.
	/// </summary>
	public class HydraReelSet
	{
		public delegate void DelegateHandleReelLandedEvent(int iSetID, int iReelID);
		public delegate int DelegateGetMultiplierForPayout();
		public delegate bool DelegatePaylineUsesMultiplierForPayout(PhantomArrayList<HydraSymbol> paylineSymbols, int iPaylineIndex);

		protected PhantomArrayList<HydraSlotReel> pListReels;
		protected int nReels;
		protected int iReelSetID;

		protected DelegateHandleReelLandedEvent pDelegate_HandleReelLandedEvent;
		protected DelegateGetMultiplierForPayout pDelegate_GetMultiplierForPayout;
		protected DelegatePaylineUsesMultiplierForPayout pDelegate_PaylineUsesMultiplierForPayout;

		protected int[][] pActivePaylinesShapes;
		protected PhantomColor[] pActivePaylineColors;
		protected HydraPaylineRenderer paylineRenderer;

		protected long m_iBetPerLine;
		protected int m_iPaylinesBetCount;
		public bool m_bInstaSpinsEnabled;

		protected bool bIsActive;
		protected bool bIsVisible;
		protected bool bBroadcastLineInfo;
		protected bool bIsAnyWayPay;
		protected bool bEvaluatePayoutsInMathModel;
		protected bool bCalculatingFreeSpinWinOffset;
		protected bool bOKToStopSpinning;
		protected ReelSpinDirections iSpinDirection;
		protected float fReelSpinDuration;
		protected float fDefaultReelStopDelay;

		/// <summary>
		/// Stops per reel when the math model evaluates the spin itself (bEvaluatePayoutsInMathModel),
		/// indexed by slot reel ID.
		/// </summary>
		protected int[] iReelStops;

		protected bool bCheatNextSpin;
		/// <summary>
		/// Cheat stop per reel (and per sub-reel of stacked reels); -1 means no cheat.
		/// </summary>
		protected int[][] iCheatReelStops;

		/// <summary>
		/// Scatters that count towards the scatter pay without being visible (set by games that
		/// hide symbols under features).
		/// </summary>
		public int nHiddenScatterSymbols;

		protected PhantomArrayList<WinningLineInfo> pCurrentWinningLines;
		protected PhantomArrayList<WinningLineInfo> pListDummyPaylines;
		protected HydraWinningLinesTracker pCurrentWinningLinesTracker;
		protected HydraWinningLinesTracker pDummyPaylinesTracker;

		protected bool bCyclePaylines;
		protected bool bShownAllWinningPaylines;
		protected bool bUseConstantPaylineCycleRate;
		protected bool bShouldAnimateAllWinningSymbolsAtOnce;
		protected bool bShouldStopAnimationsWhenCyclingPaylines;
		protected float fPaylineCycleDelay;
		protected int iCurrentWinningLineIndex;
		protected PhantomSprite pSprite_PaylineCycleTimer;

		protected PhantomRect pRect_DashboardMessage;
		protected PhantomFont pFont_Message;
		protected PhantomSprite pSprite_Message;
		protected float fMessageDrawWithinWidth;
		protected bool bUseCustomMessageColor;
		protected PhantomColor pColor_CustomMessage;
		protected bool bMessageTextDisabled;
		protected RenderTransform pRenderTransform_Symbols;

		public HydraReelSet()
		{
			pListReels = new PhantomArrayList<HydraSlotReel>();
			nReels = 0;
			iReelSetID = 0;

			pActivePaylinesShapes = new int[0][];
			pActivePaylineColors = new PhantomColor[0];

			m_iBetPerLine = 1;
			m_iPaylinesBetCount = 0;
			m_bInstaSpinsEnabled = false;

			bIsActive = true;
			bIsVisible = true;
			bBroadcastLineInfo = false;
			bIsAnyWayPay = false;
			bEvaluatePayoutsInMathModel = false;
			bCalculatingFreeSpinWinOffset = false;
			bOKToStopSpinning = true;
			iSpinDirection = ReelSpinDirections.FORWARDS;
			fReelSpinDuration = 0.0f;
			fDefaultReelStopDelay = 250.0f;
			iReelStops = new int[0];

			bCheatNextSpin = false;
			iCheatReelStops = new int[0][];
			nHiddenScatterSymbols = 0;

			pCurrentWinningLines = new PhantomArrayList<WinningLineInfo>();
			pListDummyPaylines = new PhantomArrayList<WinningLineInfo>();
			pCurrentWinningLinesTracker = new HydraWinningLinesTracker();
			pDummyPaylinesTracker = new HydraWinningLinesTracker();

			bCyclePaylines = false;
			bShownAllWinningPaylines = false;
			bUseConstantPaylineCycleRate = true;
			bShouldAnimateAllWinningSymbolsAtOnce = false;
			bShouldStopAnimationsWhenCyclingPaylines = true;
			fPaylineCycleDelay = 1500.0f;
			iCurrentWinningLineIndex = 0;
			pSprite_PaylineCycleTimer = new PhantomSprite();

			pRect_DashboardMessage = new PhantomRect(0.0f, 0.0f, 1.0f, 0.0f);
			fMessageDrawWithinWidth = 0.0f;
			pRenderTransform_Symbols = new RenderTransform();
		}

		#region Set up
		/// <summary>
		/// Call once every reel, renderer and delegate is attached.
		/// </summary>
		public virtual void Init()
		{
			nReels = pListReels.Size();
			InitCheatVariables();
			iReelStops = new int[nReels];

			if (m_iPaylinesBetCount <= 0)
			{
				m_iPaylinesBetCount = pActivePaylinesShapes.Length;
			}
		}

		public virtual void SetNumberOfReels(int nReels)
		{
			this.nReels = nReels;
		}

		/// <summary>
		/// Appends a reel; its landings are reported through this set.
		/// </summary>
		public void Add(HydraSlotReel pReel)
		{
			pReel.handleReelLandedEvent = HandleReelLandedEvent;
			pListReels.Add(pReel);

			if (pListReels.Size() > nReels)
			{
				nReels = pListReels.Size();
			}
		}

		public void SetReelSetID(int iSetID)
		{
			iReelSetID = iSetID;
		}

		public int GetReelSetID()
		{
			return iReelSetID;
		}

		public void AttachHandleReelLandedEventDelegate(DelegateHandleReelLandedEvent pDelegate)
		{
			pDelegate_HandleReelLandedEvent = pDelegate;
		}

		public void AttachGetMultiplierForPayoutDelegate(DelegateGetMultiplierForPayout pDelegate)
		{
			pDelegate_GetMultiplierForPayout = pDelegate;
		}

		public void AttachPaylineUsesMultiplierForPayoutDelegate(DelegatePaylineUsesMultiplierForPayout pDelegate)
		{
			pDelegate_PaylineUsesMultiplierForPayout = pDelegate;
		}

		public void AttachPaylineShapes(int[][] paylines)
		{
			pActivePaylinesShapes = (paylines != null) ? paylines : new int[0][];
		}

		public void AttachPaylineColors(PhantomColor[] paylineColors)
		{
			pActivePaylineColors = (paylineColors != null) ? paylineColors : new PhantomColor[0];
		}

		public void AttachPaylineRenderer(HydraPaylineRenderer pRenderer)
		{
			paylineRenderer = pRenderer;
		}

		public HydraPaylineRenderer GetPaylineRenderer()
		{
			return paylineRenderer;
		}

		/// <summary>
		/// Rows (1-based, one per reel) of a payline, or an empty shape for an unknown payline.
		/// </summary>
		public int[] GetPaylineShape(int iPaylineIndex)
		{
			if (iPaylineIndex < 0 || iPaylineIndex >= pActivePaylinesShapes.Length)
			{
				return new int[0];
			}
			return pActivePaylinesShapes[iPaylineIndex];
		}

		public void SetBetPerLine(long lBetPerLine)
		{
			m_iBetPerLine = lBetPerLine;
		}

		public void SetPaylinesBetCount(int iCount)
		{
			m_iPaylinesBetCount = iCount;
		}

		public void SetInstaSpinsEnabled(bool bEnabled)
		{
			m_bInstaSpinsEnabled = bEnabled;
		}

		/// <summary>
		/// Any-way pays: wins are counted over adjacent reels in any row instead of on paylines.
		/// </summary>
		public void SetIsAnyWayPay(bool bAnyWay)
		{
			bIsAnyWayPay = bAnyWay;
		}

		public void SetSpinDirection(ReelSpinDirections eDirection)
		{
			iSpinDirection = eDirection;
		}

		/// <summary>
		/// Minimum time every reel spins before it may land, ms.
		/// </summary>
		public void SetReelSpinDuration(float fDuration)
		{
			fReelSpinDuration = fDuration;
		}

		public virtual float GetReelSpinDuration(int iReelID)
		{
			return fReelSpinDuration;
		}

		public void SetIsActive(bool bActive)
		{
			bIsActive = bActive;
		}

		public virtual bool GetIsActive()
		{
			return bIsActive;
		}

		public void SetIsVisible(bool bVisible)
		{
			bIsVisible = bVisible;
		}

		public bool GetIsVisible()
		{
			return bIsVisible;
		}

		/// <summary>
		/// With broadcasting on, the set sends SlotEventShowWinningLine for each line it shows.
		/// </summary>
		public void SetDoBroadcastLineInfo(bool bBroadcast)
		{
			bBroadcastLineInfo = bBroadcast;
		}

		public void SetUseConstantPaylineCycleRate(bool bConstant)
		{
			bUseConstantPaylineCycleRate = bConstant;
		}

		public void SetShouldAnimateAllWinningSymbolsAtOnce(bool bAtOnce)
		{
			bShouldAnimateAllWinningSymbolsAtOnce = bAtOnce;
		}

		public void SetShouldStopAnimationsWhenCyclingPaylines(bool bStop)
		{
			bShouldStopAnimationsWhenCyclingPaylines = bStop;
		}

		public void SetRenderTransformForSymbols(RenderTransform trans)
		{
			if (trans != null)
			{
				trans.CopyTo(pRenderTransform_Symbols);
			}

			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).SetRenderTransformOnSymbols(pRenderTransform_Symbols);
			}
		}

		public void SetReelStopFont(PhantomFont pFont)
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).SetReelStopFont(pFont);
			}
		}

		public void InitReelAndSubreelCountForAnalytics(HydraSlotAnalytics pAnalytics)
		{
			pAnalytics.InitReelCountAtSetID(iReelSetID, pListReels.Size());

			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).InitSubreelCountForAnalytics(iReelSetID, pAnalytics);
			}
		}

		public void RecordSlotAnalyticsThisSpin(HydraSlotAnalytics pAnalytics)
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).RecordSlotAnalyticsThisSpin(iReelSetID, i, pAnalytics);
			}
		}
		#endregion

		#region Reels and symbols
		public int GetNumberOfReels()
		{
			return pListReels.Size();
		}

		public HydraSlotReel GetReel(int iReelID)
		{
			return pListReels.At(iReelID);
		}

		public HydraSlotReel this[int iReelID]
		{
			get { return pListReels.At(iReelID); }
		}

		public int GetNumberOfVisibleRowsForReel(int iReelID)
		{
			return pListReels.At(iReelID).GetNumberOfVisibleRows();
		}

		public int GetNumberOfSymbolsOnReel(int iReelID)
		{
			return pListReels.At(iReelID).GetNumberOfStops();
		}

		/// <summary>
		/// The symbol a row of a reel shows (or will show once the reel lands). Rows count from 1
		/// at the top of the window; 0 is the row above it.
		/// </summary>
		public virtual HydraSymbol GetHydraSymbolImage(int reel, int row)
		{
			return pListReels.At(reel).GetHydraSymbolOnRow(row);
		}

		public int GetSymbolImageIndex(int reel, int row)
		{
			HydraSymbol pSymbol = GetHydraSymbolImage(reel, row);
			return (pSymbol != null) ? pSymbol.GetIndex() : -1;
		}

		public PhantomPoint GetSymbolMidPosition(int reel, int row)
		{
			return pListReels.At(reel).GetSymbolMidPosition(row);
		}

		/// <summary>
		/// The first visible row of the reel showing the symbol, or -1.
		/// </summary>
		public int GetSymbolRowOnReel(int reel, int iSymbolIndex)
		{
			for (int row = 1; row <= GetNumberOfVisibleRowsForReel(reel); row++)
			{
				if (GetSymbolImageIndex(reel, row) == iSymbolIndex)
				{
					return row;
				}
			}

			return -1;
		}

		public int GetNumberOfSymbolsOnReel(int reel, int iSymbolIndex)
		{
			return pListReels.At(reel).GetSymbolCountOnReel(iSymbolIndex, false);
		}

		public int GetTotalNumberOfSymbolsOnReels(int iSymbolIndex, bool bOnePerReel)
		{
			int iTotal = 0;

			for (int i = 0; i < pListReels.Size(); i++)
			{
				iTotal += pListReels.At(i).GetSymbolCountOnReel(iSymbolIndex, bOnePerReel);
			}

			return iTotal;
		}

		public void SetSymbolType(int reel, int row, int iSymbolIndex)
		{
			pListReels.At(reel).SetSymbolType(row, iSymbolIndex);
		}

		public PhantomRect GetClipRectForReel(int reel)
		{
			return pListReels.At(reel).GetClipRect();
		}

		/// <summary>
		/// The rectangle around every reel of the set.
		/// </summary>
		public PhantomRect GetClipRect()
		{
			if (pListReels.Size() == 0)
			{
				return new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
			}

			PhantomRect pFirst = pListReels.At(0).GetClipRect();
			float fLeft = pFirst.x;
			float fTop = pFirst.y;
			float fRight = pFirst.x + pFirst.w;
			float fBottom = pFirst.y + pFirst.h;

			for (int i = 1; i < pListReels.Size(); i++)
			{
				PhantomRect r = pListReels.At(i).GetClipRect();
				fLeft = Math.Min(fLeft, r.x);
				fTop = Math.Min(fTop, r.y);
				fRight = Math.Max(fRight, r.x + r.w);
				fBottom = Math.Max(fBottom, r.y + r.h);
			}

			return new PhantomRect(fLeft, fTop, fRight - fLeft, fBottom - fTop);
		}

		/// <summary>
		/// Replaces the strips of the set's reels (same lengths) without moving them: the game
		/// does this before a spin when the math swaps mystery symbols.
		/// </summary>
		public void SetReelStrips(int[][] iStrips)
		{
			if (iStrips == null)
			{
				return;
			}

			for (int i = 0; i < pListReels.Size() && i < iStrips.Length; i++)
			{
				pListReels.At(i).ReplaceReelStripSymbols(iStrips[i]);
			}
		}
		#endregion

		#region Spinning
		/// <summary>
		/// Spins every reel of an active set: each reel gets its stop from the math model (or the
		/// cheat stops), then the first reel is told to stop after firstReelSpinDuration ms; the
		/// others stop as the game orders them, usually one per landing.
		/// </summary>
		public virtual void SpinAllReels(float firstReelSpinDuration, PhantomMathModel mathModel)
		{
			if (!bIsActive)
			{
				return;
			}

			float fSpinStartTime = PhantomUtil.PhantomGetTimeMS();
			bOKToStopSpinning = false;

			for (int reel = 0; reel < pListReels.Size(); reel++)
			{
				HydraSlotReel pReel = pListReels.At(reel);

				if (pReel.GetIsReelLocked())
				{
					continue;
				}

				int iNextStop = GetNextStopForReel(reel, mathModel);

				if (m_bInstaSpinsEnabled)
				{
					pReel.SetReelPosition(iNextStop);
				}
				else
				{
					pReel.SpinReel(fSpinStartTime, GetReelSpinDuration(reel), iNextStop, iSpinDirection);
				}
			}

			ResetCheatVariables();

			if (!m_bInstaSpinsEnabled && firstReelSpinDuration > 0.0f)
			{
				StopFirstReel(firstReelSpinDuration);
			}
		}

		/// <summary>
		/// Spins one reel, starting at fTimeToStartSpinning; the game orders its stop.
		/// </summary>
		public virtual void SpinReel(int iReelID, float fTimeToStartSpinning, PhantomMathModel mathModel)
		{
			if (!bIsActive)
			{
				return;
			}

			bOKToStopSpinning = false;
			int iNextStop = GetNextStopForReel(iReelID, mathModel);

			if (bCheatNextSpin && iReelID < iCheatReelStops.Length)
			{
				iCheatReelStops[iReelID][0] = -1;
			}

			if (m_bInstaSpinsEnabled)
			{
				pListReels.At(iReelID).SetReelPosition(iNextStop);
			}
			else
			{
				pListReels.At(iReelID).SpinReel(fTimeToStartSpinning, GetReelSpinDuration(iReelID), iNextStop, iSpinDirection);
			}
		}

		protected int GetNextStopForReel(int reel, PhantomMathModel mathModel)
		{
			if (bCheatNextSpin && reel < iCheatReelStops.Length && iCheatReelStops[reel].Length > 0 && iCheatReelStops[reel][0] != -1)
			{
				return iCheatReelStops[reel][0];
			}

			if (bEvaluatePayoutsInMathModel && reel < iReelStops.Length)
			{
				return iReelStops[pListReels.At(reel).GetSlotReelID()];
			}

			if (mathModel != null)
			{
				return mathModel.GetNextReelStop(iReelSetID, reel);
			}

			int iStops = pListReels.At(reel).GetNumberOfStops();
			return (iStops > 0) ? UnityEngine.Random.Range(0, iStops) : 0;
		}

		/// <summary>
		/// Orders the first reel that is not locked to land after firstReelSpinDuration ms.
		/// </summary>
		protected virtual void StopFirstReel(float firstReelSpinDuration)
		{
			bOKToStopSpinning = true;

			for (int reel = 0; reel < pListReels.Size(); reel++)
			{
				if (!pListReels.At(reel).GetIsReelLocked())
				{
					pListReels.At(reel).Stop(firstReelSpinDuration);
					break;
				}
			}
		}

		public virtual void StopReel(int iReelID, float delay)
		{
			if (iReelID < 0 || iReelID >= pListReels.Size())
			{
				return;
			}

			bOKToStopSpinning = true;
			pListReels.At(iReelID).Stop(delay);
		}

		/// <summary>
		/// Called by a reel when it lands. The attached handler (usually the game) reacts and
		/// orders the next reel's stop; if nothing ordered it, the set stops the next spinning
		/// reel itself after the default delay so a spin always ends.
		/// </summary>
		public virtual void HandleReelLandedEvent(int iReelID)
		{
			if (pDelegate_HandleReelLandedEvent != null)
			{
				pDelegate_HandleReelLandedEvent(iReelSetID, iReelID);
			}

			for (int reel = iReelID + 1; reel < pListReels.Size(); reel++)
			{
				HydraSlotReel pReel = pListReels.At(reel);

				if (pReel.IsSpinning())
				{
					if (!pReel.IsStopRequested())
					{
						pReel.Stop(fDefaultReelStopDelay);
					}
					break;
				}
			}
		}

		/// <summary>
		/// The reel has landed and stopped bouncing.
		/// </summary>
		public bool IsReelDoneSpinning(int iReelID)
		{
			if (iReelID < 0 || iReelID >= pListReels.Size())
			{
				return true;
			}
			return pListReels.At(iReelID).IsDoneSpinning();
		}

		public bool AnyReelIsSpinning()
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				if (pListReels.At(i).IsSpinning())
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// True while a reel still spins or bounces.
		/// </summary>
		public bool AnyReelIsMoving()
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				if (!pListReels.At(i).IsDoneSpinning())
				{
					return true;
				}
			}

			return false;
		}

		public bool OkayToDoSkillStop()
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				if (pListReels.At(i).OkayToDoSkillStop())
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Lands every spinning reel fDelay ms from now, in reel order.
		/// </summary>
		public void DoSkillStop(float fDelay)
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).DoSkillStop(fDelay);
			}
		}

		public virtual void RandomizeReels()
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).RandomizePosition();
			}
		}
		#endregion

		#region Cheats
		protected virtual void InitCheatVariables()
		{
			iCheatReelStops = new int[Math.Max(nReels, pListReels.Size())][];

			for (int reel = 0; reel < iCheatReelStops.Length; reel++)
			{
				iCheatReelStops[reel] = new int[] { -1 };
			}
		}

		public void ResetCheatVariables()
		{
			bCheatNextSpin = false;

			for (int reel = 0; reel < iCheatReelStops.Length; reel++)
			{
				for (int i = 0; i < iCheatReelStops[reel].Length; i++)
				{
					iCheatReelStops[reel][i] = -1;
				}
			}
		}

		/// <summary>
		/// The next spin of the reel lands on iStop.
		/// </summary>
		public void CheatReel(int reel, int iStop)
		{
			if (reel < 0 || reel >= iCheatReelStops.Length)
			{
				return;
			}

			iCheatReelStops[reel][0] = iStop;
			bCheatNextSpin = true;
		}

		/// <summary>
		/// The next spin lands on these stops, one per reel.
		/// </summary>
		public void CheatAllReels(int[] iStops)
		{
			if (iStops == null)
			{
				return;
			}

			for (int reel = 0; reel < iStops.Length && reel < iCheatReelStops.Length; reel++)
			{
				CheatReel(reel, iStops[reel]);
			}
		}

		/// <summary>
		/// The next spin lands on these stops: [reel][0] is the stop of each reel.
		/// </summary>
		public void CheatAllReels(int[][] iStops)
		{
			if (iStops == null)
			{
				return;
			}

			for (int reel = 0; reel < iStops.Length && reel < iCheatReelStops.Length; reel++)
			{
				if (iStops[reel] != null && iStops[reel].Length > 0)
				{
					CheatReel(reel, iStops[reel][0]);
				}
			}
		}

		/// <summary>
		/// Shifts the reel by symbolsToShift stops now (developer cheat; not for use mid-spin).
		/// </summary>
		public virtual void CheatShiftReel(int reel, int symbolsToShift, float fLastYPosition)
		{
			HydraSlotReel pReel = pListReels.At(reel);
			pReel.SetReelPosition(pReel.GetReelPositionWithOffset(symbolsToShift));
			SetCheatReelStopToCurrentReelPosition(reel);
		}

		protected virtual void SetCheatReelStopToCurrentReelPosition(int reel)
		{
			if (reel >= 0 && reel < iCheatReelStops.Length)
			{
				iCheatReelStops[reel][0] = pListReels.At(reel).GetReelPosition();
			}
		}

		/// <summary>
		/// The next spin uses the cheat stops set so far.
		/// </summary>
		public virtual void SetReelsToCheat()
		{
			bCheatNextSpin = true;

			for (int reel = 0; reel < pListReels.Size() && reel < iCheatReelStops.Length; reel++)
			{
				if (iCheatReelStops[reel][0] != -1)
				{
					pListReels.At(reel).SetReelToCheat(iCheatReelStops[reel][0]);
				}
			}

			if (bEvaluatePayoutsInMathModel)
			{
				TellMathModelCheatStops();
			}
		}

		/// <summary>
		/// The next spin lands where the reels stand now.
		/// </summary>
		public virtual void SetReelsToCheatCurrentReelPositions()
		{
			bCheatNextSpin = true;

			for (int reel = 0; reel < pListReels.Size() && reel < iCheatReelStops.Length; reel++)
			{
				iCheatReelStops[reel][0] = pListReels.At(reel).GetReelPosition();
				pListReels.At(reel).SetReelToCheat(iCheatReelStops[reel][0]);
			}

			if (bEvaluatePayoutsInMathModel)
			{
				TellMathModelCheatStops();
			}
		}

		/// <summary>
		/// With the math model deciding the stops, the cheat stops replace the stops it handed in.
		/// </summary>
		public void TellMathModelCheatStops()
		{
			for (int reel = 0; reel < iCheatReelStops.Length && reel < iReelStops.Length; reel++)
			{
				if (iCheatReelStops[reel][0] != -1)
				{
					iReelStops[reel] = iCheatReelStops[reel][0];
				}
			}
		}

		/// <summary>
		/// Stops decided by the math model for the next spin, indexed by slot reel ID.
		/// </summary>
		public void SetReelStopsFromMathModel(int[] iStops)
		{
			bEvaluatePayoutsInMathModel = (iStops != null);
			iReelStops = (iStops != null) ? iStops : new int[pListReels.Size()];
		}
		#endregion

		#region Payouts
		public PhantomArrayList<WinningLineInfo> GetCurrentWinningLines()
		{
			return pCurrentWinningLines;
		}

		/// <summary>
		/// Records a win: in the current winning lines, or among the dummy lines while a spin is
		/// only being evaluated.
		/// </summary>
		public virtual void AddWinningLine(WinningLineInfo pLine)
		{
			pLine.iReelSet = iReelSetID;

			if (bCalculatingFreeSpinWinOffset)
			{
				pListDummyPaylines.Add(pLine);
				pDummyPaylinesTracker.AddLine(pLine);
			}
			else
			{
				pCurrentWinningLines.Add(pLine);
				pCurrentWinningLinesTracker.AddLine(pLine);
			}
		}

		public void ClearWinningLines()
		{
			pCurrentWinningLines.Clear();
			pCurrentWinningLinesTracker.Clear();
		}

		/// <summary>
		/// Sum of the credits of the current winning lines.
		/// </summary>
		public long GetTotalWinAmount()
		{
			long lTotal = 0;

			for (int i = 0; i < pCurrentWinningLines.Size(); i++)
			{
				lTotal += pCurrentWinningLines.At(i).creditsWon;
			}

			return lTotal;
		}

		/// <summary>
		/// Evaluates the screen without paying: the paylines and scatters the set shows, with no
		/// events sent and the current winning lines untouched.
		/// </summary>
		public PhantomArrayList<WinningLineInfo> GetDummyPaylines(long totalBet, long betPerLine, bool doingFreeSpins)
		{
			long lSavedBetPerLine = m_iBetPerLine;

			pListDummyPaylines = new PhantomArrayList<WinningLineInfo>();
			pDummyPaylinesTracker.Clear();
			bCalculatingFreeSpinWinOffset = true;
			m_iBetPerLine = betPerLine;

			DoPaylinePayouts();
			SetScatterPayout(totalBet, betPerLine, doingFreeSpins);

			m_iBetPerLine = lSavedBetPerLine;
			bCalculatingFreeSpinWinOffset = false;

			return pListDummyPaylines;
		}

		/// <summary>
		/// Pays the paylines in play (the first m_iPaylinesBetCount shapes), or the any-way pays.
		/// </summary>
		public virtual void DoPaylinePayouts()
		{
			if (bIsAnyWayPay)
			{
				DoAnywayPayPayouts();
				return;
			}

			int iLines = Math.Min(pActivePaylinesShapes.Length, (m_iPaylinesBetCount > 0) ? m_iPaylinesBetCount : pActivePaylinesShapes.Length);

			for (int i = 0; i < iLines; i++)
			{
				PhantomArrayList<HydraSymbol> pList_PaylineSymbols = new PhantomArrayList<HydraSymbol>();
				int[] iShape = pActivePaylinesShapes[i];

				for (int reel = 0; reel < iShape.Length && reel < pListReels.Size(); reel++)
				{
					pList_PaylineSymbols.Add(GetHydraSymbolImage(reel, iShape[reel]));
				}

				SetPaylinePayout(pList_PaylineSymbols, i);
			}

			if (bCalculatingFreeSpinWinOffset)
			{
				pListDummyPaylines = ReSortWinningLines(pListDummyPaylines);
			}
			else
			{
				pCurrentWinningLines = ReSortWinningLines(pCurrentWinningLines);
			}
		}

		/// <summary>
		/// Pays one payline, left to right. Three runs are priced and the best one is paid: the
		/// first symbol with wilds standing in for it, the leading run of wilds alone, and a run of
		/// mixed any-pay symbols.
		/// </summary>
		public virtual void SetPaylinePayout(PhantomArrayList<HydraSymbol> paylineSymbols, int payline)
		{
			if (paylineSymbols == null || paylineSymbols.Size() == 0 || paylineSymbols[0] == null)
			{
				return;
			}

			for (int k = 0; k < paylineSymbols.Size(); k++)
			{
				if (paylineSymbols[k] == null)
				{
					return;
				}
			}

			WinningLineInfo pResult = new WinningLineInfo();
			int normalBalanceWildCount = 1;
			int wildCount = 0;
			int iWinningDifferentSymbolsInARow = 1;
			bool bPayingOutForSpecificSymbol = false;

			HydraSymbol symToCheck = paylineSymbols[0];
			HydraSymbol symToCheckDifferentSymbols = paylineSymbols[0];
			HydraSymbol symWithWinningPay = paylineSymbols[0];

			if (symToCheck.SymbolIsWild())
			{
				wildCount = 1;
			}

			for (int k = 1; k < paylineSymbols.Size(); k++)
			{
				if (symToCheck.SymbolCountsAsSymbol(paylineSymbols[k].GetIndex()))
				{
					normalBalanceWildCount++;

					if (symToCheck.SymbolIsWild())
					{
						wildCount++;
					}
				}
				else if (paylineSymbols[k].SymbolIsWild() && symToCheck.WildsCountAsThis())
				{
					normalBalanceWildCount++;

					if (symToCheck.SymbolIsWild())
					{
						wildCount++;
					}
				}
				else if (symToCheck.SymbolIsWild() && paylineSymbols[k].WildsCountAsThis())
				{
					// A leading wild takes on the first later symbol that wilds stand in for.
					symToCheck = paylineSymbols[k];
					normalBalanceWildCount++;
				}
				else
				{
					break;
				}
			}

			if (symToCheckDifferentSymbols.IsAnyPaySymbol() || symToCheckDifferentSymbols.SymbolIsWild())
			{
				for (int k = 1; k < paylineSymbols.Size(); k++)
				{
					if ((paylineSymbols[k].IsAnyPaySymbol() && (symToCheckDifferentSymbols.IsAnyPaySymbol() || symToCheckDifferentSymbols.SymbolIsWild()))
						|| symToCheckDifferentSymbols.SymbolCountsAsSymbol(paylineSymbols[k].GetIndex())
						|| paylineSymbols[k].SymbolIsWild())
					{
						if (symToCheckDifferentSymbols.SymbolIsWild() && paylineSymbols[k].IsAnyPaySymbol())
						{
							symToCheckDifferentSymbols = paylineSymbols[k];
						}
						iWinningDifferentSymbolsInARow++;
					}
					else
					{
						break;
					}
				}
			}

			long iPayWithWildCount = 0;
			long iPayWithSymbol = 0;
			long iPayWithDifferentSymbolsInARow = 0;

			int iPayWithWildCountMultiplier = 1;
			int iPayWithSymbolMultiplier = 1;
			int iPayWithDifferentSymbolsInARowMultiplier = 1;
			int iRunningSymbolMultiplier = 1;

			if (symToCheck.IsScatterSymbol())
			{
				return;
			}

			if (wildCount > 0)
			{
				if (!(paylineSymbols.Size() == wildCount && !paylineSymbols[0].GetUsesMultiplierWithMaxPay()))
				{
					iPayWithWildCountMultiplier = GetWildOnlyMultiplier(paylineSymbols, wildCount);
				}
				iPayWithWildCount = (long)paylineSymbols[0].GetWildOnlySymbolPay(wildCount) * iPayWithWildCountMultiplier;
			}

			if (!symToCheck.SymbolIsWild())
			{
				if (!(paylineSymbols.Size() == normalBalanceWildCount && !symToCheck.GetUsesMultiplierWithMaxPay()))
				{
					iPayWithSymbolMultiplier = GetMultiplierForPayline(paylineSymbols, normalBalanceWildCount);
				}
				iPayWithSymbol = (long)symToCheck.GetSymbolPay(normalBalanceWildCount) * iPayWithSymbolMultiplier;
			}

			if (symToCheckDifferentSymbols.IsAnyPaySymbol())
			{
				if (!(paylineSymbols.Size() == iWinningDifferentSymbolsInARow && !symToCheckDifferentSymbols.GetUsesMultiplierWithMaxPay()))
				{
					iPayWithDifferentSymbolsInARowMultiplier = GetMultiplierForPayline(paylineSymbols, iWinningDifferentSymbolsInARow);
				}
				iPayWithDifferentSymbolsInARow = (long)symToCheckDifferentSymbols.GetAnySymbolPay(iWinningDifferentSymbolsInARow) * iPayWithDifferentSymbolsInARowMultiplier;
			}

			long iResultCount = 0;

			if (iPayWithWildCount > iPayWithSymbol && iPayWithWildCount > iPayWithDifferentSymbolsInARow)
			{
				iRunningSymbolMultiplier = iPayWithWildCountMultiplier;
				iResultCount = iPayWithWildCount;
				pResult.AddWinningSymbol(paylineSymbols[0].GetIndex());
				pResult.SetWinningHydraSymbol(paylineSymbols[0]);
				pResult.winningSymbolCount = wildCount;
				symWithWinningPay = paylineSymbols[0];
			}
			else if (iPayWithSymbol > 0 && iPayWithSymbol >= iPayWithDifferentSymbolsInARow)
			{
				iRunningSymbolMultiplier = iPayWithSymbolMultiplier;
				iResultCount = iPayWithSymbol;
				pResult.AddWinningSymbol(symToCheck.GetIndex());
				pResult.SetWinningHydraSymbol(symToCheck);
				pResult.winningSymbolCount = normalBalanceWildCount;
				symWithWinningPay = symToCheck;
			}
			else if (iPayWithDifferentSymbolsInARow > 0)
			{
				iRunningSymbolMultiplier = iPayWithDifferentSymbolsInARowMultiplier;
				iResultCount = iPayWithDifferentSymbolsInARow;
				pResult.AddWinningSymbol(symToCheckDifferentSymbols.GetIndex());
				pResult.SetWinningHydraSymbol(symToCheckDifferentSymbols);
				pResult.winningSymbolCount = iWinningDifferentSymbolsInARow;
				symWithWinningPay = symToCheckDifferentSymbols;
				bPayingOutForSpecificSymbol = true;
			}

			if (iResultCount <= 0)
			{
				return;
			}

			int iMultiplier = 1;

			if (PaylineUsesMultiplierForPayout(paylineSymbols, payline))
			{
				iMultiplier = GetMultiplierForPayout();
			}

			int[] iShape = (payline >= 0 && payline < pActivePaylinesShapes.Length) ? pActivePaylinesShapes[payline] : null;
			for (int reel = 0; reel < pResult.winningSymbolCount && iShape != null && reel < iShape.Length; reel++)
			{
				pResult.AddSymbolOfInterest(reel, iShape[reel]);
			}

			pResult.iReelSet = iReelSetID;
			pResult.SetSymbolsInPayline(paylineSymbols);
			pResult.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
			pResult.paylineIndex = payline;
			pResult.iPaylineMultiplier = iRunningSymbolMultiplier * iMultiplier;
			pResult.creditsWon = iResultCount * iMultiplier * m_iBetPerLine;
			pResult.text = GetLinePayTextForPayline(payline + 1, pResult.creditsWon, pResult.iPaylineMultiplier);
			pResult.payboxColor = GetPaylineColor(pResult);

			if (!bCalculatingFreeSpinWinOffset)
			{
				if (!bPayingOutForSpecificSymbol && iPayWithWildCount == iPayWithSymbol && wildCount > 0)
				{
					SlotEventDispatcher.Broadcast(new SlotEventLinePay(paylineSymbols[0].GetSymbolRank(), wildCount, true));
				}

				SlotEventDispatcher.Broadcast(new SlotEventLinePay(symWithWinningPay.GetSymbolRank(), pResult.winningSymbolCount, true));
			}

			AddWinningLine(pResult);
		}

		/// <summary>
		/// Any-way pays: for each symbol on the first reel, counts the adjacent reels from the left
		/// that show it (or a wild) in any row; the pay for that many reels is multiplied by the
		/// number of ways (the product of the matching symbols per reel).
		/// </summary>
		public virtual void DoAnywayPayPayouts()
		{
			if (pListReels.Size() == 0)
			{
				return;
			}

			PhantomArrayList<int> pList_Checked = new PhantomArrayList<int>();

			for (int row = 1; row <= GetNumberOfVisibleRowsForReel(0); row++)
			{
				HydraSymbol pLead = GetHydraSymbolImage(0, row);

				if (pLead == null || pLead.IsScatterSymbol() || pList_Checked.Contains(pLead.GetIndex()))
				{
					continue;
				}

				pList_Checked.Add(pLead.GetIndex());

				if (pLead.SymbolIsWild())
				{
					continue;
				}

				PhantomArrayList<HydraSymbol> pList_Symbols = new PhantomArrayList<HydraSymbol>();
				WinningLineInfo pResult = new WinningLineInfo();
				long lWays = 1;
				int iReelCount = 0;

				for (int reel = 0; reel < pListReels.Size(); reel++)
				{
					int iMatches = 0;

					for (int r = 1; r <= GetNumberOfVisibleRowsForReel(reel); r++)
					{
						HydraSymbol pSymbol = GetHydraSymbolImage(reel, r);

						if (pSymbol != null && (pLead.SymbolCountsAsSymbol(pSymbol.GetIndex()) || (pSymbol.SymbolIsWild() && pLead.WildsCountAsThis())))
						{
							iMatches++;
							pList_Symbols.Add(pSymbol);
							pResult.AddSymbolOfInterest(reel, r);
						}
					}

					if (iMatches == 0)
					{
						break;
					}

					lWays *= iMatches;
					iReelCount++;
				}

				long lPay = pLead.GetSymbolPay(iReelCount);

				if (lPay <= 0)
				{
					continue;
				}

				int iMultiplier = PaylineUsesMultiplierForPayout(pList_Symbols, -1) ? GetMultiplierForPayout() : 1;

				pResult.iReelSet = iReelSetID;
				pResult.SetSymbolsInPayline(pList_Symbols);
				pResult.SetWinningHydraSymbol(pLead);
				pResult.AddWinningSymbol(pLead.GetIndex());
				pResult.winningSymbolCount = iReelCount;
				pResult.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
				pResult.paylineIndex = -1;
				pResult.iPaylineMultiplier = iMultiplier;
				pResult.creditsWon = lPay * lWays * iMultiplier * m_iBetPerLine;
				pResult.text = GetAnyWayPayText(pLead, iReelCount, lWays, pResult.creditsWon);
				pResult.payboxColor = GetPaylineColor(pResult);

				if (!bCalculatingFreeSpinWinOffset)
				{
					SlotEventDispatcher.Broadcast(new SlotEventLinePay(pLead.GetSymbolRank(), iReelCount, true));
				}

				AddWinningLine(pResult);
			}
		}

		protected virtual string GetAnyWayPayText(HydraSymbol pSymbol, int iReelCount, long lWays, long creditsWon)
		{
			return iReelCount.ToString() + " OF A KIND X " + lWays.ToString() + " WAYS PAYS " + HydraUtil.GetMoneyStringFromPennies(creditsWon, true, m_iBetPerLine >= 100, true, 1);
		}

		/// <summary>
		/// Pays the scatter: the first scatter symbol seen decides the rules; the pay for the number
		/// counted (plus hidden scatters) is multiplied by the total bet.
		/// </summary>
		public virtual void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
		{
			HydraSymbol scatterSymbol = null;
			int numScatters = 0;
			bool bCancelSearch = false;
			PhantomArrayList<HydraSymbol> pList_ScatterSymbols = new PhantomArrayList<HydraSymbol>();
			WinningLineInfo result = new WinningLineInfo();

			for (int i = 0; i < GetNumberOfReels(); i++)
			{
				bool bFound = false;

				for (int j = 1; j <= GetNumberOfVisibleRowsForReel(i); j++)
				{
					HydraSymbol pHydraSymbol = GetHydraSymbolImage(i, j);

					if (pHydraSymbol == null || !pHydraSymbol.IsScatterSymbol())
					{
						continue;
					}

					if (scatterSymbol == null)
					{
						scatterSymbol = pHydraSymbol;
					}

					if (pHydraSymbol.GetIndex() != scatterSymbol.GetIndex())
					{
						continue;
					}

					if (scatterSymbol.ScatterPayMustBeAdjacent() && bCancelSearch)
					{
						break;
					}

					pList_ScatterSymbols.Add(pHydraSymbol);
					result.AddSymbolOfInterest(i, j);

					if (!bFound)
					{
						bFound = true;
						numScatters++;
					}
					else if (!scatterSymbol.CountOneScatterPerReel())
					{
						numScatters++;
					}
				}

				if (scatterSymbol != null && scatterSymbol.ScatterPayMustBeAdjacent() && !bFound)
				{
					bCancelSearch = true;
				}
				else if (scatterSymbol == null && i == 0)
				{
					bCancelSearch = true;
				}
			}

			if (scatterSymbol == null)
			{
				return;
			}

			int iMultiplier = GetMultiplierForPayout();
			long iScatterValue = (long)scatterSymbol.GetSymbolPay(numScatters + nHiddenScatterSymbols) * totalBet * iMultiplier;

			if (iScatterValue <= 0)
			{
				return;
			}

			result.SetWinningHydraSymbol(scatterSymbol);
			result.SetSymbolsInPayline(pList_ScatterSymbols);
			result.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			result.paylineIndex = -1;
			result.iReelSet = iReelSetID;
			result.iPaylineMultiplier = iMultiplier;
			result.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);
			result.creditsWon = iScatterValue;
			result.winningSymbolCount = pList_ScatterSymbols.Size();
			result.ClearWinningSymbols();
			result.AddWinningSymbol(scatterSymbol.GetIndex());
			result.text = GetLinePayTextForPayline(-1, iScatterValue, iMultiplier);

			AddWinningLine(result);

			if (!bCalculatingFreeSpinWinOffset)
			{
				SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numScatters, doingFreeSpins, result.creditsWon));
			}
		}

		/// <summary>
		/// Order in which the winning lines are shown: highest pay first, then payline order.
		/// </summary>
		public virtual PhantomArrayList<WinningLineInfo> ReSortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
		{
			PhantomArrayList<WinningLineInfo> pList_Result = new PhantomArrayList<WinningLineInfo>();

			for (int i = 0; i < pList_Lines.Size(); i++)
			{
				pList_Result.Add(pList_Lines.At(i));
			}

			// Insertion sort keeps equal lines in the order they were found.
			for (int i = 1; i < pList_Result.Size(); i++)
			{
				WinningLineInfo pLine = pList_Result.At(i);
				int j = i - 1;

				while (j >= 0 && pList_Result.At(j).creditsWon < pLine.creditsWon)
				{
					pList_Result.ReplaceAt(j + 1, pList_Result.At(j));
					j--;
				}

				pList_Result.ReplaceAt(j + 1, pLine);
			}

			return pList_Result;
		}

		/// <summary>
		/// Multiplier of a run of iCount symbols on a line; 1 unless a game's symbols multiply.
		/// </summary>
		public virtual int GetMultiplierForPayline(PhantomArrayList<HydraSymbol> paylineSymbols, int iCount)
		{
			return 1;
		}

		/// <summary>
		/// Multiplier of a run of iCount wilds; 1 unless a game's wilds multiply.
		/// </summary>
		public virtual int GetWildOnlyMultiplier(PhantomArrayList<HydraSymbol> paylineSymbols, int iCount)
		{
			return 1;
		}

		/// <summary>
		/// The game's multiplier (the attached delegate), 1 without one.
		/// </summary>
		public int GetMultiplierForPayout()
		{
			if (pDelegate_GetMultiplierForPayout != null)
			{
				return pDelegate_GetMultiplierForPayout();
			}

			return 1;
		}

		/// <summary>
		/// Whether the game's multiplier applies to this line (the attached delegate decides);
		/// true without one.
		/// </summary>
		public bool PaylineUsesMultiplierForPayout(PhantomArrayList<HydraSymbol> paylineSymbols, int iPaylineIndex)
		{
			if (pDelegate_PaylineUsesMultiplierForPayout != null)
			{
				return pDelegate_PaylineUsesMultiplierForPayout(paylineSymbols, iPaylineIndex);
			}

			return true;
		}

		public virtual PhantomColor GetPaylineColor(WinningLineInfo payline)
		{
			if (payline == null || payline.paylineIndex < 0 || pActivePaylineColors.Length == 0)
			{
				return new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
			}

			return pActivePaylineColors[payline.paylineIndex % pActivePaylineColors.Length];
		}

		/// <summary>
		/// "LINE n PAYS x" for a payline (numbered from 1), "SCATTER PAYS x" for iPaylineNumber 0 or
		/// below; a multiplier above 1 is shown.
		/// </summary>
		public string GetLinePayTextForPayline(int iPaylineNumber, long creditsWon, int iMultiplier)
		{
			string sPay = HydraUtil.GetMoneyStringFromPennies(creditsWon, true, m_iBetPerLine >= 100, true, 1);
			string sMultiplier = (iMultiplier > 1) ? " (X" + iMultiplier.ToString() + ")" : string.Empty;

			if (iPaylineNumber <= 0)
			{
				return "SCATTER PAYS " + sPay + sMultiplier;
			}

			return "LINE " + iPaylineNumber.ToString() + " PAYS " + sPay + sMultiplier;
		}

		/// <summary>
		/// True when the symbol at reel and row is part of one of the current winning lines.
		/// </summary>
		public bool IsSymbolPositionInAWinningLine(int reel, int row)
		{
			return pCurrentWinningLinesTracker.IsPositionInAWinningLine(reel, row);
		}
		#endregion

		#region Payline cycling
		/// <summary>
		/// Starts showing the winning lines one after another, fPaylineCycleDelay ms each (or as
		/// long as the line's longest symbol animation when the rate is not constant).
		/// </summary>
		public virtual void SetPaylinesToCycle(float delay)
		{
			bCyclePaylines = true;
			fPaylineCycleDelay = delay;
			iCurrentWinningLineIndex = 0;
			bShownAllWinningPaylines = false;

			if (bShouldAnimateAllWinningSymbolsAtOnce)
			{
				for (int i = 0; i < pCurrentWinningLines.Size(); i++)
				{
					pCurrentWinningLines.At(i).SetAllWinningSymbolsToAnimate();
				}
			}

			if (pCurrentWinningLines.Size() == 0)
			{
				bShownAllWinningPaylines = true;
				return;
			}

			ShowWinningLine(iCurrentWinningLineIndex);
		}

		protected void ShowWinningLine(int iIndex)
		{
			WinningLineInfo pLine = pCurrentWinningLines.At(iIndex);
			float fNow = PhantomUtil.PhantomGetTimeMS();

			if (paylineRenderer != null)
			{
				paylineRenderer.Reset();
				paylineRenderer.CreatePayline(pLine);
			}

			if (!bShouldAnimateAllWinningSymbolsAtOnce)
			{
				pLine.SetAllWinningSymbolsToAnimate();
			}

			SetMessageText(pLine.text, pLine.payboxColor);

			float fDelay = fPaylineCycleDelay;
			if (!bUseConstantPaylineCycleRate)
			{
				fDelay = Math.Max(fPaylineCycleDelay, pLine.GetLongestAnimationInPayline());
			}

			pSprite_PaylineCycleTimer.ClearActionsQueue();
			pSprite_PaylineCycleTimer.QueueDummyAction(fNow, fDelay);

			if (bBroadcastLineInfo)
			{
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iIndex, false));
			}
		}

		/// <summary>
		/// Moves to the next winning line when the current one has had its time.
		/// </summary>
		public virtual void UpdatePaylineCycle()
		{
			pSprite_PaylineCycleTimer.Update();

			if (!bCyclePaylines || pCurrentWinningLines.Size() == 0 || !pSprite_PaylineCycleTimer.ActionsComplete())
			{
				return;
			}

			if (bShouldStopAnimationsWhenCyclingPaylines && !bShouldAnimateAllWinningSymbolsAtOnce)
			{
				StopWinningSymbolAnimations(pCurrentWinningLines.At(iCurrentWinningLineIndex));
			}

			iCurrentWinningLineIndex++;

			if (iCurrentWinningLineIndex >= pCurrentWinningLines.Size())
			{
				iCurrentWinningLineIndex = 0;
				bShownAllWinningPaylines = true;
			}

			ShowWinningLine(iCurrentWinningLineIndex);
		}

		protected void StopWinningSymbolAnimations(WinningLineInfo pLine)
		{
			PhantomArrayList<HydraSymbol> pSymbols = pLine.GetSymbolsInPayline();

			for (int i = 0; i < pSymbols.Size(); i++)
			{
				if (pSymbols.At(i) != null)
				{
					pSymbols.At(i).StopAnimation();
				}
			}
		}

		public bool HasShownAllWinningPaylines()
		{
			return bShownAllWinningPaylines;
		}

		public bool IsCyclingPaylines()
		{
			return bCyclePaylines;
		}

		public int GetCurrentWinningLineIndex()
		{
			return iCurrentWinningLineIndex;
		}

		/// <summary>
		/// Builds the renderer's picture of one line (without cycling).
		/// </summary>
		public void CreatePayline(WinningLineInfo pLine)
		{
			if (paylineRenderer != null)
			{
				paylineRenderer.Reset();
				paylineRenderer.CreatePayline(pLine);
			}
		}

		public void EndPaylineCycle()
		{
			EndPaylineCycle(true);
		}

		/// <summary>
		/// Stops cycling: hides the line and message and stops the symbol animations; with
		/// bClearWinningLines the winning lines are dropped too.
		/// </summary>
		public virtual void EndPaylineCycle(bool bClearWinningLines)
		{
			bCyclePaylines = false;
			pSprite_PaylineCycleTimer.ClearActionsQueue();

			for (int i = 0; i < pCurrentWinningLines.Size(); i++)
			{
				StopWinningSymbolAnimations(pCurrentWinningLines.At(i));
			}

			if (paylineRenderer != null)
			{
				paylineRenderer.Reset();
			}

			SetMessageText(string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));

			if (bClearWinningLines)
			{
				ClearWinningLines();
			}
		}
		#endregion

		#region Dashboard message
		public void SetDashboardMessageRect(PhantomRect pRect)
		{
			pRect_DashboardMessage = pRect;

			if (pSprite_Message != null)
			{
				pSprite_Message.SetMidPosition(pRect.Center());
			}
		}

		public void SetMessageDrawWithinWidth(float fWidth)
		{
			fMessageDrawWithinWidth = fWidth;

			if (pSprite_Message != null)
			{
				pSprite_Message.SetDrawWithinWidth(fWidth);
			}
		}

		public void SetMessageFont(PhantomFont pFont)
		{
			pFont_Message = pFont;
			pSprite_Message = new PhantomSprite();
			pSprite_Message.CreateFromText(string.Empty, pFont);
			pSprite_Message.SetMidPosition(pRect_DashboardMessage.Center());

			if (fMessageDrawWithinWidth > 0.0f)
			{
				pSprite_Message.SetDrawWithinWidth(fMessageDrawWithinWidth);
			}
		}

		public void SetMessageText(string sText, PhantomColor color)
		{
			if (pSprite_Message == null || bMessageTextDisabled)
			{
				return;
			}

			pSprite_Message.SetText(sText != null ? sText : string.Empty);
			pSprite_Message.SetColor(bUseCustomMessageColor ? pColor_CustomMessage : color);
		}

		/// <summary>
		/// Line messages are written in this colour instead of their payline's.
		/// </summary>
		public void SetUseCustomMessageColor(bool bUse, PhantomColor color)
		{
			bUseCustomMessageColor = bUse;
			pColor_CustomMessage = color;
		}

		/// <summary>
		/// The set shows no line messages (another part of the game does).
		/// </summary>
		public void DisableMessageText()
		{
			if (pSprite_Message != null)
			{
				pSprite_Message.SetText(string.Empty);
			}
			bMessageTextDisabled = true;
		}

		/// <summary>
		/// The game is going: the lines stop showing and the symbols stop animating.
		/// </summary>
		public virtual void OnDestroy()
		{
			EndPaylineCycle(true);
			for (int i = 0; i < pListReels.Size(); i++)
			{
				HydraSlotReel pReel = pListReels.At(i);
				for (int row = 0; pReel.slotSymbols != null && row < pReel.slotSymbols.Length; row++)
				{
					if (pReel.slotSymbols[row] != null)
					{
						pReel.slotSymbols[row].EndAllActions();
					}
				}
			}
		}
		#endregion

		#region Update and render
		public virtual void Update()
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).Update();
			}

			UpdatePaylineCycle();

			if (paylineRenderer != null)
			{
				paylineRenderer.Update();
			}
		}

		/// <summary>
		/// Draws the reels of a visible set, first pass then second-layer symbols.
		/// </summary>
		public virtual void Render()
		{
			if (!bIsVisible)
			{
				return;
			}

			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).RenderSymbols(false);
			}

			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).RenderSymbols(true);
			}
		}

		public virtual void RenderPaylines()
		{
			if (bIsVisible && bCyclePaylines && paylineRenderer != null)
			{
				paylineRenderer.Draw();
			}
		}

		public virtual void RenderMessage()
		{
			if (bIsVisible && pSprite_Message != null)
			{
				pSprite_Message.Update();
				pSprite_Message.Draw();
			}
		}

		public void RenderCheatStops()
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				pListReels.At(i).RenderCheatStops();
			}
		}
		#endregion
	}
}
