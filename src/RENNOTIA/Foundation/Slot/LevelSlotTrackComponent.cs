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
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.CRITICAL, "LevelSlotTrackComponent: no \"lobby\" theme.");
				InitCoroutineQueue.Increment();
				InitCoroutineQueue.EndInitCoroutine();
				yield break;
			}

			trackComponents = theme.GetComponentCollection("level_slot_track");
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

			List<SlotGameInfo> levelGames = GameListManager.Instance.GetSlotGamesInLocation(SlotGameInfo.Locations.Level);
			int iFirstGame = GameListManager.Instance.iLevelTrackIndex;

			// Near the end of the list the track shows the last games rather than empty places.
			if(iFirstGame + slotPlaceholders.Count > levelGames.Count)
				iFirstGame = System.Math.Max(0, levelGames.Count - slotPlaceholders.Count);

			for(int i = 0; i < slotPlaceholders.Count && iFirstGame + i < levelGames.Count; ++i)
			{
				launchers.Add(new SlotGameLauncher(this, levelGames[iFirstGame + i], SlotGameInfo.Locations.Level, slotPlaceholders[i]));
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
