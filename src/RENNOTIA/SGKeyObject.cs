namespace RENNOTIA
{
	/// <summary>
	/// Base of the model objects kept in an SGKeyObjects collection. Each concrete type carries a
	/// JsonObject attribute whose Id is its key in the JSON (SGKeyObjectsConverter).
	/// </summary>
	public abstract class SGKeyObject
	{
	}
}
