namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public interface IRoomEffect
	{
	}
}
