/*
 * Base math model that subclasses fill with symbol pays; mystery boost and cash-out decisions come
 * from random draws on weight tables.
 */
namespace RENNOTIA.Foundation.Slot
{
  public abstract class WMSWIAMathClass : PhantomMathModel
  {
    protected PhantomWeightTable pwtBoostDecision;
    protected PhantomWeightTable pwtBoostAward;
  
    public abstract void InitSymbolPays(int[,] symbolPays);
  
    protected PhantomWeightTable[] pwtCashoutMeter = new PhantomWeightTable[5];
    
    public override void InitWeightTables()
    {
      base.InitWeightTables();
    }
    
    // Mystery Boost Awards
    public bool AwardMysteryBoost()
    {
      // A boost is awarded only when the draw returns ID 1.
      return (pwtBoostDecision.GetRandomID() == 1);
    }
  
    public int GetMysteryBoostValue()
    {
      return pwtBoostAward.GetRandomID();
    }
    
    public bool AwardCashoutAmount(int iMeter)
    {
      // iMeter indexes the five cash-out tables, 0 to 4; a win is a drawn ID of 1.
      return (pwtCashoutMeter[iMeter].GetRandomID() == 1);
    }
  }
}
