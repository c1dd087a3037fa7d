using System.Collections;
using System.Collections.Generic;
using Theming;
using Theming.ThemableComponents;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The lobby's preview track: a launcher for each game of the Preview location (the promo
	/// slot on offer), in one place each of the theme's "slot..." placeholders of collection
	/// "preview_slot_track". Its launchers show the play time left of the game's timed unlock.
	/// </summary>
	public class PreviewSlotTrackComponent : SlotTrackComponent
	{
		private ThemableComponentCollection trackComponents;
		private List<ThemableComponent> slotPlaceholders = new List<ThemableComponent>();
		private List<SlotGameLauncher> launchers = new List<SlotGameLauncher>();
		private List<bool> playableList = new List<bool>();

		public PreviewSlotTrackComponent()
			: base("lobby")
		{
		}

		public override IEnumerator Load()
		{
			if(theme != null)
			{
				trackComponents = theme.GetComponentCollection("preview_slot_track");
				slotPlaceholders = trackComponents.GetComponentList("slot", ThemableComponentCollection.ComponentTypes.Placeholder);
				slotIconTextureMap = new SlotIconTextureMap();
			}

			InitCoroutineQueue.Increment();
			InitCoroutineQueue.EndInitCoroutine();
			yield break;
		}

		/// <summary>
		/// Builds the launchers anew from the games list, when the lobby is entered.
		/// </summary>
		public override void Initialize()
		{
			UnloadLaunchers();

			List<SlotGameInfo> previewGames = GameListManager.Instance.GetSlotGamesInLocation(SlotGameInfo.Locations.Preview);
			for(int i = 0; i < slotPlaceholders.Count && i < previewGames.Count; ++i)
			{
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Preview track: " + previewGames[i].sGameName + " (" + previewGames[i].iGameID + ")");
				launchers.Add(new SlotGameLauncher(this, previewGames[i], SlotGameInfo.Locations.Preview, (ThemablePlaceholderComponent)slotPlaceholders[i]));
				playableList.Add(false);
			}
		}

		public override void Unload()
		{
			UnloadLaunchers();

			if(slotIconTextureMap != null)
			{
				slotIconTextureMap.Unload();
				slotIconTextureMap = null;
			}

			ThemeManager.Instance.ReturnTheme(theme);
			theme = null;
		}

		private void UnloadLaunchers()
		{
			for(int i = 0; i < launchers.Count; ++i)
			{
				launchers[i].Unload();
			}
			launchers.Clear();
			playableList.Clear();
		}

		/// <summary>
		/// Logs when a game's timed unlock starts and when its play time runs out.
		/// </summary>
		protected override void DerivedUpdate()
		{
			for(int i = 0; i < launchers.Count; ++i)
			{
				launchers[i].Update();

				SlotGameInfo slotGame = launchers[i].slotGame;
				bool bPlayable = slotGame.timeRemainingToPlay.TotalSeconds > 0;
				if(bPlayable != playableList[i])
				{
					playableList[i] = bPlayable;
					PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Preview track: " + slotGame.sGameName + " (" + slotGame.iGameID + ") " + (bPlayable ? "unlocked, " + slotGame.sTimeRemaining + " to play" : "play time over"));
				}
			}
		}

		protected override void DerivedDraw()
		{
			for(int i = 0; i < launchers.Count; ++i)
			{
				launchers[i].Draw();
			}
		}

		protected override bool DerivedHandleInput()
		{
			for(int i = 0; i < launchers.Count; ++i)
			{
				if(launchers[i].HandleInput())
					return true;
			}

			return false;
		}
	}
}
