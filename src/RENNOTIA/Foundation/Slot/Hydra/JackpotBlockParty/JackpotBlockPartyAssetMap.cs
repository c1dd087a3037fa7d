/*
 * Gathers every texture, tile map, animation, font, particle system, sound, coordinate table and
 * math table that a slot game scene needs from one asset bundle, and exposes each one as a public
 * field for other game code to read. InitAssetConfigs only declares what to load: one AssetConfig
 * naming the bundle and every JSON, particle, audio and text file in it, appended to the inherited
 * assetConfigs list. InitializeAssets later fetches those assets by name through inherited
 * getters. Before fetching, it builds long lists of zero-padded frame tags, and afterwards it
 * arranges the results into index-aligned arrays such as four party slots, character pairs, prize
 * types and tune/stinger pairs. Neither override is called in this class. The sample, font,
 * particle, coordinate and math names fetched in InitializeAssets match the file names registered
 * in InitAssetConfigs string for string.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty {
/// <summary>
/// Holds references only. Every field is public, and apart from the array shells made by field
/// initialisers, each one stays null until InitializeAssets assigns it, so code that reads a field
/// before that method has run sees null. Arrays sized in their initialisers, such as the four help
/// buttons, five tally graphics and eleven tunes, are filled later by fixed indices. A length given
/// here and the highest index written there therefore have to stay in step, or the write throws
/// IndexOutOfRangeException.
/// </summary>
public class JackpotBlockPartyAssetMap : AssetMap {

    /// <summary>
    /// Single images fetched by frame name in InitializeAssets: the reel plate comes from frame
    /// "Reelplate", the pick'em background from "BonusBackground" and the tally background from
    /// "TallyBackground".
    /// </summary>
    public PhantomTexture pTexture_ReelPlateDrawable;
    public PhantomTexture pTexture_PickemBackground;
    public PhantomTexture pTexture_TallyBackground;

    /// <summary>
    /// Filled from the frames "PunchPanel" and "PunchText". Both fields are assigned from the same
    /// two names at two points in InitializeAssets, so the value left after the method returns is
    /// the later fetch.
    /// </summary>
    public PhantomTexture pTexture_PAP_PunchPanel;
    public PhantomTexture pTexture_PAP_PunchText;

    /// <summary>
    /// Private party panel and banner, from frames "PrivatePartyPanel" and "PrivatePartyTitle". The
    /// title frame name is also the third tag of tags_PrivatePartyLabels, so the same art can be
    /// reached both as this texture and as tile 2 of pTileMap_PVP_Texts.
    /// </summary>
    public PhantomTexture pTexture_PVP_Panel;
    public PhantomTexture pTexture_PVP_Banner;

    /// <summary>
    /// Five help pages kept as separate fields rather than an array, fetched from "HelpScreen_01"
    /// through "HelpScreen_05" in that order. Code that pages through help has to choose the field
    /// for each page itself, because there is no index to step through.
    /// </summary>
    public PhantomTexture pTexture_HelpScreen_01;
    public PhantomTexture pTexture_HelpScreen_02;
    public PhantomTexture pTexture_HelpScreen_03;
    public PhantomTexture pTexture_HelpScreen_04;
    public PhantomTexture pTexture_HelpScreen_05;

    /// <summary>
    /// Dashboard and frame overlays. pTexture_ShadowDash is fetched from frame "DashDimmer" and
    /// pTexture_PartyDimmer from "PartyDarken", strings that differ from the field names, so search
    /// by the frame string when tracing where a piece of art comes from.
    /// </summary>
    public PhantomTexture  pTexture_BaseDash;
    public PhantomTexture  pTexture_BonusDash;
    public PhantomTexture  pTexture_ShadowDash;
    public PhantomTexture  pTexture_ReelFrame;
    public PhantomTexture  pTexture_PartyDimmer;
    /// <summary>
    /// Four button states filled by fixed index: slots 0 and 1 both get frame "MenuButton_01", and
    /// slots 2 and 3 both get "MenuButton_02". The array is created here with length 4, so any
    /// extra state needs a larger initialiser before a write to slot 4 or above would succeed.
    /// </summary>
    public PhantomTexture[] pTexture_HelpButtons = new PhantomTexture[4];
    /// <summary>
    /// Tally graphics by fixed position: 0 "TallyCongratulations", 1 "TallyCredits", 2
    /// "TallyInPicks", 3 "TallySparkle", 4 "TallyYouveWon". Readers pick a graphic by these
    /// numbers, so moving an assignment to another index changes what that index shows.
    /// </summary>
    public PhantomTexture[] pTexture_TallyGfx = new PhantomTexture[5];
    /// <summary>
    /// Two anticipation frames: "Anticipation_01" at index 0 and "Anticipation_02" at index 1. A
    /// separate audio clip with the same base name is loaded into pSample_Anticipation.
    /// </summary>
    public PhantomTexture[] pTexture_Anticipation = new PhantomTexture[2];
    /// <summary>
    /// Fetched from the same "BonusBackground" frame name as pTexture_PickemBackground, so both
    /// fields hold whatever the texture getter returns for that one name, looked up twice.
    /// </summary>
    public PhantomTexture pTexture_BonusReelPlate;

    /// <summary>
    /// Big-win meter and its two captions, from frames "BigWinMeter", "BigWinText" and
    /// "SuperBigWinText".
    /// </summary>
    public PhantomTexture pTexture_BigWinMeter;
    public PhantomTexture pTexture_BigWinText;
    public PhantomTexture pTexture_SuperBigWinText;

    /// <summary>
    /// Lock art for each party slot, four entries: slots 0 and 1 both get "BlueLock", slot 2 gets
    /// "PinkLock" and slot 3 gets "YellowLock".
    /// </summary>
    public PhantomTexture[] pTexture_PartyLocks = new PhantomTexture[4];
    /// <summary>
    /// Locked-caption art with the same index layout as pTexture_PartyLocks: 0 and 1
    /// "BlueLockedText", 2 "PinkLockedText", 3 "YellowLockedText". Keep the two arrays in step when
    /// a slot's colour changes, because readers are likely to use one index for both.
    /// </summary>
    public PhantomTexture[] pTexture_PartyLockedText = new PhantomTexture[4];
    
    public PhantomTexture pTexture_PunchGloveDark;
    /// <summary>
    /// Filled from frames "PickAPresentText" and "Logo".
    /// </summary>
    public PhantomTexture pTexture_PickAPresentText;
    public PhantomTexture pTexture_Logo;
    
    /// <summary>
    /// Paytable navigation buttons with four states each. For Previous, ReturnToGame and Next
    /// alike, slots 0, 1 and 3 use the "_01" frame and slot 2 uses the "_02" frame. Unlike the
    /// other textures, these are fetched through the overload that also takes a width of 1280 and a
    /// height of 720.
    /// </summary>
    public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];
    public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];
    public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];
    

    //TILE MAPS FOR THE BASE GAME
    public PhantomTileMap pTileMap_MainStaticSymbols; //Reel plate art

    /// <summary>
    /// Wild symbol animation built from 23 frames, "Wild_01" to "Wild_23", which are generated into
    /// the local tags_PresentArt. It is the second map handed to pAnimTilemap_Main[0].
    /// </summary>
    public PhantomTileMap    pTileMap_WildAnim;

    /// <summary>
    /// Bonus symbol frame sets for reels one, three and five. R1 uses 17 "Reel1Bonus_" frames, R3
    /// uses 17 "Reel3Bonus_" frames and R5 uses 20 "Reel5Bonus_" frames. Entries 9 to 11 of
    /// pAnimTilemap_Main take null as their second map rather than one of these.
    /// </summary>
    public PhantomTileMap    pTileMap_BONUS_R1;
    public PhantomTileMap    pTileMap_BONUS_R3;
    public PhantomTileMap    pTileMap_BONUS_R5;
    /// <summary>
    /// Transition frames "TransIn_01" to "TransIn_14", driven by pAnimTileMap_TransIn.
    /// </summary>
    public PhantomTileMap    pTileMap_TransIn;
    /// <summary>
    /// Built from six tags, "PickAPresentAwards_01" to "PickAPresentAwards_06", which are held in
    /// the local tags_PresentArt_Wild. The field name and the local name do not match, so follow
    /// the tag strings when tracing this art.
    /// </summary>
    public PhantomTileMap    pTileMap_PickAPresentAwards;

    /// <summary>
    /// Sixteen frames, "PartyUnlockExplosion_01" to "PartyUnlockExplosion_16", which
    /// pAnimTileMap_PartyUnlockExplosion animates.
    /// </summary>
    public PhantomTileMap    pTileMap_PartyUnlockExplosion;

    //TILE MAPS FOR THE BONUS GAME
    public PhantomTileMap    pTileMap_PickAPresent_Anim;

    /// <summary>
    /// Pick-a-present maps. Chicks come from 15 "Chicks_" frames, Prizes from four "PunchAward_"
    /// panels, AwardAnim from 16 "PunchAwardAnim_" frames and PunchGlove from 17 "PunchGlove_"
    /// frames. Chicks, AwardAnim and PunchGlove each also get an AnimatingTileMap, and Prizes does
    /// not.
    /// </summary>
    public PhantomTileMap pTileMap_PAP_Chicks;
    public PhantomTileMap pTileMap_PAP_Prizes;
    public PhantomTileMap pTileMap_PAP_AwardAnim;
    public PhantomTileMap pTileMap_PAP_PunchGlove;

    /// <summary>
    /// The present animation uses 26 frames, "PrivatePartyPresent_01" to "PrivatePartyPresent_26".
    /// The texts map holds three tiles in order: "PrivatePartyText_01", "PrivatePartyText_02" and
    /// "PrivatePartyTitle".
    /// </summary>
    public PhantomTileMap   pTileMap_PVP_PresentAnims;  //SPECIFIC TO PRIVATE PARTY
    public PhantomTileMap   pTileMap_PVP_Texts;   //SPECIFIC TO PRIVATE PARTY

    /// <summary>
    /// Two tiles, "BonusInfotext_01" then "BonusInfotext_02", so tile 0 or 1 selects the line.
    /// </summary>
    public PhantomTileMap   pTileMap_BlockParty_Texts;
    public PhantomTileMap[] pTileMap_PresentsUnderlay;
    /// <summary>
    /// Four coloured present box maps of 28 frames each, indexed 0 red, 1 yellow, 2 purple and 3
    /// green. InitializeAssets assigns them in the order 0, 2, 3, 1, so the colour at a slot is set
    /// by the index written, not by where the line sits.
    /// </summary>
    public PhantomTileMap[] pTileMap_PresentsOverlay;

    /// <summary>
    /// Pooper and BuzzKill each use 23 frames, "PooperPrize_01" to "_23" and "BuzzKillPrize_01" to
    /// "_23". pAnimTileMap_BlockPartyPrizes makes its own GetPhantomTileMap calls on the same tags
    /// instead of reading these fields.
    /// </summary>
    public PhantomTileMap   pTileMap_Pooper;
    public PhantomTileMap   pTileMap_BuzzKill;
    public PhantomTileMap   pTileMap_Prizes;
    /// <summary>
    /// Built from 20 "PlungerLarge_" frames. This is a different tag set from the eight
    /// "PlungerPrize_" frames used by pAnimTileMap_BlockPartyPrizes[2].
    /// </summary>
    public PhantomTileMap   pTileMap_Plunger;
    public PhantomTileMap   pTileMap_CreditAwardIndicator;

    /// <summary>
    /// One background per party slot: 0 green, 1 blue, 2 pink, 3 yellow. Each map has three tiles,
    /// the coloured quad twice and then its grey version. InitializeAssets replaces this
    /// initialiser's array with a new one of the same length.
    /// </summary>
    public PhantomTileMap[] pTileMap_PartyBackgrounds = new PhantomTileMap[4];

    /// <summary>
    /// Jagged [group][slot] table of character animations. Only the outer array of four is made
    /// here, and InitializeAssets creates each inner pair, so pTileMap_Characters[g] is null before
    /// that method runs. The layout is group 0 Alien and OldLady, group 1 Boss and Orrin, group 2
    /// Magician and Jester, and group 3 SnobGirl and Bouncer.
    /// </summary>
    public PhantomTileMap[][] pTileMap_Characters = new PhantomTileMap[4][];
    /// <summary>
    /// Same [group][slot] shape as pTileMap_Characters. Each entry is a three-frame map made from
    /// frames picked out of that character's full sequence; for example, Boss uses frames 26, 31
    /// and 32 of its 33.
    /// </summary>
    public PhantomTileMap[][] pTileMap_Characters_Hit = new PhantomTileMap[4][];

    //Jackpot Block Party Animating Tile Maps
    //BASE GAME
    public AnimatingTileMap[] pAnimTilemap_Main;
    /// <summary>
    /// AnimatingTileMap wrappers are built from the tile map fields above, each taking the map plus
    /// numeric settings in its constructor call. pAnimTilemap_Main, spelled with a lower-case m in
    /// Tilemap unlike its neighbours, holds twelve base-game symbol entries, one per symbol label.
    /// </summary>
    public AnimatingTileMap pAnimTileMap_TransIn;
    public AnimatingTileMap pAnimTileMap_PartyUnlockExplosion;
    public AnimatingTileMap pAnimTileMap_PVP_PresentAnims;    //SPECIFIC TO PRIVATE PARTY
    /// <summary>
    /// Four entries with the same colour order as pTileMap_PresentsOverlay: 0 red, 1 yellow, 2
    /// purple, 3 green.
    /// </summary>
    public AnimatingTileMap[] pAnimTileMap_PresentsOverlay;
    public AnimatingTileMap pAnimTileMap_Plunger;
    //PICK A PRESENT
    public AnimatingTileMap pAnimTileMap_PAP_PunchGlove;
    public AnimatingTileMap pAnimTileMap_PAP_AwardAnim;
    public AnimatingTileMap pAnimTileMap_PAP_Chicks;
    /// <summary>
    /// Index k holds the k-th name in the trailing list. Entry 5 draws on "PrivatePartyPrize_"
    /// frames and entry 6 on "PartySaverPrize_" frames. Each entry gets its maps from fresh
    /// GetPhantomTileMap calls on its tags, not from the Pooper, BuzzKill or Plunger fields.
    /// </summary>
    public AnimatingTileMap[] pAnimTileMap_BlockPartyPrizes; //Pooper, Buzzkill, Plunger, SuperPlunger, Punch, SpecialPresent, PartySaver
    /// <summary>
    /// Animation counterparts of pTileMap_Characters with the same [group][slot] layout. As there,
    /// the inner pairs do not exist until InitializeAssets creates them.
    /// </summary>
    public AnimatingTileMap[][] pAnimTileMap_Characters = new AnimatingTileMap[4][];


    //Particle Systems!
    public PhantomParticleSystem    pParticle_Coins;
    /// <summary>
    /// Both particle systems come from WrappedAssetData entries registered with type
    /// PhantomParticleSystem, and they are fetched under the same names, "Coins" and "Diamonds".
    /// </summary>
    public PhantomParticleSystem    pParticle_Diamonds;

    /// <summary>
    /// Thirteen fonts, all read from the single "Fonts" JSON file. Each one is picked out by a name
    /// prefix that ends in an underscore, such as "BigWinFont_".
    /// </summary>
    public PhantomFont pFont_BigWinFont;
    public PhantomFont pFont_BonusMeterFont;
    public PhantomFont pFont_BonusWinFont;
    public PhantomFont pFont_CreditsBetFont;
    public PhantomFont pFont_FeatureFontColor;
    public PhantomFont pFont_FeatureFontGrey;
    public PhantomFont pFont_GoldFont;
    public PhantomFont pFont_MessageFont;
    public PhantomFont pFont_PresentFontWhite;
    public PhantomFont pFont_PresentFontGrey;
    public PhantomFont pFont_ReelFont;
    public PhantomFont pFont_TallyFont;
    public PhantomFont pFont_WinMeterFont;

    // Sounds
    public PhantomSample pSample_AlienDisappear;
    /// <summary>
    /// Each sample field holds the clip fetched with the string that matches its name suffix; for
    /// example, pSample_BOING is fetched as "BOING". A matching AssetData entry of AssetType.Audio
    /// is registered for every one in InitAssetConfigs, so adding a clip means adding both the
    /// registration and the fetch.
    /// </summary>
    public PhantomSample pSample_AlienGunSpin;
    public PhantomSample pSample_BACH_PIANO;
    public PhantomSample pSample_BIRD_CHIRPS;
    public PhantomSample pSample_BOING; 
    public PhantomSample pSample_BONUS_BANGUP;
    public PhantomSample pSample_BOUNCE1;
    public PhantomSample pSample_BOUNCE2;
    public PhantomSample pSample_BOUNCE3;
    public PhantomSample pSample_BOUNCE4;
    public PhantomSample pSample_BOXING_BELL;
    public PhantomSample pSample_CASHREG;
    public PhantomSample pSample_CREDIT_TOTAL;
    public PhantomSample pSample_CROWD_ARENA;
    public PhantomSample pSample_CROWD_CHEER;
    public PhantomSample pSample_CYMBAL_ROLL;
    public PhantomSample pSample_DETONATOR;
    public PhantomSample pSample_DINNER_BELL;
    public PhantomSample pSample_DiscoLoop;
    public PhantomSample pSample_HARP_REVEAL;
    public PhantomSample pSample_JesterBell;
    public PhantomSample pSample_Magician_ArmRaise;
    public PhantomSample pSample_Magician_HatRaise;
    /// <summary>
    /// Registered and fetched as "NEWBonusMusic", with upper-case NEW, although the field is
    /// spelled NewBonusMusic.
    /// </summary>
    public PhantomSample pSample_NewBonusMusic;
    public PhantomSample pSample_OrrinArmSwish;
    public PhantomSample pSample_OrrinToothBling;
    public PhantomSample pSample_PARTY_HORN1;
    public PhantomSample pSample_PARTY_HORN2;
    public PhantomSample pSample_PARTY_HORN3;
    public PhantomSample pSample_PARTYHORN2;
    public PhantomSample pSample_PICK_SFX;
    public PhantomSample pSample_POOPER_BREAKDOWN;
    public PhantomSample pSample_POP_ANIMATE;
    public PhantomSample pSample_POPPER;
    public PhantomSample pSample_PRESENT_CREDITS;
    public PhantomSample pSample_PRESENTPICK_MUSIC;
    public PhantomSample pSample_PRESENTS_APPEAR;
    public PhantomSample pSample_PRIVATE_AMBIENCE;
    public PhantomSample pSample_PRIZESPIN;
    public PhantomSample pSample_PUNCH_SFX;
    public PhantomSample pSample_SCRATCH;
    public PhantomSample pSample_SIREN; 
    public PhantomSample pSample_SURPRISE_EXPLOSION;
    public PhantomSample pSample_WINDCHIME;

    public PhantomSample pSample_AWW;
    public PhantomSample pSample_BLOCKPARTY_SHOUT;
    public PhantomSample pSample_BRIGHT_CROWD;
    public PhantomSample pSample_CROWD_TALLY;
    public PhantomSample pSample_CROWD1;
    public PhantomSample pSample_CROWD2;
    public PhantomSample pSample_JACKPOT;
    public PhantomSample pSample_OH;
    public PhantomSample pSample_OOH;
    public PhantomSample pSample_PARTY_SAVER;
    public PhantomSample pSample_SURPRISE;
    public PhantomSample pSample_SURPRISESHOUT;
    public PhantomSample pSample_SURPRISESHOUT_FULL;
    public PhantomSample pSample_WOW;

    /// <summary>
    /// DJ voice clips. Most numbered groups from here on are also gathered into an array right
    /// after their single fields, so callers can choose a line by index. The FIVEOFAKIND, DJBIGWIN
    /// and DJTALLY_HIGH clips are kept only as single fields.
    /// </summary>
    public PhantomSample pSample_en_US_DJ_BLOCKPARTY;
    public PhantomSample pSample_en_US_DJ_BLOCKPARTYDELAY;
    public PhantomSample pSample_en_US_DJ_FIVEOFAKIND_01;
    public PhantomSample pSample_en_US_DJ_FIVEOFAKIND_02;
    public PhantomSample pSample_en_US_DJ_FIVEOFAKIND_03;
    public PhantomSample pSample_en_US_DJ_FIVEOFAKIND_04;

    public PhantomSample pSample_en_US_DJ_OPENPARTY_02a;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_02b;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_02c;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_02d;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_02e;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_02f;
    /// <summary>
    /// Six clips, 02a to 02f, at indices 0 to 5. This one array is referenced by both slot 0 and
    /// slot 1 of pSample_PartyOpenSounds.
    /// </summary>
    public PhantomSample[] pSample_DJ_OpenParty_2;

    public PhantomSample pSample_en_US_DJ_OPENPARTY_03a;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_03b;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_03c;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_03d;
    /// <summary>
    /// Four clips, 03a to 03d, at indices 0 to 3, used as slot 2 of pSample_PartyOpenSounds.
    /// </summary>
    public PhantomSample[] pSample_DJ_OpenParty_3;

    public PhantomSample pSample_en_US_DJ_OPENPARTY_04a;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_04b;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_04c;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_04d;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_04e;
    public PhantomSample pSample_en_US_DJ_OPENPARTY_04f;
    /// <summary>
    /// Six clips, 04a to 04f, at indices 0 to 5, used as slot 3 of pSample_PartyOpenSounds.
    /// </summary>
    public PhantomSample[] pSample_DJ_OpenParty_4;
    /// <summary>
    /// Party-open lines for each party slot. Slots 0 and 1 point at the same pSample_DJ_OpenParty_2
    /// array, so a change to an element through either slot shows up in both. The slot lengths
    /// differ (6, 6, 4, 6), so a random or stepped clip index has to stay below that slot's own
    /// Length; for example, index 5 is valid for slot 3 but not for slot 2.
    /// </summary>
    public PhantomSample[][] pSample_PartyOpenSounds;

    public PhantomSample pSample_en_US_DJ_PPLUNGER_01;
    public PhantomSample pSample_en_US_DJ_PPLUNGER_02;
    public PhantomSample pSample_en_US_DJ_PPLUNGER_03;
    /// <summary>
    /// Three plunger lines, PPLUNGER_01 to _03, at indices 0 to 2.
    /// </summary>
    public PhantomSample[] pSample_DJ_Plungers;

    public PhantomSample pSample_en_US_DJ_PRESENTPICK_01;
    public PhantomSample pSample_en_US_DJ_PRESENTPICK_02;
    /// <summary>
    /// Two present-pick lines, PRESENTPICK_01 and _02, at indices 0 and 1.
    /// </summary>
    public PhantomSample[] pSample_DJ_PresentPick;

    public PhantomSample pSample_en_US_DJ_PSAVER_01;
    public PhantomSample pSample_en_US_DJ_PSAVER_02;
    public PhantomSample pSample_en_US_DJ_PSAVER_03;
    /// <summary>
    /// Three party-saver lines, PSAVER_01 to _03, at indices 0 to 2.
    /// </summary>
    public PhantomSample[] pSample_DJ_PartySaver;

    public PhantomSample pSample_en_US_DJ_SPOPEN_01;
    public PhantomSample pSample_en_US_DJ_SPOPEN_02;
    public PhantomSample pSample_en_US_DJ_SPOPEN_03;
    /// <summary>
    /// Three super-plunger opening lines, SPOPEN_01 to _03, at indices 0 to 2.
    /// </summary>
    public PhantomSample[] pSample_DJ_SuperPlungerOpen;

    public PhantomSample pSample_en_US_DJ_SUPER1;
    public PhantomSample pSample_en_US_DJ_SUPER2;
    /// <summary>
    /// Two super-plunger reveal lines, SUPER1 and SUPER2, at indices 0 and 1.
    /// </summary>
    public PhantomSample[] pSample_DJ_SuperPlungerReveal;

    public PhantomSample pSample_en_US_DJBIGWIN_01;
    public PhantomSample pSample_en_US_DJBIGWIN_02;
    public PhantomSample pSample_en_US_DJBIGWIN_03;
    public PhantomSample pSample_en_US_DJBIGWIN_04;

    public PhantomSample pSample_en_US_DJBONUS_INSTRUCT_01;
    public PhantomSample pSample_en_US_DJBONUS_INSTRUCT_02;
    /// <summary>
    /// Two bonus instruction lines, BONUS_INSTRUCT_01 and _02, at indices 0 and 1.
    /// </summary>
    public PhantomSample[] pSample_DJ_BonusInstructionIntro;

    public PhantomSample pSample_en_US_DJCREDITS_01;
    public PhantomSample pSample_en_US_DJCREDITS_02;
    public PhantomSample pSample_en_US_DJCREDITS_03;
    public PhantomSample pSample_en_US_DJCREDITS_04;
    public PhantomSample pSample_en_US_DJCREDITS_05;
    public PhantomSample[] pSample_DJ_CreditReveal;

    public PhantomSample pSample_en_US_DJIDLE_01;
    public PhantomSample pSample_en_US_DJIDLE_02;
    public PhantomSample pSample_en_US_DJIDLE_03;
    /// <summary>
    /// Three idle lines, DJIDLE_01 to _03, at indices 0 to 2.
    /// </summary>
    public PhantomSample[] pSample_DJ_Idle;

    public PhantomSample pSample_en_US_DJTALLY_GENERIC1;
    public PhantomSample pSample_en_US_DJTALLY_GENERIC2;
    public PhantomSample pSample_en_US_DJTALLY_GENERIC3;
    /// <summary>
    /// Three generic tally lines, GENERIC1 to GENERIC3, at indices 0 to 2.
    /// </summary>
    public PhantomSample[] pSample_DJ_Tally_Generic;

    public PhantomSample pSample_en_US_DJTALLY_HIGH1;
    public PhantomSample pSample_en_US_DJTALLY_HIGH2;
    public PhantomSample pSample_en_US_DJTALLY_HIGH3;
    public PhantomSample pSample_en_US_DJTALLY_HIGH4;

    public PhantomSample pSample_en_US_DJTALLY1;
    public PhantomSample pSample_en_US_DJTALLY2;
    /// <summary>
    /// Two tally intro lines, DJTALLY1 and DJTALLY2, at indices 0 and 1.
    /// </summary>
    public PhantomSample[] pSample_DJ_TallyIntro;

    public PhantomSample pSample_en_US_HOST_01;
    public PhantomSample pSample_en_US_HOST_02;
    public PhantomSample pSample_en_US_HOST_03;
    /// <summary>
    /// Three host intro lines, HOST_01 to _03, at indices 0 to 2.
    /// </summary>
    public PhantomSample[] pSample_PrivateParty_HostIntro;

    public PhantomSample pSample_en_US_HOSTREVEAL_01;
    public PhantomSample pSample_en_US_HOSTREVEAL_02;
    public PhantomSample pSample_en_US_HOSTREVEAL_03;
    public PhantomSample pSample_en_US_HOSTREVEAL_04;
    /// <summary>
    /// Four host prize-reveal lines, HOSTREVEAL_01 to _04, at indices 0 to 3.
    /// </summary>
    public PhantomSample[] pSample_PrivateParty_HostPrizeReveal;

    public PhantomSample pSample_en_US_REF_01;
    public PhantomSample pSample_en_US_REF_02;
    public PhantomSample pSample_en_US_REF_03;
    /// <summary>
    /// Three referee intro lines, REF_01 to _03, at indices 0 to 2.
    /// </summary>
    public PhantomSample[] pSample_PunchAPooper_RefIntro;

    public PhantomSample pSample_en_US_REFCOMMENT_01;
    public PhantomSample pSample_en_US_REFCOMMENT_02;
    public PhantomSample pSample_en_US_REFCOMMENT_03;
    public PhantomSample pSample_en_US_REFCOMMENT_04;
    /// <summary>
    /// Four referee knockout comments, REFCOMMENT_01 to _04, at indices 0 to 3.
    /// </summary>
    public PhantomSample[] pSample_PunchAPooper_RefKnockoutComments;

    public PhantomSample pSample_Anticipation;
    public PhantomSample pSample_bigwin;
    public PhantomSample pSample_iplayBigWin;
    public PhantomSample pSample_iplayBiggestWin;
    public PhantomSample pSample_BUTTONCLICK; 
    public PhantomSample pSample_iButtonSFX01;
    public PhantomSample pSample_iButtonSFX02;
    public PhantomSample pSample_iButtonSFX03;
    public PhantomSample pSample_iButtonSFX04_Cashin;
    public PhantomSample pSample_iButtonSFX05a;
    public PhantomSample pSample_iButtonSFX05b;
    public PhantomSample pSample_iButtonSFX05c;
    public PhantomSample pSample_iButtonSFX06a;
    public PhantomSample pSample_iButtonSFX06b;
    public PhantomSample pSample_IPtune1;
    public PhantomSample pSample_IPtune2;
    public PhantomSample pSample_IPtune3;
    public PhantomSample pSample_IPtune4;
    public PhantomSample pSample_IPtune5;
    public PhantomSample pSample_IPtune6;
    public PhantomSample pSample_IPtune7;
    public PhantomSample pSample_IPtune8;
    public PhantomSample pSample_IPtune9;
    public PhantomSample pSample_IPtune10;
    public PhantomSample pSample_IPtune11;
    public PhantomSample pSample_IPtune2Stinger;
    public PhantomSample pSample_IPtune3Stinger;
    public PhantomSample pSample_IPtune4Stinger;
    public PhantomSample pSample_IPtune5Stinger;
    public PhantomSample pSample_IPtune6Stinger;
    public PhantomSample pSample_IPtune7Stinger;
    public PhantomSample pSample_IPtune8Stinger;
    public PhantomSample pSample_IPtune9Stinger;
    public PhantomSample pSample_IPtune10Stinger;
    public PhantomSample pSample_IPtune11Stinger;
    public PhantomSample pSample_RB_BELLS3BB2EQLooped;
    public PhantomSample pSample_REEL01;
    public PhantomSample pSample_REEL02;
    public PhantomSample pSample_REEL03;
    public PhantomSample pSample_REEL04;
    public PhantomSample pSample_REEL05;
    public PhantomSample pSample_REEL06;
    public PhantomSample pSample_REEL07;
    public PhantomSample pSample_REEL08;
    public PhantomSample pSample_ReelStop;
    public PhantomSample pSample_RMBiPlayDanceTune;
    public PhantomSample pSample_en_US_ALIEN1;
    public PhantomSample pSample_en_US_ALIEN2;
    public PhantomSample pSample_en_US_ALIEN3;
    public PhantomSample pSample_en_US_BOSS1;
    public PhantomSample pSample_en_US_BOSS2;
    public PhantomSample pSample_en_US_BOSS3;
    public PhantomSample pSample_en_US_BOUNCER1;
    public PhantomSample pSample_en_US_BOUNCER2;
    public PhantomSample pSample_en_US_BOUNCER3;
    public PhantomSample pSample_en_US_CEO1;
    public PhantomSample pSample_en_US_CEO2;
    public PhantomSample pSample_en_US_CEO3;
    public PhantomSample pSample_en_US_DUMMY1;
    public PhantomSample pSample_en_US_DUMMY2;
    public PhantomSample pSample_en_US_DUMMY3;
    public PhantomSample pSample_en_US_HEIRESS1;
    public PhantomSample pSample_en_US_HEIRESS2;
    public PhantomSample pSample_en_US_HEIRESS3;
    public PhantomSample pSample_en_US_JESTER1;
    public PhantomSample pSample_en_US_JESTER2;
    public PhantomSample pSample_en_US_JESTER3;
    public PhantomSample pSample_en_US_MAGICIAN1;
    public PhantomSample pSample_en_US_MAGICIAN2;
    public PhantomSample pSample_en_US_MAGICIAN3;
    public PhantomSample pSample_en_US_OLD_LADY1;
    public PhantomSample pSample_en_US_OLD_LADY2;
    public PhantomSample pSample_en_US_OLD_LADY3;

    /// <summary>
    /// Eleven tune clips with IPtune n at index n - 1; for example, IPtune1 is at index 0 and
    /// IPtune11 is at index 10.
    /// </summary>
    public PhantomSample[] pSample_BangUps = new PhantomSample[11];
    /// <summary>
    /// Paired index by index with pSample_BangUps. Index 0 is set to null because no IPtune1Stinger
    /// is loaded, so code that plays the stinger for tune index 0 receives null and has to allow
    /// for it.
    /// </summary>
    public PhantomSample[] pSample_Stingers = new PhantomSample[11];
    /// <summary>
    /// Eight clips, REEL01 to REEL08, at indices 0 to 7.
    /// </summary>
    public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[8];

    //NISB Voice Overs
    public PhantomSample[] pSample_AlienVoiceOvers = new PhantomSample[3];
    /// <summary>
    /// Nine three-clip voice-over arrays, each holding clips 1 to 3 at indices 0 to 2. The SnobGirl
    /// array is filled from the HEIRESS clips, so the field name and the clip names differ.
    /// </summary>
    public PhantomSample[] pSample_BossVoiceOvers = new PhantomSample[3];
    public PhantomSample[] pSample_BouncerVoiceOvers = new PhantomSample[3];
    public PhantomSample[] pSample_CEOVoiceOvers = new PhantomSample[3];
    public PhantomSample[] pSample_DummyVoiceOvers = new PhantomSample[3];
    public PhantomSample[] pSample_SnobGirlVoiceOvers = new PhantomSample[3];
    public PhantomSample[] pSample_JesterVoiceOvers = new PhantomSample[3];
    public PhantomSample[] pSample_MagicianVoiceOvers = new PhantomSample[3];
    public PhantomSample[] pSample_OldLadyVoiceOvers = new PhantomSample[3];

    /// <summary>
    /// Three-level table indexed [group][slot][clip]. Only the outer four are made here, and
    /// InitializeAssets gives each group a pair: group 0 Alien and OldLady, group 1 Boss and CEO,
    /// group 2 Magician and Jester, group 3 SnobGirl and Bouncer. The shape matches
    /// pTileMap_Characters, but slot [1][1] holds CEO clips while the tile map slot [1][1] holds
    /// Orrin.
    /// </summary>
    public PhantomSample[][][] pSample_CharacterVoiceOvers = new PhantomSample[4][][];

    //Coordinates
    public CoordLoader coordLoader_JPBP;

    //The math data!
    public MathLoader mathLoader_JPBP;

    /// <summary>
    /// Passes the atlas straight to AssetMap and does no work of its own. Every field is filled
    /// only through the two overrides below.
    /// </summary>
    public JackpotBlockPartyAssetMap( Atlas atlas ) : base( atlas ) {}

    /// <summary>
    /// Builds the one load description this map needs and appends it to the inherited assetConfigs
    /// list; nothing is fetched here. Each AddFileToLoad entry names one file in the bundle
    /// together with its kind: JSON data, a wrapped particle system, audio or text. The same
    /// strings are the keys that InitializeAssets later passes to the sample, font, particle and
    /// loader getters.
    /// </summary>
    protected override void InitAssetConfigs() {
        // Every file below is registered against the single bundle "JackpotBlockParty.unity3d".
        AssetConfig assetConfig = new AssetConfig( "JackpotBlockParty.unity3d" );

        // Twenty-four numbered JSON files, "Alpha1" to "Alpha24". The texture and tile-map lookups
        // in InitializeAssets ask for frame names such as "Reelplate" and never for these file
        // names.
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha1" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha2" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha3" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha4" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha5" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha6" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha7" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha8" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha9" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha10" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha11" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha12" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha13" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha14" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha15" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha16" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha17" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha18" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha19" ) ); 
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha20" ) ); 
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha21" ) ); 
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha22" ) ); 
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha23" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "Alpha24" ) );

        // Not alpha
        assetConfig.AddFileToLoad( new JsonAssetData( "NonAlpha1" ) );
        // Registered exactly like the Alpha files, as JsonAssetData with nothing but a name.
        assetConfig.AddFileToLoad( new JsonAssetData( "NonAlpha2" ) );
        assetConfig.AddFileToLoad( new JsonAssetData( "NonAlpha3" ) );

        // Fonts
        assetConfig.AddFileToLoad( new JsonAssetData( "Fonts" ) );

        // Particle systems
        assetConfig.AddFileToLoad( new WrappedAssetData( "Coins", typeof( PhantomParticleSystem ) ) );
        // Particle systems use WrappedAssetData with an explicit typeof(PhantomParticleSystem),
        // unlike the audio entries, which pass an AssetType value.
        assetConfig.AddFileToLoad( new WrappedAssetData( "Diamonds", typeof( PhantomParticleSystem ) ) );

        // Sounds
        assetConfig.AddFileToLoad(new AssetData("AlienDisappear", AssetType.Audio));
        // Every audio file here has a GetPhantomSample call with the same string in
        // InitializeAssets, and the two lists follow the same grouping order. Keeping them aligned
        // makes it easy to check that a new clip was added in both places.
        assetConfig.AddFileToLoad(new AssetData("AlienGunSpin", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BACH_PIANO", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BIRD_CHIRPS", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BOING", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BONUS_BANGUP", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BOUNCE1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BOUNCE2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BOUNCE3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BOUNCE4", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BOXING_BELL", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("CASHREG", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("CREDIT_TOTAL", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("CROWD_ARENA", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("CROWD_CHEER", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("CYMBAL_ROLL", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("DETONATOR", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("DINNER_BELL", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("DiscoLoop", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("HARP_REVEAL", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("JesterBell", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("Magician_ArmRaise", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("Magician_HatRaise", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("NEWBonusMusic", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("OrrinArmSwish", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("OrrinToothBling", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PARTY_HORN1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PARTY_HORN2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PARTY_HORN3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PARTYHORN2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PICK_SFX", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("POOPER_BREAKDOWN", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("POP_ANIMATE", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("POPPER", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PRESENT_CREDITS", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PRESENTPICK_MUSIC", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PRESENTS_APPEAR", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PRIZESPIN", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PRIVATE_AMBIENCE", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PUNCH_SFX", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SCRATCH", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SIREN", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SURPRISE_EXPLOSION", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("WINDCHIME", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("AWW", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BLOCKPARTY_SHOUT", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BRIGHT_CROWD", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("CROWD_TALLY", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("CROWD1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("CROWD2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("JACKPOT", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("OH", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("OOH", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("PARTY_SAVER", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SURPRISE", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SURPRISESHOUT", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("SURPRISESHOUT_FULL", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("WOW", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_BLOCKPARTY", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_BLOCKPARTYDELAY", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_FIVEOFAKIND_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_FIVEOFAKIND_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_FIVEOFAKIND_03", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_FIVEOFAKIND_04", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02a", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02b", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02c", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02d", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02e", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_02f", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_03a", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_03b", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_03c", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_03d", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04a", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04b", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04c", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04d", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04e", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_OPENPARTY_04f", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_PPLUNGER_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_PPLUNGER_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_PPLUNGER_03", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_PRESENTPICK_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_PRESENTPICK_02", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_PSAVER_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_PSAVER_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_PSAVER_03", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_SPOPEN_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_SPOPEN_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_SPOPEN_03", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_SUPER1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJ_SUPER2", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJBIGWIN_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJBIGWIN_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJBIGWIN_03", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJBIGWIN_04", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJBONUS_INSTRUCT_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJBONUS_INSTRUCT_02", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_03", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_04", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJCREDITS_05", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJIDLE_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJIDLE_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJIDLE_03", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_GENERIC1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_GENERIC2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_GENERIC3", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_HIGH1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_HIGH2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_HIGH3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJTALLY_HIGH4", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_DJTALLY1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DJTALLY2", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_HOST_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_HOST_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_HOST_03", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_HOSTREVEAL_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_HOSTREVEAL_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_HOSTREVEAL_03", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_HOSTREVEAL_04", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_REF_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_REF_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_REF_03", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("en_US_REFCOMMENT_01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_REFCOMMENT_02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_REFCOMMENT_03", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_REFCOMMENT_04", AssetType.Audio));

        assetConfig.AddFileToLoad(new AssetData("Anticipation", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("bigwin", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iplayBigWin", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iplayBiggestWin", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("BUTTONCLICK", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iButtonSFX01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iButtonSFX02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iButtonSFX03", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iButtonSFX04_Cashin", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iButtonSFX05a", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iButtonSFX05b", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iButtonSFX05c", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iButtonSFX06a", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("iButtonSFX06b", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune4", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune5", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune6", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune7", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune8", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune9", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune10", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune11", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune2Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune3Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune4Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune5Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune6Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune7Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune8Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune9Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune10Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("IPtune11Stinger", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("RB_BELLS3BB2EQLooped", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("REEL01", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("REEL02", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("REEL03", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("REEL04", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("REEL05", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("REEL06", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("REEL07", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("REEL08", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("ReelStop", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("RMBiPlayDanceTune", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_ALIEN1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_ALIEN2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_ALIEN3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_BOSS1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_BOSS2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_BOSS3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_BOUNCER1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_BOUNCER2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_BOUNCER3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_CEO1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_CEO2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_CEO3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DUMMY1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DUMMY2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_DUMMY3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_HEIRESS1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_HEIRESS2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_HEIRESS3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_JESTER1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_JESTER2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_JESTER3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_MAGICIAN1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_MAGICIAN2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_MAGICIAN3", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_OLD_LADY1", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_OLD_LADY2", AssetType.Audio));
        assetConfig.AddFileToLoad(new AssetData("en_US_OLD_LADY3", AssetType.Audio));

        // Two text assets. "JPBP_Coords" feeds GetCoordLoader and "JackpotBlockParty96" feeds
        // GetMathLoader at the end of InitializeAssets.
        assetConfig.AddFileToLoad( new AssetData( "JPBP_Coords", AssetType.Text ) );
        assetConfig.AddFileToLoad( new AssetData( "JackpotBlockParty96", AssetType.Text ) );

        // The local assetConfig is stored nowhere else, so this Add is what makes the
        // registrations above reach the base class.
        assetConfigs.Add( assetConfig );
    }

    /// <summary>
    /// Fills every field from the assets registered above. It first builds string tag arrays that
    /// name animation frames, then turns them into tile maps, textures, animating tile maps,
    /// particle systems, fonts and samples, and last the coordinate and math loaders. Animating
    /// tile maps and sample arrays read fields assigned earlier in this same method, so those
    /// assignments must stay ahead of the lines that read them, or the readers get null.
    /// </summary>
    protected override void InitializeAssets() {
        //JSON DATA LAYOUT TAGS
        string[] tags_BonusReelBoardLabels  = { "WildSymbol",
                                                "Hi1Symbol",
                                                "Hi2Symbol",
                                                "Mid1Symbol",
                                                "Mid2Symbol",
                                                "Mid3Symbol",
                                                "Lo1Symbol",
                                                "Lo2Symbol",
                                                "Lo3Symbol",
                                                "Reel1BonusSymbol",
                                                "Reel3BonusSymbol",
                                                "Reel5BonusSymbol"
                                              };

        // Three private-party tiles. The twelve symbol labels just above put "WildSymbol" at 0 and
        // the three reel bonus labels at 9, 10 and 11, the same numbers that pAnimTilemap_Main
        // entries pass as their third argument.
        string[] tags_PrivatePartyLabels    = { "PrivatePartyText_01",
                                                "PrivatePartyText_02",
                                                "PrivatePartyTitle"
                                              };

        // Two tally info tags, which become pTileMap_BlockParty_Texts.
        string[] tags_TallyLabels           = { "BonusInfotext_01",
                                                "BonusInfotext_02"
                                              };
        
        // Most generation loops below run to their own array's Length, so each size here fixes how
        // many frame names are produced. Two loops run to another array's length instead: the box
        // loop uses the red box length, and the prize loop uses tags_PresentArt_Red.Length + 6.
        // Those sizes are therefore tied to each other.
        string[] tags_PresentArt            = new string[23];
        string[] tags_PresentArt_Red        = new string[17];
        string[] tags_PresentArt_Purple     = new string[17];
        string[] tags_PresentArt_Yellow     = new string[20];
        string[] tags_PresentArt_Wild       = new string[6];
        string[] tags_TransIn               = new string[14];
        string[] tags_BlueChar_Left         = new string[3];
        string[] tags_OldLady_Hit           = new string[3];
        string[] tags_Boss_Hit              = new string[3];
        string[] tags_Orrin_Hit             = new string[3];
        string[] tags_Magician_Hit          = new string[3];
        string[] tags_Jester_Hit            = new string[3];
        string[] tags_SnobGirl_Hit          = new string[3];
        string[] tags_Bouncer_Hit           = new string[3];
        // Character sequence lengths. The character loop runs to tags_SnobGirl.Length (43) and
        // caps every other character with the literal bounds 20, 24, 27, 32, 33 and 37, which
        // equal these sizes. Changing a size here needs the matching literal changed too.
        string[] tags_Alien                 = new string[37];
        string[] tags_Orrin                 = new string[24];
        string[] tags_Bouncer               = new string[20];
        string[] tags_OldLady               = new string[20];
        string[] tags_SnobGirl              = new string[43];
        string[] tags_Boss                  = new string[33];
        string[] tags_Magician              = new string[32];
        string[] tags_Jester                = new string[27];
        string[] tags_PickAPresentAwards    = new string[15]; 
        string[] tags_PAP_PunchAwardPanels  = new string[4];
        string[] tags_PAP_PunchGlove        = new string[17];
        string[] tags_PAP_PunchAwardAnim    = new string[16];
        string[] tags_PartyUnlockExplosion  = new string[16];
        // All four coloured box arrays have to be at least as long as the red one, because the box
        // loop writes all four using the red array's bound of 28.
        string[] tags_PresentBoxes          = new string[26];
        string[] tags_PresentBoxes_Red      = new string[28];
        string[] tags_PresentBoxes_Purple   = new string[28];
        string[] tags_PresentBoxes_Yellow   = new string[28];
        string[] tags_PresentBoxes_Green    = new string[28];
        string[] tags_GreenQuad             = new string[3];
        string[] tags_PinkQuad              = new string[3];
        string[] tags_BlueQuad              = new string[3];
        string[] tags_YellowQuad            = new string[3];
        // Prize frame counts: the general set 24; Plunger, Punch and Saver 8 each; BuzzKill and
        // Pooper 23; SuperPlunger 18; Special 13. The prize loop depends on these exact counts.
        string[] tags_PresentPrizes         = new string[24];
        string[] tags_PresentPrizes_Plunger = new string[8];
        string[] tags_PresentPrizes_BuzzKill= new string[23];
        string[] tags_PresentPrizes_SuperPl = new string[18];
        string[] tags_PresentPrizes_Special = new string[13];
        string[] tags_PresentPrizes_Punch   = new string[8];
        string[] tags_PresentPrizes_Pooper  = new string[23];
        string[] tags_PresentPrizes_Saver   = new string[8];
        // Twenty "PlungerLarge_" frames for pTileMap_Plunger.
        string[] tags_PlungerItteration     = new string[20];

        // A single counter shared by every generation loop below. Each loop resets it to 0 in its
        // own header.
        int i;
        // Used only by the paytable navigation button lookups, as width 1280 and height 720.
        int textureWidth = 1280;
        int textureHeight = 720;

        //JSON DATA LAYOUT TAGS
        for( i = 0; i < tags_PresentPrizes.Length; ++i ) {
            // The zero-padding rule that every loop here follows: for i below 9 the number i + 1
            // has one digit and gets a leading "0", otherwise it is written as it is. For example,
            // i = 8 gives "PickAPresent_09" and i = 9 gives "PickAPresent_10", so the 24 entries
            // run from "_01" to "_24".
            if( i < 9 ) {
                tags_PresentPrizes[i] = "PickAPresent_0" + (i + 1).ToString();
            } else {
                tags_PresentPrizes[i] = "PickAPresent_" + (i + 1).ToString();
            }
        }

        // Sixteen tags, "PartyUnlockExplosion_01" to "PartyUnlockExplosion_16", using the same
        // padding.
        for( i = 0; i < tags_PartyUnlockExplosion.Length; ++i ) {
            if( i < 9 ) {
                tags_PartyUnlockExplosion[i] = "PartyUnlockExplosion_0" + (i + 1).ToString();
            } else {
                tags_PartyUnlockExplosion[i] = "PartyUnlockExplosion_" + (i + 1).ToString();
            }
        }

        // Twenty-six tags, "PrivatePartyPresent_01" to "PrivatePartyPresent_26", which become
        // pTileMap_PVP_PresentAnims.
        for( i = 0; i < tags_PresentBoxes.Length; ++i ) {
            if( i < 9 ) {
                tags_PresentBoxes[i] = "PrivatePartyPresent_0" + (i + 1).ToString();
            } else {
                tags_PresentBoxes[i] = "PrivatePartyPresent_" + (i + 1).ToString();
            }
        }

        // Seventeen tags, "PunchGlove_01" to "PunchGlove_17".
        for( i = 0; i < tags_PAP_PunchGlove.Length; ++i ) {
            if( i < 9 ) {
                tags_PAP_PunchGlove[i] = "PunchGlove_0" + (i + 1).ToString();
            } else {
                tags_PAP_PunchGlove[i] = "PunchGlove_" + (i + 1).ToString();
            }
        }
        // Sixteen tags, "PunchAwardAnim_01" to "PunchAwardAnim_16".
        for( i = 0; i < tags_PAP_PunchAwardAnim.Length; ++i ) {
            if( i < 9 ) {
                tags_PAP_PunchAwardAnim[i] = "PunchAwardAnim_0" + (i + 1).ToString();
            } else {
                tags_PAP_PunchAwardAnim[i] = "PunchAwardAnim_" + (i + 1).ToString();
            }
        }
        // Only four entries, so this loop has no else branch and the tags run from "PunchAward_01"
        // to "PunchAward_04". If the array ever grows past 9 entries, indices 9 and above stay
        // null unless a padding-free branch is added like the other loops have.
        for( i = 0; i < tags_PAP_PunchAwardPanels.Length; ++i ) {
            if( i < 9 ) {
                tags_PAP_PunchAwardPanels[i] = "PunchAward_0" + (i + 1).ToString();
            }
        }
        // Fifteen tags, "Chicks_01" to "Chicks_15", which become pTileMap_PAP_Chicks.
        for( i = 0; i < tags_PickAPresentAwards.Length; ++i ) {
            if( i < 9 ) {
                tags_PickAPresentAwards[i] = "Chicks_0" + (i + 1).ToString();
            } else {
                tags_PickAPresentAwards[i] = "Chicks_" + (i + 1).ToString();
            }
        }
        
        
        // Twenty-three tags, "Wild_01" to "Wild_23", for pTileMap_WildAnim.
        for( i = 0; i < tags_PresentArt.Length; ++i ) {
            if( i < 9 ) {
                tags_PresentArt[i] = "Wild_0" + (i + 1).ToString();
            } else {
                tags_PresentArt[i] = "Wild_" + (i + 1).ToString();
            }
        }
        // Seventeen tags, "Reel1Bonus_01" to "Reel1Bonus_17". This array's length also sets the
        // bound of the prize loop further down.
        for( i = 0; i < tags_PresentArt_Red.Length; ++i ) {
            if( i < 9 ) {
                tags_PresentArt_Red[i] = "Reel1Bonus_0" + (i + 1).ToString();
            } else {
                tags_PresentArt_Red[i] = "Reel1Bonus_" + (i + 1).ToString();
            }
        }
        // Seventeen tags, "Reel3Bonus_01" to "Reel3Bonus_17".
        for( i = 0; i < tags_PresentArt_Purple.Length; ++i ) {
            if( i < 9 ) {
                tags_PresentArt_Purple[i] = "Reel3Bonus_0" + (i + 1).ToString();
            } else {
                tags_PresentArt_Purple[i] = "Reel3Bonus_" + (i + 1).ToString();
            }
        }
        // Twenty tags, "Reel5Bonus_01" to "Reel5Bonus_20".
        for( i = 0; i < tags_PresentArt_Yellow.Length; ++i ) {
            if( i < 9 ) {
                tags_PresentArt_Yellow[i] = "Reel5Bonus_0" + (i + 1).ToString();
            } else {
                tags_PresentArt_Yellow[i] = "Reel5Bonus_" + (i + 1).ToString();
            }
        }
        
        // Fourteen tags, "TransIn_01" to "TransIn_14".
        for( i = 0; i < tags_TransIn.Length; ++i ) {
            if( i < 9 ) {
                tags_TransIn[i] = "TransIn_0" + (i + 1).ToString();
            } else {
                tags_TransIn[i] = "TransIn_" + (i + 1).ToString();
            }
        }

        // Six tags, "PickAPresentAwards_01" to "PickAPresentAwards_06", even though the local's
        // name mentions Wild.
        for( i = 0; i < tags_PresentArt_Wild.Length; ++i ) {
            if( i < 9 ) {
                tags_PresentArt_Wild[i] = "PickAPresentAwards_0" + (i + 1).ToString();
            } else {
                tags_PresentArt_Wild[i] = "PickAPresentAwards_" + (i + 1).ToString();
            }
        }

        // One loop fills all four colour arrays together, bounded by tags_PresentBoxes_Red.Length
        // (28). It produces "RedBox_01" to "RedBox_28" and the same numbers for PurpleBox,
        // YellowBox and GreenBox.
        for( i = 0; i < tags_PresentBoxes_Red.Length; ++i ) {
            if( i < 9 ) {
                tags_PresentBoxes_Red[i] = "RedBox_0" + (i + 1).ToString();
                tags_PresentBoxes_Purple[i] = "PurpleBox_0" + (i + 1).ToString();
                tags_PresentBoxes_Yellow[i] = "YellowBox_0" + (i + 1).ToString();
                tags_PresentBoxes_Green[i]  = "GreenBox_0" + (i + 1).ToString();
            } else {
                tags_PresentBoxes_Red[i] = "RedBox_" + (i + 1).ToString();
                tags_PresentBoxes_Purple[i] = "PurpleBox_" + (i + 1).ToString();
                tags_PresentBoxes_Yellow[i] = "YellowBox_" + (i + 1).ToString();
                tags_PresentBoxes_Green[i]  = "GreenBox_" + (i + 1).ToString();
            }
        }

        
        // The bound is tags_PresentArt_Red.Length + 6, which is 17 + 6 = 23. That equals the
        // BuzzKill and Pooper lengths, so i runs from 0 to 22 and each branch writes only the
        // arrays long enough for its range. Changing the red reel-bonus frame count moves this
        // bound too.
        for( i = 0; i < (tags_PresentArt_Red.Length + 6); ++i ) {
            if( i < 9 )
            {
                // Plunger, Punch and Saver have 8 entries, so in this first branch they are filled
                // only for i from 0 to 7 ("_01" to "_08"). At i = 8, only BuzzKill, Pooper,
                // SuperPlunger and Special get "_09".
                if( i < tags_PresentPrizes_Plunger.Length ) {
                    tags_PresentPrizes_Plunger[i] = "PlungerPrize_0" + (i + 1).ToString();
                    tags_PresentPrizes_Punch[i]   = "PunchPrize_0" + (i + 1).ToString();
                    tags_PresentPrizes_Saver[i]   = "PartySaverPrize_0" + (i + 1).ToString();
                }
                tags_PresentPrizes_BuzzKill[i]  = "BuzzKillPrize_0" + (i + 1).ToString();
                tags_PresentPrizes_Pooper[i]    = "PooperPrize_0" + (i + 1).ToString();
                tags_PresentPrizes_SuperPl[i]   = "SuperPlungerPrize_0" + (i + 1).ToString();
                tags_PresentPrizes_Special[i]   = "PrivatePartyPrize_0" + (i + 1).ToString();
            }
            else if( i < tags_PresentPrizes_Special.Length )
            {
                // Covers i from 9 to 12 ("_10" to "_13"). These are the last entries Special
                // holds, because its length is 13.
                tags_PresentPrizes_Special[i]   = "PrivatePartyPrize_" + (i + 1).ToString();
                tags_PresentPrizes_BuzzKill[i]  = "BuzzKillPrize_" + (i + 1).ToString();
                tags_PresentPrizes_Pooper[i]    = "PooperPrize_" + (i + 1).ToString();
                tags_PresentPrizes_SuperPl[i]   = "SuperPlungerPrize_" + (i + 1).ToString();
            } else if( i < tags_PresentPrizes_SuperPl.Length )
            {
                // Covers i from 13 to 17 ("_14" to "_18"), which is the end of SuperPlunger's 18
                // entries.
                tags_PresentPrizes_BuzzKill[i]  = "BuzzKillPrize_" + (i + 1).ToString();
                tags_PresentPrizes_Pooper[i]    = "PooperPrize_" + (i + 1).ToString();
                tags_PresentPrizes_SuperPl[i]   = "SuperPlungerPrize_" + (i + 1).ToString();
            } else { 
                // Covers i from 18 to 22 ("_19" to "_23") and fills only BuzzKill and Pooper, the
                // two 23-entry arrays.
                tags_PresentPrizes_BuzzKill[i]  = "BuzzKillPrize_" + (i + 1).ToString();
                tags_PresentPrizes_Pooper[i]    = "PooperPrize_" + (i + 1).ToString();
            }
        }

        // Twenty tags, "PlungerLarge_01" to "PlungerLarge_20".
        for( i = 0; i < tags_PlungerItteration.Length; ++i ) {
            if( i < 9 ) {
                tags_PlungerItteration[i] = "PlungerLarge_0" + (i + 1).ToString();
            } else {
                tags_PlungerItteration[i] = "PlungerLarge_" + (i + 1).ToString();
            }
        }

        // Runs to 43, the SnobGirl length. For i below 9, all eight characters get "_01" to "_09",
        // which needs every array to hold at least 9 entries. After that, each character is
        // written only while i is below its own length. For example, at i = 25 Jester, Magician,
        // Boss, Alien and SnobGirl get "_26", while Orrin, capped at 24, is already full.
        for( i = 0; i < tags_SnobGirl.Length; ++i ) {
            if( i < 9 ) {
                tags_Alien[i]           = "CharacterAlien_0" + (i + 1).ToString();
                tags_OldLady[i]         = "CharacterOldLady_0" + (i + 1).ToString();
                tags_Boss[i]            = "CharacterBoss_0" + (i + 1).ToString();
                tags_Orrin[i]           = "CharacterOrrin_0" + (i + 1).ToString();
                tags_Magician[i]        = "CharacterMagician_0" + (i + 1).ToString();
                tags_Jester[i]          = "CharacterJester_0" + (i + 1).ToString();
                tags_SnobGirl[i]        = "CharacterSnobGirl_0" + (i + 1).ToString();
                tags_Bouncer[i]         = "CharacterBouncer_0" + (i + 1).ToString();
            } else {
                // OldLady and Bouncer share the bound 20, since both arrays are 20 long.
                if( i < 20 ) {
                    tags_OldLady[i]     = "CharacterOldLady_" + (i + 1).ToString();

                    tags_Bouncer[i]     = "CharacterBouncer_" + (i + 1).ToString();
                }

                if( i < 24 ) {
                    tags_Orrin[i]       = "CharacterOrrin_" + (i + 1).ToString();
                }

                if( i < 27 ) {
                    tags_Jester[i]      = "CharacterJester_" + (i + 1).ToString();
                }

                if( i < 32 ) {
                    tags_Magician[i]    = "CharacterMagician_" + (i + 1).ToString();
                }

                if( i < 33 ) {
                    tags_Boss[i]        = "CharacterBoss_" + (i + 1).ToString();
                }

                if( i < 37 ) {
                    tags_Alien[i]       = "CharacterAlien_" + (i + 1).ToString();
                }

                // i is always below 43 here because the loop ends at tags_SnobGirl.Length, so this
                // check always holds.
                if( i < 43 ) {
                    tags_SnobGirl[i]    = "CharacterSnobGirl_" + (i + 1).ToString();
                }
            }
        }

        //ALIEN HITS
        tags_BlueChar_Left[0]       = "CharacterAlien_23";
        // Hit sets reuse three frame names from each character's full sequence, and every chosen
        // number lies inside it; Alien uses 23, 35 and 36 out of 1 to 37. tags_BlueChar_Left is
        // the Alien hit set and becomes pTileMap_Characters_Hit[0][0].
        tags_BlueChar_Left[1]       = "CharacterAlien_35";
        tags_BlueChar_Left[2]       = "CharacterAlien_36";

        //OLD LADY
        tags_OldLady_Hit[0]         = "CharacterOldLady_12";
        tags_OldLady_Hit[1]         = "CharacterOldLady_18";
        tags_OldLady_Hit[2]         = "CharacterOldLady_19";

        //BOSS
        tags_Boss_Hit[0]            = "CharacterBoss_26";
        tags_Boss_Hit[1]            = "CharacterBoss_31";
        tags_Boss_Hit[2]            = "CharacterBoss_32";

        //ORRIN
        tags_Orrin_Hit[0]           = "CharacterOrrin_17";
        tags_Orrin_Hit[1]           = "CharacterOrrin_22";
        tags_Orrin_Hit[2]           = "CharacterOrrin_23";

        //MAGICIAN
        tags_Magician_Hit[0]        = "CharacterMagician_20";
        tags_Magician_Hit[1]        = "CharacterMagician_30";
        tags_Magician_Hit[2]        = "CharacterMagician_31";

        //JESTER
        tags_Jester_Hit[0]          = "CharacterJester_20";
        tags_Jester_Hit[1]          = "CharacterJester_25";
        tags_Jester_Hit[2]          = "CharacterJester_26";

        //SNOBGIRL
        tags_SnobGirl_Hit[0]        = "CharacterSnobGirl_35";
        tags_SnobGirl_Hit[1]        = "CharacterSnobGirl_41";
        tags_SnobGirl_Hit[2]        = "CharacterSnobGirl_42";

        //BOUNCER
        tags_Bouncer_Hit[0]         = "CharacterBouncer_11";
        // Bouncer uses 11, 18 and 19 out of 1 to 20. Every hit set has exactly three names to fill
        // its three-element array.
        tags_Bouncer_Hit[1]         = "CharacterBouncer_18";
        tags_Bouncer_Hit[2]         = "CharacterBouncer_19";

        // Each quad map has three tiles: the coloured quad at 0 and 1 and the grey version at 2,
        // so tile 2 is the grey look of that party background.
        tags_GreenQuad[0]           = "GreenQuad";
        tags_GreenQuad[1]           = "GreenQuad";
        tags_GreenQuad[2]           = "GreenQuadGrey";

        tags_PinkQuad[0]            = "PinkQuad";
        tags_PinkQuad[1]            = "PinkQuad";
        tags_PinkQuad[2]            = "PinkQuadGrey";

        tags_BlueQuad[0]            = "BlueQuad";
        tags_BlueQuad[1]            = "BlueQuad";
        tags_BlueQuad[2]            = "BlueQuadGrey";

        tags_YellowQuad[0]          = "YellowQuad";
        tags_YellowQuad[1]          = "YellowQuad";
        tags_YellowQuad[2]          = "YellowQuadGrey";


        // Party background order is 0 green, 1 blue, 2 pink, 3 yellow. The new array here replaces
        // the one made by the field initialiser.
        pTileMap_PartyBackgrounds    = new PhantomTileMap[4];
        pTileMap_PartyBackgrounds[0] = GetPhantomTileMap( tags_GreenQuad );
        pTileMap_PartyBackgrounds[1] = GetPhantomTileMap( tags_BlueQuad );
        pTileMap_PartyBackgrounds[2] = GetPhantomTileMap( tags_PinkQuad );
        pTileMap_PartyBackgrounds[3] = GetPhantomTileMap( tags_YellowQuad );

        // These two fields come from their own GetPhantomTileMap calls. The BlockPartyPrizes
        // animations later call GetPhantomTileMap again on the same tags.
        pTileMap_Pooper             = GetPhantomTileMap( tags_PresentPrizes_Pooper );
        pTileMap_BuzzKill           = GetPhantomTileMap( tags_PresentPrizes_BuzzKill );
        // Assigned in the order 0, 2, 3, 1. The resulting colour layout is 0 red, 1 yellow, 2
        // purple, 3 green, the same one the overlay animations use.
        pTileMap_PresentsOverlay    = new PhantomTileMap[4];
        pTileMap_PresentsOverlay[0] = GetPhantomTileMap( tags_PresentBoxes_Red );
        pTileMap_PresentsOverlay[2] = GetPhantomTileMap( tags_PresentBoxes_Purple );
        pTileMap_PresentsOverlay[3] = GetPhantomTileMap( tags_PresentBoxes_Green );
        pTileMap_PresentsOverlay[1] = GetPhantomTileMap( tags_PresentBoxes_Yellow );
        pTileMap_Plunger            = GetPhantomTileMap( tags_PlungerItteration );

        //TILE MAP HOOK UPS
        //BASE GAME
        pTileMap_MainStaticSymbols = GetPhantomTileMap( tags_BonusReelBoardLabels );

        // Base-game maps built from the tags generated above. pTileMap_MainStaticSymbols, assigned
        // just before, holds the twelve symbol labels, and every pAnimTilemap_Main entry is built
        // on it.
        pTileMap_WildAnim   = GetPhantomTileMap( tags_PresentArt );

        // Reel bonus maps: R1 and R3 have 17 frames each, and R5 has 20.
        pTileMap_BONUS_R1   = GetPhantomTileMap( tags_PresentArt_Red );
        pTileMap_BONUS_R3   = GetPhantomTileMap( tags_PresentArt_Purple );
        pTileMap_BONUS_R5   = GetPhantomTileMap( tags_PresentArt_Yellow );
        pTileMap_TransIn    = GetPhantomTileMap( tags_TransIn );
        pTileMap_PickAPresentAwards = GetPhantomTileMap( tags_PresentArt_Wild );

        // Each inner pair is created here, group by group, before its two slots are filled.
        // pAnimTileMap_Characters later reads these exact slots, so this block has to run first.
        pTileMap_Characters[0] = new PhantomTileMap[2];
        pTileMap_Characters[0][0] = GetPhantomTileMap( tags_Alien );
        pTileMap_Characters[0][1] = GetPhantomTileMap( tags_OldLady );

        // Hit pairs follow the same [group][slot] order as the full animations.
        pTileMap_Characters_Hit[0] = new PhantomTileMap[2];
        pTileMap_Characters_Hit[0][0] = GetPhantomTileMap( tags_BlueChar_Left );
        pTileMap_Characters_Hit[0][1] = GetPhantomTileMap( tags_OldLady_Hit );

        pTileMap_Characters[1] = new PhantomTileMap[2];
        pTileMap_Characters[1][0] = GetPhantomTileMap( tags_Boss );
        pTileMap_Characters[1][1] = GetPhantomTileMap( tags_Orrin );

        pTileMap_Characters_Hit[1] = new PhantomTileMap[2];
        pTileMap_Characters_Hit[1][0] = GetPhantomTileMap( tags_Boss_Hit );
        pTileMap_Characters_Hit[1][1] = GetPhantomTileMap( tags_Orrin_Hit );

        pTileMap_Characters[2] = new PhantomTileMap[2];
        pTileMap_Characters[2][0] = GetPhantomTileMap( tags_Magician );
        pTileMap_Characters[2][1] = GetPhantomTileMap( tags_Jester );

        pTileMap_Characters_Hit[2] = new PhantomTileMap[2];
        pTileMap_Characters_Hit[2][0] = GetPhantomTileMap( tags_Magician_Hit );
        pTileMap_Characters_Hit[2][1] = GetPhantomTileMap( tags_Jester_Hit );

        pTileMap_Characters[3] = new PhantomTileMap[2];
        pTileMap_Characters[3][0] = GetPhantomTileMap( tags_SnobGirl );
        pTileMap_Characters[3][1] = GetPhantomTileMap( tags_Bouncer );

        pTileMap_Characters_Hit[3] = new PhantomTileMap[2];
        pTileMap_Characters_Hit[3][0] = GetPhantomTileMap( tags_SnobGirl_Hit );
        pTileMap_Characters_Hit[3][1] = GetPhantomTileMap( tags_Bouncer_Hit );

        //PICK A PRESENT
        pTileMap_PAP_Chicks             = GetPhantomTileMap( tags_PickAPresentAwards );
        // Four award panels, one for each "PunchAward_" tag; no AnimatingTileMap is built on this
        // map.
        pTileMap_PAP_Prizes             = GetPhantomTileMap( tags_PAP_PunchAwardPanels );
        pTileMap_PAP_AwardAnim          = GetPhantomTileMap( tags_PAP_PunchAwardAnim);
        pTileMap_PAP_PunchGlove         = GetPhantomTileMap( tags_PAP_PunchGlove );

        //PRIVATE PARTY PRESENT ANIMS
        pTileMap_PVP_PresentAnims       = GetPhantomTileMap( tags_PresentBoxes );

        //PRIVATE PARTY TEXTS
        pTileMap_PVP_Texts              = GetPhantomTileMap( tags_PrivatePartyLabels );

        //BLOCK PARTY TEXTS
        pTileMap_BlockParty_Texts       = GetPhantomTileMap( tags_TallyLabels );

        // pTileMap_PickAPresent_Anim takes the 24 "PickAPresent_" tags.
        pTileMap_PartyUnlockExplosion   = GetPhantomTileMap( tags_PartyUnlockExplosion );
        pTileMap_PickAPresent_Anim      = GetPhantomTileMap( tags_PresentPrizes );

        //PHANTOM JSON IMAGES
        pTexture_PVP_Panel      = GetPhantomTextureFromJSON( "PrivatePartyPanel" );
        // From here on, textures are fetched by frame name through GetPhantomTextureFromJSON, and
        // several frame names feed more than one field.
        pTexture_PVP_Banner     = GetPhantomTextureFromJSON( "PrivatePartyTitle" );

        pTexture_PAP_PunchPanel = GetPhantomTextureFromJSON( "PunchPanel" );
        pTexture_PAP_PunchText  = GetPhantomTextureFromJSON( "PunchText" );  

        pTexture_ReelFrame      = GetPhantomTextureFromJSON( "Reelframe" );   
        pTexture_BaseDash       = GetPhantomTextureFromJSON( "BaseDash" );
        pTexture_BonusDash      = GetPhantomTextureFromJSON( "BonusDash" );
        pTexture_ShadowDash     = GetPhantomTextureFromJSON( "DashDimmer" );
        // "BonusBackground" is fetched here and again for pTexture_PickemBackground below.
        pTexture_BonusReelPlate = GetPhantomTextureFromJSON( "BonusBackground" );
        pTexture_Logo           = GetPhantomTextureFromJSON( "Logo" );

        pTexture_HelpButtons[0] = GetPhantomTextureFromJSON( "MenuButton_01" );
        pTexture_HelpButtons[1] = GetPhantomTextureFromJSON( "MenuButton_01" );
        pTexture_HelpButtons[2] = GetPhantomTextureFromJSON( "MenuButton_02" );
        pTexture_HelpButtons[3] = GetPhantomTextureFromJSON( "MenuButton_02" );

        pTexture_ReelPlateDrawable      = GetPhantomTextureFromJSON( "Reelplate" );
        pTexture_PickemBackground       = GetPhantomTextureFromJSON( "BonusBackground" );
        pTexture_TallyBackground        = GetPhantomTextureFromJSON( "TallyBackground" );

        pTexture_HelpScreen_01          = GetPhantomTextureFromJSON( "HelpScreen_01" );
        pTexture_HelpScreen_02          = GetPhantomTextureFromJSON( "HelpScreen_02" );
        pTexture_HelpScreen_03          = GetPhantomTextureFromJSON( "HelpScreen_03" );
        pTexture_HelpScreen_04          = GetPhantomTextureFromJSON( "HelpScreen_04" );
        pTexture_HelpScreen_05          = GetPhantomTextureFromJSON( "HelpScreen_05" );

        pTexture_PAP_PunchPanel         = GetPhantomTextureFromJSON( "PunchPanel" );
        pTexture_PAP_PunchText          = GetPhantomTextureFromJSON( "PunchText" );

        pTexture_BigWinMeter            = GetPhantomTextureFromJSON( "BigWinMeter" );
        pTexture_BigWinText             = GetPhantomTextureFromJSON( "BigWinText" );
        pTexture_SuperBigWinText        = GetPhantomTextureFromJSON( "SuperBigWinText" );

        pTexture_PickAPresentText       = GetPhantomTextureFromJSON( "PickAPresentText" );

        // Navigation buttons use the overload that also takes a width and height, passing the
        // locals 1280 and 720. Slot 2 of each set is the only one that uses a "_02" frame.
        pTexture_PaychartNavigationButtons_Previous[0]          = GetPhantomTextureFromJSON( "BackButton_01", textureWidth, textureHeight );
        pTexture_PaychartNavigationButtons_Previous[1]          = GetPhantomTextureFromJSON( "BackButton_01", textureWidth, textureHeight );
        pTexture_PaychartNavigationButtons_Previous[2]          = GetPhantomTextureFromJSON( "BackButton_02", textureWidth, textureHeight );
        pTexture_PaychartNavigationButtons_Previous[3]          = GetPhantomTextureFromJSON( "BackButton_01", textureWidth, textureHeight );

        pTexture_PaychartNavigationButtons_ReturnToGame[0]      = GetPhantomTextureFromJSON( "ReturnButton_01", textureWidth, textureHeight );
        pTexture_PaychartNavigationButtons_ReturnToGame[1]      = GetPhantomTextureFromJSON( "ReturnButton_01", textureWidth, textureHeight );
        pTexture_PaychartNavigationButtons_ReturnToGame[2]      = GetPhantomTextureFromJSON( "ReturnButton_02", textureWidth, textureHeight );
        pTexture_PaychartNavigationButtons_ReturnToGame[3]      = GetPhantomTextureFromJSON( "ReturnButton_01", textureWidth, textureHeight );

        pTexture_PaychartNavigationButtons_Next[0]              = GetPhantomTextureFromJSON( "NextButton_01", textureWidth, textureHeight );
        pTexture_PaychartNavigationButtons_Next[1]              = GetPhantomTextureFromJSON( "NextButton_01", textureWidth, textureHeight );
        pTexture_PaychartNavigationButtons_Next[2]              = GetPhantomTextureFromJSON( "NextButton_02", textureWidth, textureHeight );
        pTexture_PaychartNavigationButtons_Next[3]              = GetPhantomTextureFromJSON( "NextButton_01", textureWidth, textureHeight );

        pTexture_TallyGfx[0] = GetPhantomTextureFromJSON( "TallyCongratulations" );
        pTexture_TallyGfx[1] = GetPhantomTextureFromJSON( "TallyCredits" );
        pTexture_TallyGfx[2] = GetPhantomTextureFromJSON( "TallyInPicks" );
        pTexture_TallyGfx[3] = GetPhantomTextureFromJSON( "TallySparkle" );
        pTexture_TallyGfx[4] = GetPhantomTextureFromJSON( "TallyYouveWon" );

        pTexture_Anticipation[0] = GetPhantomTextureFromJSON( "Anticipation_01" );
        pTexture_Anticipation[1] = GetPhantomTextureFromJSON( "Anticipation_02" );

        pTexture_PartyLocks[0] = GetPhantomTextureFromJSON( "BlueLock" );
        pTexture_PartyLocks[1] = GetPhantomTextureFromJSON( "BlueLock" );
        pTexture_PartyLocks[2] = GetPhantomTextureFromJSON( "PinkLock" );
        pTexture_PartyLocks[3] = GetPhantomTextureFromJSON( "YellowLock" );

        pTexture_PartyLockedText[0] = GetPhantomTextureFromJSON( "BlueLockedText" );
        pTexture_PartyLockedText[1] = GetPhantomTextureFromJSON( "BlueLockedText" );
        pTexture_PartyLockedText[2] = GetPhantomTextureFromJSON( "PinkLockedText" );
        pTexture_PartyLockedText[3] = GetPhantomTextureFromJSON( "YellowLockedText" );

        pTexture_PartyDimmer = GetPhantomTextureFromJSON( "PartyDarken" );

        //ANIMATING TILE MAPS
        //BASE GAME
        pAnimTilemap_Main = new AnimatingTileMap[12];

        //KEEP FOR BASE GAME ANIMATION SETUP
        pAnimTilemap_Main[0]    = new AnimatingTileMap(	pTileMap_MainStaticSymbols,
															pTileMap_WildAnim,
															0,
															0,
															22,
															16.0f, 
															false,
                                                            0,
                                                            22,
                                                            0
														  );
        // pAnimTilemap_Main has twelve entries, and entry k passes k as its third argument, which
        // lines up with tags_BonusReelBoardLabels[k]. Entry 0 (WildSymbol) is the only one given a
        // second map, pTileMap_WildAnim, and its 22 is the highest index of the 23 wild frames.
        // Entries 1 to 8 use the short overload, with null and zeros.
        pAnimTilemap_Main[1]    = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															1, 0, 0, 16.0f
                                                          );

        pAnimTilemap_Main[2]    = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															2, 0, 0, 16.0f
                                                          );

        pAnimTilemap_Main[3]    = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															3, 0, 0, 16.0f
                                                          );

        pAnimTilemap_Main[4]    = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															4, 0, 0, 16.0f
                                                          );

        pAnimTilemap_Main[5]    = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															5, 0, 0, 16.0f
                                                          );

        pAnimTilemap_Main[6]    = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															6, 0, 0, 16.0f
                                                          );

        pAnimTilemap_Main[7]    = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															7, 0, 0, 16.0f
                                                          );

        pAnimTilemap_Main[8]    = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															8, 0, 0, 16.0f
                                                          );

        // Entries 9 and 10 use the long overload with null as the second map. The 16 they pass is
        // the highest index of the 17-frame red and purple bonus tag lists.
        pAnimTilemap_Main[9]   = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															9,
															0, 16, 16.0f,
															false,
                                                            0,
                                                            16,
                                                            0
														  );

        pAnimTilemap_Main[10]   = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															10,
															0, 16, 16.0f,
															false,
                                                            0,
                                                            16,
                                                            0
														   );

        // Entry 11 (Reel5BonusSymbol) passes 19, the highest index of the 20 yellow bonus frames.
        // In the later slot, where entries 9 and 10 repeat 16, it passes 15.
        pAnimTilemap_Main[11]   = new AnimatingTileMap(	pTileMap_MainStaticSymbols, null,
															11,
															0, 19, 16.0f,
															false,
                                                            0,
                                                            15,
                                                            0
														  );

        // Uses the overload without a second map. 13 is the highest index of the 14 TransIn frames
        // and appears twice, followed by 11.
        pAnimTileMap_TransIn    = new AnimatingTileMap(	pTileMap_TransIn,
															0,
															13,
															16.0f,
															true,
                                                            0,
                                                            13,
                                                            11
														  );

        // 15 is the highest index of the 16 explosion frames, and the trailing three settings are
        // all 0.
        pAnimTileMap_PartyUnlockExplosion = new AnimatingTileMap(	pTileMap_PartyUnlockExplosion,
                                                                    0,
                                                                    15,
                                                                    16.0f,
                                                                    false,
                                                                    0,
                                                                    0,
                                                                    0
                                                                  );

        // Built on the 26-frame private party present map with the values 13, true, 0, 13 and 4.
        pAnimTileMap_PVP_PresentAnims     = new AnimatingTileMap( pTileMap_PVP_PresentAnims,
                                                                    0,
                                                                    13,
                                                                    16.0f,
                                                                    true,
                                                                    0,
                                                                    13,
                                                                    4
                                                                  );

        // Every character uses the five-argument overload with 0, 16.0f and false. Only the second
        // number varies: Alien 19, OldLady 11, Boss 25, Orrin 16, Magician 19, Jester 19, SnobGirl
        // 34, Bouncer 10, each below that character's frame count. These constructors read
        // pTileMap_Characters slots, which must already be assigned.
        pAnimTileMap_Characters[0] = new AnimatingTileMap[2];
        pAnimTileMap_Characters[0][0]   = new AnimatingTileMap(	pTileMap_Characters[0][0],
                                                                0,
                                                                19,
                                                                16.0f,
                                                                false
															   );
        pAnimTileMap_Characters[0][1]   = new AnimatingTileMap(	pTileMap_Characters[0][1],
                                                                0,
                                                                11,
                                                                16.0f,
                                                                false
															    );

        pAnimTileMap_Characters[1] = new AnimatingTileMap[2];
        pAnimTileMap_Characters[1][0]   = new AnimatingTileMap(	pTileMap_Characters[1][0],
                                                                0,
                                                                25,
                                                                16.0f,
                                                                false
															   );
        pAnimTileMap_Characters[1][1]   = new AnimatingTileMap(	pTileMap_Characters[1][1],
                                                                0,
                                                                16,
                                                                16.0f,
                                                                false
															   );


        pAnimTileMap_Characters[2] = new AnimatingTileMap[2];
        pAnimTileMap_Characters[2][0]   = new AnimatingTileMap(	pTileMap_Characters[2][0],
                                                                0,
                                                                19,
                                                                16.0f,
                                                                false
															   );
        pAnimTileMap_Characters[2][1]   = new AnimatingTileMap(	pTileMap_Characters[2][1],
                                                                0,
                                                                19,
                                                                16.0f,
                                                                false
															    );

        pAnimTileMap_Characters[3] = new AnimatingTileMap[2];
        pAnimTileMap_Characters[3][0]   = new AnimatingTileMap(	pTileMap_Characters[3][0],
                                                                0,
                                                                34,
                                                                16.0f,
                                                                false
															   );
        pAnimTileMap_Characters[3][1]   = new AnimatingTileMap(	pTileMap_Characters[3][1],
                                                                0,
                                                                10,
                                                                16.0f,
                                                                false
															   );

        // Punch glove: 16 is the highest index of its 17 frames.
        pAnimTileMap_PAP_PunchGlove  = new AnimatingTileMap(	pTileMap_PAP_PunchGlove,
                                                                    0,
                                                                    16,
                                                                    16.0f,
                                                                    false
														         );

        // Chicks: passes true, unlike the glove, and 14, the highest index of its 15 frames.
        pAnimTileMap_PAP_Chicks  = new AnimatingTileMap(	pTileMap_PAP_Chicks,
                                                                    0,
                                                                    14,
                                                                    16.0f,
                                                                    true
														         );

        // Created with length 4 and filled in the order 0, 2, 3, 1, like the tile maps. Each entry
        // passes its overlay map as both the first and the second map.
        pAnimTileMap_PresentsOverlay    = new AnimatingTileMap[4];

        pAnimTileMap_PresentsOverlay[0] = new AnimatingTileMap(	pTileMap_PresentsOverlay[0],
                                                                pTileMap_PresentsOverlay[0],
                                                                3,
                                                                3,
                                                                15,
                                                                16.0f,
                                                                true,
                                                                0,
                                                                15,
                                                                4
														         );

        pAnimTileMap_PresentsOverlay[2] = new AnimatingTileMap(	pTileMap_PresentsOverlay[2],
                                                                pTileMap_PresentsOverlay[2],
                                                                3,
                                                                3,
                                                                15,
                                                                16.0f,
                                                                true,
                                                                0,
                                                                15,
                                                                4
														        );

        pAnimTileMap_PresentsOverlay[3] = new AnimatingTileMap(	pTileMap_PresentsOverlay[3],
                                                                pTileMap_PresentsOverlay[3],
                                                                3,
                                                                3,
                                                                15,
                                                                16.0f,
                                                                true,
                                                                0,
                                                                15,
                                                                4
														        );

        pAnimTileMap_PresentsOverlay[1] = new AnimatingTileMap(	pTileMap_PresentsOverlay[1],
                                                                pTileMap_PresentsOverlay[1],
                                                                3,
                                                                3,
                                                                15,
                                                                16.0f,
                                                                true,
                                                                0,
                                                                15,
                                                                4
														        );

        // 15 is the highest index of the 16 award animation frames.
        pAnimTileMap_PAP_AwardAnim = new AnimatingTileMap(	pTileMap_PAP_AwardAnim,
                                                                0,
                                                                15,
                                                                16.0f,
                                                                false
														   );

        // Seven entries in the prize order named on the field. Each entry passes two separate
        // GetPhantomTileMap results for the same tags rather than the stored tile map fields.
        pAnimTileMap_BlockPartyPrizes    = new AnimatingTileMap[7];

        // Filled out of order, with 1 before 0; only the index written decides where each prize
        // sits.
        pAnimTileMap_BlockPartyPrizes[1] = new AnimatingTileMap(GetPhantomTileMap( tags_PresentPrizes_BuzzKill ),
                                                                GetPhantomTileMap( tags_PresentPrizes_BuzzKill ),
                                                                0,
                                                                0,
                                                                6,
                                                                16.0f,
                                                                false,
                                                                0,
                                                                0,
                                                                0
															   );

        pAnimTileMap_BlockPartyPrizes[0] = new AnimatingTileMap(GetPhantomTileMap( tags_PresentPrizes_Pooper ),
                                                                GetPhantomTileMap( tags_PresentPrizes_Pooper ),
                                                                0,
                                                                0,
                                                                6,
                                                                16.0f,
                                                                false,
                                                                0,
                                                                0,
                                                                0
															   );

        pAnimTileMap_BlockPartyPrizes[2] = new AnimatingTileMap(GetPhantomTileMap( tags_PresentPrizes_Plunger ),
                                                                GetPhantomTileMap( tags_PresentPrizes_Plunger ),
                                                                0, 
                                                                0,
                                                                6,
                                                                16.0f,
                                                                false,
                                                                0,
                                                                0,
                                                                0
															   );

        // SuperPlunger passes 17, the highest index of its 18 frames. The other prizes pass 6, or
        // 11 for the 13-frame special prize.
        pAnimTileMap_BlockPartyPrizes[3] = new AnimatingTileMap(GetPhantomTileMap( tags_PresentPrizes_SuperPl ),
                                                                GetPhantomTileMap( tags_PresentPrizes_SuperPl ),
                                                                0, 
                                                                0,
                                                                17,
                                                                16.0f,
                                                                false,
                                                                0,
                                                                0,
                                                                0
															   );

        pAnimTileMap_BlockPartyPrizes[4] = new AnimatingTileMap(GetPhantomTileMap( tags_PresentPrizes_Punch ),
                                                                GetPhantomTileMap( tags_PresentPrizes_Punch ),
                                                                0, 
                                                                0,
                                                                6,
                                                                16.0f,
                                                                false,
                                                                0,
                                                                0,
                                                                0
															   );

        pAnimTileMap_BlockPartyPrizes[5] = new AnimatingTileMap(GetPhantomTileMap( tags_PresentPrizes_Special ),
                                                                GetPhantomTileMap( tags_PresentPrizes_Special ),
                                                                0, 
                                                                0,
                                                                11,
                                                                16.0f,
                                                                false,
                                                                0,
                                                                0,
                                                                0
															   );

        pAnimTileMap_BlockPartyPrizes[6] = new AnimatingTileMap(GetPhantomTileMap( tags_PresentPrizes_Saver ),
                                                                GetPhantomTileMap( tags_PresentPrizes_Saver ),
                                                                0, 
                                                                0,
                                                                6,
                                                                16.0f,
                                                                false,
                                                                0,
                                                                0,
                                                                0
															   );
        
        //PARTICLE SYSTEMS 
        pParticle_Coins       = GetParticleSystem( "Coins" );
        pParticle_Diamonds    = GetParticleSystem( "Diamonds" );

        //FONTS
        pFont_BigWinFont        = GetPhantomFont( "Fonts", "BigWinFont_" );
        // Each prefix selects one font inside "Fonts". Each prefix is its field name without
        // "pFont_" and with a trailing underscore.
        pFont_BonusMeterFont    = GetPhantomFont( "Fonts", "BonusMeterFont_" );
        pFont_BonusWinFont      = GetPhantomFont( "Fonts", "BonusWinFont_" );
        pFont_CreditsBetFont    = GetPhantomFont( "Fonts", "CreditsBetFont_" );
        pFont_FeatureFontColor  = GetPhantomFont( "Fonts", "FeatureFontColor_" );
        pFont_FeatureFontGrey   = GetPhantomFont( "Fonts", "FeatureFontGrey_" );
        pFont_GoldFont          = GetPhantomFont( "Fonts", "GoldFont_" );
        pFont_MessageFont       = GetPhantomFont( "Fonts", "MessageFont_" );
        pFont_PresentFontWhite  = GetPhantomFont( "Fonts", "PresentFontWhite_" );
        pFont_PresentFontGrey   = GetPhantomFont( "Fonts", "PresentFontGrey_" );
        pFont_ReelFont          = GetPhantomFont( "Fonts", "ReelFont_" );
        pFont_TallyFont         = GetPhantomFont( "Fonts", "TallyFont_" );
        pFont_WinMeterFont      = GetPhantomFont( "Fonts", "WinMeterFont_" );

        // Sound
        pSample_AlienDisappear = GetPhantomSample("AlienDisappear");
        pSample_AlienGunSpin = GetPhantomSample("AlienGunSpin");
        pSample_BACH_PIANO = GetPhantomSample("BACH_PIANO");
        pSample_BIRD_CHIRPS = GetPhantomSample("BIRD_CHIRPS");
        pSample_BOING = GetPhantomSample("BOING"); 
        pSample_BONUS_BANGUP = GetPhantomSample("BONUS_BANGUP");
        pSample_BOUNCE1 = GetPhantomSample("BOUNCE1");
        pSample_BOUNCE2 = GetPhantomSample("BOUNCE2");
        pSample_BOUNCE3 = GetPhantomSample("BOUNCE3");
        pSample_BOUNCE4 = GetPhantomSample("BOUNCE4");
        pSample_BOXING_BELL = GetPhantomSample("BOXING_BELL");
        pSample_CASHREG = GetPhantomSample("CASHREG");
        pSample_CREDIT_TOTAL = GetPhantomSample("CREDIT_TOTAL");
        pSample_CROWD_ARENA = GetPhantomSample("CROWD_ARENA");
        pSample_CROWD_CHEER = GetPhantomSample("CROWD_CHEER");
        pSample_CYMBAL_ROLL = GetPhantomSample("CYMBAL_ROLL");
        pSample_DETONATOR = GetPhantomSample("DETONATOR");
        pSample_DINNER_BELL = GetPhantomSample("DINNER_BELL");
        pSample_DiscoLoop = GetPhantomSample("DiscoLoop");
        pSample_HARP_REVEAL = GetPhantomSample("HARP_REVEAL");
        pSample_JesterBell = GetPhantomSample("JesterBell");
        pSample_Magician_ArmRaise = GetPhantomSample("Magician_ArmRaise");
        pSample_Magician_HatRaise = GetPhantomSample("Magician_HatRaise");
        // Both the fetch and the registration use "NEWBonusMusic", so a rename has to change both
        // strings.
        pSample_NewBonusMusic = GetPhantomSample("NEWBonusMusic");
        pSample_OrrinArmSwish = GetPhantomSample("OrrinArmSwish");
        pSample_OrrinToothBling = GetPhantomSample("OrrinToothBling");
        pSample_PARTY_HORN1 = GetPhantomSample("PARTY_HORN1");
        pSample_PARTY_HORN2 = GetPhantomSample("PARTY_HORN2");
        pSample_PARTY_HORN3 = GetPhantomSample("PARTY_HORN3");
        pSample_PARTYHORN2 = GetPhantomSample("PARTYHORN2");
        pSample_PICK_SFX = GetPhantomSample("PICK_SFX");
        pSample_POOPER_BREAKDOWN = GetPhantomSample("POOPER_BREAKDOWN");
        pSample_POP_ANIMATE = GetPhantomSample("POP_ANIMATE");
        pSample_POPPER = GetPhantomSample("POPPER");
        pSample_PRESENT_CREDITS = GetPhantomSample("PRESENT_CREDITS");
        pSample_PRESENTPICK_MUSIC = GetPhantomSample("PRESENTPICK_MUSIC");
        pSample_PRESENTS_APPEAR = GetPhantomSample("PRESENTS_APPEAR");
        pSample_PRIVATE_AMBIENCE = GetPhantomSample("PRIVATE_AMBIENCE");
        pSample_PRIZESPIN = GetPhantomSample("PRIZESPIN");
        pSample_PUNCH_SFX = GetPhantomSample("PUNCH_SFX");
        pSample_SCRATCH = GetPhantomSample("SCRATCH");
        pSample_SIREN = GetPhantomSample("SIREN"); 
        pSample_SURPRISE_EXPLOSION = GetPhantomSample("SURPRISE_EXPLOSION");
        pSample_WINDCHIME = GetPhantomSample("WINDCHIME");

        pSample_AWW = GetPhantomSample("AWW");
        pSample_BLOCKPARTY_SHOUT = GetPhantomSample("BLOCKPARTY_SHOUT");
        pSample_BRIGHT_CROWD = GetPhantomSample("BRIGHT_CROWD");
        pSample_CROWD_TALLY = GetPhantomSample("CROWD_TALLY");
        pSample_CROWD1 = GetPhantomSample("CROWD1");
        pSample_CROWD2 = GetPhantomSample("CROWD2");
        pSample_JACKPOT = GetPhantomSample("JACKPOT");
        pSample_OH = GetPhantomSample("OH");
        pSample_OOH = GetPhantomSample("OOH");
        pSample_PARTY_SAVER = GetPhantomSample("PARTY_SAVER");
        pSample_SURPRISE = GetPhantomSample("SURPRISE");
        pSample_SURPRISESHOUT = GetPhantomSample("SURPRISESHOUT");
        pSample_SURPRISESHOUT_FULL = GetPhantomSample("SURPRISESHOUT_FULL");
        pSample_WOW = GetPhantomSample("WOW");

        pSample_en_US_DJ_BLOCKPARTY = GetPhantomSample("en_US_DJ_BLOCKPARTY");
        pSample_en_US_DJ_BLOCKPARTYDELAY = GetPhantomSample("en_US_DJ_BLOCKPARTYDELAY");
        pSample_en_US_DJ_FIVEOFAKIND_01 = GetPhantomSample("en_US_DJ_FIVEOFAKIND_01");
        pSample_en_US_DJ_FIVEOFAKIND_02 = GetPhantomSample("en_US_DJ_FIVEOFAKIND_02");
        pSample_en_US_DJ_FIVEOFAKIND_03 = GetPhantomSample("en_US_DJ_FIVEOFAKIND_03");
        pSample_en_US_DJ_FIVEOFAKIND_04 = GetPhantomSample("en_US_DJ_FIVEOFAKIND_04");

        pSample_en_US_DJ_OPENPARTY_02a = GetPhantomSample("en_US_DJ_OPENPARTY_02a");
        pSample_en_US_DJ_OPENPARTY_02b = GetPhantomSample("en_US_DJ_OPENPARTY_02b");
        pSample_en_US_DJ_OPENPARTY_02c = GetPhantomSample("en_US_DJ_OPENPARTY_02c");
        pSample_en_US_DJ_OPENPARTY_02d = GetPhantomSample("en_US_DJ_OPENPARTY_02d");
        pSample_en_US_DJ_OPENPARTY_02e = GetPhantomSample("en_US_DJ_OPENPARTY_02e");
        pSample_en_US_DJ_OPENPARTY_02f = GetPhantomSample("en_US_DJ_OPENPARTY_02f");
        // The array is built after its six clips are fetched, so each element takes the clip just
        // loaded. Length 6 matches the six assignments.
        pSample_DJ_OpenParty_2   = new PhantomSample[ 6 ];
        pSample_DJ_OpenParty_2[0] = pSample_en_US_DJ_OPENPARTY_02a;
        pSample_DJ_OpenParty_2[1] = pSample_en_US_DJ_OPENPARTY_02b;
        pSample_DJ_OpenParty_2[2] = pSample_en_US_DJ_OPENPARTY_02c;
        pSample_DJ_OpenParty_2[3] = pSample_en_US_DJ_OPENPARTY_02d;
        pSample_DJ_OpenParty_2[4] = pSample_en_US_DJ_OPENPARTY_02e;

        pSample_DJ_OpenParty_2[5] = pSample_en_US_DJ_OPENPARTY_02f;

        pSample_en_US_DJ_OPENPARTY_03a = GetPhantomSample("en_US_DJ_OPENPARTY_03a");
        pSample_en_US_DJ_OPENPARTY_03b = GetPhantomSample("en_US_DJ_OPENPARTY_03b");
        pSample_en_US_DJ_OPENPARTY_03c = GetPhantomSample("en_US_DJ_OPENPARTY_03c");
        pSample_en_US_DJ_OPENPARTY_03d = GetPhantomSample("en_US_DJ_OPENPARTY_03d");
        pSample_DJ_OpenParty_3 = new PhantomSample[4];
        pSample_DJ_OpenParty_3[0] = pSample_en_US_DJ_OPENPARTY_03a;
        pSample_DJ_OpenParty_3[1] = pSample_en_US_DJ_OPENPARTY_03b;
        pSample_DJ_OpenParty_3[2] = pSample_en_US_DJ_OPENPARTY_03c;
        pSample_DJ_OpenParty_3[3] = pSample_en_US_DJ_OPENPARTY_03d;

        pSample_en_US_DJ_OPENPARTY_04a = GetPhantomSample("en_US_DJ_OPENPARTY_04a");
        pSample_en_US_DJ_OPENPARTY_04b = GetPhantomSample("en_US_DJ_OPENPARTY_04b");
        pSample_en_US_DJ_OPENPARTY_04c = GetPhantomSample("en_US_DJ_OPENPARTY_04c");
        pSample_en_US_DJ_OPENPARTY_04d = GetPhantomSample("en_US_DJ_OPENPARTY_04d");
        pSample_en_US_DJ_OPENPARTY_04e = GetPhantomSample("en_US_DJ_OPENPARTY_04e");
        pSample_en_US_DJ_OPENPARTY_04f = GetPhantomSample("en_US_DJ_OPENPARTY_04f");
        pSample_DJ_OpenParty_4 = new PhantomSample[6];
        pSample_DJ_OpenParty_4[0] = pSample_en_US_DJ_OPENPARTY_04a;
        pSample_DJ_OpenParty_4[1] = pSample_en_US_DJ_OPENPARTY_04b;
        pSample_DJ_OpenParty_4[2] = pSample_en_US_DJ_OPENPARTY_04c;
        pSample_DJ_OpenParty_4[3] = pSample_en_US_DJ_OPENPARTY_04d;
        pSample_DJ_OpenParty_4[4] = pSample_en_US_DJ_OPENPARTY_04e;
        pSample_DJ_OpenParty_4[5] = pSample_en_US_DJ_OPENPARTY_04f;

        // Slots 0 and 1 get the same array reference, so the opening lines for the first two party
        // slots are identical.
        pSample_PartyOpenSounds = new PhantomSample[4][];
        pSample_PartyOpenSounds[0] = pSample_DJ_OpenParty_2;
        pSample_PartyOpenSounds[1] = pSample_DJ_OpenParty_2;
        pSample_PartyOpenSounds[2] = pSample_DJ_OpenParty_3;
        pSample_PartyOpenSounds[3] = pSample_DJ_OpenParty_4;

        pSample_en_US_DJ_PPLUNGER_01 = GetPhantomSample("en_US_DJ_PPLUNGER_01");
        pSample_en_US_DJ_PPLUNGER_02 = GetPhantomSample("en_US_DJ_PPLUNGER_02");
        pSample_en_US_DJ_PPLUNGER_03 = GetPhantomSample("en_US_DJ_PPLUNGER_03");
        pSample_DJ_Plungers = new PhantomSample[3];
        pSample_DJ_Plungers[0] = pSample_en_US_DJ_PPLUNGER_01;
        pSample_DJ_Plungers[1] = pSample_en_US_DJ_PPLUNGER_02;
        pSample_DJ_Plungers[2] = pSample_en_US_DJ_PPLUNGER_03;

        pSample_en_US_DJ_PRESENTPICK_01 = GetPhantomSample("en_US_DJ_PRESENTPICK_01");
        pSample_en_US_DJ_PRESENTPICK_02 = GetPhantomSample("en_US_DJ_PRESENTPICK_02");
        pSample_DJ_PresentPick = new PhantomSample[2];
        pSample_DJ_PresentPick[0] = pSample_en_US_DJ_PRESENTPICK_01;
        pSample_DJ_PresentPick[1] = pSample_en_US_DJ_PRESENTPICK_02;

        pSample_en_US_DJ_PSAVER_01 = GetPhantomSample("en_US_DJ_PSAVER_01");
        pSample_en_US_DJ_PSAVER_02 = GetPhantomSample("en_US_DJ_PSAVER_02");
        pSample_en_US_DJ_PSAVER_03 = GetPhantomSample("en_US_DJ_PSAVER_03");
        pSample_DJ_PartySaver = new PhantomSample[3];
        pSample_DJ_PartySaver[0] = pSample_en_US_DJ_PSAVER_01;
        pSample_DJ_PartySaver[1] = pSample_en_US_DJ_PSAVER_02;
        pSample_DJ_PartySaver[2] = pSample_en_US_DJ_PSAVER_03;

        pSample_en_US_DJ_SPOPEN_01 = GetPhantomSample("en_US_DJ_SPOPEN_01");
        pSample_en_US_DJ_SPOPEN_02 = GetPhantomSample("en_US_DJ_SPOPEN_02");
        pSample_en_US_DJ_SPOPEN_03 = GetPhantomSample("en_US_DJ_SPOPEN_03");
        pSample_DJ_SuperPlungerOpen = new PhantomSample[3];
        pSample_DJ_SuperPlungerOpen[0] = pSample_en_US_DJ_SPOPEN_01;
        pSample_DJ_SuperPlungerOpen[1] = pSample_en_US_DJ_SPOPEN_02;
        pSample_DJ_SuperPlungerOpen[2] = pSample_en_US_DJ_SPOPEN_03;

        pSample_en_US_DJ_SUPER1 = GetPhantomSample("en_US_DJ_SUPER1");
        pSample_en_US_DJ_SUPER2 = GetPhantomSample("en_US_DJ_SUPER2");
        pSample_DJ_SuperPlungerReveal = new PhantomSample[2];
        pSample_DJ_SuperPlungerReveal[0] = pSample_en_US_DJ_SUPER1;
        pSample_DJ_SuperPlungerReveal[1] = pSample_en_US_DJ_SUPER2;

        pSample_en_US_DJBIGWIN_01 = GetPhantomSample("en_US_DJBIGWIN_01");
        pSample_en_US_DJBIGWIN_02 = GetPhantomSample("en_US_DJBIGWIN_02");
        pSample_en_US_DJBIGWIN_03 = GetPhantomSample("en_US_DJBIGWIN_03");
        pSample_en_US_DJBIGWIN_04 = GetPhantomSample("en_US_DJBIGWIN_04");

        pSample_en_US_DJBONUS_INSTRUCT_01 = GetPhantomSample("en_US_DJBONUS_INSTRUCT_01");
        pSample_en_US_DJBONUS_INSTRUCT_02 = GetPhantomSample("en_US_DJBONUS_INSTRUCT_02");
        pSample_DJ_BonusInstructionIntro = new PhantomSample[2];
        pSample_DJ_BonusInstructionIntro[0] = pSample_en_US_DJBONUS_INSTRUCT_01;
        pSample_DJ_BonusInstructionIntro[1] = pSample_en_US_DJBONUS_INSTRUCT_02;

        pSample_en_US_DJCREDITS_01 = GetPhantomSample("en_US_DJCREDITS_01");
        pSample_en_US_DJCREDITS_02 = GetPhantomSample("en_US_DJCREDITS_02");
        pSample_en_US_DJCREDITS_03 = GetPhantomSample("en_US_DJCREDITS_03");
        pSample_en_US_DJCREDITS_04 = GetPhantomSample("en_US_DJCREDITS_04");
        pSample_en_US_DJCREDITS_05 = GetPhantomSample("en_US_DJCREDITS_05");

        pSample_en_US_DJIDLE_01 = GetPhantomSample("en_US_DJIDLE_01");
        pSample_en_US_DJIDLE_02 = GetPhantomSample("en_US_DJIDLE_02");
        pSample_en_US_DJIDLE_03 = GetPhantomSample("en_US_DJIDLE_03");
        pSample_DJ_Idle = new PhantomSample[3];
        pSample_DJ_Idle[0] = pSample_en_US_DJIDLE_01;
        pSample_DJ_Idle[1] = pSample_en_US_DJIDLE_02;
        pSample_DJ_Idle[2] = pSample_en_US_DJIDLE_03;

        pSample_en_US_DJTALLY_GENERIC1 = GetPhantomSample("en_US_DJTALLY_GENERIC1");
        pSample_en_US_DJTALLY_GENERIC2 = GetPhantomSample("en_US_DJTALLY_GENERIC2");
        pSample_en_US_DJTALLY_GENERIC3 = GetPhantomSample("en_US_DJTALLY_GENERIC3");
        pSample_DJ_Tally_Generic = new PhantomSample[3];
        pSample_DJ_Tally_Generic[0] = pSample_en_US_DJTALLY_GENERIC1;
        pSample_DJ_Tally_Generic[1] = pSample_en_US_DJTALLY_GENERIC2;
        pSample_DJ_Tally_Generic[2] = pSample_en_US_DJTALLY_GENERIC3;

        pSample_en_US_DJTALLY_HIGH1 = GetPhantomSample("en_US_DJTALLY_HIGH1");
        pSample_en_US_DJTALLY_HIGH2 = GetPhantomSample("en_US_DJTALLY_HIGH2");
        pSample_en_US_DJTALLY_HIGH3 = GetPhantomSample("en_US_DJTALLY_HIGH3");
        pSample_en_US_DJTALLY_HIGH4 = GetPhantomSample("en_US_DJTALLY_HIGH4");

        pSample_en_US_DJTALLY1 = GetPhantomSample("en_US_DJTALLY1");
        pSample_en_US_DJTALLY2 = GetPhantomSample("en_US_DJTALLY2");
        pSample_DJ_TallyIntro = new PhantomSample[2];
        pSample_DJ_TallyIntro[0] = pSample_en_US_DJTALLY1;
        pSample_DJ_TallyIntro[1] = pSample_en_US_DJTALLY2;

        pSample_en_US_HOST_01 = GetPhantomSample("en_US_HOST_01");
        pSample_en_US_HOST_02 = GetPhantomSample("en_US_HOST_02");
        pSample_en_US_HOST_03 = GetPhantomSample("en_US_HOST_03");
        pSample_PrivateParty_HostIntro = new PhantomSample[3];
        pSample_PrivateParty_HostIntro[0] = pSample_en_US_HOST_01;
        pSample_PrivateParty_HostIntro[1] = pSample_en_US_HOST_02;
        pSample_PrivateParty_HostIntro[2] = pSample_en_US_HOST_03;

        pSample_en_US_HOSTREVEAL_01 = GetPhantomSample("en_US_HOSTREVEAL_01");
        pSample_en_US_HOSTREVEAL_02 = GetPhantomSample("en_US_HOSTREVEAL_02");
        pSample_en_US_HOSTREVEAL_03 = GetPhantomSample("en_US_HOSTREVEAL_03");
        pSample_en_US_HOSTREVEAL_04 = GetPhantomSample("en_US_HOSTREVEAL_04");
        pSample_PrivateParty_HostPrizeReveal = new PhantomSample[4];
        pSample_PrivateParty_HostPrizeReveal[0] = pSample_en_US_HOSTREVEAL_01;
        pSample_PrivateParty_HostPrizeReveal[1] = pSample_en_US_HOSTREVEAL_02;
        pSample_PrivateParty_HostPrizeReveal[2] = pSample_en_US_HOSTREVEAL_03;
        pSample_PrivateParty_HostPrizeReveal[3] = pSample_en_US_HOSTREVEAL_04;

        pSample_en_US_REF_01 = GetPhantomSample("en_US_REF_01");
        pSample_en_US_REF_02 = GetPhantomSample("en_US_REF_02");
        pSample_en_US_REF_03 = GetPhantomSample("en_US_REF_03");
        pSample_PunchAPooper_RefIntro = new PhantomSample[3];
        pSample_PunchAPooper_RefIntro[0] = pSample_en_US_REF_01;
        pSample_PunchAPooper_RefIntro[1] = pSample_en_US_REF_02;
        pSample_PunchAPooper_RefIntro[2] = pSample_en_US_REF_03;

        pSample_en_US_REFCOMMENT_01 = GetPhantomSample("en_US_REFCOMMENT_01");
        pSample_en_US_REFCOMMENT_02 = GetPhantomSample("en_US_REFCOMMENT_02");
        pSample_en_US_REFCOMMENT_03 = GetPhantomSample("en_US_REFCOMMENT_03");
        pSample_en_US_REFCOMMENT_04 = GetPhantomSample("en_US_REFCOMMENT_04");
        pSample_PunchAPooper_RefKnockoutComments = new PhantomSample[4];
        pSample_PunchAPooper_RefKnockoutComments[0] = pSample_en_US_REFCOMMENT_01;
        pSample_PunchAPooper_RefKnockoutComments[1] = pSample_en_US_REFCOMMENT_02;
        pSample_PunchAPooper_RefKnockoutComments[2] = pSample_en_US_REFCOMMENT_03;
        pSample_PunchAPooper_RefKnockoutComments[3] = pSample_en_US_REFCOMMENT_04;

        // General sounds fetched by name. The IPtune and REEL clips are gathered into arrays only
        // further down, after all fetches, because an array element takes the field's value at the
        // moment it is assigned.
        pSample_Anticipation            = GetPhantomSample("Anticipation");
        pSample_bigwin                  = GetPhantomSample("bigwin");
        pSample_iplayBigWin             = GetPhantomSample("iplayBigWin");
        pSample_iplayBiggestWin         = GetPhantomSample("iplayBiggestWin");
        pSample_BUTTONCLICK             = GetPhantomSample("BUTTONCLICK"); 
        pSample_iButtonSFX01            = GetPhantomSample("iButtonSFX01");
        pSample_iButtonSFX02            = GetPhantomSample("iButtonSFX02");
        pSample_iButtonSFX03            = GetPhantomSample("iButtonSFX03");
        pSample_iButtonSFX04_Cashin     = GetPhantomSample("iButtonSFX04_Cashin");
        pSample_iButtonSFX05a           = GetPhantomSample("iButtonSFX05a");
        pSample_iButtonSFX05b           = GetPhantomSample("iButtonSFX05b");
        pSample_iButtonSFX05c           = GetPhantomSample("iButtonSFX05c");
        pSample_iButtonSFX06a           = GetPhantomSample("iButtonSFX06a");
        pSample_iButtonSFX06b           = GetPhantomSample("iButtonSFX06b");
        pSample_IPtune1                 = GetPhantomSample("IPtune1");
        pSample_IPtune2                 = GetPhantomSample("IPtune2");
        pSample_IPtune3                 = GetPhantomSample("IPtune3");
        pSample_IPtune4                 = GetPhantomSample("IPtune4");
        pSample_IPtune5                 = GetPhantomSample("IPtune5");
        pSample_IPtune6                 = GetPhantomSample("IPtune6");
        pSample_IPtune7                 = GetPhantomSample("IPtune7");
        pSample_IPtune8                 = GetPhantomSample("IPtune8");
        pSample_IPtune9                 = GetPhantomSample("IPtune9");
        pSample_IPtune10                = GetPhantomSample("IPtune10");
        pSample_IPtune11                = GetPhantomSample("IPtune11");
        pSample_IPtune2Stinger          = GetPhantomSample("IPtune2Stinger");
        pSample_IPtune3Stinger          = GetPhantomSample("IPtune3Stinger");
        pSample_IPtune4Stinger          = GetPhantomSample("IPtune4Stinger");
        pSample_IPtune5Stinger          = GetPhantomSample("IPtune5Stinger");
        pSample_IPtune6Stinger          = GetPhantomSample("IPtune6Stinger");
        pSample_IPtune7Stinger          = GetPhantomSample("IPtune7Stinger");
        pSample_IPtune8Stinger          = GetPhantomSample("IPtune8Stinger");
        pSample_IPtune9Stinger          = GetPhantomSample("IPtune9Stinger");
        pSample_IPtune10Stinger         = GetPhantomSample("IPtune10Stinger");
        pSample_IPtune11Stinger         = GetPhantomSample("IPtune11Stinger");
        pSample_RB_BELLS3BB2EQLooped    = GetPhantomSample("RB_BELLS3BB2EQLooped");
        pSample_REEL01                  = GetPhantomSample("REEL01");
        pSample_REEL02                  = GetPhantomSample("REEL02");
        pSample_REEL03                  = GetPhantomSample("REEL03");
        pSample_REEL04                  = GetPhantomSample("REEL04");
        pSample_REEL05                  = GetPhantomSample("REEL05");
        pSample_REEL06                  = GetPhantomSample("REEL06");
        pSample_REEL07                  = GetPhantomSample("REEL07");
        pSample_REEL08                  = GetPhantomSample("REEL08");
        pSample_ReelStop                = GetPhantomSample("ReelStop");
        pSample_RMBiPlayDanceTune       = GetPhantomSample("RMBiPlayDanceTune");
        pSample_en_US_ALIEN1            = GetPhantomSample("en_US_ALIEN1");
        pSample_en_US_ALIEN2            = GetPhantomSample("en_US_ALIEN2");
        pSample_en_US_ALIEN3            = GetPhantomSample("en_US_ALIEN3");
        pSample_en_US_BOSS1             = GetPhantomSample("en_US_BOSS1");
        pSample_en_US_BOSS2             = GetPhantomSample("en_US_BOSS2");
        pSample_en_US_BOSS3             = GetPhantomSample("en_US_BOSS3");
        pSample_en_US_BOUNCER1          = GetPhantomSample("en_US_BOUNCER1");
        pSample_en_US_BOUNCER2          = GetPhantomSample("en_US_BOUNCER2");
        pSample_en_US_BOUNCER3          = GetPhantomSample("en_US_BOUNCER3");
        pSample_en_US_CEO1              = GetPhantomSample("en_US_CEO1");
        pSample_en_US_CEO2              = GetPhantomSample("en_US_CEO2");
        pSample_en_US_CEO3              = GetPhantomSample("en_US_CEO3");
        pSample_en_US_DUMMY1            = GetPhantomSample("en_US_DUMMY1");
        pSample_en_US_DUMMY2            = GetPhantomSample("en_US_DUMMY2");
        pSample_en_US_DUMMY3            = GetPhantomSample("en_US_DUMMY3");
        pSample_en_US_HEIRESS1          = GetPhantomSample("en_US_HEIRESS1");
        pSample_en_US_HEIRESS2          = GetPhantomSample("en_US_HEIRESS2");
        pSample_en_US_HEIRESS3          = GetPhantomSample("en_US_HEIRESS3");
        pSample_en_US_JESTER1           = GetPhantomSample("en_US_JESTER1");
        pSample_en_US_JESTER2           = GetPhantomSample("en_US_JESTER2");
        pSample_en_US_JESTER3           = GetPhantomSample("en_US_JESTER3");
        pSample_en_US_MAGICIAN1         = GetPhantomSample("en_US_MAGICIAN1");
        pSample_en_US_MAGICIAN2         = GetPhantomSample("en_US_MAGICIAN2");
        pSample_en_US_MAGICIAN3         = GetPhantomSample("en_US_MAGICIAN3");
        pSample_en_US_OLD_LADY1         = GetPhantomSample("en_US_OLD_LADY1");
        pSample_en_US_OLD_LADY2         = GetPhantomSample("en_US_OLD_LADY2");
        pSample_en_US_OLD_LADY3         = GetPhantomSample("en_US_OLD_LADY3");

        // Tune n is stored at index n - 1; for example, IPtune11 goes to index 10.
        pSample_BangUps[0]              = pSample_IPtune1;
        pSample_BangUps[1]              = pSample_IPtune2;
        pSample_BangUps[2]              = pSample_IPtune3;
        pSample_BangUps[3]              = pSample_IPtune4;
        pSample_BangUps[4]              = pSample_IPtune5;
        pSample_BangUps[5]              = pSample_IPtune6;
        pSample_BangUps[6]              = pSample_IPtune7;
        pSample_BangUps[7]              = pSample_IPtune8;
        pSample_BangUps[8]              = pSample_IPtune9;
        pSample_BangUps[9]              = pSample_IPtune10;
        pSample_BangUps[10]             = pSample_IPtune11;

        // Index 0 is explicitly null, so Stingers[k] pairs with BangUps[k] for k from 1 to 10, and
        // a reader at index 0 gets null.
        pSample_Stingers[0]             = null;
        pSample_Stingers[1]             = pSample_IPtune2Stinger;
        pSample_Stingers[2]             = pSample_IPtune3Stinger;
        pSample_Stingers[3]             = pSample_IPtune4Stinger;
        pSample_Stingers[4]             = pSample_IPtune5Stinger;
        pSample_Stingers[5]             = pSample_IPtune6Stinger;
        pSample_Stingers[6]             = pSample_IPtune7Stinger;
        pSample_Stingers[7]             = pSample_IPtune8Stinger;
        pSample_Stingers[8]             = pSample_IPtune9Stinger;
        pSample_Stingers[9]             = pSample_IPtune10Stinger;
        pSample_Stingers[10]            = pSample_IPtune11Stinger;

        // Fills the per-character three-clip arrays from single fields fetched above. A field that
        // is still null at this point would leave a null entry, so these lines must stay after the
        // fetches.
        pSample_AlienVoiceOvers[0]       = pSample_en_US_ALIEN1;
        pSample_AlienVoiceOvers[1]       = pSample_en_US_ALIEN2;
        pSample_AlienVoiceOvers[2]       = pSample_en_US_ALIEN3;

        pSample_BossVoiceOvers[0]        = pSample_en_US_BOSS1;
        pSample_BossVoiceOvers[1]        = pSample_en_US_BOSS2;
        pSample_BossVoiceOvers[2]        = pSample_en_US_BOSS3;
        
        pSample_BouncerVoiceOvers[0]     = pSample_en_US_BOUNCER1;
        pSample_BouncerVoiceOvers[1]     = pSample_en_US_BOUNCER2;
        pSample_BouncerVoiceOvers[2]     = pSample_en_US_BOUNCER3;

        pSample_CEOVoiceOvers[0]         = pSample_en_US_CEO1;
        pSample_CEOVoiceOvers[1]         = pSample_en_US_CEO2;
        pSample_CEOVoiceOvers[2]         = pSample_en_US_CEO3;
        
        pSample_DummyVoiceOvers[0]       = pSample_en_US_DUMMY1;
        pSample_DummyVoiceOvers[1]       = pSample_en_US_DUMMY2;
        pSample_DummyVoiceOvers[2]       = pSample_en_US_DUMMY3;

        pSample_SnobGirlVoiceOvers[0]    = pSample_en_US_HEIRESS1;
        pSample_SnobGirlVoiceOvers[1]    = pSample_en_US_HEIRESS2;
        pSample_SnobGirlVoiceOvers[2]    = pSample_en_US_HEIRESS3;

        pSample_JesterVoiceOvers[0]      = pSample_en_US_JESTER1;
        pSample_JesterVoiceOvers[1]      = pSample_en_US_JESTER2;
        pSample_JesterVoiceOvers[2]      = pSample_en_US_JESTER3;

        pSample_MagicianVoiceOvers[0]    = pSample_en_US_MAGICIAN1;
        pSample_MagicianVoiceOvers[1]    = pSample_en_US_MAGICIAN2;
        pSample_MagicianVoiceOvers[2]    = pSample_en_US_MAGICIAN3;

        pSample_OldLadyVoiceOvers[0]     = pSample_en_US_OLD_LADY1;
        pSample_OldLadyVoiceOvers[1]     = pSample_en_US_OLD_LADY2;
        pSample_OldLadyVoiceOvers[2]     = pSample_en_US_OLD_LADY3;

        // Each group gets a new two-element array of voice-over arrays. These are shared
        // references, so pSample_CharacterVoiceOvers[0][0] is the same object as
        // pSample_AlienVoiceOvers.
        pSample_CharacterVoiceOvers[0] = new PhantomSample[2][];
        pSample_CharacterVoiceOvers[0][0] = pSample_AlienVoiceOvers;
        pSample_CharacterVoiceOvers[0][1] = pSample_OldLadyVoiceOvers;

        pSample_CharacterVoiceOvers[1] = new PhantomSample[2][];
        pSample_CharacterVoiceOvers[1][0] = pSample_BossVoiceOvers;
        pSample_CharacterVoiceOvers[1][1] = pSample_CEOVoiceOvers;

        pSample_CharacterVoiceOvers[2] = new PhantomSample[2][];
        pSample_CharacterVoiceOvers[2][0] = pSample_MagicianVoiceOvers;
        pSample_CharacterVoiceOvers[2][1] = pSample_JesterVoiceOvers;

        pSample_CharacterVoiceOvers[3] = new PhantomSample[2][];
        pSample_CharacterVoiceOvers[3][0] = pSample_SnobGirlVoiceOvers;
        pSample_CharacterVoiceOvers[3][1] = pSample_BouncerVoiceOvers;

        // REEL01 to REEL08 go into indices 0 to 7.
        pSamples_StoryboardMusic[0] = pSample_REEL01;
        pSamples_StoryboardMusic[1] = pSample_REEL02;
        pSamples_StoryboardMusic[2] = pSample_REEL03;
        pSamples_StoryboardMusic[3] = pSample_REEL04;
        pSamples_StoryboardMusic[4] = pSample_REEL05;
        pSamples_StoryboardMusic[5] = pSample_REEL06;
        pSamples_StoryboardMusic[6] = pSample_REEL07;
        pSamples_StoryboardMusic[7] = pSample_REEL08;


        //MATH + COORDS             
        coordLoader_JPBP         = GetCoordLoader( "JPBP_Coords" ); 
        // The math table comes from the text asset "JackpotBlockParty96", with two false arguments
        // passed straight to GetMathLoader. The coordinates come from "JPBP_Coords" on the line
        // above.
        mathLoader_JPBP          = GetMathLoader( "JackpotBlockParty96", false, false );

    }


} // class JackpotBlockPartyAssetMap
} // namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
