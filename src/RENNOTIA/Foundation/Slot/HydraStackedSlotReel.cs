/*
 * Makes one reel column out of several sub-reels stacked top to bottom, presenting them to callers
 * as a single reel. Setup runs in order: SetNumberOfStackedReels sizes the sub-reel array,
 * AttachSlotReel fills each slot, then SetMappingForAttachedReels sizes this reel's own symbol
 * arrays from the summed row count. Most other overrides either fan a call out to every sub-reel
 * or convert a combined row into a sub-reel plus a local row with the two GetWhich helpers. Update
 * copies each sub-reel's visible symbols into this reel's arrays so that inherited code reading
 * slotSymbols and slotSymbolTypes sees the combined column.
 */
using System;

namespace RENNOTIA.Foundation.Slot
{
	//A list of Stacked/Moving Mixing Reels
	public class HydraStackedSlotReel : HydraSlotReel
	{
		protected int					 iNumberOfStackedReels;
		protected HydraSlotReel[]		 stackedSlotReels;

		public HydraStackedSlotReel(int id, HydraSymbol[] pListSymbolsIn, int[] reelProbs, int visibleRowCount, PhantomRect clipRectIn) :
			base(id, pListSymbolsIn, reelProbs, visibleRowCount, clipRectIn)
		{
		}

		public void SetNumberOfStackedReels(int numberOfReels)
		{
			iNumberOfStackedReels = numberOfReels;
			// Replaces any previously attached sub-reels with empty slots; every slot must be
			// filled by AttachSlotReel before anything loops over the array.
			stackedSlotReels = new HydraSlotReel[iNumberOfStackedReels];
		}

		public int GetNumberOfStackedReels()
		{
			return iNumberOfStackedReels;
		}
		
		public override int[] GetAllReelPositions() {
			int[] pos = new int[GetNumberOfStackedReels()];
			
			//get list of positions
			for(int i=0; i < pos.Length; ++i)
			{
				pos[i] = stackedSlotReels[i].GetReelPosition();
			}

			return pos;
		}

		public void AttachSlotReel(int subReel, HydraSlotReel reel)
		{
			stackedSlotReels[subReel] = reel;

		}

		public void SetMappingForAttachedReels()
		{//set an index to be the reel number for rendering, and use the appropriate reel's symbol
			// Two more than the combined visible rows, matching the one extra row that Update
			// skips above the visible rows and the one it leaves below them;
			// GetNumberOfVisibleRows needs every sub-reel attached, otherwise it throws
			// NullReferenceException.
			slotSymbolTypes = new int[GetNumberOfVisibleRows()+2];
			slotSymbols = new HydraSymbol[GetNumberOfVisibleRows()+2];
			
		}

		/// <summary>
		/// Sums the sub-reels' rows. For sub-reels of 3 and 2 rows this gives 5.
		/// </summary>
		public override int GetNumberOfVisibleRows() {
			int visibleRows = 0;
			
			for(int idx=0; idx < stackedSlotReels.Length; ++idx)
			{
				visibleRows += stackedSlotReels[idx].GetNumberOfVisibleRows();
			}

			return visibleRows;
		}
		
		public override void Update() {
			//iterate through reels and update them all
			//handle updating our own poses the data here
			int i = 0;
			
			// Sub-reels are updated first so that the copy below reads this frame's symbols.
			for(; i < stackedSlotReels.Length; ++i)
			{				
				stackedSlotReels[i].Update();
			}
			
			i = 1;//accounting for the row above....
			// Copies combined rows 1 to N. Row 0 and row N+1 of the local arrays are never written
			// here.
			for(; i < GetNumberOfVisibleRows()+1; ++i)
			{
				slotSymbolTypes[i] = stackedSlotReels[GetWhichStackedReelToUse(i)].slotSymbolTypes[GetWhichRowToUseOnStackedReel(i)];
				slotSymbols[i] = stackedSlotReels[GetWhichStackedReelToUse(i)].slotSymbols[GetWhichRowToUseOnStackedReel(i)];
			}
		}
		
		public override void RenderCheatStops() {
			//iterate through reels and update them all
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				stackedSlotReels[i].RenderCheatStops();
			}
		}

		public override void SetReelStopFont(PhantomFont stopFont) {
			//iterate through reels and update them all
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				stackedSlotReels[i].SetReelStopFont(stopFont);
			}
		}

		public override void SetReelStopDisplayPositions(PhantomPoint[] newPoints) {
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{
				// Each sub-reel gets a one-element array holding the point at its own index, so
				// newPoints needs at least one entry per sub-reel.
				PhantomPoint[] tmpPoints = {newPoints[i]};
				stackedSlotReels[i].SetReelStopDisplayPositions(tmpPoints);
			}
		}

		public override HydraSymbol GetReelSymbol(int pos)
		{
			return stackedSlotReels[GetWhichStackedReelToUse(pos)].GetReelSymbol(GetWhichRowToUseOnStackedReel(pos));

		}

		public override int GetSymbolIDAtReelStop(int pos)
		{
			return stackedSlotReels[GetWhichStackedReelToUse(pos)].GetSymbolIDAtReelStop(
				GetWhichRowToUseOnStackedReel(pos));
		}

		public override void SetOKToStopSpinning(bool bVal) {
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				SetOKToStopSpinningStackedReel(i,bVal);
			}			
		}
		
		public void SetOKToStopSpinningStackedReel(int subReel, bool bVal) {
			stackedSlotReels[subReel].SetOKToStopSpinning(bVal);
		}
		public void StopStackedReel(int subReel, float delay) {
			stackedSlotReels[subReel].Stop(delay);
		}

		/// <summary>
		/// Only sub-reel 0 is stopped. The others are stopped one at a time through
		/// StopStackedReel.
		/// </summary>
		public override void Stop(float delay) {
			//we just have a stay tmp symbol that does the entire reel use 0 for the main reel here
			stackedSlotReels[0].Stop(delay);			
		}
		
		/// <summary>
		/// True as soon as any sub-reel reports spinning.
		/// </summary>
		public override Boolean IsSpinning() {
			//any reel spinning will return true
			Boolean stackedSpinning = false;
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				if(stackedSlotReels[i].IsSpinning())
				{
					stackedSpinning = true;
					break;
				}
			}
			return stackedSpinning;
		}
		
		/// <summary>
		/// True only when every sub-reel reports done.
		/// </summary>
		public override Boolean IsDoneSpinning() {
			//any reel not done spinning will return false
			Boolean stackedDoneSpinning = true;
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				if(!stackedSlotReels[i].IsDoneSpinning())
				{
					stackedDoneSpinning = false;
					break;
				}
			}
			return stackedDoneSpinning;
		}
		
		public override void SetToFadeIn(float fDuration) {
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				stackedSlotReels[i].SetToFadeIn(fDuration);
			}
		}
			
		public override void SetToFadeOut(float fDuration) {
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				stackedSlotReels[i].SetToFadeOut(fDuration);
			}
		}
		
		public override void SetVisible() {
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				stackedSlotReels[i].SetVisible();
			}
		}		
		
		public override void SetInvisible() {
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				stackedSlotReels[i].SetInvisible();
			}
		}
		
		public override void SetSymbolType(int pos, int type)
		{
			stackedSlotReels[GetWhichStackedReelToUse(pos)].SetSymbolType(
				GetWhichRowToUseOnStackedReel(pos), type);

		}
		
		/// <summary>
		/// The flag is passed to each sub-reel separately and the counts are summed, so whatever
		/// onePerReel does is applied per sub-reel, not to the stacked column as a whole.
		/// </summary>
		public override int GetSymbolCountOnReel(int symbolType, Boolean onePerReel)
		{
			int count = 0;
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{				
				count += stackedSlotReels[i].GetSymbolCountOnReel(symbolType, onePerReel);
			}
			return count;
		}
		
		public override PhantomPoint GetSymbolMidPosition(int row)
		{
			return stackedSlotReels[GetWhichStackedReelToUse(row)].GetSymbolMidPosition(
				GetWhichRowToUseOnStackedReel(row));
			

		}
		
		public override void SetRenderTransformOnSymbols( RenderTransform trans )
		{
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{
				stackedSlotReels[i].SetRenderTransformOnSymbols(trans);
			}
		}
		
		public override void SetMinimumScalePosition(PhantomPoint pPoint_Mid)
		{
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{
				stackedSlotReels[i].SetMinimumScalePosition(pPoint_Mid);
			}	
		}
		
		public override void Render()
		{
			
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{
				stackedSlotReels[i].Render();
			}
			
		}		
			
			
		public override void RenderSymbols(Boolean bSecondLayer)
		{
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{
			
				stackedSlotReels[i].RenderSymbols(bSecondLayer);
			}
			
		}
		
		public override void DoSkillStop(float fDelay)
		{
			//walk through the reels
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{
				stackedSlotReels[i].DoSkillStop(fDelay);
			}
		}
		
		/// <summary>
		/// Unlike IsDoneSpinning, this is true if at least one sub-reel allows a skill stop.
		/// </summary>
		public override Boolean OkayToDoSkillStop()
		{	
			Boolean bOkay = false;
			
			//check all the reels
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{
				if(stackedSlotReels[i].OkayToDoSkillStop())
				{
					bOkay = true;
				}
			}
			
			return bOkay;
		}		
		
		public override HydraSymbol GetHydraSymbolOnRow(int row)
		{
			return stackedSlotReels[GetWhichStackedReelToUse(row)].GetHydraSymbolOnRow(GetWhichRowToUseOnStackedReel(row));
		}
		

		/// <summary>
		/// Walks a running total of sub-reel row counts and returns the first sub-reel whose total
		/// reaches the row. With rows of 3 and 2, row 4 fails against 3 and passes against 5,
		/// giving sub-reel 1. Row 0 maps to sub-reel 0. A row past the combined total returns -1.
		/// </summary>
		private int GetWhichStackedReelToUse(int row)
		{
			int referenceValue = 0;
			int reelUsed = -1;
			
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{
				referenceValue += stackedSlotReels[i].GetNumberOfVisibleRows();
				if(row <= referenceValue)
				{
					reelUsed = i;
					break;
				}
			}
			
			return reelUsed;
			
		}
		
		/// <summary>
		/// Subtracts the rows of all earlier sub-reels, so the local row keeps the same 1-based
		/// numbering. With rows of 3 and 2, row 4 gives 4 - 3 = 1, the first visible row of
		/// sub-reel 1. Row 0 gives 0 on sub-reel 0, and an out-of-range row gives -1.
		/// </summary>
		public int GetWhichRowToUseOnStackedReel(int row)
		{	
			int referenceValue = 0;
			int rowIndex = -1;
			
			for(int i=0; i < stackedSlotReels.Length; ++i)
			{
				int numberOfRows = stackedSlotReels[i].GetNumberOfVisibleRows();
				if(row <= referenceValue+numberOfRows)
				{
					rowIndex = row - referenceValue;
					break;
				}
				referenceValue += numberOfRows;
			}
			
			return rowIndex;
		}
		
		public HydraSlotReel GetSubReel(int subReel)
		{
			return stackedSlotReels[subReel];
		}
		
		public override void RandomizePosition()
		{
			//pass along to the reels..
			if(stackedSlotReels != null)
			{
				for(int i=0; i < stackedSlotReels.Length; ++i)
				{				
					stackedSlotReels[i].RandomizePosition();
				}
			}
			
		}
		
		public override void SetReelLocked(Boolean bLocked)
		{
			if(stackedSlotReels != null)
			{
				for(int i=0; i < stackedSlotReels.Length; ++i)
				{				
					SetStackedReelLocked(i, bLocked);
				}
			}
		}
		
		public virtual void SetStackedReelLocked(int iSubReel, Boolean bLocked)
		{
			stackedSlotReels[iSubReel].SetReelLocked(bLocked);			
		}
		
		/// <summary>
		/// Locked means every sub-reel is locked. It is also true when no sub-reel array exists.
		/// </summary>
		public override Boolean GetIsReelLocked()
		{
			Boolean bLocked = true;
			
			if(stackedSlotReels != null)
			{
				for(int i=0; i < stackedSlotReels.Length; ++i)
				{				
					if(!stackedSlotReels[i].GetIsReelLocked())
					{
						bLocked = false;
						break;
					}
				}
			}			
			
			return bLocked;
		}
		
		public override void InitSubreelCountForAnalytics (int iSetID, HydraSlotAnalytics pAnalytics)
		{
			// Registers the number of sub-reels under this reel's own ID.
			pAnalytics.InitSubreelCountForReelAtSetID(iSetID, iSlotReelID, GetNumberOfStackedReels());
		}
		
		public override void RecordSlotAnalyticsThisSpin (int iSetID, int iReelID, HydraSlotAnalytics pAnalytics)
		{
			int iNumStackedReels = GetNumberOfStackedReels();
			for(int i=0; i < iNumStackedReels; ++i)
			{
				// Each sub-reel records its stop under the given reel ID, with its index in the
				// stack as the sub-reel number.
				stackedSlotReels[i].SetReelStopIndexForAnalytics(iSetID, iReelID, i, pAnalytics);
			}
		}
		
		public override void SetBounceHeight(float fBounceOne, float fBounceTwo, float fBounceThree)
		{
			for (int i=0; i < GetNumberOfStackedReels(); ++i)
			{
				stackedSlotReels[i].SetBounceHeight(fBounceOne, fBounceTwo, fBounceThree);
			}
		}
		
		public void SetSubreelBounceHeight(int iSubreelID, float fBounceOne, float fBounceTwo, float fBounceThree)
		{
			// A bad index is logged and ignored instead of throwing.
			if (iSubreelID < 0 || iSubreelID >= GetNumberOfStackedReels())
			{
				UnityEngine.Debug.Log("SetSubreelBounceHeight called on out-of-range subreel " + iSubreelID);
				return;
			}
			stackedSlotReels[iSubreelID].SetBounceHeight(fBounceOne, fBounceTwo, fBounceThree);
		}
	}
}
