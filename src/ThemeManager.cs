using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;
using Theming;

/// <summary>
/// Knows which bundle holds each UI theme, by theme key, and hands out loaded themes. A theme is
/// loaded on its first check-out and unloaded when the last holder returns it. Every key of the
/// default bundles that Setup unpacks is known from the start; the server and the timed
/// promotions add or replace keys with AddTheme, and a bundle so added that is not on disk is
/// downloaded from the asset server.
/// </summary>
public class ThemeManager : SGSingleton<ThemeManager>
{
	/// <summary>
	/// Theme bundles have no version of their own: each is downloaded once, as this version.
	/// </summary>
	private const int THEME_BUNDLE_VERSION = 1;
	
	/// <summary>
	/// Where one theme key points. When the key's own bundle is not on disk and bUseDefault is
	/// set, the key's default bundle stands in.
	/// </summary>
	private class ThemeInfo
	{
		public string sThemeKey;
		public string sBundleName;
		public bool bUseDefault;
		
		public ThemeInfo(string sKey, string sBundle, bool bDefault)
		{
			sThemeKey = sKey;
			sBundleName = sBundle;
			bUseDefault = bDefault;
		}
	}
	
	/// <summary>
	/// The default bundles, as Setup writes them to persistentDataPath, by theme key. The key is
	/// the bundle name without "DefaultTheme" and "HD", in lower case words; the slot bar parts of
	/// the jackpot, buried treasure and chip drop features are their "_slotbar" keys.
	/// </summary>
	private static readonly Dictionary<string, string> defaultBundles = new Dictionary<string, string>()
	{
		{ "loading_screen",					"DefaultThemeLoadingScreenHD.unity3d" },
		{ "background",						"DefaultThemeBackgroundHD.unity3d" },
		{ "generic_store_popup",			"DefaultThemeGenericStorePopupHD.unity3d" },
		{ "log_in",							"DefaultThemeLogInHD.unity3d" },
		{ "lobby",							"DefaultThemeLobbyHD.unity3d" },
		{ "slot_icons",						"DefaultThemeSlotIconsHD.unity3d" },
		{ "slot_bar",						"DefaultThemeSlotBarHD.unity3d" },
		{ "game_ready_popup",				"DefaultThemeGameReadyPopupHD.unity3d" },
		{ "preview_popup",					"DefaultThemePreviewPopupHD.unity3d" },
		{ "preview_meter",					"DefaultThemePreviewMeterHD.unity3d" },
		{ "premium_popups",					"DefaultThemePremiumPopupsHD.unity3d" },
		{ "generic_popups",					"DefaultThemeGenericPopupsHD.unity3d" },
		{ "level_up_pickem",				"DefaultThemeLevelUpPickemHD.unity3d" },
		{ "level_up_slot_unlock",			"DefaultThemeLevelUpSlotUnlockHD.unity3d" },
		{ "mega_bonus_pickem_popup",		"DefaultThemeMegaBonusPickemPopupHD.unity3d" },
		{ "settings_menu",					"DefaultThemeSettingsMenuHD.unity3d" },
		{ "testing_gui",					"DefaultThemeTestingGUIHD.unity3d" },
		{ "popout_messages",				"DefaultThemePopoutMessagesHD.unity3d" },
		{ "tournaments_panel",				"DefaultThemeTournamentsPanelHD.unity3d" },
		{ "tournaments_popup",				"DefaultThemeTournamentsPopupHD.unity3d" },
		{ "survey",							"DefaultThemeSurveyHD.unity3d" },
		{ "gifts_invites_popups",			"DefaultThemeGiftsInvitesPopupsHD.unity3d" },
		{ "jackpots_popups",				"DefaultThemeJackpotsPopupsHD.unity3d" },
		{ "jackpots_slotbar",				"DefaultThemeJackpotsBarsHD.unity3d" },
		{ "jackpots_enrollment_popup",		"DefaultThemeJackpotsEnrollmentPopupHD.unity3d" },
		{ "buried_treasure_bet_popups",		"DefaultThemeBuriedTreasureBetPopupsHD.unity3d" },
		{ "buried_treasure_slotbar",		"DefaultThemeBuriedTreasureBarsHD.unity3d" },
		{ "buried_treasure_pickem_popup",	"DefaultThemeBuriedTreasurePickemPopupHD.unity3d" },
		{ "buried_treasure_enrolled_popup",	"DefaultThemeBuriedTreasureEnrolledPopupHD.unity3d" },
		{ "features_expired_popup",			"DefaultThemeFeaturesExpiredPopupHD.unity3d" },
		{ "chip_drop_bet_popups",			"DefaultThemeChipDropBetPopupsHD.unity3d" },
		{ "chip_drop_slotbar",				"DefaultThemeChipDropBarsHD.unity3d" },
		{ "chip_drop_pickem_popup",			"DefaultThemeChipDropPickemPopupHD.unity3d" },
		{ "chip_drop_enrolled_popup",		"DefaultThemeChipDropEnrolledPopupHD.unity3d" },
		{ "chip_drop_win_popup",			"DefaultThemeChipDropWinPopupHD.unity3d" },
		{ "get_coins_button",				"DefaultThemeGetCoinsButtonHD.unity3d" },
		{ "splash_sale_button",				"DefaultThemeSplashSaleButtonHD.unity3d" },
		{ "pay_tables_button",				"DefaultThemePayTablesButtonHD.unity3d" },
		{ "progress_meter",					"DefaultThemeProgressMeterHD.unity3d" }
	};
	
	private Dictionary<string, ThemeInfo> themeInfos = new Dictionary<string, ThemeInfo>();
	
	/// <summary>
	/// Loaded themes by bundle name, so keys sharing a bundle share one loaded theme.
	/// </summary>
	private Dictionary<string, Theme> loadedThemes = new Dictionary<string, Theme>();
	
	/// <summary>
	/// Bundles being downloaded. They are not on disk until their download is done, however much
	/// of the file is written.
	/// </summary>
	private List<string> downloadingBundles = new List<string>();
	
	ThemeManager()
	{
		foreach(KeyValuePair<string, string> kvp in defaultBundles)
		{
			themeInfos.Add(kvp.Key, new ThemeInfo(kvp.Key, kvp.Value, true));
		}
		
		GameEventDispatcher.AddGameEventListener(typeof(PlayerInfoUpdatedEvent), HandlePlayerInfoUpdatedEvent);
	}
	
	/// <summary>
	/// Points sThemeKey at sBundleName, found in sBundleDirectory under persistentDataPath (empty
	/// for persistentDataPath itself). Replaces whatever the key pointed at; themes already checked
	/// out keep their bundle until returned. With bUseDefault, the key falls back to its default
	/// bundle while the new one is not on disk. A bundle not on disk is downloaded.
	/// </summary>
	public void AddTheme(string sThemeKey, string sBundleName, string sBundleDirectory, bool bUseDefault)
	{
		if(string.IsNullOrEmpty(sThemeKey) || string.IsNullOrEmpty(sBundleName))
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "ThemeManager: theme \"" + sThemeKey + "\" has no bundle, not added");
			return;
		}
		
		string sBundlePath = string.IsNullOrEmpty(sBundleDirectory) ? sBundleName : Path.Combine(sBundleDirectory, sBundleName);
		themeInfos[sThemeKey] = new ThemeInfo(sThemeKey, sBundlePath, bUseDefault);
		
		if(!downloadingBundles.Contains(sBundlePath) && !BundleOnDisk(sBundlePath))
		{
			downloadingBundles.Add(sBundlePath);
			SGMonoBehaviourSingleton<Compression>.Instance.StartCoroutine(DownloadBundle(sBundlePath));
		}
	}
	
	/// <summary>
	/// Fetches a theme's bundle from the asset server with StreamingDownloader, as the slots'
	/// bundles are fetched. A failed download is tried again when the theme is next added.
	/// </summary>
	private IEnumerator DownloadBundle(string sBundleName)
	{
		StreamingDownloader downloader = new StreamingDownloader();
		yield return SGMonoBehaviourSingleton<Compression>.Instance.StartCoroutine(downloader.VersionedDownloadCoroutine(StaticClient.GetAssetServerURL(), "/", sBundleName, THEME_BUNDLE_VERSION, 0));
		
		downloadingBundles.Remove(sBundleName);
	}
	
	/// <summary>
	/// True when the key's bundle is on disk, or, with bUseDefault, its default bundle is.
	/// </summary>
	public bool ThemeAvailableByKey(string sThemeKey, bool bUseDefault = true)
	{
		return GetAvailableBundle(sThemeKey, bUseDefault) != null;
	}
	
	/// <summary>
	/// The key's theme, loaded if no one holds it yet, with one more reference. Every check-out
	/// needs one ReturnTheme. Null when no bundle of the key is on disk.
	/// </summary>
	public Theme CheckOutTheme(string sThemeKey, bool bUseDefault = true)
	{
		string sBundleName = GetAvailableBundle(sThemeKey, bUseDefault);
		if(sBundleName == null)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "ThemeManager: no bundle on disk for theme \"" + sThemeKey + "\"");
			return null;
		}
		
		Theme theme;
		if(!loadedThemes.TryGetValue(sBundleName, out theme))
		{
			bool bDefaulted = defaultBundles.ContainsKey(sThemeKey) && defaultBundles[sThemeKey] == sBundleName;
			theme = new Theme(sThemeKey, sBundleName, bDefaulted);
			theme.Load();
			loadedThemes.Add(sBundleName, theme);
		}
		
		theme.IncrementReferenceCount();
		return theme;
	}
	
	/// <summary>
	/// Gives back one check-out. The theme is unloaded when no holder is left. Null is ignored, so
	/// holders whose check-out failed can return what they got.
	/// </summary>
	public void ReturnTheme(Theme theme)
	{
		if(theme == null || !loadedThemes.ContainsKey(theme.sBundleName) || loadedThemes[theme.sBundleName] != theme)
		{
			return;
		}
		
		theme.DecrementReferenceCount();
		
		if(theme.iReferenceCount <= 0)
		{
			theme.Unload();
			loadedThemes.Remove(theme.sBundleName);
		}
	}
	
	/// <summary>
	/// The bundle to load for the key: its own when on disk, else its default when allowed and on
	/// disk, else null.
	/// </summary>
	private string GetAvailableBundle(string sThemeKey, bool bUseDefault)
	{
		ThemeInfo info;
		if(sThemeKey == null || !themeInfos.TryGetValue(sThemeKey, out info))
		{
			return null;
		}
		
		if(BundleOnDisk(info.sBundleName))
		{
			return info.sBundleName;
		}
		
		string sDefaultBundle;
		if(bUseDefault && info.bUseDefault && defaultBundles.TryGetValue(sThemeKey, out sDefaultBundle) && BundleOnDisk(sDefaultBundle))
		{
			return sDefaultBundle;
		}
		
		return null;
	}
	
	/// <summary>
	/// Bundles already loaded count as present, bundles being downloaded do not. A bundle is a
	/// file where StreamingDownloader writes them; in the editor it is a folder under
	/// Assets/Resources, as Theme reads it there.
	/// </summary>
	private bool BundleOnDisk(string sBundleName)
	{
		if(loadedThemes.ContainsKey(sBundleName))
		{
			return true;
		}
		
		if(downloadingBundles.Contains(sBundleName))
		{
			return false;
		}
		
		if(StaticConfig.bInEditor)
		{
			return Directory.Exists(Application.dataPath + "/Resources/" + sBundleName + "/BundleAssets");
		}
		
		return File.Exists(StreamingDownloader.GetFilenamePrefix() + sBundleName);
	}
	
	/// <summary>
	/// The server's "mobile_theme" list: each entry names a theme key ("key"), its bundle
	/// ("bundle") and optionally the bundle's folder ("directory"). Entries fall back to the
	/// key's default bundle until their own is on disk.
	/// </summary>
	private void HandlePlayerInfoUpdatedEvent(object e)
	{
		PlayerInfoUpdatedEvent playerInfoEvent = (PlayerInfoUpdatedEvent)e;
		if(playerInfoEvent.playerInfo == null || playerInfoEvent.playerInfo.features == null || playerInfoEvent.playerInfo.features.themes == null)
		{
			return;
		}
		
		List<Dictionary<string, string>> themes = playerInfoEvent.playerInfo.features.themes;
		for(int i = 0; i < themes.Count; ++i)
		{
			string sKey;
			string sBundle;
			string sDirectory;
			if(themes[i] != null && themes[i].TryGetValue("key", out sKey) && themes[i].TryGetValue("bundle", out sBundle))
			{
				themes[i].TryGetValue("directory", out sDirectory);
				AddTheme(sKey, sBundle, sDirectory, true);
			}
		}
	}
}
