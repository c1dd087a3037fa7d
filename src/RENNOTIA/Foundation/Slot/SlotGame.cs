using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the slot engines (the five-reel engine and the Hydra engine): the settings every
	/// slot shares, which the scene controllers set before the game starts, and what a host asks of
	/// any slot.
	/// </summary>
	public class SlotGame : PhantomGame
	{
		/// <summary>
		/// Bets count in credits rather than cents on the meters.
		/// </summary>
		public static bool CONFIG_usingCredits = false;
		public static bool CONFIG_drawSkittles = true;
		public static bool CONFIG_drawCaseTexture = true;
		/// <summary>
		/// A second press during a spin stops the reels early.
		/// </summary>
		public static bool CONFIG_enableSkillStops = true;
		/// <summary>
		/// Cheat keys work without holding Alt.
		/// </summary>
		public static bool CONFIG_handleCheatInputWithoutAltKey = false;
		/// <summary>
		/// The host is waiting for the server to answer; a slot starts no spin meanwhile.
		/// </summary>
		public static bool CONFIG_waitingForServerResponse = false;
		/// <summary>
		/// Bet values are checked against their tracked copies before each payout.
		/// </summary>
		public static bool CONFIG_AntiCheatEnabled = false;

		/// <summary>
		/// Texture atlas of an embedded slot, given by its SGSlotGameController.
		/// </summary>
		public Atlas atlas;

		/// <summary>
		/// An embedded slot renders at the screen's size rather than a fixed 1024x768.
		/// </summary>
		public bool FitFullscreen = true;
		/// <summary>
		/// The screen size the slot's art is laid out for.
		/// </summary>
		public Vector2 StageDimention = new Vector2(1280.0f, 720.0f);
		public bool UsePhantomSpriteMeshRenderablePixelHack = false;

		/// <summary>
		/// Applies the settings of the OBDEREL_CLASSIC_GENERIC cabinet (its reel plate, symbol and
		/// payline geometry) through the SlotUtilityFunctions custom-classic setters. Games of that
		/// type override it; the controllers call it before the game lays itself out.
		/// </summary>
		public virtual void SetCustomGameSettings()
		{
		}

		/// <summary>
		/// The spin being played is at the highest total bet the game takes.
		/// </summary>
		public virtual bool IsAMaxBetSpin()
		{
			return false;
		}
	}
}
