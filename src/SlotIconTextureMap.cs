/*
 * Maps integer game IDs to slot icon textures cut from the "slot_icons" theme, with a fallback
 * texture for any ID that has no icon. The constructor checks out the theme and then builds every
 * texture from it. GetSlotIconTexture is the only lookup, and Unload returns the theme.
 */
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// Owns one checked-out theme and a dictionary built once in the constructor; nothing outside
/// InitializeSlotIcons adds or removes entries.
/// </summary>
public class SlotIconTextureMap
{		
	/// <summary>
	/// The theme must be checked out before InitializeSlotIcons, because every PhantomTexture
	/// constructor there reads theme.jsonData, theme.iScreenWidth and theme.iScreenHeight. If
	/// CheckOutTheme gave back null, the first of those reads would throw a NullReferenceException.
	/// </summary>
	public SlotIconTextureMap()
	{	
		theme = RENNOTIA.SGSingleton<ThemeManager>.Instance.CheckOutTheme("slot_icons", false);
		InitializeSlotIcons();
	}
	
	/// <summary>
	/// Returns the theme checked out in the constructor. It does not clear iconTextures, so lookups
	/// after Unload still return the textures built earlier.
	/// </summary>
	public void Unload()
	{
		RENNOTIA.SGSingleton<ThemeManager>.Instance.ReturnTheme(theme);
	}
	
	/// <summary>
	/// Never returns a texture from the map for an unknown ID. For example, ID 1 has an entry and
	/// returns its texture. ID 2 has no entry, and neither do 0 or negative IDs, so they get
	/// StandardUIAssetProvider's MakeCloseButtonTexture() result instead.
	/// </summary>
	public PhantomTexture GetSlotIconTexture(int iGameID)
	{
		return HasSlotIconTexture(iGameID) ? iconTextures[iGameID] : RENNOTIA.SGSingleton<StandardUIAssetProvider>.Instance.MakeCloseButtonTexture();
	}
	
	/// <summary>
	/// Both checks are needed. A stored null counts as missing, so GetSlotIconTexture falls back to
	/// the default texture instead of returning null.
	/// </summary>
	private bool HasSlotIconTexture(int iGameID)
	{
		return iconTextures.ContainsKey(iGameID) && iconTextures[iGameID] != null;
	}	
	
	/// <summary>
	/// Each entry builds a PhantomTexture from the theme's JSON data, a name string and the theme's
	/// screen width and height, then stores it under a game ID. The entries use indexer assignment,
	/// not Add, so a repeated ID would replace the earlier texture instead of throwing. The IDs are
	/// not in numeric order, but that has no effect, because lookups go by key and not by position.
	/// To add an icon, append one more line of the same shape with the new ID and the texture's
	/// name string.
	/// </summary>
	private void InitializeSlotIcons()
	{
		// This first block and the blank-line groups after it are all keyed the same way. The
		// blank lines do not change how lookups work.
		iconTextures[1] = new PhantomTexture(theme.jsonData, "chieftains", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[3] = new PhantomTexture(theme.jsonData, "bier_haus", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[358] = new PhantomTexture(theme.jsonData, "robin_hood", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[36] = new PhantomTexture(theme.jsonData, "fortune_seeker", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[38] = new PhantomTexture(theme.jsonData, "dean_martins_wild_party", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[39] = new PhantomTexture(theme.jsonData, "goldfish", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[40] = new PhantomTexture(theme.jsonData, "forbidden_dragons", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[41] = new PhantomTexture(theme.jsonData, "mayan_sun", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[42] = new PhantomTexture(theme.jsonData, "jungle_wild_2", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[43] = new PhantomTexture(theme.jsonData, "jade_monkey", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[44] = new PhantomTexture(theme.jsonData, "maori_riches", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[45] = new PhantomTexture(theme.jsonData, "lady_of_athens", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[46] = new PhantomTexture(theme.jsonData, "summer_solstice", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[47] = new PhantomTexture(theme.jsonData, "great_eagle_2", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[49] = new PhantomTexture(theme.jsonData, "king_midas", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[50] = new PhantomTexture(theme.jsonData, "eye_of_horus", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[51] = new PhantomTexture(theme.jsonData, "lil_red", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[52] = new PhantomTexture(theme.jsonData, "jewels_of_the_night", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[53] = new PhantomTexture(theme.jsonData, "jewels_of_africa", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[54] = new PhantomTexture(theme.jsonData, "fairy_dust", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[55] = new PhantomTexture(theme.jsonData, "golden_hammer", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[56] = new PhantomTexture(theme.jsonData, "omg_kittens", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[57] = new PhantomTexture(theme.jsonData, "alice_mad_tea_party", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[58] = new PhantomTexture(theme.jsonData, "golden_maiden", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[60] = new PhantomTexture(theme.jsonData, "gems_gems_gems", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[61] = new PhantomTexture(theme.jsonData, "knights_keep", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[62] = new PhantomTexture(theme.jsonData, "wild_stampede", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[63] = new PhantomTexture(theme.jsonData, "crystalball_cash", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[64] = new PhantomTexture(theme.jsonData, "raging_rhino", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[65] = new PhantomTexture(theme.jsonData, "age_of_merlin", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[66] = new PhantomTexture(theme.jsonData, "samurai_master", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[67] = new PhantomTexture(theme.jsonData, "fire_queen", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[69] = new PhantomTexture(theme.jsonData, "planet_loot", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[71] = new PhantomTexture(theme.jsonData, "dashing_dolphins", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[75] = new PhantomTexture(theme.jsonData, "nemos_voyage", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[76] = new PhantomTexture(theme.jsonData, "goldmine_gulch", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[78] = new PhantomTexture(theme.jsonData, "jackpot_block_party", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[79] = new PhantomTexture(theme.jsonData, "birds_of_prey", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[80] = new PhantomTexture(theme.jsonData, "cheers", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[81] = new PhantomTexture(theme.jsonData, "zeus_3", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[82] = new PhantomTexture(theme.jsonData, "invaders_planet_moolah", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[83] = new PhantomTexture(theme.jsonData, "lancelot", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[84] = new PhantomTexture(theme.jsonData, "great_zeus", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[86] = new PhantomTexture(theme.jsonData, "desert_moon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[87] = new PhantomTexture(theme.jsonData, "spartacus", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[93] = new PhantomTexture(theme.jsonData, "pegasus_3", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[98] = new PhantomTexture(theme.jsonData, "amazon_queen_2", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[102] = new PhantomTexture(theme.jsonData, "running_wild", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[114] = new PhantomTexture(theme.jsonData, "dragons_fire", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[214] = new PhantomTexture(theme.jsonData, "pirate_ship", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[35] = new PhantomTexture(theme.jsonData, "kiss", theme.iScreenWidth, theme.iScreenHeight);

		// Same pattern; the IDs in this group are also unsorted, which does not affect lookups.
		iconTextures[221] = new PhantomTexture(theme.jsonData, "rose_of_cairo", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[222] = new PhantomTexture(theme.jsonData, "dean_martins_pool_party", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[223] = new PhantomTexture(theme.jsonData, "game_of_dragons_1", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[225] = new PhantomTexture(theme.jsonData, "all_that_glitters", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[232] = new PhantomTexture(theme.jsonData, "lady_godiva", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[233] = new PhantomTexture(theme.jsonData, "bamboozled", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[241] = new PhantomTexture(theme.jsonData, "cool_jewels", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[251] = new PhantomTexture(theme.jsonData, "pawn_stars", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[257] = new PhantomTexture(theme.jsonData, "roman_chariots", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[265] = new PhantomTexture(theme.jsonData, "wild_waves", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[271] = new PhantomTexture(theme.jsonData, "exotic_butterfly", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[272] = new PhantomTexture(theme.jsonData, "shoji", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[275] = new PhantomTexture(theme.jsonData, "ouija", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[293] = new PhantomTexture(theme.jsonData, "lady_of_egypt", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[335] = new PhantomTexture(theme.jsonData, "empire", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[337] = new PhantomTexture(theme.jsonData, "monopoly", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[364] = new PhantomTexture(theme.jsonData, "sea_of_tranquility", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[229] = new PhantomTexture(theme.jsonData, "betty_boop", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[376] = new PhantomTexture(theme.jsonData, "wizard_spins", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[386] = new PhantomTexture(theme.jsonData, "nymphs_garden", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[391] = new PhantomTexture(theme.jsonData, "epic_monopoly", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[402] = new PhantomTexture(theme.jsonData, "MermaidsDream_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[393] = new PhantomTexture(theme.jsonData, "dean_martins_vegas_shindig", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[398] = new PhantomTexture(theme.jsonData, "GreatWall2_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[404] = new PhantomTexture(theme.jsonData, "dragons_realm", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[396] = new PhantomTexture(theme.jsonData, "kodiak_icon", theme.iScreenWidth, theme.iScreenHeight);

		// Continues the same ID-to-texture pattern with three more entries.
		iconTextures[274] = new PhantomTexture(theme.jsonData, "twister_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[373] = new PhantomTexture(theme.jsonData, "alice_enchanted_mirror", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[441] = new PhantomTexture(theme.jsonData, "OMG_puppies", theme.iScreenWidth, theme.iScreenHeight);

		// Continues the same pattern; every texture shares the one theme checked out in the
		// constructor.
		iconTextures[417] = new PhantomTexture(theme.jsonData, "appaloosa", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[374] = new PhantomTexture(theme.jsonData, "margaritaville", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[450] = new PhantomTexture(theme.jsonData, "godfather_corleones_office", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[407] = new PhantomTexture(theme.jsonData, "clue_2", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[462] = new PhantomTexture(theme.jsonData, "super_jungle_wild", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[418] = new PhantomTexture(theme.jsonData, "monopoly_party_train", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[413] = new PhantomTexture(theme.jsonData, "pirates_of_the_golden_shores", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[452] = new PhantomTexture(theme.jsonData, "tigers_realm_2", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[416] = new PhantomTexture(theme.jsonData, "mystical_bayou_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[471] = new PhantomTexture(theme.jsonData, "battleship", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[454] = new PhantomTexture(theme.jsonData, "peek_a_boo_pixie", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[455] = new PhantomTexture(theme.jsonData, "princess_sakura", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[469] = new PhantomTexture(theme.jsonData, "tropical_fish", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[474] = new PhantomTexture(theme.jsonData, "wanna_be_startin_somethin", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[451] = new PhantomTexture(theme.jsonData, "wrath_of_khan_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[392] = new PhantomTexture(theme.jsonData, "cats_hats_bats", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[298] = new PhantomTexture(theme.jsonData, "napoleon_josephine", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[496] = new PhantomTexture(theme.jsonData, "snow_maiden", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[215] = new PhantomTexture(theme.jsonData, "wicked_beauty", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[466] = new PhantomTexture(theme.jsonData, "king_of_the_andes", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[486] = new PhantomTexture(theme.jsonData, "dont_stop_the_party", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[482] = new PhantomTexture(theme.jsonData, "ruby_star", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[518] = new PhantomTexture(theme.jsonData, "cheers_2", theme.iScreenWidth, theme.iScreenHeight);

		// Final group. Some name strings here use a different casing and suffix style, and they
		// are passed to PhantomTexture exactly as written.
		iconTextures[520] = new PhantomTexture(theme.jsonData, "QuickHitPlatinumPlusTripleBlazing7s_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[513] = new PhantomTexture(theme.jsonData, "ColossalVikings_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[406] = new PhantomTexture(theme.jsonData, "shadow_princess", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[523] = new PhantomTexture(theme.jsonData, "KISS2_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[324] = new PhantomTexture(theme.jsonData, "QueensKnight_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[537] = new PhantomTexture(theme.jsonData, "BattleshipColossalReels_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[333] = new PhantomTexture(theme.jsonData, "ChinaRiver_icon", theme.iScreenWidth, theme.iScreenHeight);
		iconTextures[493] = new PhantomTexture(theme.jsonData, "BullElephant_icon", theme.iScreenWidth, theme.iScreenHeight);
	}
	
	/// <summary>
	/// Set only in the constructor and passed back by Unload.
	/// </summary>
	private Theming.Theme	theme = null;
	/// <summary>
	/// Filled only by InitializeSlotIcons; read by HasSlotIconTexture and GetSlotIconTexture.
	/// </summary>
	private Dictionary<int, PhantomTexture> iconTextures = new Dictionary<int, PhantomTexture>();
}
