namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	/// <summary>
	/// Math of KISS (the "GarmeRen" files), read from the title's math data
	/// (GarmeRenAssetMap.mathLoader_Kiss): the main and colossal strips of the base game and free
	/// spins, and the pays of pay table 0. The bonus symbols are the two of each area. The math
	/// data is not in this project.
	/// </summary>
	public class GarmeRenMathClass : HydraColossalMathClass
	{
		public GarmeRenMathClass() : base()
		{
		}

		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			InitSymbolPaysFromPayTable(slotGameSymbolPays);
		}

		protected override bool IsMainBonusSymbol(int iSymbolID)
		{
			return iSymbolID == GarmeRenSlotEnums.MAIN_BONUS_SYMBOL_A || iSymbolID == GarmeRenSlotEnums.MAIN_BONUS_SYMBOL_B;
		}

		protected override bool IsColossalBonusSymbol(int iSymbolID)
		{
			return iSymbolID == GarmeRenSlotEnums.COLOSSAL_BONUS_SYMBOL_A || iSymbolID == GarmeRenSlotEnums.COLOSSAL_BONUS_SYMBOL_B;
		}
	}
}
