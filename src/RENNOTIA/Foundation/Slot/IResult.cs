namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One result of a spin (the stops of a reel set, the pays worked out from them) kept in a
	/// Frame. SetupResult lets a result read the others of its frame.
	/// </summary>
	public interface IResult
	{
		void SetupResult(Frame lsrIn);
		void Cleanup();
	}
}
