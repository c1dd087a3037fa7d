namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Eighty paylines over six reels of four rows. Its title data (the line shapes and colours)
	/// is not in this project, so it defines no lines; titles on it set their own colours.
	/// </summary>
	public class PaylineConfiguration_80_Lines_Blade_6x4 : PaylineConfiguration
	{
		public PaylineConfiguration_80_Lines_Blade_6x4()
		{
		}

		protected override void SetPaylineShapes()
		{
			paylines = new int[0][];
		}

		protected override void SetPaylineColors()
		{
			paylineColors = new PhantomColor[0];
		}
	}
}
