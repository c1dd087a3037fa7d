/*
 * Builds and holds every asset this reels game uses. InitAssetConfigs registers the text, AE
 * composition, sound and particle files under names in one AssetConfig. InitializeAssets then
 * fetches each item back by the same name into the public fields and arrays that gameplay code
 * reads. While fetching, it sets loop or simultaneous-layer flags on chosen compositions and
 * particles, builds index-aligned arrays of sounds, textures and particle clones, and fills four
 * 47-entry symbol tilemap arrays from parallel name lists. The GetPhantomSample override flags
 * each sample it returns for the new sound path, and small accessors at the end hand out the
 * battle board sound arrays and indexed pick textures. The names used on both sides must match, so
 * renaming an asset means changing its registration and its lookup together.
 */
using System;

using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.BattleshipColossalReels
{
	/// <summary>
	/// Extends AssetMap through two override hooks: InitAssetConfigs only declares what to load,
	/// and InitializeAssets pulls the loaded items into fields. Every public field starts null or
	/// unset and becomes usable only after InitializeAssets has run. Callers that read a field
	/// before that point get null.
	/// </summary>
	public class BattleshipColossalReelsAssetMap : AssetMap
{
	/// <summary>
	/// Passed as the frameRate argument to each AnimatingTileMap built in InitializeSymbols, which
	/// is 4 arrays × 47 entries = 188 tilemaps. Changing this one value changes the playback rate
	/// of all symbol tilemaps together. No other code in this class reads it.
	/// </summary>
	private const float STANDARD_FRAMERATE = 16.0f;
	
		/// <summary>
		/// Holds 47 entries. Entry i is built from the i-th name in mainSymbolStrings: index 0 is
		/// the wild, 1–4 and 5–8 are the four-part A and B pieces, 9–11 are C, D and E, 12–16 are F
		/// through J, 17–18 are the two BONUS frames, 19–30 and 31–42 are the twelve Colx12 parts
		/// of A and B, 43–44 are the fire button, and 45–46 are the battle board wild and full-reel
		/// wild. The other three tilemap arrays use the same index scheme, so one symbol index
		/// selects matching art in each.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_MainSymbols = null;
		/// <summary>
		/// Column counterpart of the main array, built from colSymbolStrings. At indices 1–8 it
		/// uses the Colx4 pieces where the main list uses the _Main pieces. At indices 19–42 both
		/// lists name the same Colx12 parts.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_ColSymbols = null;
		/// <summary>
		/// FG set for the main position, built from mainFGSymbolStrings. It differs from the main
		/// array at index 0, at 12–16 (FG_ F–J names), and at 45–46, where both slots use
		/// BG_Sym_WILD_Main instead of the battle board wild art.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_FGMainSymbols = null;
		/// <summary>
		/// FG set for the column position, built from colFGSymbolStrings. Index 0 and indices 45–46
		/// all use FG_Sym_WILD_Col, so a battle board wild index shows the ordinary FG column wild
		/// in this set.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_FGColSymbols = null;
		
		/// <summary>
		/// Filled from the "ColossalBattleshipCoords" text asset registered in InitAssetConfigs.
		/// The result of GetCoordLoader is cast to CoordLoader, so a different return type would
		/// throw InvalidCastException at load time.
		/// </summary>
		public CoordLoader	pCoords;
		/// <summary>
		/// Declared as the MathLoader type but assigned a BattleshipColossalReelsMathLoader parsed
		/// from the "BattleshipColossal96" text. Code that needs the game-specific members has to
		/// cast it back.
		/// </summary>
		public MathLoader	pMath;
		
		/// <summary>
		/// Each single composition field below is filled in InitializeAssets by GetAeComposition,
		/// using the field name without its pAEComp_ prefix as the lookup name. That same string is
		/// registered in InitAssetConfigs with the view size. Only some fields get a loop or
		/// simultaneous-layer flag afterwards, and the rest keep whatever the loader set.
		/// </summary>
		public AnimatingAEComposition pAEComp_BG_Bkg_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_LogoFade_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_BoardBkg_AECompData = null;
		/// <summary>
		/// Set to loop in InitializeAssets, along with PickATile_Idle and PickMultiGlow. The other
		/// battle board compositions in this group are left unflagged.
		/// </summary>
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_Button_Loop_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_CreditAward_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_FullWildAward_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_MultiplierAward_AECompData = null;
		/// <summary>
		/// One of three battle board compositions flagged to loop in InitializeAssets.
		/// </summary>
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_PickATile_Idle_AECompData = null;
		/// <summary>
		/// The only battle board composition given SetAttachedLayersToAnimateSimultaneously(true).
		/// The only other composition with that flag is BG_Bkg.
		/// </summary>
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_PickIntro_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_PickMultiGlow_AECompData = null;
		/// <summary>
		/// The Enter and Exit compositions come in 4, 5 and 6 variants, one field each. Choosing a
		/// variant is left to the code that reads these fields.
		/// </summary>
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_SpinsEnter4_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_SpinsEnter5_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_SpinsEnter6_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_SpinsExit4_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_SpinsExit5_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_SpinsExit6_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_BONUS_BattleBoard_WildAward_AECompData = null;
		/// <summary>
		/// Only the Idle half of the BigWin pair is set to loop. Enter is left unflagged.
		/// </summary>
		public AnimatingAEComposition pAEComp_BG_CEL_BigWin_Enter_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_CEL_BigWin_Idle_AECompData = null;
		/// <summary>
		/// Among the Col and Main BONUS symbol compositions, every Loop, Loop2, TriggerLoop and
		/// TriggerLoop2 variant is flagged to loop. Hit, Hit2, Trigger and Trigger2 are not
		/// flagged.
		/// </summary>
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Col_Hit2_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Col_Hit_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Col_Loop2_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Col_Loop_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Col_Trigger2_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Col_TriggerLoop2_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Col_TriggerLoop_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Col_Trigger_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Main_Hit2_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Main_Hit_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Main_Loop2_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Main_Loop_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Main_Trigger2_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Main_TriggerLoop2_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Main_TriggerLoop_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_BONUS_Main_Trigger_AECompData = null;
		public AnimatingAEComposition pAEComp_BG_SYM_WildTransfer_AECompData = null;
		/// <summary>
		/// Of the FG ship compositions, only the four plain ship fields (Battleship, Carrier,
		/// Destroyer, PatrolBoat) are set to loop. Their Hit, Sink and SunkAmbience variants and
		/// the missile ones are left unflagged.
		/// </summary>
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_BattleshipHit_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_BattleshipSink_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_BattleshipSunkAmbience_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_Battleship_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_Bkg_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_CarrierHit_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_CarrierSink_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_CarrierSunkAmbience_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_Carrier_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_DestroyerHit_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_DestroyerSink_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_DestroyerSunkAmbience_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_Destroyer_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_MissileHit_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_MissileLaunch_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_PatrolBoatHit_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_PatrolBoatSink_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_PatrolBoatSunkAmbience_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_BattleshipSpins_PatrolBoat_AECompData = null;
		/// <summary>
		/// There are eight tally compositions, a Tally and a TallyExit for each of the four ships.
		/// None gets a flag in InitializeAssets.
		/// </summary>
		public AnimatingAEComposition pAEComp_FG_CEL_BattleshipSpins_TallyExit_BattleshipSunk_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_CEL_BattleshipSpins_TallyExit_CarrierSunk_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_CEL_BattleshipSpins_TallyExit_DestroyerSunk_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_CEL_BattleshipSpins_TallyExit_PatrolBoatSunk_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_CEL_BattleshipSpins_Tally_BattleshipSunk_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_CEL_BattleshipSpins_Tally_CarrierSunk_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_CEL_BattleshipSpins_Tally_DestroyerSunk_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_CEL_BattleshipSpins_Tally_PatrolBoatSunk_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_InfoScreen_BattleshipSpins_AECompData = null;
		/// <summary>
		/// The fire button and retrigger compositions exist in a Col and a Main form, matching the
		/// two symbol positions used by the tilemap arrays.
		/// </summary>
		public AnimatingAEComposition pAEComp_FG_SYM_Col_FireButton_Idle_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_SYM_Col_FireButton_Open_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_SYM_Col_FireButton_Push_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_SYM_Col_SubmarineSpins_Retrigger_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_SYM_Main_FireButton_Idle_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_SYM_Main_FireButton_Open_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_SYM_Main_FireButton_Push_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_SYM_Main_SubmarineSpins_Retrigger_AECompData = null;
		public AnimatingAEComposition pAEComp_Help_Bkg_AECompData = null;
		/// <summary>
		/// Created in InitializeAssets with 9 slots. Slots 0–6 hold Help_Page01–07, slot 7 holds
		/// Help_Page11 and slot 8 holds Help_Page12, so page index and file number differ from slot
		/// 7 on. Page08 to Page10 are neither registered nor fetched.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Help_Pages_AECompData = null;
		
		/// <summary>
		/// The two RetriggerPlusOne compositions are registered and fetched in their own blocks,
		/// after the other compositions and before the help pages.
		/// </summary>
		public AnimatingAEComposition pAEComp_FG_SYM_Col_SubmarineSpins_RetriggerPlusOne_AECompData = null;
		public AnimatingAEComposition pAEComp_FG_SYM_Main_SubmarineSpins_RetriggerPlusOne_AECompData = null;
		
		/// <summary>
		/// Six slots, each fetched with "SND_BATTLEBOARD_STANDARD_PICK".
		/// GetBattleBoardStandardPickSounds returns this array reference itself, so a caller
		/// writing into it changes what later callers see.
		/// </summary>
		public PhantomSample[]  pSamples_BattleBoardStandardPick;
		/// <summary>
		/// Six slots, each fetched with "SND_BATTLEBOARD_PICK_FULL_REEL_WILD". The _2ndHALF sound
		/// is held separately in its own field.
		/// </summary>
		public PhantomSample[]  pSamples_BattleBoardFullReelWildPick;
		/// <summary>
		/// Two entries, WILD_TRANSFER1 at index 0 and WILD_TRANSFER2 at index 1, read through
		/// GetBattleBoardWildTransferSound.
		/// </summary>
		public PhantomSample[]	pSamples_BattleBoardWildTransfer;
		
		public PhantomSample pSample_AMBIENT_OCEAN_LOOP;
		public PhantomSample pSample_ANTICIPATION_BG;
		/// <summary>
		/// This array and pSamplesStingers both have 18 slots and are filled pairwise at the same
		/// index. Slots 0–6 pair BANGUP1 with its stinger, 7–11 pair BANGUP2 with its stinger,
		/// 12–14 pair BANGUP3 with BANGUP_END_C, and 15–17 pair BIGWIN_BANGUP with
		/// BIGWIN_BANGUP_END_C. So index 9, for example, yields BANGUP2 and BANGUP2_Stinger.
		/// </summary>
		public PhantomSample[] pSamplesBangup;
		/// <summary>
		/// Must stay index-aligned with pSamplesBangup. A stinger at slot n belongs to the bang-up
		/// at slot n.
		/// </summary>
		public PhantomSample[] pSamplesStingers;
		public PhantomSample pSample_BASEGAME_BANGUP1;
		public PhantomSample pSample_BASEGAME_BANGUP1_Stinger;
		public PhantomSample pSample_BASEGAME_BANGUP2;
		public PhantomSample pSample_BASEGAME_BANGUP2_Stinger;
		public PhantomSample pSample_BASEGAME_BANGUP3;
		public PhantomSample pSample_BANGUP_END_C;
		public PhantomSample pSample_BATTLEBOARD_APPEAR;
		public PhantomSample pSample_BATTLEBOARD_DISTRIBUTE_SINGLETON_WILD;
		public PhantomSample pSample_BATTLEBOARD_EXTRA_PICK;
		public PhantomSample pSample_BATTLEBOARD_MULT_ADDED;
		public PhantomSample pSample_BATTLEBOARD_MULT_DISTRIBUTE;
		public PhantomSample pSample_BATTLEBOARD_MUSIC;
		public PhantomSample pSample_BATTLEBOARD_OPEN;
		public PhantomSample pSample_BATTLEBOARD_PICK_FULL_REEL_WILD;
		public PhantomSample pSample_BATTLEBOARD_PICK_FULL_REEL_WILD_2ndHALF;
		public PhantomSample pSample_BATTLEBOARD_SPIN_INTRO;
		public PhantomSample pSample_BATTLEBOARD_SPIN_MUSIC;
		public PhantomSample pSample_BATTLEBOARD_STANDARD_PICK;
		public PhantomSample pSample_BATTLEBOARD_WILD_TRANSFER1;
		public PhantomSample pSample_BATTLEBOARD_WILD_TRANSFER2;
		public PhantomSample pSample_BATTLESHIP_BONUS;
		public PhantomSample pSample_BATTLESHIP_BONUS_BANGUP;
		public PhantomSample pSample_BATTLESHIP_BONUS_END;
		public PhantomSample pSample_BATTLESHIP_FIRE_BUTTON;
		public PhantomSample pSample_BATTLESHIP_SINK_AWARD_SPARKLE;
		public PhantomSample pSample_BIGWIN_FIREWORK1;
		public PhantomSample pSample_BIGWIN_FIREWORK2;
		public PhantomSample pSample_BIGWIN_FIREWORK_LOOP;
		public PhantomSample pSample_BIGWIN_INTRO;
		public PhantomSample pSample_BONUS_END_BUBBLES;
		public PhantomSample pSample_BONUS_INTRO_LOOP;
		public PhantomSample pSample_BONUS_START_BUTTON;
		/// <summary>
		/// Created with 10 slots, but only 0, 2, 4, 5, 7 and 9 are filled (TRIG1 through TRIG6 in
		/// that order). Slots 1, 3, 6 and 8 stay null, and reading them returns null rather than a
		/// sample.
		/// </summary>
		public PhantomSample[] pSample_BONUS_TRIGS;
		public PhantomSample pSample_BSHIP_LAUNCH_WATERSPROUT;
		public PhantomSample pSample_BSHIP_MAIN_SCREEN_PLACARD_AWARD;
		public PhantomSample pSample_BUGLEBOY_TRPT_INTRO;
		public PhantomSample pSample_BUGLE_BOY_BANGUP;
		public PhantomSample pSample_BUGLE_BOY_END_MASTER;
		public PhantomSample pSample_BUGLE_BOY_MASTER;
		public PhantomSample pSample_CYM_ROLL_5;
		/// <summary>
		/// Four entries in the order PT boat, destroyer, battleship, carrier. This is the same
		/// order as pSample_SPCH_YOUSUNKMY_RC1, so one ship index selects both the sink sound and
		/// the matching speech line.
		/// </summary>
		public PhantomSample[] pSamples_BOAT_SINK;
		/// <summary>
		/// Six entries: LAUNCH12, 16, 28, 31, 4 and 5 at indices 0–5. The order follows the
		/// registration list, not the numbers in the names.
		/// </summary>
		public PhantomSample[] pSamples_FIRECRACKE_LAUNCHES;
		public PhantomSample pSample_FS_ADDITIONAL_FS_QUAD;
		/// <summary>
		/// Fetched from "SND_MISSILE_HIT" and kept apart from the two-entry pSample_MISSILE_HITS
		/// array.
		/// </summary>
		public PhantomSample pSample_MISSILE_HIT1;
		/// <summary>
		/// Index 0 is SHIP_HIT_PEGS_SFX and index 1 is SHIP_HIT_PEGS_SFX_v2.
		/// </summary>
		public PhantomSample[] pSample_MISSILE_HITS;
		public PhantomSample pSample_OPEN_THEME_MUSIC;
		/// <summary>
		/// Sixteen entries filled in name-sort order: index 0 is REELSPIN1, indices 1–7 are
		/// REELSPIN10–16, and indices 8–15 are REELSPIN2–9. So REELSPIN2 sits at index 8, not 1.
		/// </summary>
		public PhantomSample[] pSamples_REELSPIN;
		public PhantomSample pSample_REELSPIN1;
		public PhantomSample pSample_REELSPIN10;
		public PhantomSample pSample_REELSPIN11;
		public PhantomSample pSample_REELSPIN12;
		public PhantomSample pSample_REELSPIN13;
		public PhantomSample pSample_REELSPIN14;
		public PhantomSample pSample_REELSPIN15;
		public PhantomSample pSample_REELSPIN16;
		public PhantomSample pSample_REELSPIN2;
		public PhantomSample pSample_REELSPIN3;
		public PhantomSample pSample_REELSPIN4;
		public PhantomSample pSample_REELSPIN5;
		public PhantomSample pSample_REELSPIN6;
		public PhantomSample pSample_REELSPIN7;
		public PhantomSample pSample_REELSPIN8;
		public PhantomSample pSample_REELSPIN9;
		public PhantomSample pSample_reelstop;
		public PhantomSample pSample_REEL_STOP_01;
		public PhantomSample pSample_SHIP_SINK;
		public PhantomSample pSample_SUB_BONUS;
		public PhantomSample pSample_SUB_BONUS_BANGUP;
		public PhantomSample pSample_SUB_BONUS_END;
		public PhantomSample pSample_SUB_MISSILE_HIT2;
		public PhantomSample pSample_SUB_MISSILE_SPLASH;
		public PhantomSample pSample_SUB_PEG_LAUNCH_EXPLODE;
		public PhantomSample pSample_SUB_WILD_APPEAR;
		public PhantomSample pSample_SUB_WILD_TRANSFER;
		public PhantomSample pSample_WATER_BUBBLING_LOOP;
		public PhantomSample pSample_SPCH_AREYOUSUREYOUREUPFORTHIS_DE;
		public PhantomSample pSample_SPCH_FINDTHESUBS_CM;
		public PhantomSample pSample_SPCH_FINDTHESUBS_DE;
		public PhantomSample pSample_SPCH_FINDTHESUBS_JC;
		public PhantomSample pSample_SPCH_FINDTHESUBS_MH;
		public PhantomSample pSample_SPCH_FINDTHESUBS_RC1;
		public PhantomSample pSample_SPCH_GIVEITANOTHERSHOT_CM;
		public PhantomSample pSample_SPCH_GIVEITANOTHERSHOT_DE;
		public PhantomSample pSample_SPCH_GIVEITANOTHERSHOT_MH;
		public PhantomSample pSample_SPCH_GIVEITANOTHERSHOT_RC1;
		public PhantomSample pSample_SPCH_GLADYOUPICKEDME_DE;
		public PhantomSample pSample_SPCH_GLADYOUPICKEDME_JC;
		public PhantomSample pSample_SPCH_GOODCHOICE_CM;
		public PhantomSample pSample_SPCH_GOODLUCKSAILOR_CM;
		public PhantomSample pSample_SPCH_HEREISANOTHERSPIN_CM;
		public PhantomSample pSample_SPCH_HEREISANOTHERSPIN_DE;
		public PhantomSample pSample_SPCH_HEREISANOTHERSPIN_MH;
		public PhantomSample pSample_SPCH_HEREISANOTHERSPIN_RC1;
		public PhantomSample pSample_SPCH_ILLGIVEITMYBESTSHOT_CM;
		public PhantomSample pSample_SPCH_IMALOTTOUGHERTHANILOOK_MH;
		public PhantomSample pSample_SPCH_IMNOPUSHOVER_JC;
		public PhantomSample pSample_SPCH_IMNOPUSHOVER_MH;
		public PhantomSample pSample_SPCH_IMREADYTOPLAY_MH;
		public PhantomSample pSample_SPCH_IWASHOPINGYOUDPICKME_CM;
		public PhantomSample pSample_SPCH_IWASHOPINGYOUDPICKME_RC1;
		public PhantomSample pSample_SPCH_NOWDONTGOEASYONME_RC1;
		public PhantomSample pSample_SPCH_PLAYNICEIDONTLIKELOSING_RC1;
		public PhantomSample pSample_SPCH_THISSHOULDBEFUN_JC;
		public PhantomSample pSample_SPCH_TRYAGAINSAILOR_CM;
		public PhantomSample pSample_SPCH_TRYAGAINSAILOR_DE;
		public PhantomSample pSample_SPCH_TRYAGAINSAILOR_MH;
		public PhantomSample pSample_SPCH_TRYAGAINSAILOR_RC1;
		public PhantomSample pSample_SPCH_YOUSUNKMYBATTLESHIP_CM;
		public PhantomSample pSample_SPCH_YOUSUNKMYBATTLESHIP_DE;
		public PhantomSample pSample_SPCH_YOUSUNKMYBATTLESHIP_MH;
		public PhantomSample pSample_SPCH_YOUSUNKMYBATTLESHIP_RC1;
		public PhantomSample pSample_SPCH_YOUSUNKMYCARRIER_CM;
		public PhantomSample pSample_SPCH_YOUSUNKMYCARRIER_DE;
		public PhantomSample pSample_SPCH_YOUSUNKMYCARRIER_MH;
		public PhantomSample pSample_SPCH_YOUSUNKMYCARRIER_RC1;
		public PhantomSample pSample_SPCH_YOUSUNKMYDESTROYER_CM;
		public PhantomSample pSample_SPCH_YOUSUNKMYDESTROYER_DE;
		public PhantomSample pSample_SPCH_YOUSUNKMYDESTROYER_MH;
		public PhantomSample pSample_SPCH_YOUSUNKMYDESTROYER_RC1;
		public PhantomSample pSample_SPCH_YOUSUNKMYPATROLBOAT_CM;
		public PhantomSample pSample_SPCH_YOUSUNKMYPATROLBOAT_DE;
		public PhantomSample pSample_SPCH_YOUSUNKMYPATROLBOAT_MH;
		public PhantomSample pSample_SPCH_YOUSUNKMYPATROLBOAT_RC1;
		public PhantomSample pSample_SPCH_YOUWONTREGRETPICKINGME_DE;
		/// <summary>
		/// Four speech lines in the same ship order as pSamples_BOAT_SINK: patrol boat, destroyer,
		/// battleship, carrier.
		/// </summary>
		public PhantomSample[] pSample_SPCH_YOUSUNKMY_RC1;
		/// <summary>
		/// Three speech lines: GIVEITANOTHERSHOT at 0, HEREISANOTHERSPIN at 1 and TRYAGAINSAILOR at
		/// 2.
		/// </summary>
		public PhantomSample[] pSample_SPCH_RETRIGGER_RC1;
		
		/// <summary>
		/// Fetched under a separate "new sounds" step after the others, from the "SND_SHIP_AWARD"
		/// registration.
		/// </summary>
		public PhantomSample pSample_SHIP_AWARD;
		
		/// <summary>
		/// The four ship-specific peg explosion systems are each set to loop right after they are
		/// fetched.
		/// </summary>
		public NewPhantomParticleSystem pParticle_BattleshipPegsExplosionEFX;
		public NewPhantomParticleSystem pParticle_CarrierPegsExplosionEFX;
		public NewPhantomParticleSystem pParticle_DestroyerPegsExplosionEFX;
		public NewPhantomParticleSystem pParticle_FGBattleshipSpinsAmbience;
		public NewPhantomParticleSystem pParticle_FG_BubbleTransition;
		public NewPhantomParticleSystem pParticle_MissileBubbles;
		public NewPhantomParticleSystem pParticle_PatrolBoatPegsExplosionEFX;
		/// <summary>
		/// This field and pParticle_ShipPegsExplosion both come from the one "PegsExplosion"
		/// registration, each through its own Clone() call. Only this field then gets
		/// SetLoopFlag(true).
		/// </summary>
		public NewPhantomParticleSystem pParticle_PegsExplosion;
		public NewPhantomParticleSystem pParticle_ShipPegsExplosion;
		public NewPhantomParticleSystem pParticle_PickExplosion;
		public NewPhantomParticleSystem pParticle_PicksRemainExplosion;
		/// <summary>
		/// Jagged array of 12 rows by 10 columns, 120 systems in all. Each slot holds its own
		/// Clone() of the single "WildBubbleTransfer" system, so a valid index pair is row 0–11 and
		/// column 0–9.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticles_WildBubbleTransfer;
		
		/// <summary>
		/// Filled from "ColossalAnticipation1" and "ColossalAnticipation2", one for the main
		/// position and one for the column position. Neither gets a loop flag here.
		/// </summary>
		public NewPhantomParticleSystem pParticle_AniticipationMain;
		public NewPhantomParticleSystem pParticle_AniticipationCol;
		
		/// <summary>
		/// Three textures PickPlus1X–3X, so index n holds (n+1)X. It is private and read only
		/// through GetBattleBoardPickPlusTexture.
		/// </summary>
		private PhantomTexture[]	pTextures_PickPlus;
		/// <summary>
		/// Seven textures PickMulti1X–7X, so index n holds (n+1)X. For example, a 4X award reads
		/// index 3. It is private and read only through GetBattleBoardPickMultiTexture.
		/// </summary>
		private PhantomTexture[]	pTextures_PickMultiplier;
		/// <summary>
		/// Loaded from "PickPlus1", a different name from the "PickPlus1X" texture held at
		/// pTextures_PickPlus[0].
		/// </summary>
		public PhantomTexture		pTexture_PickPlusOneTexture;
		
		/// <summary>
		/// These four textures use the same names as symbol list entries 45 and 46 in the BG main
		/// and column lists. The same art is therefore reachable both as a plain texture and as a
		/// tilemap.
		/// </summary>
		public PhantomTexture 		pTexture_BattleBoard_WILD_MAIN;
		public PhantomTexture 		pTexture_BattleBoard_WILD_COLOSSAL;
		public PhantomTexture 		pTexture_BattleBoard_FULL_WILD_MAIN;
		public PhantomTexture 		pTexture_BattleBoard_FULL_WILD_COLOSSAL;
		
		/// <summary>
		/// The peg and hit star textures come from the BattleshipSpins_Peg and
		/// BattleshipSpins_HitStar JSON entries.
		/// </summary>
		public PhantomTexture pTexture_Peg;
		public PhantomTexture pTexture_HitStar;
		
		/// <summary>
		/// Eight slots, all fetched with the same name "FG_BSWin_Face_Girl05". Any index from 0 to
		/// 7 yields that art.
		/// </summary>
		public PhantomTexture[] pTextures_FaceGirl;
		/// <summary>
		/// The main and column retrigger text fields are both fetched from
		/// "FG_SubmarineSpins_RetriggerText".
		/// </summary>
		public PhantomTexture pTexture_RetriggerTextMain;
		public PhantomTexture pTexture_RetriggerTextCol;
		
		/// <summary>
		/// Every font below is fetched from the "Font1" group with a name prefix as its second
		/// argument. The prefix strings are passed exactly as written.
		/// </summary>
		public PhantomFont pFont_BattleshipFont;
		public PhantomFont pFont_CarrierFont;
		public PhantomFont pFont_DestroyerFont;
		public PhantomFont pFont_MiniBattleshipFont;
		public PhantomFont pFont_MiniCarrierFont;
		public PhantomFont pFont_MiniDestroyerFont;
		public PhantomFont pFont_MiniPatrolBoat;
		public PhantomFont pFont_PatrolBoatFont;
		public PhantomFont pFont_BigWinFont;
		public PhantomFont pFont_MeterFont;
		public PhantomFont pFont_PickCreditFont;
		public PhantomFont pFont_PickWildFont;
		
		/// <summary>
		/// Passes the atlas to AssetMap and does nothing else. All loading work happens in the two
		/// override hooks below.
		/// </summary>
		public BattleshipColossalReelsAssetMap(Atlas atlas) : base(atlas) { }
		
		/// <summary>
		/// Only declares what to load. It builds one AssetConfig, adds three JSON folder groups
		/// with the group numbers listed in the inline comment, then adds the text, composition,
		/// audio and particle files one by one, and finally appends the config to assetConfigs.
		/// Nothing is fetched into fields here. Any name that InitializeAssets asks for must appear
		/// here, or be provided by the JSON groups, under the same spelling.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Every AddFileToLoad call in this method targets this one config. It is the only
			// config added to assetConfigs.
			AssetConfig primaryConfig = new AssetConfig("BattleshipColossalReels.unity3d");
			
			/* 3rd parameter is the asset group        */
			/* 1 = main font (symbols / BigWin digits) */
			/* 2 = main music + sounds                 */
			/* 3 = bonus music + sounds                */
			
			// ALPHA
			AssetMapHelper.AddJsonFilesToAssetConfig(primaryConfig, "Alpha", 1);
			
			// FONT
			AssetMapHelper.AddJsonFilesToAssetConfig(primaryConfig, "Font",  1);
			
			// NON_ALPHA
			AssetMapHelper.AddJsonFilesToAssetConfig(primaryConfig, "NonAlpha", 3);
			
			// The two text assets read back in InitializeAssets: the coords through GetCoordLoader
			// and the math text through GetBattleshipColossalReelsMathLoader, both with these
			// identifiers.
			primaryConfig.AddFileToLoad(new AssetData("ColossalBattleshipCoords", AssetType.Text));
			primaryConfig.AddFileToLoad(new AssetData("BattleshipColossal96", AssetType.Text));
			
			// Compositions are wrapped with their type and the inherited viewWidth and viewHeight.
			// Each name here has a matching GetAeComposition call in InitializeAssets, which fills
			// the field of the same name.
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_LogoFade_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_BoardBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_Button_Loop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_CreditAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_FullWildAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_MultiplierAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_PickATile_Idle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_PickIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_PickMultiGlow_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_SpinsEnter4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_SpinsEnter5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_SpinsEnter6_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_SpinsExit4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_SpinsExit5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_SpinsExit6_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_BONUS_BattleBoard_WildAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_CEL_BigWin_Enter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_CEL_BigWin_Idle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Col_Hit2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Col_Hit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Col_Loop2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Col_Loop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Col_Trigger2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Col_TriggerLoop2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Col_TriggerLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Col_Trigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Main_Hit2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Main_Hit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Main_Loop2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Main_Loop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Main_Trigger2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Main_TriggerLoop2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Main_TriggerLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_BONUS_Main_Trigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("BG_SYM_WildTransfer_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The FG ship compositions are registered as Hit, Sink, SunkAmbience and base for each
			// of Battleship, Carrier, Destroyer and PatrolBoat, plus the MissileHit and
			// MissileLaunch pair.
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_BattleshipHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_BattleshipSink_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_BattleshipSunkAmbience_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_Battleship_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_CarrierHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_CarrierSink_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_CarrierSunkAmbience_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_Carrier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_DestroyerHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_DestroyerSink_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_DestroyerSunkAmbience_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_Destroyer_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_MissileHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_MissileLaunch_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_PatrolBoatHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_PatrolBoatSink_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_PatrolBoatSunkAmbience_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BattleshipSpins_PatrolBoat_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_CEL_BattleshipSpins_TallyExit_BattleshipSunk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_CEL_BattleshipSpins_TallyExit_CarrierSunk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_CEL_BattleshipSpins_TallyExit_DestroyerSunk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_CEL_BattleshipSpins_TallyExit_PatrolBoatSunk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_CEL_BattleshipSpins_Tally_BattleshipSunk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_CEL_BattleshipSpins_Tally_CarrierSunk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_CEL_BattleshipSpins_Tally_DestroyerSunk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_CEL_BattleshipSpins_Tally_PatrolBoatSunk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_InfoScreen_BattleshipSpins_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Col_FireButton_Idle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Col_FireButton_Open_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Col_FireButton_Push_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Col_SubmarineSpins_Retrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Main_FireButton_Idle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Main_FireButton_Open_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Main_FireButton_Push_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Main_SubmarineSpins_Retrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Bkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Help pages are registered as Page01–07 followed by Page11 and Page12.
			// InitializeAssets puts these nine into slots 0–8 of pAEComp_Help_Pages_AECompData in
			// this same order.
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Page04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Page05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Page06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Page07_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Page11_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("Help_Page12_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			// Registered after the help pages, but fetched by name in InitializeAssets, so their
			// position in this list does not change which field they fill.
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Col_SubmarineSpins_RetriggerPlusOne_AECompData", 	typeof(AnimatingAEComposition), viewWidth, viewHeight));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_SYM_Main_SubmarineSpins_RetriggerPlusOne_AECompData", 	typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			// Audio entries take an identifier and a second name. The getters in InitializeAssets
			// look each sound up by the SND_-prefixed identifier.
			primaryConfig.AddFileToLoad(new AssetData("SND_AMBIENT_OCEAN_LOOP", "AMBIENT_OCEAN_LOOP", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_ANTICIPATION_BG", "ANTICIPATION_BG", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BANGUP_END_C", "BANGUP_END_C", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BASEGAME_BANGUP1", "BASEGAME_BANGUP1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BASEGAME_BANGUP1_Stinger", "BASEGAME_BANGUP1_Stinger", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BASEGAME_BANGUP2", "BASEGAME_BANGUP2", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BASEGAME_BANGUP2_Stinger", "BASEGAME_BANGUP2_Stinger", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BASEGAME_BANGUP3", "BASEGAME_BANGUP3", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_APPEAR", "BATTLEBOARD_APPEAR", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_DISTRIBUTE_SINGLETON_WILD", "BATTLEBOARD_DISTRIBUTE_SINGLETON_WILD", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_EXTRA_PICK", "BATTLEBOARD_EXTRA_PICK", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_MULT_ADDED", "BATTLEBOARD_MULT_ADDED", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_MULT_DISTRIBUTE", "BATTLEBOARD_MULT_DISTRIBUTE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_MUSIC", "BATTLEBOARD_MUSIC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_OPEN", "BATTLEBOARD_OPEN", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_PICK_FULL_REEL_WILD", "BATTLEBOARD_PICK_FULL_REEL_WILD", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_PICK_FULL_REEL_WILD_2ndHALF", "BATTLEBOARD_PICK_FULL_REEL_WILD_2ndHALF", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_SPIN_INTRO", "BATTLEBOARD_SPIN_INTRO", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_SPIN_MUSIC", "BATTLEBOARD_SPIN_MUSIC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_STANDARD_PICK", "BATTLEBOARD_STANDARD_PICK", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_WILD_TRANSFER1", "BATTLEBOARD_WILD_TRANSFER1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLEBOARD_WILD_TRANSFER2", "BATTLEBOARD_WILD_TRANSFER2", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLESHIP_BONUS", "BATTLESHIP_BONUS", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLESHIP_BONUS_BANGUP", "BATTLESHIP_BONUS_BANGUP", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLESHIP_BONUS_END", "BATTLESHIP_BONUS_END", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLESHIP_FIRE_BUTTON", "BATTLESHIP_FIRE_BUTTON", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLESHIP_SINK", "BATTLESHIP_SINK", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BATTLESHIP_SINK_AWARD_SPARKLE", "BATTLESHIP_SINK_AWARD_SPARKLE", AssetType.Audio));
			// The two BIGWIN_BANGUP entries feed only slots 15–17 of the bang-up and stinger
			// arrays.
			primaryConfig.AddFileToLoad(new AssetData("SND_BIGWIN_BANGUP", "BIGWIN_BANGUP", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BIGWIN_BANGUP_END_C", "BIGWIN_BANGUP_END_C", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BIGWIN_FIREWORK1", "BIGWIN_FIREWORK1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BIGWIN_FIREWORK2", "BIGWIN_FIREWORK2", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BIGWIN_FIREWORK_LOOP", "BIGWIN_FIREWORK_LOOP", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BIGWIN_INTRO", "BIGWIN_INTRO", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BONUS_END_BUBBLES", "BONUS_END_BUBBLES", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BONUS_INTRO_LOOP", "BONUS_INTRO_LOOP", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BONUS_START_BUTTON", "BONUS_START_BUTTON", AssetType.Audio));
			// The six trigger sounds fill pSample_BONUS_TRIGS slots 0, 2, 4, 5, 7 and 9 in this
			// order.
			primaryConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG1", "BONUS_TRIG1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG2", "BONUS_TRIG2", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG3", "BONUS_TRIG3", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG4", "BONUS_TRIG4", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG5", "BONUS_TRIG5", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG6", "BONUS_TRIG6", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BSHIP_LAUNCH_WATERSPROUT", "BSHIP_LAUNCH_WATERSPROUT", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BSHIP_MAIN_SCREEN_PLACARD_AWARD", "BSHIP_MAIN_SCREEN_PLACARD_AWARD", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BUGLEBOY_TRPT_INTRO", "BUGLEBOY_TRPT_INTRO", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BUGLE_BOY_BANGUP", "BUGLE_BOY_BANGUP", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BUGLE_BOY_END_MASTER", "BUGLE_BOY_END_MASTER", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_BUGLE_BOY_MASTER", "BUGLE_BOY_MASTER", AssetType.Audio));
			// CARRIER_SINK, DESTROYER_SINK, BATTLESHIP_SINK and PT_BOAT_SINK are gathered into
			// pSamples_BOAT_SINK in the order PT boat, destroyer, battleship, carrier, not in this
			// registration order.
			primaryConfig.AddFileToLoad(new AssetData("SND_CARRIER_SINK", "CARRIER_SINK", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_CYM_ROLL_5", "CYM_ROLL_5", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_DESTROYER_SINK", "DESTROYER_SINK", AssetType.Audio));
			// These six launches fill pSamples_FIRECRACKE_LAUNCHES in exactly this order.
			primaryConfig.AddFileToLoad(new AssetData("SND_FIRECRACKE_LAUNCH12", "FIRECRACKE_LAUNCH12", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_FIRECRACKE_LAUNCH16", "FIRECRACKE_LAUNCH16", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_FIRECRACKE_LAUNCH28", "FIRECRACKE_LAUNCH28", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_FIRECRACKE_LAUNCH31", "FIRECRACKE_LAUNCH31", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_FIRECRACKE_LAUNCH4", "FIRECRACKE_LAUNCH4", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_FIRECRACKE_LAUNCH5", "FIRECRACKE_LAUNCH5", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_FS_ADDITIONAL_FS_QUAD", "FS_ADDITIONAL_FS_QUAD", AssetType.Audio));
			// Fetched into pSample_MISSILE_HIT1, not into the pSample_MISSILE_HITS array.
			primaryConfig.AddFileToLoad(new AssetData("SND_MISSILE_HIT", "MISSILE_HIT", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_OPEN_THEME_MUSIC", "OPEN_THEME_MUSIC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_PT_BOAT_SINK", "PT_BOAT_SINK", AssetType.Audio));
			// Registered in name-sort order, which is also the order in which pSamples_REELSPIN is
			// filled.
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN1", "REELSPIN1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN10", "REELSPIN10", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN11", "REELSPIN11", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN12", "REELSPIN12", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN13", "REELSPIN13", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN14", "REELSPIN14", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN15", "REELSPIN15", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN16", "REELSPIN16", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN2", "REELSPIN2", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN3", "REELSPIN3", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN4", "REELSPIN4", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN5", "REELSPIN5", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN6", "REELSPIN6", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN7", "REELSPIN7", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN8", "REELSPIN8", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REELSPIN9", "REELSPIN9", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_REEL_STOP_01", "REEL_STOP_01", AssetType.Audio));
			// These two peg-hit sounds become pSample_MISSILE_HITS[0] and [1].
			primaryConfig.AddFileToLoad(new AssetData("SND_SHIP_HIT_PEGS_SFX", "SHIP_HIT_PEGS_SFX", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SHIP_HIT_PEGS_SFX_v2", "SHIP_HIT_PEGS_SFX_v2", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SHIP_SINK", "SHIP_SINK", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SUB_BONUS", "SUB_BONUS", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SUB_BONUS_BANGUP", "SUB_BONUS_BANGUP", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SUB_BONUS_END", "SUB_BONUS_END", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SUB_MISSILE_HIT2", "SUB_MISSILE_HIT2", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SUB_MISSILE_SPLASH", "SUB_MISSILE_SPLASH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SUB_PEG_LAUNCH_EXPLODE", "SUB_PEG_LAUNCH_EXPLODE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SUB_WILD_APPEAR", "SUB_WILD_APPEAR", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SUB_WILD_TRANSFER", "SUB_WILD_TRANSFER", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_WATER_BUBBLING_LOOP", "WATER_BUBBLING_LOOP", AssetType.Audio));
			
			// Added apart from the main audio block and fetched under the "new sounds" step.
			primaryConfig.AddFileToLoad(new AssetData("SND_SHIP_AWARD", "SHIP_AWARD", AssetType.Audio));
			
			// Speech lines are registered per phrase and per two- or three-letter suffix. The RC1
			// variants are also gathered into the YOUSUNKMY and RETRIGGER arrays in
			// InitializeAssets.
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_AREYOUSUREYOUREUPFORTHIS_DE", "SPCH_AREYOUSUREYOUREUPFORTHIS_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_FINDTHESUBS_CM", "SPCH_FINDTHESUBS_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_FINDTHESUBS_DE", "SPCH_FINDTHESUBS_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_FINDTHESUBS_JC", "SPCH_FINDTHESUBS_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_FINDTHESUBS_MH", "SPCH_FINDTHESUBS_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_FINDTHESUBS_RC1", "SPCH_FINDTHESUBS_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_GIVEITANOTHERSHOT_CM", "SPCH_GIVEITANOTHERSHOT_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_GIVEITANOTHERSHOT_DE", "SPCH_GIVEITANOTHERSHOT_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_GIVEITANOTHERSHOT_JC", "SPCH_GIVEITANOTHERSHOT_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_GIVEITANOTHERSHOT_MH", "SPCH_GIVEITANOTHERSHOT_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_GIVEITANOTHERSHOT_RC1", "SPCH_GIVEITANOTHERSHOT_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_GLADYOUPICKEDME_DE", "SPCH_GLADYOUPICKEDME_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_GLADYOUPICKEDME_JC", "SPCH_GLADYOUPICKEDME_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_GOODCHOICE_CM", "SPCH_GOODCHOICE_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_GOODLUCKSAILOR_CM", "SPCH_GOODLUCKSAILOR_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_HEREISANOTHERSPIN_CM", "SPCH_HEREISANOTHERSPIN_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_HEREISANOTHERSPIN_DE", "SPCH_HEREISANOTHERSPIN_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_HEREISANOTHERSPIN_JC", "SPCH_HEREISANOTHERSPIN_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_HEREISANOTHERSPIN_MH", "SPCH_HEREISANOTHERSPIN_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_HEREISANOTHERSPIN_RC1", "SPCH_HEREISANOTHERSPIN_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_ILLGIVEITMYBESTSHOT_CM", "SPCH_ILLGIVEITMYBESTSHOT_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_IMALOTTOUGHERTHANILOOK_MH", "SPCH_IMALOTTOUGHERTHANILOOK_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_IMNOPUSHOVER_JC", "SPCH_IMNOPUSHOVER_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_IMNOPUSHOVER_MH", "SPCH_IMNOPUSHOVER_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_IMREADYTOPLAY_MH", "SPCH_IMREADYTOPLAY_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_IWASHOPINGYOUDPICKME_CM", "SPCH_IWASHOPINGYOUDPICKME_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_IWASHOPINGYOUDPICKME_RC1", "SPCH_IWASHOPINGYOUDPICKME_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_NOWDONTGOEASYONME_RC1", "SPCH_NOWDONTGOEASYONME_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_PLAYNICEIDONTLIKELOSING_RC1", "SPCH_PLAYNICEIDONTLIKELOSING_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_THISSHOULDBEFUN_JC", "SPCH_THISSHOULDBEFUN_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_TRYAGAINSAILOR_CM", "SPCH_TRYAGAINSAILOR_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_TRYAGAINSAILOR_DE", "SPCH_TRYAGAINSAILOR_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_TRYAGAINSAILOR_JC", "SPCH_TRYAGAINSAILOR_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_TRYAGAINSAILOR_MH", "SPCH_TRYAGAINSAILOR_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_TRYAGAINSAILOR_RC1", "SPCH_TRYAGAINSAILOR_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYBATTLESHIP_CM", "SPCH_YOUSUNKMYBATTLESHIP_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYBATTLESHIP_DE", "SPCH_YOUSUNKMYBATTLESHIP_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYBATTLESHIP_JC", "SPCH_YOUSUNKMYBATTLESHIP_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYBATTLESHIP_MH", "SPCH_YOUSUNKMYBATTLESHIP_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYBATTLESHIP_RC1", "SPCH_YOUSUNKMYBATTLESHIP_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYCARRIER_CM", "SPCH_YOUSUNKMYCARRIER_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYCARRIER_DE", "SPCH_YOUSUNKMYCARRIER_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYCARRIER_JC", "SPCH_YOUSUNKMYCARRIER_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYCARRIER_MH", "SPCH_YOUSUNKMYCARRIER_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYCARRIER_RC1", "SPCH_YOUSUNKMYCARRIER_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYDESTROYER_CM", "SPCH_YOUSUNKMYDESTROYER_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYDESTROYER_DE", "SPCH_YOUSUNKMYDESTROYER_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYDESTROYER_JC", "SPCH_YOUSUNKMYDESTROYER_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYDESTROYER_MH", "SPCH_YOUSUNKMYDESTROYER_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYDESTROYER_RC1", "SPCH_YOUSUNKMYDESTROYER_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYPATROLBOAT_CM", "SPCH_YOUSUNKMYPATROLBOAT_CM", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYPATROLBOAT_DE", "SPCH_YOUSUNKMYPATROLBOAT_DE", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYPATROLBOAT_JC", "SPCH_YOUSUNKMYPATROLBOAT_JC", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYPATROLBOAT_MH", "SPCH_YOUSUNKMYPATROLBOAT_MH", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUSUNKMYPATROLBOAT_RC1", "SPCH_YOUSUNKMYPATROLBOAT_RC1", AssetType.Audio));
			primaryConfig.AddFileToLoad(new AssetData("SND_SPCH_YOUWONTREGRETPICKINGME_DE", "SPCH_YOUWONTREGRETPICKINGME_DE", AssetType.Audio));
			
			// Particle systems are wrapped with their type only, without the view size given to
			// compositions.
			primaryConfig.AddFileToLoad(new WrappedAssetData("BattleshipPegsExplosionEFX", typeof(NewPhantomParticleSystem)));
			primaryConfig.AddFileToLoad(new WrappedAssetData("CarrierPegsExplosionEFX", typeof(NewPhantomParticleSystem)));
			primaryConfig.AddFileToLoad(new WrappedAssetData("DestroyerPegsExplosionEFX", typeof(NewPhantomParticleSystem)));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FGBattleshipSpinsAmbience", typeof(NewPhantomParticleSystem)));
			primaryConfig.AddFileToLoad(new WrappedAssetData("FG_BubbleTransition", typeof(NewPhantomParticleSystem)));
			primaryConfig.AddFileToLoad(new WrappedAssetData("MissileBubbles", typeof(NewPhantomParticleSystem)));
			primaryConfig.AddFileToLoad(new WrappedAssetData("PatrolBoatPegsExplosionEFX", typeof(NewPhantomParticleSystem)));
			// Registered once but fetched twice in InitializeAssets, once for
			// pParticle_ShipPegsExplosion and once for pParticle_PegsExplosion, each through
			// Clone().
			primaryConfig.AddFileToLoad(new WrappedAssetData("PegsExplosion", typeof(NewPhantomParticleSystem)));
			primaryConfig.AddFileToLoad(new WrappedAssetData("PickExplosion", typeof(NewPhantomParticleSystem)));
			primaryConfig.AddFileToLoad(new WrappedAssetData("PicksRemainExplosion", typeof(NewPhantomParticleSystem)));
			// This one registration supplies all 120 entries of pParticles_WildBubbleTransfer
			// through cloning.
			primaryConfig.AddFileToLoad(new WrappedAssetData("WildBubbleTransfer", typeof(NewPhantomParticleSystem)));	
			
			// These two anticipation systems fill pParticle_AniticipationMain and
			// pParticle_AniticipationCol.
			primaryConfig.AddFileToLoad(new WrappedAssetData("ColossalAnticipation1", typeof(NewPhantomParticleSystem)));
			primaryConfig.AddFileToLoad(new WrappedAssetData("ColossalAnticipation2", typeof(NewPhantomParticleSystem)));
	
			// Add asset config
			assetConfigs.Add(primaryConfig);
		}
		
		/// <summary>
		/// Fetches each registered item into its field, in this order: math and coords text, symbol
		/// tilemaps, compositions and their flags, help pages, sounds and sound arrays, speeches,
		/// particles and their clones, textures, then fonts. Arrays are sized with literals here,
		/// so a changed count needs both the size and the fill lines updated together.
		/// </summary>
		protected override void InitializeAssets()
		{
			// The base implementation runs before any lookup in this override.
			base.InitializeAssets();
			
			// Scene Data
			pMath			= GetBattleshipColossalReelsMathLoader("BattleshipColossal96");
			// GetCoordLoader's return value is cast explicitly. A result of another type would
			// throw here instead of later.
			pCoords			= (CoordLoader)		GetCoordLoader("ColossalBattleshipCoords");

			// Builds the four 47-entry tilemap arrays before any composition is fetched. It
			// depends only on names, not on pMath or pCoords.
			InitializeSymbols();

			// The background composition is the first of two that get
			// SetAttachedLayersToAnimateSimultaneously(true). The other is PickIntro.
			pAEComp_BG_Bkg_AECompData = GetAeComposition("BG_Bkg_AECompData");
			pAEComp_BG_Bkg_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
			pAEComp_BG_LogoFade_AECompData = GetAeComposition("BG_LogoFade_AECompData");
			pAEComp_BG_BONUS_BattleBoard_BoardBkg_AECompData = GetAeComposition("BG_BONUS_BattleBoard_BoardBkg_AECompData");
			pAEComp_BG_BONUS_BattleBoard_Button_Loop_AECompData = GetAeComposition("BG_BONUS_BattleBoard_Button_Loop_AECompData");
			// Looping is set right after each fetch. A composition fetched without this call keeps
			// its default play mode.
			pAEComp_BG_BONUS_BattleBoard_Button_Loop_AECompData.SetLoopFlag(true);
			pAEComp_BG_BONUS_BattleBoard_CreditAward_AECompData = GetAeComposition("BG_BONUS_BattleBoard_CreditAward_AECompData");
			pAEComp_BG_BONUS_BattleBoard_FullWildAward_AECompData = GetAeComposition("BG_BONUS_BattleBoard_FullWildAward_AECompData");
			pAEComp_BG_BONUS_BattleBoard_MultiplierAward_AECompData = GetAeComposition("BG_BONUS_BattleBoard_MultiplierAward_AECompData");
			pAEComp_BG_BONUS_BattleBoard_PickATile_Idle_AECompData = GetAeComposition("BG_BONUS_BattleBoard_PickATile_Idle_AECompData");
			pAEComp_BG_BONUS_BattleBoard_PickATile_Idle_AECompData.SetLoopFlag(true);
			pAEComp_BG_BONUS_BattleBoard_PickIntro_AECompData = GetAeComposition("BG_BONUS_BattleBoard_PickIntro_AECompData");
			// Second and last composition set to animate its attached layers simultaneously.
			pAEComp_BG_BONUS_BattleBoard_PickIntro_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
			pAEComp_BG_BONUS_BattleBoard_PickMultiGlow_AECompData = GetAeComposition("BG_BONUS_BattleBoard_PickMultiGlow_AECompData");
			pAEComp_BG_BONUS_BattleBoard_PickMultiGlow_AECompData.SetLoopFlag(true);
			pAEComp_BG_BONUS_BattleBoard_SpinsEnter4_AECompData = GetAeComposition("BG_BONUS_BattleBoard_SpinsEnter4_AECompData");
			pAEComp_BG_BONUS_BattleBoard_SpinsEnter5_AECompData = GetAeComposition("BG_BONUS_BattleBoard_SpinsEnter5_AECompData");
			pAEComp_BG_BONUS_BattleBoard_SpinsEnter6_AECompData = GetAeComposition("BG_BONUS_BattleBoard_SpinsEnter6_AECompData");
			pAEComp_BG_BONUS_BattleBoard_SpinsExit4_AECompData = GetAeComposition("BG_BONUS_BattleBoard_SpinsExit4_AECompData");
			pAEComp_BG_BONUS_BattleBoard_SpinsExit5_AECompData = GetAeComposition("BG_BONUS_BattleBoard_SpinsExit5_AECompData");
			pAEComp_BG_BONUS_BattleBoard_SpinsExit6_AECompData = GetAeComposition("BG_BONUS_BattleBoard_SpinsExit6_AECompData");
			pAEComp_BG_BONUS_BattleBoard_WildAward_AECompData = GetAeComposition("BG_BONUS_BattleBoard_WildAward_AECompData");
			pAEComp_BG_CEL_BigWin_Enter_AECompData = GetAeComposition("BG_CEL_BigWin_Enter_AECompData");
			pAEComp_BG_CEL_BigWin_Idle_AECompData = GetAeComposition("BG_CEL_BigWin_Idle_AECompData");
			// BigWin Idle loops while Enter, fetched just above, does not.
			pAEComp_BG_CEL_BigWin_Idle_AECompData.SetLoopFlag(true);
			pAEComp_BG_SYM_BONUS_Col_Hit2_AECompData = GetAeComposition("BG_SYM_BONUS_Col_Hit2_AECompData");
			pAEComp_BG_SYM_BONUS_Col_Hit_AECompData = GetAeComposition("BG_SYM_BONUS_Col_Hit_AECompData");
			pAEComp_BG_SYM_BONUS_Col_Loop2_AECompData = GetAeComposition("BG_SYM_BONUS_Col_Loop2_AECompData");
			// Loop2 and Loop are both looped for the Col BONUS symbol. Hit, Hit2, Trigger and
			// Trigger2 are left as fetched.
			pAEComp_BG_SYM_BONUS_Col_Loop2_AECompData.SetLoopFlag(true);
			pAEComp_BG_SYM_BONUS_Col_Loop_AECompData = GetAeComposition("BG_SYM_BONUS_Col_Loop_AECompData");
			pAEComp_BG_SYM_BONUS_Col_Loop_AECompData.SetLoopFlag(true);
			pAEComp_BG_SYM_BONUS_Col_Trigger2_AECompData = GetAeComposition("BG_SYM_BONUS_Col_Trigger2_AECompData");
			pAEComp_BG_SYM_BONUS_Col_TriggerLoop2_AECompData = GetAeComposition("BG_SYM_BONUS_Col_TriggerLoop2_AECompData");
			// Both TriggerLoop variants of the Col BONUS symbol are looped. The Main BONUS block
			// below repeats the same pattern.
			pAEComp_BG_SYM_BONUS_Col_TriggerLoop2_AECompData.SetLoopFlag(true);
			pAEComp_BG_SYM_BONUS_Col_TriggerLoop_AECompData = GetAeComposition("BG_SYM_BONUS_Col_TriggerLoop_AECompData");
			pAEComp_BG_SYM_BONUS_Col_TriggerLoop_AECompData.SetLoopFlag(true);
			pAEComp_BG_SYM_BONUS_Col_Trigger_AECompData = GetAeComposition("BG_SYM_BONUS_Col_Trigger_AECompData");
			pAEComp_BG_SYM_BONUS_Main_Hit2_AECompData = GetAeComposition("BG_SYM_BONUS_Main_Hit2_AECompData");
			pAEComp_BG_SYM_BONUS_Main_Hit_AECompData = GetAeComposition("BG_SYM_BONUS_Main_Hit_AECompData");
			pAEComp_BG_SYM_BONUS_Main_Loop2_AECompData = GetAeComposition("BG_SYM_BONUS_Main_Loop2_AECompData");
			// Main BONUS symbol: the same four loop variants are flagged as in the Col block
			// above.
			pAEComp_BG_SYM_BONUS_Main_Loop2_AECompData.SetLoopFlag(true);
			pAEComp_BG_SYM_BONUS_Main_Loop_AECompData = GetAeComposition("BG_SYM_BONUS_Main_Loop_AECompData");
			pAEComp_BG_SYM_BONUS_Main_Loop_AECompData.SetLoopFlag(true);
			pAEComp_BG_SYM_BONUS_Main_Trigger2_AECompData = GetAeComposition("BG_SYM_BONUS_Main_Trigger2_AECompData");
			pAEComp_BG_SYM_BONUS_Main_TriggerLoop2_AECompData = GetAeComposition("BG_SYM_BONUS_Main_TriggerLoop2_AECompData");
			pAEComp_BG_SYM_BONUS_Main_TriggerLoop2_AECompData.SetLoopFlag(true);
			pAEComp_BG_SYM_BONUS_Main_TriggerLoop_AECompData = GetAeComposition("BG_SYM_BONUS_Main_TriggerLoop_AECompData");
			pAEComp_BG_SYM_BONUS_Main_TriggerLoop_AECompData.SetLoopFlag(true);
			pAEComp_BG_SYM_BONUS_Main_Trigger_AECompData = GetAeComposition("BG_SYM_BONUS_Main_Trigger_AECompData");
			pAEComp_BG_SYM_WildTransfer_AECompData = GetAeComposition("BG_SYM_WildTransfer_AECompData");
			pAEComp_FG_BattleshipSpins_BattleshipHit_AECompData = GetAeComposition("FG_BattleshipSpins_BattleshipHit_AECompData");
			pAEComp_FG_BattleshipSpins_BattleshipSink_AECompData = GetAeComposition("FG_BattleshipSpins_BattleshipSink_AECompData");
			pAEComp_FG_BattleshipSpins_BattleshipSunkAmbience_AECompData = GetAeComposition("FG_BattleshipSpins_BattleshipSunkAmbience_AECompData");
			pAEComp_FG_BattleshipSpins_Battleship_AECompData = GetAeComposition("FG_BattleshipSpins_Battleship_AECompData");
			// Each plain ship composition is looped right after it is fetched. This is repeated
			// for Carrier, Destroyer and PatrolBoat below.
			pAEComp_FG_BattleshipSpins_Battleship_AECompData.SetLoopFlag(true);
			pAEComp_FG_BattleshipSpins_Bkg_AECompData = GetAeComposition("FG_BattleshipSpins_Bkg_AECompData");
			pAEComp_FG_BattleshipSpins_CarrierHit_AECompData = GetAeComposition("FG_BattleshipSpins_CarrierHit_AECompData");
			pAEComp_FG_BattleshipSpins_CarrierSink_AECompData = GetAeComposition("FG_BattleshipSpins_CarrierSink_AECompData");
			pAEComp_FG_BattleshipSpins_CarrierSunkAmbience_AECompData = GetAeComposition("FG_BattleshipSpins_CarrierSunkAmbience_AECompData");
			pAEComp_FG_BattleshipSpins_Carrier_AECompData = GetAeComposition("FG_BattleshipSpins_Carrier_AECompData");
			pAEComp_FG_BattleshipSpins_Carrier_AECompData.SetLoopFlag(true);
			pAEComp_FG_BattleshipSpins_DestroyerHit_AECompData = GetAeComposition("FG_BattleshipSpins_DestroyerHit_AECompData");
			pAEComp_FG_BattleshipSpins_DestroyerSink_AECompData = GetAeComposition("FG_BattleshipSpins_DestroyerSink_AECompData");
			pAEComp_FG_BattleshipSpins_DestroyerSunkAmbience_AECompData = GetAeComposition("FG_BattleshipSpins_DestroyerSunkAmbience_AECompData");
			pAEComp_FG_BattleshipSpins_Destroyer_AECompData = GetAeComposition("FG_BattleshipSpins_Destroyer_AECompData");
			pAEComp_FG_BattleshipSpins_Destroyer_AECompData.SetLoopFlag(true);
			// MissileHit and MissileLaunch are fetched without any flag.
			pAEComp_FG_BattleshipSpins_MissileHit_AECompData = GetAeComposition("FG_BattleshipSpins_MissileHit_AECompData");
			pAEComp_FG_BattleshipSpins_MissileLaunch_AECompData = GetAeComposition("FG_BattleshipSpins_MissileLaunch_AECompData");
			pAEComp_FG_BattleshipSpins_PatrolBoatHit_AECompData = GetAeComposition("FG_BattleshipSpins_PatrolBoatHit_AECompData");
			pAEComp_FG_BattleshipSpins_PatrolBoatSink_AECompData = GetAeComposition("FG_BattleshipSpins_PatrolBoatSink_AECompData");
			pAEComp_FG_BattleshipSpins_PatrolBoatSunkAmbience_AECompData = GetAeComposition("FG_BattleshipSpins_PatrolBoatSunkAmbience_AECompData");
			pAEComp_FG_BattleshipSpins_PatrolBoat_AECompData = GetAeComposition("FG_BattleshipSpins_PatrolBoat_AECompData");
			pAEComp_FG_BattleshipSpins_PatrolBoat_AECompData.SetLoopFlag(true);
			// The tally and tally-exit compositions for the four ships are fetched without flags.
			pAEComp_FG_CEL_BattleshipSpins_TallyExit_BattleshipSunk_AECompData = GetAeComposition("FG_CEL_BattleshipSpins_TallyExit_BattleshipSunk_AECompData");
			pAEComp_FG_CEL_BattleshipSpins_TallyExit_CarrierSunk_AECompData = GetAeComposition("FG_CEL_BattleshipSpins_TallyExit_CarrierSunk_AECompData");
			pAEComp_FG_CEL_BattleshipSpins_TallyExit_DestroyerSunk_AECompData = GetAeComposition("FG_CEL_BattleshipSpins_TallyExit_DestroyerSunk_AECompData");
			pAEComp_FG_CEL_BattleshipSpins_TallyExit_PatrolBoatSunk_AECompData = GetAeComposition("FG_CEL_BattleshipSpins_TallyExit_PatrolBoatSunk_AECompData");
			pAEComp_FG_CEL_BattleshipSpins_Tally_BattleshipSunk_AECompData = GetAeComposition("FG_CEL_BattleshipSpins_Tally_BattleshipSunk_AECompData");
			pAEComp_FG_CEL_BattleshipSpins_Tally_CarrierSunk_AECompData = GetAeComposition("FG_CEL_BattleshipSpins_Tally_CarrierSunk_AECompData");
			pAEComp_FG_CEL_BattleshipSpins_Tally_DestroyerSunk_AECompData = GetAeComposition("FG_CEL_BattleshipSpins_Tally_DestroyerSunk_AECompData");
			pAEComp_FG_CEL_BattleshipSpins_Tally_PatrolBoatSunk_AECompData = GetAeComposition("FG_CEL_BattleshipSpins_Tally_PatrolBoatSunk_AECompData");
			pAEComp_FG_InfoScreen_BattleshipSpins_AECompData = GetAeComposition("FG_InfoScreen_BattleshipSpins_AECompData");
			// Col and Main fire button Idle, Open and Push compositions are fetched without a loop
			// flag, so the Idle ones play as the loader set them.
			pAEComp_FG_SYM_Col_FireButton_Idle_AECompData = GetAeComposition("FG_SYM_Col_FireButton_Idle_AECompData");
			pAEComp_FG_SYM_Col_FireButton_Open_AECompData = GetAeComposition("FG_SYM_Col_FireButton_Open_AECompData");
			pAEComp_FG_SYM_Col_FireButton_Push_AECompData = GetAeComposition("FG_SYM_Col_FireButton_Push_AECompData");
			pAEComp_FG_SYM_Col_SubmarineSpins_Retrigger_AECompData = GetAeComposition("FG_SYM_Col_SubmarineSpins_Retrigger_AECompData");
			pAEComp_FG_SYM_Main_FireButton_Idle_AECompData = GetAeComposition("FG_SYM_Main_FireButton_Idle_AECompData");
			pAEComp_FG_SYM_Main_FireButton_Open_AECompData = GetAeComposition("FG_SYM_Main_FireButton_Open_AECompData");
			pAEComp_FG_SYM_Main_FireButton_Push_AECompData = GetAeComposition("FG_SYM_Main_FireButton_Push_AECompData");
			pAEComp_FG_SYM_Main_SubmarineSpins_Retrigger_AECompData = GetAeComposition("FG_SYM_Main_SubmarineSpins_Retrigger_AECompData");
			// The help background is stored in its own field, apart from the pages array filled
			// below.
			pAEComp_Help_Bkg_AECompData = GetAeComposition("Help_Bkg_AECompData");
			
			pAEComp_FG_SYM_Col_SubmarineSpins_RetriggerPlusOne_AECompData 		= GetAeComposition("FG_SYM_Col_SubmarineSpins_RetriggerPlusOne_AECompData");
			pAEComp_FG_SYM_Main_SubmarineSpins_RetriggerPlusOne_AECompData 		= GetAeComposition("FG_SYM_Main_SubmarineSpins_RetriggerPlusOne_AECompData");

			// Nine slots to match the nine registered pages. Slot 7 is Page11 and slot 8 is
			// Page12, so a caller indexing by page number must map 11 and 12 to 7 and 8.
			pAEComp_Help_Pages_AECompData = new AnimatingAEComposition[9];
			pAEComp_Help_Pages_AECompData[0] = GetAeComposition("Help_Page01_AECompData");
			pAEComp_Help_Pages_AECompData[1] = GetAeComposition("Help_Page02_AECompData");
			pAEComp_Help_Pages_AECompData[2] = GetAeComposition("Help_Page03_AECompData");
			pAEComp_Help_Pages_AECompData[3] = GetAeComposition("Help_Page04_AECompData");
			pAEComp_Help_Pages_AECompData[4] = GetAeComposition("Help_Page05_AECompData");
			pAEComp_Help_Pages_AECompData[5] = GetAeComposition("Help_Page06_AECompData");
			pAEComp_Help_Pages_AECompData[6] = GetAeComposition("Help_Page07_AECompData");
			pAEComp_Help_Pages_AECompData[7] = GetAeComposition("Help_Page11_AECompData");
			pAEComp_Help_Pages_AECompData[8] = GetAeComposition("Help_Page12_AECompData");

			// Sounds
			pSamples_REELSPIN = new PhantomSample[16];
			// Post-increment fills slots 0 through 15 in order. After the sixteenth call, counter
			// is 16, matching the array size of 16.
			int counter = 0;
			// Index 0 is REELSPIN1 and index 1 is REELSPIN10. The order is by name text, not by
			// number.
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN1");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN10");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN11");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN12");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN13");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN14");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN15");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN16");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN2");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN3");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN4");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN5");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN6");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN7");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN8");
			pSamples_REELSPIN[counter++] = GetPhantomSample("SND_REELSPIN9");

			// The ocean loop and anticipation sounds are plain fields and not part of any array.
			pSample_AMBIENT_OCEAN_LOOP = GetPhantomSample("SND_AMBIENT_OCEAN_LOOP");
			pSample_ANTICIPATION_BG = GetPhantomSample("SND_ANTICIPATION_BG");

			// Both arrays are sized 18 and filled pairwise below. Growing one without the other
			// breaks the index pairing.
			pSamplesBangup = new PhantomSample[18];
			pSamplesStingers = new PhantomSample[18];
			// Slots 0–6 all use BANGUP1 and its stinger.
			pSamplesBangup[0] = GetPhantomSample("SND_BASEGAME_BANGUP1");
			pSamplesStingers[0] = GetPhantomSample("SND_BASEGAME_BANGUP1_Stinger");
			pSamplesBangup[1] = GetPhantomSample("SND_BASEGAME_BANGUP1");
			pSamplesStingers[1] = GetPhantomSample("SND_BASEGAME_BANGUP1_Stinger");
			pSamplesBangup[2] = GetPhantomSample("SND_BASEGAME_BANGUP1");
			pSamplesStingers[2] = GetPhantomSample("SND_BASEGAME_BANGUP1_Stinger");
			pSamplesBangup[3] = GetPhantomSample("SND_BASEGAME_BANGUP1");
			pSamplesStingers[3] = GetPhantomSample("SND_BASEGAME_BANGUP1_Stinger");
			pSamplesBangup[4] = GetPhantomSample("SND_BASEGAME_BANGUP1");
			pSamplesStingers[4] = GetPhantomSample("SND_BASEGAME_BANGUP1_Stinger");
			pSamplesBangup[5] = GetPhantomSample("SND_BASEGAME_BANGUP1");
			pSamplesStingers[5] = GetPhantomSample("SND_BASEGAME_BANGUP1_Stinger");
			pSamplesBangup[6] = GetPhantomSample("SND_BASEGAME_BANGUP1");
			pSamplesStingers[6] = GetPhantomSample("SND_BASEGAME_BANGUP1_Stinger");
			// Slots 7–11 switch to BANGUP2 and its stinger.
			pSamplesBangup[7] = GetPhantomSample("SND_BASEGAME_BANGUP2");
			pSamplesStingers[7] = GetPhantomSample("SND_BASEGAME_BANGUP2_Stinger");
			pSamplesBangup[8] = GetPhantomSample("SND_BASEGAME_BANGUP2");
			pSamplesStingers[8] = GetPhantomSample("SND_BASEGAME_BANGUP2_Stinger");
			pSamplesBangup[9] = GetPhantomSample("SND_BASEGAME_BANGUP2");
			pSamplesStingers[9] = GetPhantomSample("SND_BASEGAME_BANGUP2_Stinger");
			pSamplesBangup[10] = GetPhantomSample("SND_BASEGAME_BANGUP2");
			pSamplesStingers[10] = GetPhantomSample("SND_BASEGAME_BANGUP2_Stinger");
			pSamplesBangup[11] = GetPhantomSample("SND_BASEGAME_BANGUP2");
			pSamplesStingers[11] = GetPhantomSample("SND_BASEGAME_BANGUP2_Stinger");
			// Slots 12–14 pair BANGUP3 with BANGUP_END_C rather than with a stinger of its own.
			pSamplesBangup[12] = GetPhantomSample("SND_BASEGAME_BANGUP3");
			pSamplesStingers[12] = GetPhantomSample("SND_BANGUP_END_C");
			pSamplesBangup[13] = GetPhantomSample("SND_BASEGAME_BANGUP3");
			pSamplesStingers[13] = GetPhantomSample("SND_BANGUP_END_C");
			pSamplesBangup[14] = GetPhantomSample("SND_BASEGAME_BANGUP3");
			pSamplesStingers[14] = GetPhantomSample("SND_BANGUP_END_C");
			// Slots 15–17 use the big win bang-up and its end sound.
			pSamplesBangup[15] = GetPhantomSample("SND_BIGWIN_BANGUP");
			pSamplesStingers[15] = GetPhantomSample("SND_BIGWIN_BANGUP_END_C");
			pSamplesBangup[16] = GetPhantomSample("SND_BIGWIN_BANGUP");
			pSamplesStingers[16] = GetPhantomSample("SND_BIGWIN_BANGUP_END_C");
			pSamplesBangup[17] = GetPhantomSample("SND_BIGWIN_BANGUP");
			pSamplesStingers[17] = GetPhantomSample("SND_BIGWIN_BANGUP_END_C");

			// The appear, distribute, extra pick, multiplier, music and open sounds are single
			// fields, not arrays.
			pSample_BATTLEBOARD_APPEAR = GetPhantomSample("SND_BATTLEBOARD_APPEAR");
			pSample_BATTLEBOARD_DISTRIBUTE_SINGLETON_WILD = GetPhantomSample("SND_BATTLEBOARD_DISTRIBUTE_SINGLETON_WILD");
			pSample_BATTLEBOARD_EXTRA_PICK = GetPhantomSample("SND_BATTLEBOARD_EXTRA_PICK");
			pSample_BATTLEBOARD_MULT_ADDED = GetPhantomSample("SND_BATTLEBOARD_MULT_ADDED");
			pSample_BATTLEBOARD_MULT_DISTRIBUTE = GetPhantomSample("SND_BATTLEBOARD_MULT_DISTRIBUTE");
			pSample_BATTLEBOARD_MUSIC = GetPhantomSample("SND_BATTLEBOARD_MUSIC");
			pSample_BATTLEBOARD_OPEN = GetPhantomSample("SND_BATTLEBOARD_OPEN");
			
			// Six slots, all fetched from the same full-reel wild pick name.
			pSamples_BattleBoardFullReelWildPick = new PhantomSample[6];
			pSamples_BattleBoardFullReelWildPick[0] = GetPhantomSample("SND_BATTLEBOARD_PICK_FULL_REEL_WILD");
			pSamples_BattleBoardFullReelWildPick[1] = GetPhantomSample("SND_BATTLEBOARD_PICK_FULL_REEL_WILD");
			pSamples_BattleBoardFullReelWildPick[2] = GetPhantomSample("SND_BATTLEBOARD_PICK_FULL_REEL_WILD");
			pSamples_BattleBoardFullReelWildPick[3] = GetPhantomSample("SND_BATTLEBOARD_PICK_FULL_REEL_WILD");
			pSamples_BattleBoardFullReelWildPick[4] = GetPhantomSample("SND_BATTLEBOARD_PICK_FULL_REEL_WILD");
			pSamples_BattleBoardFullReelWildPick[5] = GetPhantomSample("SND_BATTLEBOARD_PICK_FULL_REEL_WILD");
			// The second half of the full-reel wild pick is a single field outside the six-slot
			// array.
			pSample_BATTLEBOARD_PICK_FULL_REEL_WILD_2ndHALF = GetPhantomSample("SND_BATTLEBOARD_PICK_FULL_REEL_WILD_2ndHALF");
			pSample_BATTLEBOARD_SPIN_INTRO = GetPhantomSample("SND_BATTLEBOARD_SPIN_INTRO");
			pSample_BATTLEBOARD_SPIN_MUSIC = GetPhantomSample("SND_BATTLEBOARD_SPIN_MUSIC");
			
			// Six slots, all fetched from the same standard pick name.
			pSamples_BattleBoardStandardPick = new PhantomSample[6];
			pSamples_BattleBoardStandardPick[0] = GetPhantomSample("SND_BATTLEBOARD_STANDARD_PICK");
			pSamples_BattleBoardStandardPick[1] = GetPhantomSample("SND_BATTLEBOARD_STANDARD_PICK");
			pSamples_BattleBoardStandardPick[2] = GetPhantomSample("SND_BATTLEBOARD_STANDARD_PICK");
			pSamples_BattleBoardStandardPick[3] = GetPhantomSample("SND_BATTLEBOARD_STANDARD_PICK");
			pSamples_BattleBoardStandardPick[4] = GetPhantomSample("SND_BATTLEBOARD_STANDARD_PICK");
			pSamples_BattleBoardStandardPick[5] = GetPhantomSample("SND_BATTLEBOARD_STANDARD_PICK");
			
			// Two distinct transfer sounds, one per index.
			pSamples_BattleBoardWildTransfer = new PhantomSample[2];
			pSamples_BattleBoardWildTransfer[0] = GetPhantomSample("SND_BATTLEBOARD_WILD_TRANSFER1");
			pSamples_BattleBoardWildTransfer[1] = GetPhantomSample("SND_BATTLEBOARD_WILD_TRANSFER2");
			
			// Battleship bonus, big win and bonus intro sounds are fetched into single fields.
			pSample_BATTLESHIP_BONUS = GetPhantomSample("SND_BATTLESHIP_BONUS");
			pSample_BATTLESHIP_BONUS_BANGUP = GetPhantomSample("SND_BATTLESHIP_BONUS_BANGUP");
			pSample_BATTLESHIP_BONUS_END = GetPhantomSample("SND_BATTLESHIP_BONUS_END");
			pSample_BATTLESHIP_FIRE_BUTTON = GetPhantomSample("SND_BATTLESHIP_FIRE_BUTTON");
			pSample_BATTLESHIP_SINK_AWARD_SPARKLE = GetPhantomSample("SND_BATTLESHIP_SINK_AWARD_SPARKLE");
			pSample_BIGWIN_FIREWORK1 = GetPhantomSample("SND_BIGWIN_FIREWORK1");
			pSample_BIGWIN_FIREWORK2 = GetPhantomSample("SND_BIGWIN_FIREWORK2");
			pSample_BIGWIN_FIREWORK_LOOP = GetPhantomSample("SND_BIGWIN_FIREWORK_LOOP");
			pSample_BIGWIN_INTRO = GetPhantomSample("SND_BIGWIN_INTRO");
			pSample_BONUS_END_BUBBLES = GetPhantomSample("SND_BONUS_END_BUBBLES");
			pSample_BONUS_INTRO_LOOP = GetPhantomSample("SND_BONUS_INTRO_LOOP");
			pSample_BONUS_START_BUTTON = GetPhantomSample("SND_BONUS_START_BUTTON");
			
			// Ten slots, six filled. The unfilled slots 1, 3, 6 and 8 remain null after this
			// method.
			pSample_BONUS_TRIGS = new PhantomSample[10];
			pSample_BONUS_TRIGS[0] = GetPhantomSample("SND_BONUS_TRIG1");
			pSample_BONUS_TRIGS[2] = GetPhantomSample("SND_BONUS_TRIG2");
			pSample_BONUS_TRIGS[4] = GetPhantomSample("SND_BONUS_TRIG3");
			pSample_BONUS_TRIGS[5] = GetPhantomSample("SND_BONUS_TRIG4");
			pSample_BONUS_TRIGS[7] = GetPhantomSample("SND_BONUS_TRIG5");
			pSample_BONUS_TRIGS[9] = GetPhantomSample("SND_BONUS_TRIG6");
			
			// Launch, placard, bugle and cymbal sounds are single fields.
			pSample_BSHIP_LAUNCH_WATERSPROUT = GetPhantomSample("SND_BSHIP_LAUNCH_WATERSPROUT");
			pSample_BSHIP_MAIN_SCREEN_PLACARD_AWARD = GetPhantomSample("SND_BSHIP_MAIN_SCREEN_PLACARD_AWARD");
			pSample_BUGLEBOY_TRPT_INTRO = GetPhantomSample("SND_BUGLEBOY_TRPT_INTRO");
			pSample_BUGLE_BOY_BANGUP = GetPhantomSample("SND_BUGLE_BOY_BANGUP");
			pSample_BUGLE_BOY_END_MASTER = GetPhantomSample("SND_BUGLE_BOY_END_MASTER");
			pSample_BUGLE_BOY_MASTER = GetPhantomSample("SND_BUGLE_BOY_MASTER");
			pSample_CYM_ROLL_5 = GetPhantomSample("SND_CYM_ROLL_5");
			
			// Slot order here fixes which launch each index plays: 0 is LAUNCH12 and 5 is LAUNCH5.
			pSamples_FIRECRACKE_LAUNCHES = new PhantomSample[6];
			pSamples_FIRECRACKE_LAUNCHES[0] = GetPhantomSample("SND_FIRECRACKE_LAUNCH12");
			pSamples_FIRECRACKE_LAUNCHES[1] = GetPhantomSample("SND_FIRECRACKE_LAUNCH16");
			pSamples_FIRECRACKE_LAUNCHES[2] = GetPhantomSample("SND_FIRECRACKE_LAUNCH28");
			pSamples_FIRECRACKE_LAUNCHES[3] = GetPhantomSample("SND_FIRECRACKE_LAUNCH31");
			pSamples_FIRECRACKE_LAUNCHES[4] = GetPhantomSample("SND_FIRECRACKE_LAUNCH4");
			pSamples_FIRECRACKE_LAUNCHES[5] = GetPhantomSample("SND_FIRECRACKE_LAUNCH5");
			
			// These two sounds are single fields.
			pSample_FS_ADDITIONAL_FS_QUAD = GetPhantomSample("SND_FS_ADDITIONAL_FS_QUAD");
			pSample_OPEN_THEME_MUSIC = GetPhantomSample("SND_OPEN_THEME_MUSIC");
			
			// The ship order is PT boat, destroyer, battleship, carrier.
			// pSample_SPCH_YOUSUNKMY_RC1 below follows the same order.
			pSamples_BOAT_SINK = new PhantomSample[4];
			pSamples_BOAT_SINK[0] = GetPhantomSample("SND_PT_BOAT_SINK");
			pSamples_BOAT_SINK[1] = GetPhantomSample("SND_DESTROYER_SINK");
			pSamples_BOAT_SINK[2] = GetPhantomSample("SND_BATTLESHIP_SINK");
			pSamples_BOAT_SINK[3] = GetPhantomSample("SND_CARRIER_SINK");
			// Two reel stop sounds are kept as separate fields.
			pSample_reelstop = GetPhantomSample("SND_reelstop");
			pSample_REEL_STOP_01 = GetPhantomSample("SND_REEL_STOP_01");
			
			// The array holds the two peg-hit variants, while MISSILE_HIT goes to its own field.
			pSample_MISSILE_HITS = new PhantomSample[2];
			pSample_MISSILE_HIT1 = GetPhantomSample("SND_MISSILE_HIT");
			pSample_MISSILE_HITS[0] = GetPhantomSample("SND_SHIP_HIT_PEGS_SFX");
			pSample_MISSILE_HITS[1] = GetPhantomSample("SND_SHIP_HIT_PEGS_SFX_v2");
			
			// Ship sink and the SUB_ sounds are single fields. The same SUB_ and bubbling names
			// are fetched again further down under the "dupes" comment.
			pSample_SHIP_SINK = GetPhantomSample("SND_SHIP_SINK");
			pSample_SUB_BONUS = GetPhantomSample("SND_SUB_BONUS");
			pSample_SUB_BONUS_BANGUP = GetPhantomSample("SND_SUB_BONUS_BANGUP");
			pSample_SUB_BONUS_END = GetPhantomSample("SND_SUB_BONUS_END");
			pSample_SUB_MISSILE_HIT2 = GetPhantomSample("SND_SUB_MISSILE_HIT2");
			pSample_SUB_MISSILE_SPLASH = GetPhantomSample("SND_SUB_MISSILE_SPLASH");
			pSample_SUB_PEG_LAUNCH_EXPLODE = GetPhantomSample("SND_SUB_PEG_LAUNCH_EXPLODE");
			pSample_SUB_WILD_APPEAR = GetPhantomSample("SND_SUB_WILD_APPEAR");
			pSample_SUB_WILD_TRANSFER = GetPhantomSample("SND_SUB_WILD_TRANSFER");
			pSample_WATER_BUBBLING_LOOP = GetPhantomSample("SND_WATER_BUBBLING_LOOP");
			
			//Char Speeches
			pSample_SPCH_AREYOUSUREYOUREUPFORTHIS_DE = GetPhantomSample("SND_SPCH_AREYOUSUREYOUREUPFORTHIS_DE");
			// Speech fields are filled one per registered phrase and suffix, each through the
			// overridden GetPhantomSample.
			pSample_SPCH_FINDTHESUBS_CM = GetPhantomSample("SND_SPCH_FINDTHESUBS_CM");
			pSample_SPCH_FINDTHESUBS_DE = GetPhantomSample("SND_SPCH_FINDTHESUBS_DE");
			pSample_SPCH_FINDTHESUBS_JC = GetPhantomSample("SND_SPCH_FINDTHESUBS_JC");
			pSample_SPCH_FINDTHESUBS_MH = GetPhantomSample("SND_SPCH_FINDTHESUBS_MH");
			pSample_SPCH_FINDTHESUBS_RC1 = GetPhantomSample("SND_SPCH_FINDTHESUBS_RC1");
			pSample_SPCH_GIVEITANOTHERSHOT_CM = GetPhantomSample("SND_SPCH_GIVEITANOTHERSHOT_CM");
			pSample_SPCH_GIVEITANOTHERSHOT_DE = GetPhantomSample("SND_SPCH_GIVEITANOTHERSHOT_DE");
			pSample_SPCH_GIVEITANOTHERSHOT_MH = GetPhantomSample("SND_SPCH_GIVEITANOTHERSHOT_MH");
			pSample_SPCH_GIVEITANOTHERSHOT_RC1 = GetPhantomSample("SND_SPCH_GIVEITANOTHERSHOT_RC1");
			pSample_SPCH_GLADYOUPICKEDME_DE = GetPhantomSample("SND_SPCH_GLADYOUPICKEDME_DE");
			pSample_SPCH_GLADYOUPICKEDME_JC = GetPhantomSample("SND_SPCH_GLADYOUPICKEDME_JC");
			pSample_SPCH_GOODCHOICE_CM = GetPhantomSample("SND_SPCH_GOODCHOICE_CM");
			pSample_SPCH_GOODLUCKSAILOR_CM = GetPhantomSample("SND_SPCH_GOODLUCKSAILOR_CM");
			pSample_SPCH_HEREISANOTHERSPIN_CM = GetPhantomSample("SND_SPCH_HEREISANOTHERSPIN_CM");
			pSample_SPCH_HEREISANOTHERSPIN_DE = GetPhantomSample("SND_SPCH_HEREISANOTHERSPIN_DE");
			pSample_SPCH_HEREISANOTHERSPIN_MH = GetPhantomSample("SND_SPCH_HEREISANOTHERSPIN_MH");
			pSample_SPCH_HEREISANOTHERSPIN_RC1 = GetPhantomSample("SND_SPCH_HEREISANOTHERSPIN_RC1");
			pSample_SPCH_ILLGIVEITMYBESTSHOT_CM = GetPhantomSample("SND_SPCH_ILLGIVEITMYBESTSHOT_CM");
			pSample_SPCH_IMALOTTOUGHERTHANILOOK_MH = GetPhantomSample("SND_SPCH_IMALOTTOUGHERTHANILOOK_MH");
			pSample_SPCH_IMNOPUSHOVER_JC = GetPhantomSample("SND_SPCH_IMNOPUSHOVER_JC");
			pSample_SPCH_IMNOPUSHOVER_MH = GetPhantomSample("SND_SPCH_IMNOPUSHOVER_MH");
			pSample_SPCH_IMREADYTOPLAY_MH = GetPhantomSample("SND_SPCH_IMREADYTOPLAY_MH");
			pSample_SPCH_IWASHOPINGYOUDPICKME_CM = GetPhantomSample("SND_SPCH_IWASHOPINGYOUDPICKME_CM");
			pSample_SPCH_IWASHOPINGYOUDPICKME_RC1 = GetPhantomSample("SND_SPCH_IWASHOPINGYOUDPICKME_RC1");
			pSample_SPCH_NOWDONTGOEASYONME_RC1 = GetPhantomSample("SND_SPCH_NOWDONTGOEASYONME_RC1");
			pSample_SPCH_PLAYNICEIDONTLIKELOSING_RC1 = GetPhantomSample("SND_SPCH_PLAYNICEIDONTLIKELOSING_RC1");
			pSample_SPCH_THISSHOULDBEFUN_JC = GetPhantomSample("SND_SPCH_THISSHOULDBEFUN_JC");
			pSample_SPCH_TRYAGAINSAILOR_CM = GetPhantomSample("SND_SPCH_TRYAGAINSAILOR_CM");
			pSample_SPCH_TRYAGAINSAILOR_DE = GetPhantomSample("SND_SPCH_TRYAGAINSAILOR_DE");
			pSample_SPCH_TRYAGAINSAILOR_MH = GetPhantomSample("SND_SPCH_TRYAGAINSAILOR_MH");
			pSample_SPCH_TRYAGAINSAILOR_RC1 = GetPhantomSample("SND_SPCH_TRYAGAINSAILOR_RC1");
			pSample_SPCH_YOUSUNKMYBATTLESHIP_CM = GetPhantomSample("SND_SPCH_YOUSUNKMYBATTLESHIP_CM");
			pSample_SPCH_YOUSUNKMYBATTLESHIP_DE = GetPhantomSample("SND_SPCH_YOUSUNKMYBATTLESHIP_DE");
			pSample_SPCH_YOUSUNKMYBATTLESHIP_MH = GetPhantomSample("SND_SPCH_YOUSUNKMYBATTLESHIP_MH");
			pSample_SPCH_YOUSUNKMYBATTLESHIP_RC1 = GetPhantomSample("SND_SPCH_YOUSUNKMYBATTLESHIP_RC1");
			pSample_SPCH_YOUSUNKMYCARRIER_CM = GetPhantomSample("SND_SPCH_YOUSUNKMYCARRIER_CM");
			pSample_SPCH_YOUSUNKMYCARRIER_DE = GetPhantomSample("SND_SPCH_YOUSUNKMYCARRIER_DE");
			pSample_SPCH_YOUSUNKMYCARRIER_MH = GetPhantomSample("SND_SPCH_YOUSUNKMYCARRIER_MH");
			pSample_SPCH_YOUSUNKMYCARRIER_RC1 = GetPhantomSample("SND_SPCH_YOUSUNKMYCARRIER_RC1");
			pSample_SPCH_YOUSUNKMYDESTROYER_CM = GetPhantomSample("SND_SPCH_YOUSUNKMYDESTROYER_CM");
			pSample_SPCH_YOUSUNKMYDESTROYER_DE = GetPhantomSample("SND_SPCH_YOUSUNKMYDESTROYER_DE");
			pSample_SPCH_YOUSUNKMYDESTROYER_MH = GetPhantomSample("SND_SPCH_YOUSUNKMYDESTROYER_MH");
			pSample_SPCH_YOUSUNKMYDESTROYER_RC1 = GetPhantomSample("SND_SPCH_YOUSUNKMYDESTROYER_RC1");
			pSample_SPCH_YOUSUNKMYPATROLBOAT_CM = GetPhantomSample("SND_SPCH_YOUSUNKMYPATROLBOAT_CM");
			pSample_SPCH_YOUSUNKMYPATROLBOAT_DE = GetPhantomSample("SND_SPCH_YOUSUNKMYPATROLBOAT_DE");
			pSample_SPCH_YOUSUNKMYPATROLBOAT_MH = GetPhantomSample("SND_SPCH_YOUSUNKMYPATROLBOAT_MH");
			pSample_SPCH_YOUSUNKMYPATROLBOAT_RC1 = GetPhantomSample("SND_SPCH_YOUSUNKMYPATROLBOAT_RC1");
			pSample_SPCH_YOUWONTREGRETPICKINGME_DE = GetPhantomSample("SND_SPCH_YOUWONTREGRETPICKINGME_DE");
			
			//Specific speech lists
			pSample_SPCH_YOUSUNKMY_RC1 = new PhantomSample[4];
			// The order patrol boat, destroyer, battleship, carrier matches pSamples_BOAT_SINK, so
			// both arrays share one ship index.
			pSample_SPCH_YOUSUNKMY_RC1[0] = GetPhantomSample("SND_SPCH_YOUSUNKMYPATROLBOAT_RC1");
			pSample_SPCH_YOUSUNKMY_RC1[1] = GetPhantomSample("SND_SPCH_YOUSUNKMYDESTROYER_RC1");
			pSample_SPCH_YOUSUNKMY_RC1[2] = GetPhantomSample("SND_SPCH_YOUSUNKMYBATTLESHIP_RC1");
			pSample_SPCH_YOUSUNKMY_RC1[3] = GetPhantomSample("SND_SPCH_YOUSUNKMYCARRIER_RC1");
			
			// Three RC1 retrigger lines at indices 0–2.
			pSample_SPCH_RETRIGGER_RC1 = new PhantomSample[3];
			// Index 0 is GIVEITANOTHERSHOT, 1 is HEREISANOTHERSPIN and 2 is TRYAGAINSAILOR.
			pSample_SPCH_RETRIGGER_RC1[0] = GetPhantomSample("SND_SPCH_GIVEITANOTHERSHOT_RC1");
			pSample_SPCH_RETRIGGER_RC1[1] = GetPhantomSample("SND_SPCH_HEREISANOTHERSPIN_RC1");
			pSample_SPCH_RETRIGGER_RC1[2] = GetPhantomSample("SND_SPCH_TRYAGAINSAILOR_RC1");
			
			//dupes
			pSample_SUB_BONUS = GetPhantomSample("SND_SUB_BONUS");
			pSample_SUB_BONUS_BANGUP = GetPhantomSample("SND_SUB_BONUS_BANGUP");
			pSample_SUB_BONUS_END = GetPhantomSample("SND_SUB_BONUS_END");
			pSample_SUB_MISSILE_HIT2 = GetPhantomSample("SND_SUB_MISSILE_HIT2");
			pSample_SUB_MISSILE_SPLASH = GetPhantomSample("SND_SUB_MISSILE_SPLASH");
			pSample_SUB_PEG_LAUNCH_EXPLODE = GetPhantomSample("SND_SUB_PEG_LAUNCH_EXPLODE");
			pSample_SUB_WILD_APPEAR = GetPhantomSample("SND_SUB_WILD_APPEAR");
			pSample_SUB_WILD_TRANSFER = GetPhantomSample("SND_SUB_WILD_TRANSFER");
			pSample_WATER_BUBBLING_LOOP = GetPhantomSample("SND_WATER_BUBBLING_LOOP");

			//new sounds
			pSample_SHIP_AWARD = GetPhantomSample("SND_SHIP_AWARD");
			
			//Particles
			pParticle_BattleshipPegsExplosionEFX = GetNewParticleSystem("BattleshipPegsExplosionEFX");
			// Each of the four ship peg explosion systems gets SetLoopFlag(true) immediately after
			// its fetch.
			pParticle_BattleshipPegsExplosionEFX.SetLoopFlag(true);
			pParticle_CarrierPegsExplosionEFX = GetNewParticleSystem("CarrierPegsExplosionEFX");
			pParticle_CarrierPegsExplosionEFX.SetLoopFlag(true);
			pParticle_DestroyerPegsExplosionEFX = GetNewParticleSystem("DestroyerPegsExplosionEFX");
			pParticle_DestroyerPegsExplosionEFX.SetLoopFlag(true);
			// The ambience, bubble transition and missile bubble systems are fetched without a
			// loop flag.
			pParticle_FGBattleshipSpinsAmbience = GetNewParticleSystem("FGBattleshipSpinsAmbience");
			pParticle_FG_BubbleTransition = GetNewParticleSystem("FG_BubbleTransition");
			pParticle_MissileBubbles = GetNewParticleSystem("MissileBubbles");
			pParticle_PatrolBoatPegsExplosionEFX = GetNewParticleSystem("PatrolBoatPegsExplosionEFX");
			pParticle_PatrolBoatPegsExplosionEFX.SetLoopFlag(true);
			// Fetched from "PegsExplosion" and cloned. No loop flag is set on this field.
			pParticle_ShipPegsExplosion = (GetNewParticleSystem("PegsExplosion")).Clone();
			// A second fetch and clone of the same "PegsExplosion". Only this one is set to loop.
			pParticle_PegsExplosion = (GetNewParticleSystem("PegsExplosion")).Clone();
			pParticle_PegsExplosion.SetLoopFlag(true);
			// Pick and picks-remain explosions are fetched without cloning and without a loop
			// flag.
			pParticle_PickExplosion = GetNewParticleSystem("PickExplosion");
			pParticle_PicksRemainExplosion = GetNewParticleSystem("PicksRemainExplosion");

			// The main and column anticipation systems come from two separate registrations.
			pParticle_AniticipationMain = GetNewParticleSystem("ColossalAnticipation1");
			pParticle_AniticipationCol = GetNewParticleSystem("ColossalAnticipation2");

			// These bounds size the bubble transfer grid: 12 rows of 10 gives 120 clones. Code
			// indexing pParticles_WildBubbleTransfer must stay within row 0–11 and column 0–9, or
			// it throws IndexOutOfRangeException.
			int numReelsMax = 12;
			int numSymMax = 10;
			
			// Fetched once as the prototype that every grid slot is cloned from. The prototype
			// itself is not stored in any field.
			NewPhantomParticleSystem wildBubbles = GetNewParticleSystem("WildBubbleTransfer");	
			pParticles_WildBubbleTransfer = new NewPhantomParticleSystem[numReelsMax][];
			// The outer loop allocates each row, and the inner loop fills its 10 columns.
			for(int reelNum = 0; reelNum < numReelsMax; reelNum++)
			{
				pParticles_WildBubbleTransfer[reelNum] = new NewPhantomParticleSystem[numSymMax];
				for(int j = 0; j < numSymMax; j++)
				{
					// Every slot calls Clone() on the same prototype, so slot [3][7], for example,
					// holds its own clone rather than the prototype.
					pParticles_WildBubbleTransfer[reelNum][j] = wildBubbles.Clone();
				}
			}	

			//Pick Plus
			pTextures_PickPlus = new PhantomTexture[3];
			// Slot n holds PickPlus(n+1)X, so a plus-2 pick reads slot 1.
			pTextures_PickPlus[0] = GetPhantomTextureFromJSON("PickPlus1X");
			pTextures_PickPlus[1] = GetPhantomTextureFromJSON("PickPlus2X");
			pTextures_PickPlus[2] = GetPhantomTextureFromJSON("PickPlus3X");
			
			//Pick Multiplier
			pTextures_PickMultiplier = new PhantomTexture[7];
			// Slot n holds PickMulti(n+1)X, from 1X at slot 0 to 7X at slot 6.
			pTextures_PickMultiplier[0] = GetPhantomTextureFromJSON("PickMulti1X");
			pTextures_PickMultiplier[1] = GetPhantomTextureFromJSON("PickMulti2X");
			pTextures_PickMultiplier[2] = GetPhantomTextureFromJSON("PickMulti3X");
			pTextures_PickMultiplier[3] = GetPhantomTextureFromJSON("PickMulti4X");
			pTextures_PickMultiplier[4] = GetPhantomTextureFromJSON("PickMulti5X");
			pTextures_PickMultiplier[5] = GetPhantomTextureFromJSON("PickMulti6X");
			pTextures_PickMultiplier[6] = GetPhantomTextureFromJSON("PickMulti7X");
			
			
			// "PickPlus1" is fetched into its own field, apart from the PickPlus array.
			pTexture_PickPlusOneTexture = GetPhantomTextureFromJSON("PickPlus1");
			// The wild and full-reel wild textures for the main and column positions are fetched
			// by the same names as symbol list entries 45 and 46.
			pTexture_BattleBoard_WILD_MAIN = GetPhantomTextureFromJSON("BG_BONUS_BattleBoard_WILD_Sym_Main");
			pTexture_BattleBoard_WILD_COLOSSAL = GetPhantomTextureFromJSON("BG_BONUS_BattleBoard_WILD_Sym_Col");
			pTexture_BattleBoard_FULL_WILD_MAIN = GetPhantomTextureFromJSON("BG_BONUS_BattleBoard_FullReelWILD_Sym_Main");
			pTexture_BattleBoard_FULL_WILD_COLOSSAL = GetPhantomTextureFromJSON("BG_BONUS_BattleBoard_FullReelWILD_Sym_Col");
			
			
			// Peg and hit star textures are single fields.
			pTexture_Peg = GetPhantomTextureFromJSON("BattleshipSpins_Peg");
			pTexture_HitStar = GetPhantomTextureFromJSON("BattleshipSpins_HitStar");
			
			// Eight slots, each fetched with the same "FG_BSWin_Face_Girl05" name.
			pTextures_FaceGirl = new PhantomTexture[8];
			pTextures_FaceGirl[0] = GetPhantomTextureFromJSON("FG_BSWin_Face_Girl05");
			pTextures_FaceGirl[1] = GetPhantomTextureFromJSON("FG_BSWin_Face_Girl05");
			pTextures_FaceGirl[2] = GetPhantomTextureFromJSON("FG_BSWin_Face_Girl05");
			pTextures_FaceGirl[3] = GetPhantomTextureFromJSON("FG_BSWin_Face_Girl05");
			pTextures_FaceGirl[4] = GetPhantomTextureFromJSON("FG_BSWin_Face_Girl05");
			pTextures_FaceGirl[5] = GetPhantomTextureFromJSON("FG_BSWin_Face_Girl05");
			pTextures_FaceGirl[6] = GetPhantomTextureFromJSON("FG_BSWin_Face_Girl05");
			pTextures_FaceGirl[7] = GetPhantomTextureFromJSON("FG_BSWin_Face_Girl05");
			
			// Main and column retrigger text both come from "FG_SubmarineSpins_RetriggerText".
			pTexture_RetriggerTextMain = GetPhantomTextureFromJSON("FG_SubmarineSpins_RetriggerText");
			pTexture_RetriggerTextCol = GetPhantomTextureFromJSON("FG_SubmarineSpins_RetriggerText");
			
			// Every font is fetched from group "Font1", with the second argument passed as the
			// name prefix.
			pFont_BattleshipFont = GetPhantomFont("Font1", "BattleshipSpins_Battleship_Font_");
			pFont_CarrierFont = GetPhantomFont("Font1", "BattleshipSpins_Carrier_Font_");
			pFont_DestroyerFont = GetPhantomFont("Font1", "BattleshipSpins_Destroyer_Font_");
			pFont_MiniBattleshipFont = GetPhantomFont("Font1", "BattleshipSpins_MiniBattleship_Font_");
			pFont_MiniCarrierFont = GetPhantomFont("Font1", "BattleshipSpins_MiniCarrier_Font");
			pFont_MiniDestroyerFont = GetPhantomFont("Font1", "BattleshipSpins_MiniDestroyer_Font");
			pFont_MiniPatrolBoat = GetPhantomFont("Font1", "BattleshipSpins_MiniPatrolBoat_Font_");
			pFont_PatrolBoatFont = GetPhantomFont("Font1", "BattleshipSpins_PatrolBoat_Font_");
			pFont_BigWinFont = GetPhantomFont("Font1", "BigWinFont_");
			pFont_MeterFont = GetPhantomFont("Font1", "MeterFont_");
			pFont_PickCreditFont = GetPhantomFont("Font1", "PickCreditFont_");
			pFont_PickWildFont = GetPhantomFont("Font1", "PickWildFont_");

		}
		
		//Initialized new Phantom sound
		public override PhantomSample GetPhantomSample(string sSoundName)
		{
			// Gets the sample from AssetMap, then sets bUseNewSoundFunctionality to true before
			// returning it. Because this method is an override, every GetPhantomSample call made
			// in this class goes through it, including the repeated fetches. If the base call
			// returned null, setting the flag would throw NullReferenceException.
			PhantomSample wad = base.GetPhantomSample(sSoundName);
			// Set on each returned sample, so no sample fetched through this map keeps the flag
			// false.
			wad.bUseNewSoundFunctionality = true;
			return wad;
		}
		
		/// <summary>
		/// Reads the named text asset and builds a new BattleshipColossalReelsMathLoader from its
		/// text. Each call parses again and returns a fresh loader. InitializeAssets calls it once,
		/// with "BattleshipColossal96".
		/// </summary>
		public BattleshipColossalReelsMathLoader GetBattleshipColossalReelsMathLoader(string uniqueIdentifier)
		{
			// If GetTextAsset returns null for an unknown identifier, reading .text on the next
			// line throws NullReferenceException.
			TextAsset ta = GetTextAsset(uniqueIdentifier);
			BattleshipColossalReelsMathLoader wad = new BattleshipColossalReelsMathLoader(ta.text);					
			return wad;	
		}
		
		/// <summary>
		/// Declares four parallel name lists of 47 entries each and builds one AnimatingTileMap per
		/// name into the four symbol arrays. Only the idle tilemap is set, with no animation
		/// tilemap and zero for the idle start, animation start and last frame values. Index i
		/// means the same symbol slot in all four arrays.
		/// </summary>
		private void InitializeSymbols()
		{
			// Layout: index 0 is the wild, 1–8 are the A and B main pieces, 9–11 are C–E, 12–16
			// are F–J, 17–18 are BONUS, 19–42 are the A and B Colx12 parts, 43–44 are the fire
			// button lid (both the same name), and 45–46 are the battle board wilds.
			string[] mainSymbolStrings = new string[]{
				"BG_Sym_WILD_Main",
				"Sym_A_Main_01",
				"Sym_A_Main_02",
				"Sym_A_Main_03",
				"Sym_A_Main_04",
				
				"Sym_B_Main_01",
				"Sym_B_Main_02",
				"Sym_B_Main_03",
				"Sym_B_Main_04",
				
				"Sym_C_Main",
				"Sym_D_Main",
				"Sym_E_Main",
				
				
				"BG_Sym_F_Main",
				"BG_Sym_G_Main",
				"BG_Sym_H_Main",
				"BG_Sym_I_Main",
				"BG_Sym_J_Main",
				
				"Sym_BONUS_Main_01",
				"Sym_BONUS_Main_02",
				
				"Sym_A_Colx12_01",
				"Sym_A_Colx12_02",
				"Sym_A_Colx12_03",
				"Sym_A_Colx12_04",
				"Sym_A_Colx12_05",
				"Sym_A_Colx12_06",
				"Sym_A_Colx12_07",
				"Sym_A_Colx12_08",
				"Sym_A_Colx12_09",
				"Sym_A_Colx12_10",
				"Sym_A_Colx12_11",
				"Sym_A_Colx12_12",
				
				"Sym_B_Colx12_01",
				"Sym_B_Colx12_02",
				"Sym_B_Colx12_03",
				"Sym_B_Colx12_04",
				"Sym_B_Colx12_05",
				"Sym_B_Colx12_06",
				"Sym_B_Colx12_07",
				"Sym_B_Colx12_08",
				"Sym_B_Colx12_09",
				"Sym_B_Colx12_10",
				"Sym_B_Colx12_11",
				"Sym_B_Colx12_12",
				"FG_FireButton_LidOpen",
				"FG_FireButton_LidOpen",
				"BG_BONUS_BattleBoard_WILD_Sym_Main",
				"BG_BONUS_BattleBoard_FullReelWILD_Sym_Main"
			};
			
			// Same layout as the main list. Indices 1–8 use Colx4 pieces, the singles use _Col
			// names, and 45–46 use the column battle board wilds.
			string[] colSymbolStrings = new string[]{
				"BG_Sym_WILD_Col",
				"Sym_A_Colx4_01",
				"Sym_A_Colx4_02",
				"Sym_A_Colx4_03",
				"Sym_A_Colx4_04",
				
				"Sym_B_Colx4_01",
				"Sym_B_Colx4_02",
				"Sym_B_Colx4_03",
				"Sym_B_Colx4_04",
				
				"Sym_C_Col",
				"Sym_D_Col",
				"Sym_E_Col",
				
				"BG_Sym_F_Col",
				"BG_Sym_G_Col",
				"BG_Sym_H_Col",
				"BG_Sym_I_Col",
				"BG_Sym_J_Col",
				
				"Sym_BONUS_Col_01",
				"Sym_BONUS_Col_02",
				
				"Sym_A_Colx12_01",
				"Sym_A_Colx12_02",
				"Sym_A_Colx12_03",
				"Sym_A_Colx12_04",
				"Sym_A_Colx12_05",
				"Sym_A_Colx12_06",
				"Sym_A_Colx12_07",
				"Sym_A_Colx12_08",
				"Sym_A_Colx12_09",
				"Sym_A_Colx12_10",
				"Sym_A_Colx12_11",
				"Sym_A_Colx12_12",
				
				"Sym_B_Colx12_01",
				"Sym_B_Colx12_02",
				"Sym_B_Colx12_03",
				"Sym_B_Colx12_04",
				"Sym_B_Colx12_05",
				"Sym_B_Colx12_06",
				"Sym_B_Colx12_07",
				"Sym_B_Colx12_08",
				"Sym_B_Colx12_09",
				"Sym_B_Colx12_10",
				"Sym_B_Colx12_11",
				"Sym_B_Colx12_12",
				"FG_FireButton_LidOpen",
				"FG_FireButton_LidOpen",
				"BG_BONUS_BattleBoard_WILD_Sym_Col",
				"BG_BONUS_BattleBoard_FullReelWILD_Sym_Col"
			};
			
			// Same layout with FG_ names at 0 and 12–16. Slots 45 and 46 both use
			// BG_Sym_WILD_Main.
			string[] mainFGSymbolStrings = new string[]{
				"FG_Sym_WILD_Main",
				"Sym_A_Main_01",
				"Sym_A_Main_02",
				"Sym_A_Main_03",
				"Sym_A_Main_04",
				
				"Sym_B_Main_01",
				"Sym_B_Main_02",
				"Sym_B_Main_03",
				"Sym_B_Main_04",
				
				"Sym_C_Main",
				"Sym_D_Main",
				"Sym_E_Main",
				
				
				"FG_Sym_F_Main",
				"FG_Sym_G_Main",
				"FG_Sym_H_Main",
				"FG_Sym_I_Main",
				"FG_Sym_J_Main",
				
				"Sym_BONUS_Main_01",
				"Sym_BONUS_Main_02",
				
				"Sym_A_Colx12_01",
				"Sym_A_Colx12_02",
				"Sym_A_Colx12_03",
				"Sym_A_Colx12_04",
				"Sym_A_Colx12_05",
				"Sym_A_Colx12_06",
				"Sym_A_Colx12_07",
				"Sym_A_Colx12_08",
				"Sym_A_Colx12_09",
				"Sym_A_Colx12_10",
				"Sym_A_Colx12_11",
				"Sym_A_Colx12_12",
				
				"Sym_B_Colx12_01",
				"Sym_B_Colx12_02",
				"Sym_B_Colx12_03",
				"Sym_B_Colx12_04",
				"Sym_B_Colx12_05",
				"Sym_B_Colx12_06",
				"Sym_B_Colx12_07",
				"Sym_B_Colx12_08",
				"Sym_B_Colx12_09",
				"Sym_B_Colx12_10",
				"Sym_B_Colx12_11",
				"Sym_B_Colx12_12",
				"FG_FireButton_LidOpen",
				"FG_FireButton_LidOpen",
				"BG_Sym_WILD_Main",
				"BG_Sym_WILD_Main"
			};
			
			// Same layout with FG_ names at 0 and 12–16. Slots 45 and 46 both repeat
			// FG_Sym_WILD_Col.
			string[] colFGSymbolStrings = new string[]{
				"FG_Sym_WILD_Col",
				"Sym_A_Colx4_01",
				"Sym_A_Colx4_02",
				"Sym_A_Colx4_03",
				"Sym_A_Colx4_04",
				
				"Sym_B_Colx4_01",
				"Sym_B_Colx4_02",
				"Sym_B_Colx4_03",
				"Sym_B_Colx4_04",
				
				"Sym_C_Col",
				"Sym_D_Col",
				"Sym_E_Col",
				
				
				"FG_Sym_F_Col",
				"FG_Sym_G_Col",
				"FG_Sym_H_Col",
				"FG_Sym_I_Col",
				"FG_Sym_J_Col",
				
				"Sym_BONUS_Col_01",
				"Sym_BONUS_Col_02",
				
				"Sym_A_Colx12_01",
				"Sym_A_Colx12_02",
				"Sym_A_Colx12_03",
				"Sym_A_Colx12_04",
				"Sym_A_Colx12_05",
				"Sym_A_Colx12_06",
				"Sym_A_Colx12_07",
				"Sym_A_Colx12_08",
				"Sym_A_Colx12_09",
				"Sym_A_Colx12_10",
				"Sym_A_Colx12_11",
				"Sym_A_Colx12_12",
				
				"Sym_B_Colx12_01",
				"Sym_B_Colx12_02",
				"Sym_B_Colx12_03",
				"Sym_B_Colx12_04",
				"Sym_B_Colx12_05",
				"Sym_B_Colx12_06",
				"Sym_B_Colx12_07",
				"Sym_B_Colx12_08",
				"Sym_B_Colx12_09",
				"Sym_B_Colx12_10",
				"Sym_B_Colx12_11",
				"Sym_B_Colx12_12",
				"FG_FireButton_LidOpen",
				"FG_FireButton_LidOpen",
				"FG_Sym_WILD_Col",
				"FG_Sym_WILD_Col"
			};
			
			// The size 47 is a literal and must match the length of each name list and the loop
			// bound below.
			pAnimTilemap_MainSymbols = new AnimatingTileMap[47];
			pAnimTilemap_ColSymbols = new AnimatingTileMap[47];
			pAnimTilemap_FGMainSymbols = new AnimatingTileMap[47];
			pAnimTilemap_FGColSymbols = new AnimatingTileMap[47];
			
			// The bound is the literal 47, not a list's Length. A list shorter than 47 throws
			// IndexOutOfRangeException, and entries past 46 are never built.
			for(int i = 0; i < 47; ++i)
			{
				// Only mainSymbolStrings is checked, and that one check guards both the main and
				// the FG main tilemaps. Every entry in the shown list is a literal, so each index
				// passes.
				if(mainSymbolStrings[i] != null)
				{
					// The single name is wrapped in a one-element array for GetPhantomTileMap. The
					// animation tilemap is null, and the three frame arguments are 0.
					pAnimTilemap_MainSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[]{mainSymbolStrings[i]}),				/*idleTM*/
																					null,																				/*animTM*/
																					0,																		/*idleStart*/
																					0,																		/*animStart*/
																					0,																		/*lastFrame*/
																					STANDARD_FRAMERATE);												/*frameRate*/
					
					// Built from mainFGSymbolStrings at the same index, under the check on the
					// main list rather than on its own list.
					pAnimTilemap_FGMainSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[]{mainFGSymbolStrings[i]}), /*idleTM*/
																					null,
																					0,
																					0,
																					0,
																					STANDARD_FRAMERATE);
				}
				
				// The column tilemap is built for every index with no null check, even though the
				// two main tilemaps are guarded.
				pAnimTilemap_ColSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[]{colSymbolStrings[i]}),					/*idleTM*/
																				null,
																				0,
																				0,
																				0,
																				STANDARD_FRAMERATE);
				
				// The FG column tilemap is also built for every index, from colFGSymbolStrings.
				pAnimTilemap_FGColSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[]{colFGSymbolStrings[i]}),			/*idleTM*/
																				null,
																				0,
																				0,
																				0,
																				STANDARD_FRAMERATE);
			}
		}
		
		/// <summary>
		/// Returns the six-slot array itself, not a copy, so changes a caller makes to its entries
		/// are visible to every later caller.
		/// </summary>
		public PhantomSample[] GetBattleBoardStandardPickSounds()
		{
			return pSamples_BattleBoardStandardPick;
		}
		
		/// <summary>
		/// Valid indices are 0 (WILD_TRANSFER1) and 1 (WILD_TRANSFER2). Any other value throws
		/// IndexOutOfRangeException.
		/// </summary>
		public PhantomSample GetBattleBoardWildTransferSound(int index)
		{
			return pSamples_BattleBoardWildTransfer[index];
		}
		
		/// <summary>
		/// Returns the six-slot full-reel wild pick array itself, with the same sharing as the
		/// standard pick getter.
		/// </summary>
		public PhantomSample[] GetBattleBoardFullReelWildPickSounds()
		{
			return pSamples_BattleBoardFullReelWildPick;
		}
		
		/// <summary>
		/// Index 0–2 gives PickPlus1X–3X. For example, index 2 returns the 3X texture, and 3 or
		/// more throws IndexOutOfRangeException.
		/// </summary>
		public PhantomTexture GetBattleBoardPickPlusTexture(int index)
		{
			return pTextures_PickPlus[index];
		}

		/// <summary>
		/// Index 0–6 gives PickMulti1X–7X. For example, a 5X multiplier is index 4, and 7 or more
		/// throws IndexOutOfRangeException.
		/// </summary>
		public PhantomTexture GetBattleBoardPickMultiTexture(int index)
		{
			return pTextures_PickMultiplier[index];
		}
	}
}
