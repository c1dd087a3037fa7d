
/*
 * Abstract math model for a six-reel slot that draws a multiplier symbol ID or a burst symbol
 * count from weight tables, with separate tables for free spins and regular play. Subclasses fill
 * these tables before either draw is made.
 */
namespace RENNOTIA.Foundation.Slot.LadyOfAthens
{
  public abstract class LadyOfAthensMathClass : PhantomMathModel
  {
    protected const int LOA_MAX_Possible_N_Of_Eligible_Spots = 24;
    protected PhantomWeightTable pwtRegularMultiplierValues;
    protected PhantomWeightTable pwtFreeSpinMultiplierValues;
    public abstract void SetReelProbs(SlotReel[] slotReels);
    public abstract void SetFreeSpinReelProbs(SlotReel[] slotReels);
    public abstract void InitReelProbs(SlotReel[] slotReels);
    public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
    protected abstract void InitMultiplierWeightTables();
    protected abstract void InitAwesomeBurstWeightTables();
    public abstract void InitSymbolPays(int[,] symbolPays);

    public LadyOfAthensMathClass():base()
    {
      m_iNumberOfReels = 6;
    }

    protected int GetRandomMultiplierSymbol(bool bFreeSpins)
    {
      int nRandomMultiplier = bFreeSpins ? pwtFreeSpinMultiplierValues.GetRandomID() : pwtRegularMultiplierValues.GetRandomID();
      return nRandomMultiplier;
    }

    /// <summary>
    /// Sized one above the maximum so that a count of 0 through 24 eligible spots can each index
    /// its own table.
    /// </summary>
    protected PhantomWeightTable[] pwtBurstSymbolsToAdd = new PhantomWeightTable[LOA_MAX_Possible_N_Of_Eligible_Spots + 1];

    protected PhantomWeightTable[] pwtFSBurstSymbolsToAdd = new PhantomWeightTable[LOA_MAX_Possible_N_Of_Eligible_Spots + 1];

    public int GetNumberOfSymbolsToReplicate(bool bDoingFreeSpins, int nEligiblePositions)
    {
      // The position count indexes the chosen array directly, so it must be 0 to 24.
      return bDoingFreeSpins ? pwtFSBurstSymbolsToAdd[nEligiblePositions].GetRandomID() : pwtBurstSymbolsToAdd[nEligiblePositions].GetRandomID();
    }
  }
}
