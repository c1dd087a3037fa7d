using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;
using Theming;
using Theming.ThemableComponents;

/// <summary>
/// One slot's tile on a lobby track: a stack of launcher modules built on the track's placeholder
/// for the tile, each drawing one part from the track's theme. The base module (icon, status,
/// launch) is always there; the others depend on where the slot is shown and on its features.
/// Modules are drawn in the order they are added and the last one gets input first.
/// </summary>
public class SlotGameLauncher
{
	public SlotTrackComponent parentTrack { get; private set; }
	public SlotGameInfo slotGame { get; private set; }
	public SlotGameInfo.Locations location { get; private set; }
	
	/// <summary>
	/// The tile's animation: its position offsets every module's parts from their place on the
	/// track, and its scale scales them. It rests at (0, 0); the track may queue moves on it.
	/// </summary>
	public PhantomSprite animationSprite { get; private set; }
	
	private ThemablePlaceholderComponent placeholder;
	private List<SlotGameLauncherModule> modules = new List<SlotGameLauncherModule>();
	
	public SlotGameLauncher(SlotTrackComponent newParentTrack, SlotGameInfo newSlotGame, SlotGameInfo.Locations newLocation, ThemablePlaceholderComponent newPlaceholder)
	{
		parentTrack = newParentTrack;
		slotGame = newSlotGame;
		location = newLocation;
		placeholder = newPlaceholder;
		
		animationSprite = new PhantomSprite();
		animationSprite.SetMidPosition(new PhantomPoint(0f, 0f));
		
		InitializeModules();
	}
	
	public void Update()
	{
		animationSprite.Update();
		
		for(int i = 0; i < modules.Count; ++i)
		{
			modules[i].Update();
		}
	}
	
	public void Draw()
	{
		for(int i = 0; i < modules.Count; ++i)
		{
			modules[i].Draw();
		}
	}
	
	public bool HandleInput()
	{
		for(int i = modules.Count - 1; i >= 0; --i)
		{
			if(modules[i].HandleInput())
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Drops any press in progress, so no module fires on a release that began elsewhere.
	/// </summary>
	public void ResetInput()
	{
		for(int i = 0; i < modules.Count; ++i)
		{
			modules[i].ResetInput();
		}
	}
	
	/// <summary>
	/// Points the tile at another slot of the track, keeping its place; the modules refresh what
	/// depends on the slot.
	/// </summary>
	public void Reinitialize(SlotGameInfo newSlotGame)
	{
		slotGame = newSlotGame;
		
		for(int i = 0; i < modules.Count; ++i)
		{
			modules[i].Reinitialize();
		}
	}
	
	/// <summary>
	/// The modules hold nothing checked out of their own: their collections come from the track's
	/// theme, which the track returns.
	/// </summary>
	public void Unload()
	{
		modules.Clear();
	}
	
	/// <summary>
	/// Preview slots get their countdown, featured slots the flying goldfish, and slots with a
	/// feature its strip: jackpots (single or multi), buried treasure, chip drop.
	/// </summary>
	private void InitializeModules()
	{
		modules.Add(new SlotGameLauncherBaseModule(this, placeholder));
		
		if(location == SlotGameInfo.Locations.Preview)
		{
			modules.Add(new SlotGameLauncherPreviewModule(this, placeholder));
		}
		
		if(location == SlotGameInfo.Locations.Featured)
		{
			modules.Add(new SlotGameLauncherGoldieModule(this, placeholder));
		}
		
		if(Jackpots.IsJackpotActiveForSlot(slotGame.iGameID))
		{
			if(Jackpots.GetHasMultipleJackpot(slotGame.iGameID))
			{
				modules.Add(new SlotGameLauncherJackpotsMultiModule(this, placeholder));
			}
			else
			{
				modules.Add(new SlotGameLauncherJackpotsSingleModule(this, placeholder));
			}
		}
		
		if(RENNOTIA.SGSingleton<BuriedTreasure>.Instance.IsActiveForSlot(slotGame.iGameID))
		{
			modules.Add(new SlotGameLauncherBuriedTreasureModule(this, placeholder));
		}
		
		if(RENNOTIA.SGSingleton<ChipDrop>.Instance.IsActiveForSlot(slotGame.iGameID))
		{
			modules.Add(new SlotGameLauncherChipDropModule(this, placeholder));
		}
	}
}
