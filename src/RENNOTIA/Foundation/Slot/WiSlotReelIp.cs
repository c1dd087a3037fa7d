namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A reel a configuration-driven math model (WiMathModel) can load strips into and place.
	/// SlotReel is one, so a game's SlotReel[] can be handed to the model directly.
	/// </summary>
	public interface WiSlotReelIp
	{
		int GetNumberOfStops();
		void InitReelStrip(int[] strip, int numberOfStops);
		void SetReelPosition(int position);
	}
}
