using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

/// <summary>
/// Scripted first spins of a new player in the Goldfish slot, for players in the "ScriptedSpins"
/// A/B test. It follows the player's paid spins until the script's length is reached. The script
/// itself (the reel stops each scripted spin lands on) is title data that is not in this
/// project, so the spins it follows play from the game's own reel strips.
/// </summary>
public class ScriptedSpins
{
	/// <summary>
	/// How many of a new player's first spins the script covers.
	/// </summary>
	public const int SCRIPTED_SPIN_COUNT = 10;

	public int iSpinsMade { get; private set; }

	public bool bFinished
	{
		get { return iSpinsMade >= SCRIPTED_SPIN_COUNT; }
	}

	private bool bListening = false;

	/// <summary>
	/// A player who has not spun yet and is in the test group.
	/// </summary>
	public static bool MeetsBasicQualification()
	{
		return StaticClient.IsNewPlayer() && StaticClient.IsPlayerInABTestGroup("ScriptedSpins");
	}

	public ScriptedSpins()
	{
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
		bListening = true;
	}

	private void HandleSpinStarted(SlotEvent e)
	{
		SlotEventSpinStarted spinStarted = (SlotEventSpinStarted)e;
		if(spinStarted.bFreeSpin || bFinished)
			return;

		++iSpinsMade;
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "ScriptedSpins: spin " + iSpinsMade + " of " + SCRIPTED_SPIN_COUNT);

		if(bFinished)
			DeInit();
	}

	public void DeInit()
	{
		if(!bListening)
			return;

		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
		bListening = false;
	}
}
