using System.Collections;
using System.Collections.Generic;
using Theming;
using Theming.ThemableComponents;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The lobby's level track: a launcher for each game of the Level location, in one place each
	/// of the theme's "slot..." placeholders, starting at the games list's level track index.
	/// </summary>
	public class LevelSlotTrackComponent : SlotTrackComponent
	{
		private ThemableComponentCollection trackComponents;
		private List<ThemablePlaceholderComponent> slotPlaceholders = new List<ThemablePlaceholderComponent>();
		private List<SlotGameLauncher> launchers = new List<SlotGameLauncher>();

		public LevelSlotTrackComponent()
			: base("lobby")
		{
		}

		/// <summary>
		/// The theme collection that holds the track's "slot..." placeholders.
		/// </summary>
		protected virtual string sCollectionKey
		{
			get { return "level_slot_track"; }
		}

		/// <summary>
		/// The location of the track's games and launchers.
		/// </summary>
		protected virtual SlotGameInfo.Locations location
		{
			get { return SlotGameInfo.Locations.Level; }
		}

		/// <summary>
		/// The index of the track's first shown game among its games: the level track's index.
		/// </summary>
		protected virtual int GetFirstGameIndex(List<SlotGameInfo> games, int iPlaces)
		{
			return GameListManager.Instance.iLevelTrackIndex;
		}

		public override IEnumerator Load()
		{
			// The theme loads in the background after it is checked out.
			while(theme != null && !theme.bLoaded)
			{
				yield return null;
			}

			if(theme == null)
			{
				// Without its theme the track shows nothing, but the lobby still loads.
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, GetType().Name + ": no \"lobby\" theme.");
				InitCoroutineQueue.Increment();
				InitCoroutineQueue.EndInitCoroutine();
				yield break;
			}

			trackComponents = theme.GetComponentCollection(sCollectionKey);
			slotIconTextureMap = new SlotIconTextureMap();

			slotPlaceholders.Clear();
			List<ThemableComponent> placeholders = trackComponents.GetComponentList("slot", ThemableComponentCollection.ComponentTypes.Placeholder);
			for(int i = 0; i < placeholders.Count; ++i)
			{
				ThemablePlaceholderComponent placeholder = placeholders[i] as ThemablePlaceholderComponent;
				if(placeholder != null)
					slotPlaceholders.Add(placeholder);
			}

			InitCoroutineQueue.Increment();
			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// Builds the launchers anew from the games list; run when the lobby is entered and when
		/// the track is moved to a game.
		/// </summary>
		public override void Initialize()
		{
			UnloadLaunchers();

			if(trackComponents == null)
				return;

			List<SlotGameInfo> games = GameListManager.Instance.GetSlotGamesInLocation(location);
			int iFirstGame = GetFirstGameIndex(games, slotPlaceholders.Count);

			// Near the end of the list the track shows the last games rather than empty places.
			if(iFirstGame + slotPlaceholders.Count > games.Count)
				iFirstGame = System.Math.Max(0, games.Count - slotPlaceholders.Count);

			for(int i = 0; i < slotPlaceholders.Count && iFirstGame + i < games.Count; ++i)
			{
				launchers.Add(new SlotGameLauncher(this, games[iFirstGame + i], location, slotPlaceholders[i]));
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

			if(theme != null)
			{
				ThemeManager.Instance.ReturnTheme(theme);
				theme = null;
			}
		}

		private void UnloadLaunchers()
		{
			for(int i = 0; i < launchers.Count; ++i)
			{
				launchers[i].Unload();
			}
			launchers.Clear();
		}

		protected override void DerivedUpdate()
		{
			if(trackComponents != null)
				trackComponents.Update();

			for(int i = 0; i < launchers.Count; ++i)
			{
				launchers[i].Update();
			}
		}

		protected override void DerivedDraw()
		{
			if(trackComponents != null)
				trackComponents.Draw();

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

			return trackComponents != null && trackComponents.HandleInput();
		}
	}
}
