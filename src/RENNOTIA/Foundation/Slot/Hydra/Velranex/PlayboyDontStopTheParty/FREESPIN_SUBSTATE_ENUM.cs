namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Substates of the free games wild bunny feature, as the game registers their functions: after
	/// the wild bunny animation (1334) the symbols change to wild (1336).
	/// </summary>
	public enum FREESPIN_SUBSTATE_ENUM
	{
		FREE_SPIN_P3_CHANGE_SYMBOLS_TO_WILD = 1336
	}
}
