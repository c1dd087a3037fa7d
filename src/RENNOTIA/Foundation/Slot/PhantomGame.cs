using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of every game component a scene controller drives (the lobby, each slot). The
	/// controller calls UpdateGame, HandleInput and Draw once a frame after doneLoadingAssets is
	/// set; the game itself does nothing in Unity's Update.
	/// </summary>
	public class PhantomGame : MonoBehaviour
	{
		/// <summary>
		/// Lets the cheat and debug tools act (forced stops, test bonuses). The controllers set it
		/// from the player's cheat flag every frame.
		/// </summary>
		public static bool CONFIG_IsCheatingEnabled = false;

		/// <summary>
		/// Set by the game once its assets are loaded and it is ready to be updated and drawn.
		/// </summary>
		public bool doneLoadingAssets = false;

		public virtual void Awake()
		{
		}

		public virtual void Start()
		{
		}

		public virtual void OnDestroy()
		{
		}

		public virtual void UpdateGame()
		{
		}

		public virtual void HandleInput()
		{
		}

		public virtual void Draw()
		{
		}

		/// <summary>
		/// The cabinet layout of the game; UNKNOWN for a game that is not a slot.
		/// </summary>
		public virtual SlotTypes GetSlotType()
		{
			return SlotTypes.UNKNOWN;
		}

		public virtual void OnApplicationFocus(bool focus)
		{
		}

		public virtual void OnApplicationPause(bool pause)
		{
		}
	}
}
