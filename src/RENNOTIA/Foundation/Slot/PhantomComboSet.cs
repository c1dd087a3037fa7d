namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the named sets of combos a math configuration checks.
	/// </summary>
	public class PhantomComboSet
	{
		private string str_Identifier = string.Empty;

		public PhantomComboSet()
		{
		}

		public void SetIdentifier(string identifier)
		{
			str_Identifier = identifier;
		}

		public string GetIdentifier()
		{
			return str_Identifier;
		}
	}
}
