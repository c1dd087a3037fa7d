namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.OBDERELSuperMultiPay
{
	/// <summary>
	/// Math base of the OBDEREL Super MultiPay games on the Hydra G+ engine: a title class fills
	/// the pays in InitSymbolPays (one row per symbol, the pay for n of a kind at index n - 1) and
	/// the strips through the G+ math base.
	/// </summary>
	public abstract class OBDERELSuperMultiPayMathClass : HydraGPlusMathClass
	{
		protected OBDERELSuperMultiPayMathClass() : base()
		{
		}
	}
}
