using RENNOTIA;
using RENNOTIA.Foundation;

/// <summary>
/// A lobby row of slot launchers. The launchers build their parts from the track's theme, show
/// the icons of its icon map, and are all locked while the track is force-locked.
/// </summary>
public abstract class SlotTrackComponent : UIComponent
{
	public Theming.Theme theme;
	public SlotIconTextureMap slotIconTextureMap;

	/// <summary>
	/// Locks every launcher of the track whatever the player's level or unlocks.
	/// </summary>
	public bool bForceLocked;

	protected SlotTrackComponent(string sThemeKey)
	{
		theme = ThemeManager.Instance.CheckOutTheme(sThemeKey, false);
	}
}
