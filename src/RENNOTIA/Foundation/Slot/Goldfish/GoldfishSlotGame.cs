/*
 * Loads every Goldfish asset from one asset bundle in a coroutine, then sets up reel geometry,
 * paylines, textures, tile maps and sprites through overrides of the base slot game's init hooks.
 * InitAssetBundles waits until the bundle is ready. It then loads the font texture, the fonts, 40
 * texture sheets, the JSON atlas data, a particle effect and the sounds, calling
 * InitCoroutineQueue.Increment and yielding one frame after most loads, and finally unloads the
 * bundle and ends the init coroutine. The later overrides look up regions by name in the jsonData
 * filled here, so they need that load to have finished. They also depend on each other:
 * InitAnimatingTileMaps reads the arrays InitPhantomTileMaps fills, and InitPhantomSprites wraps
 * the textures InitPhantomTextures creates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
public partial class GoldfishSlotGame : OBDERELFiveReelSlotGame
{
    /// <summary>
    /// Coroutine that owns the whole asset load and leaves bundle, jsonData and every font, texture
    /// and sample field filled. Most steps are followed by InitCoroutineQueue.Increment and a
    /// one-frame yield, which spreads the work over many frames. The only exits are the final
    /// EndInitCoroutine call, or an exception thrown by any load.
    /// </summary>
    private IEnumerator InitAssetBundles()
    {
        // Init Loose Assets
        int i = 0;
        bundle = new PhantomAssetBundle();
        bundle.Init("Goldfish.unity3d", GoldfishPPlusSlotGameBundleVersion);
        // Polls once per frame until the bundle reports it can load. There is no timeout, so the
        // coroutine keeps waiting for as long as ReadyForLoad returns false.
        while (!bundle.ReadyForLoad())
        {
            yield return null;
        }
        // The font sheet is loaded first because every PhantomFont built below takes this texture
        // as an argument.
        t2dGoldfishFont = (Texture2D)bundle.Load("GoldfishFonts", typeof(Texture2D));
        InitCoroutineQueue.Increment(); yield return null;

        // Reference resolution handed to the font constructors. The later init methods redeclare
        // the same 1280x720 pair locally.
        const int SCREEN_WIDTH = 1280;
        const int SCREEN_HEIGHT = 720;

        // Fonts
        pFontArialBoldYellow = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "ArialBoldYellow_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        // Each font uses the same bundle, the "GoldfishFonts" sheet and the same texture, and
        // differs only by its glyph prefix. All sixteen are built in one frame, with no yield
        // between them.
        pFontAwardLarge = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "AwardFontLarge_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontAwardMediumGray = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "AwardFontMediumGray_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontAwardMedium = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "AwardFontMedium_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontAwardSmall = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "AwardFontSmall_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontBonusFontGray = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "BonusFontGray_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontBonus = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "BonusFont_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontBowlDigits = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "BowlDigits_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontCreditMeter = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "CreditMeterFont_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontDigitsGray = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "DigitsGoldGray_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontDigitsGold = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "DigitsGold_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontDigitsTeal = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "DigitsTeal_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontDigitsYellow = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "DigitsYellow_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontLargeTallyNumbers = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "LargeTallyNumbers_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontPurpleFish = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "PurpleFishFont_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);
        pFontRedFish = new PhantomFont(bundle, "GoldfishFonts", string.Empty, "RedFishFont_", t2dGoldfishFont, SCREEN_WIDTH, SCREEN_HEIGHT);

        // Bonus coordinates are set up here, before any Init*BonusGraphics call below runs.
        InitBonusCoords();

        // Init all Generics and JSON Data
        int alphaCount = 23;
        int nonAlphaCount = 16;
        // There is one slot per Alpha sheet, one per NonAlpha sheet and a last one for
        // GoldfishFonts: 23 + 16 + 1 = 40 names, with GoldfishFonts at index 39.
        var jsonFilenameArray = new string[alphaCount + nonAlphaCount + 1];
        // Fills indices 0..22 with one-based names, so i = 0 gives "GoldfishAlpha1" and i = 22
        // gives "GoldfishAlpha23".
        for (i = 0; i < alphaCount; ++i)
            jsonFilenameArray[i] = "GoldfishAlpha" + (i + 1);
        // Offsets by alphaCount, so i = 0 lands at index 23 as "GoldfishNonAlpha1" and i = 15
        // lands at index 38 as "GoldfishNonAlpha16".
        for (i = 0; i < nonAlphaCount; ++i)
            jsonFilenameArray[i + alphaCount] = "GoldfishNonAlpha" + (i + 1);
        jsonFilenameArray[nonAlphaCount + alphaCount] = "GoldfishFonts";
        // Parallel to jsonFilenameArray: textureArray[k] holds the sheet named
        // jsonFilenameArray[k]. jsonData.Load receives both arrays, so their order must stay
        // matched.
        var textureArray = new Texture2D[jsonFilenameArray.Length];
        // Loads one sheet per frame, which gives 40 increments and yields for the 40 names.
        for (i = 0; i < jsonFilenameArray.Length; ++i)
        {
            textureArray[i] = (Texture2D)bundle.Load(jsonFilenameArray[i], typeof(Texture2D));
            InitCoroutineQueue.Increment(); yield return null;
        }

        // Runs only after every sheet texture is in textureArray. Named regions such as
        // "Background", "Help01" and "GoldFish", used by the later init methods, are then resolved
        // through this jsonData.
        jsonData = new PhantomJSONData();
        jsonData.Load(
            bundle,
            jsonFilenameArray,
            string.Empty,
            textureArray
        );
        InitCoroutineQueue.Increment(); yield return null;

        // Init EFX Assets
        psFishFoodParticle = new PhantomParticleSystem();
        // The fish-flake transition particle effect is read from an EFX file in the same bundle.
        psFishFoodParticle.LoadFromEFXFile(bundle, "FishFlakesTransition_UNITY");
        InitCoroutineQueue.Increment(); yield return null;

        // The bonus and cheat graphics are built one after another in a single frame, after
        // jsonData and the particle system exist.
        InitBlueFishBonusGraphics();
        InitFishFoodBonusGraphics();
        InitGoldFishBonusGraphics();
        InitGreenFishBonusGraphics();
        InitPurpleFishBonusGraphics();
        InitRedFishBonusGraphics();
        InitSharedBonusGraphics();
        InitCheatGraphics();

        // Init Base Game Sounds
        pSampleReelStop = new PhantomSample();
        // Every sound from here on follows the same pattern: construct a PhantomSample, load it by
        // name from the bundle, then increment the queue and yield one frame.
        pSampleReelStop.LoadSound(bundle, "REELSTOP");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleWild1 = new PhantomSample();
        pSampleWild1.LoadSound(bundle, "WILD_01");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleWild2 = new PhantomSample();
        pSampleWild2.LoadSound(bundle, "WILD_02");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleWild3 = new PhantomSample();
        pSampleWild3.LoadSound(bundle, "WILD_03");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleRsClown = new PhantomSample();
        pSampleRsClown.LoadSound(bundle, "RS_CLOWN");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleRsDiscus = new PhantomSample();
        pSampleRsDiscus.LoadSound(bundle, "RS_DISCUS");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleRsChiclide = new PhantomSample();
        pSampleRsChiclide.LoadSound(bundle, "RS_CHICLIDE");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleRsAngelFish = new PhantomSample();
        pSampleRsAngelFish.LoadSound(bundle, "RS_ANGELFISH");
        InitCoroutineQueue.Increment(); yield return null;

        pSampleBangup1 = new PhantomSample();
        pSampleBangup1.LoadSound(bundle, "BANGUP01");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBangup3 = new PhantomSample();
        pSampleBangup3.LoadSound(bundle, "BANGUP03");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBangup4 = new PhantomSample();
        pSampleBangup4.LoadSound(bundle, "BANGUP04");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBangup5 = new PhantomSample();
        pSampleBangup5.LoadSound(bundle, "BANGUP05");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBangup6 = new PhantomSample();
        pSampleBangup6.LoadSound(bundle, "BANGUP06");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBlueBangup = new PhantomSample();
        pSampleBlueBangup.LoadSound(bundle, "GOLDFISH_BANGUP");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleGoldfishBangup = new PhantomSample();
        pSampleGoldfishBangup.LoadSound(bundle, "GOLDFISH_BANGUP");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBangup1End = new PhantomSample();
        pSampleBangup1End.LoadSound(bundle, "BANGUP01_END");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBangup2End = new PhantomSample();
        pSampleBangup2End.LoadSound(bundle, "BANGUP01_END");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBangup5End = new PhantomSample();
        pSampleBangup5End.LoadSound(bundle, "BANGUP05_END");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBangup6End = new PhantomSample();
        pSampleBangup6End.LoadSound(bundle, "BANGUP06_END");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleBlueBangupEnd = new PhantomSample();
        pSampleBlueBangupEnd.LoadSound(bundle, "BLUE_BANGUP_END");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleGoldFishBangupEnd = new PhantomSample();
        pSampleGoldFishBangupEnd.LoadSound(bundle, "GOLDFISH_BANGUPEND");
        InitCoroutineQueue.Increment(); yield return null;

        // Shared bonus sounds load between the base-game sounds and the custom sounds, so any work
        // inside it runs with the base samples already loaded.
        InitSharedBonusSounds();

        // Init Custom Game Sounds
        pSamplePickATurtle = new PhantomSample();
        // All custom samples are constructed first and loaded further down. The constructions cost
        // no yields; the loads do.
        pSampleFishFoodMusic = new PhantomSample();
        pSampleTurtleSpin = new PhantomSample();
        pSampleTurtleAward = new PhantomSample();
        pSampleFishFoodExplosion = new PhantomSample();
        pSampleFishFoodIntro = new PhantomSample();
        pSampleffBlueFishTally = new PhantomSample();
        pSampleTurtleTally = new PhantomSample();
        pSampleFishFoodPick = new PhantomSample();
        pSampleTurtlePooper = new PhantomSample();
        pSampleFishFoodBangup = new PhantomSample();
        pSampleFishFoodStinger = new PhantomSample();
        // Writes slots 0..3 of the four tally arrays and slots 0..2 of pSampleFishFoodTrigs. Those
        // arrays must already be allocated with at least that many elements, or this loop throws.
        for (i = 0; i < 4; ++i)
        {
            pSampleFFGreenFishTally[i] = new PhantomSample();
            pSampleFFGoldFishTally[i] = new PhantomSample();
            pSampleFFRedFishTally[i] = new PhantomSample();
            pSampleFFPurpleFishTally[i] = new PhantomSample();
            if (i < 3) // Trigger count is [0,3).
            {
                pSampleFishFoodTrigs[i] = new PhantomSample();
            }
        }

        pSamplePickATurtle.LoadSound(bundle, "PICKATURTLE");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleFishFoodMusic.LoadSound(bundle, "FISHFOOD_MUSIC");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleTurtleSpin.LoadSound(bundle, "TURTLE_SPIN");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleTurtleAward.LoadSound(bundle, "TURTLE_AWARD");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleFishFoodExplosion.LoadSound(bundle, "FISHFOOD_EXPLOSION");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleFishFoodIntro.LoadSound(bundle, "FISHFOOD_INTRO");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleffBlueFishTally.LoadSound(bundle, "BLUE_FISH_TALLY");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleTurtleTally.LoadSound(bundle, "TURTLE_TALLY");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleFishFoodPick.LoadSound(bundle, "FISHFOODPICK");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleTurtlePooper.LoadSound(bundle, "TURTLE_POOPER_PICK");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleFishFoodBangup.LoadSound(bundle, "FISHFOOD_BANGUP");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleFishFoodStinger.LoadSound(bundle, "FISHFOOD_BANGUPEND");
        InitCoroutineQueue.Increment(); yield return null;
        // Names are one-based, so i = 0 loads "GREEN_FISH_TALLY_1", "YELLOW_FISH_TALLY_1",
        // "CLOWN_FISH_TALLY_1", "PURPLE_FISH_TALLY_1" and "FISHFOOD_TRIG1". An iteration loads up
        // to five sounds but increments the queue only once, giving four increments for this loop.
        for (i = 0; i < 4; ++i)
        {
            pSampleFFGreenFishTally[i].LoadSound(bundle, "GREEN_FISH_TALLY_" + (i + 1));
            pSampleFFGoldFishTally[i].LoadSound(bundle, "YELLOW_FISH_TALLY_" + (i + 1));
            pSampleFFRedFishTally[i].LoadSound(bundle, "CLOWN_FISH_TALLY_" + (i + 1));
            pSampleFFPurpleFishTally[i].LoadSound(bundle, "PURPLE_FISH_TALLY_" + (i + 1));
            if (i < 3) // Trigger count is [0,3).
            {
                pSampleFishFoodTrigs[i].LoadSound(bundle, "FISHFOOD_TRIG" + (i + 1));
            }
            InitCoroutineQueue.Increment(); yield return null;
        }
        // Runs after the fish-food bangup and stinger samples have been loaded, and hands both to
        // the pick'em winnings accumulator.
        pCredAccPickemWinnings.AttachBangupAndStinger(pSampleFishFoodBangup, pSampleFishFoodStinger);

        // Init different Gold Fish Sounds
        pSample_GoldFishMusicLoop = new PhantomSample();
        // Gold fish music intro and loop, plus the stretch-pop and bubble-rise effects, one frame
        // each.
        pSample_GoldFishMusicLoop.LoadSound(bundle, "GOLDFISH_MUSIC_LOOP");
        InitCoroutineQueue.Increment(); yield return null;
        pSample_GoldFishMusicIntro = new PhantomSample();
        pSample_GoldFishMusicIntro.LoadSound(bundle, "GOLDFISH_MUSIC_INTRO");
        InitCoroutineQueue.Increment(); yield return null;
        pSample_GoldFishStretchPop = new PhantomSample();
        pSample_GoldFishStretchPop.LoadSound(bundle, "STRETCH_POP1");
        InitCoroutineQueue.Increment(); yield return null;
        pSample_GoldFishBubbleRise = new PhantomSample();
        pSample_GoldFishBubbleRise.LoadSound(bundle, "BUBBLE_RISE1");
        InitCoroutineQueue.Increment(); yield return null;


        // Init different Red Fish Sounds
        pSampleFishKiss = new PhantomSample();
        pSampleFishKiss.LoadSound(bundle, "FISH_KISS");
        InitCoroutineQueue.Increment(); yield return null;
        // Bangup and bangup-end are constructed together but loaded in separate frames.
        pSampleFishBangup = new PhantomSample();
        pSampleFishBangupEnd = new PhantomSample();
        pSampleFishBangup.LoadSound(bundle, "GOLDFISH_BANGUP");
        InitCoroutineQueue.Increment(); yield return null;
        pSampleFishBangupEnd.LoadSound(bundle, "GOLDFISH_BANGUPEND");
        InitCoroutineQueue.Increment(); yield return null;

        // Init different Purple Fish Sounds
        pSample_PurpleFishIntro = new PhantomSample();
        pSample_PurpleFishIntro.LoadSound(bundle, "PURPLEFISH_INTRO");
        InitCoroutineQueue.Increment(); yield return null;
        pSample_PurpleFishMusic = new PhantomSample();
        pSample_PurpleFishMusic.LoadSound(bundle, "PURPLEFISH_MUSIC");
        InitCoroutineQueue.Increment(); yield return null;
        pSample_PurpleFishCreditAwards = new PhantomSample();
        pSample_PurpleFishCreditAwards.LoadSound(bundle, "CREDIT_AWARDS");
        InitCoroutineQueue.Increment(); yield return null;

        // pSample_PurpleFishBubbleAppear needs at least three slots. The names run from
        // "BUBBLE_APPEAR1" to "BUBBLE_APPEAR3".
        for (i = 0; i < 3; ++i)
        {
            pSample_PurpleFishBubbleAppear[i] = new PhantomSample();
            pSample_PurpleFishBubbleAppear[i].LoadSound(bundle, "BUBBLE_APPEAR" + (i + 1));
            InitCoroutineQueue.Increment(); yield return null;
        }

        pSampleSalsaLoop = new PhantomSample();
        pSampleSalsaLoop.LoadSound(bundle, "SALSA_LOOP");
        InitCoroutineQueue.Increment(); yield return null;

        // Unload all those unneeded paper assets
        bundle.Unload();
        // The bundle is unloaded only after every Load call above. Any new asset load belongs
        // before the Unload call. EndInitCoroutine then closes the queue's init step.
        InitCoroutineQueue.EndInitCoroutine();
    }

    /// <summary>
    /// Reel layout values are fractions of the 1280x720 screen. For example, the plate width 0.625
    /// is 800 px, the plate height 0.8333333 is 600 px, the symbol height 112/720 is 112 px, and
    /// the reel gap 3.5/32 is 0.109375, or 140 px wide. The layout has five reels of three rows.
    /// </summary>
    public override void SetCustomGameSettings() {
        SlotUtilityFunctions.SetCustomClassicReelPlateWidth(0.625f);
        SlotUtilityFunctions.SetCustomClassicReelPlateHeight(0.8333333f);
        SlotUtilityFunctions.SetCustomClassicDistanceBetweenReels(3.5f / 32.0f);
        SlotUtilityFunctions.SetCustomClassicReelCount(5);
        SlotUtilityFunctions.SetCustomClassicRowCount(3);
        SlotUtilityFunctions.SetCustomClassicSymbolHeight(112.0f / 720.0f);
        SlotUtilityFunctions.SetCustomClassicSymbolWidth(3.1f / 32.0f);
        SlotUtilityFunctions.SetCustomClassicPayboxHeight(115.0f / 720.0f);
        SlotUtilityFunctions.SetCustomClassicPayboxWidth(3.175f / 32.0f);
        // The centre of the top-left symbol sits at (0.28125, 0.225), which is (360 px, 162 px) on
        // the reference screen.
        SlotUtilityFunctions.SetCustomClassicTopLeftSymbolMidposition(new PhantomPoint(0.28125f, 0.225f));
        // Called after every geometry setter above, so the clip rectangle is computed from the
        // values just set.
        SlotUtilityFunctions.RecalibrateCustomClassicClipRect();

        //Custom Code to set up Paylines
        PaylineShape[] pPaylineShapes = new PaylineShape[m_iNumberOfPaylines];
        // Each shape lists one row (1..3) per reel, left to right. (1,2,3,2,1) below moves one row
        // per reel to row 3 on the middle reel, then back to row 1.
        pPaylineShapes[0] = new PaylineShape(2, 2, 2, 2, 2);
        pPaylineShapes[1] = new PaylineShape(1, 1, 1, 1, 1);
        pPaylineShapes[2] = new PaylineShape(3, 3, 3, 3, 3);
        pPaylineShapes[3] = new PaylineShape(1, 2, 3, 2, 1);
        pPaylineShapes[4] = new PaylineShape(3, 2, 1, 2, 3);
        pPaylineShapes[5] = new PaylineShape(2, 1, 2, 3, 2);
        pPaylineShapes[6] = new PaylineShape(2, 3, 2, 1, 2);
        pPaylineShapes[7] = new PaylineShape(1, 1, 2, 3, 3);
        pPaylineShapes[8] = new PaylineShape(3, 3, 2, 1, 1);
        pPaylineShapes[9] = new PaylineShape(1, 2, 1, 2, 1);
        pPaylineShapes[10] = new PaylineShape(3, 2, 3, 2, 3);
        pPaylineShapes[11] = new PaylineShape(2, 1, 1, 1, 2);
        // These shapes take indexed slots like ordinary paylines. According to their trailing
        // comments, their indices are used to signal bonus triggers and transitions.
        pPaylineShapes[GOLDFISH_BONUS_BLUE_SUPERSCATTER] = new PaylineShape(2, 3, 3, 3, 2);			// Blue Fish Bonus trig
        pPaylineShapes[GOLDFISH_BONUS_BLUE_TRANS_OUT] = new PaylineShape(1, 2, 2, 2, 1);			// Blue Fish Bonus transition (from base game)
        pPaylineShapes[GOLDFISH_BONUS_GREEN_PICKEM] = new PaylineShape(3, 2, 2, 2, 3);				// Green Fish PickEm trig
        pPaylineShapes[GOLDFISH_BONUS_FISHFOOD_TRANS_IN] = new PaylineShape(2, 2, 1, 2, 2);			// Fish Food Bonus transition (from base game)
        pPaylineShapes[GOLDFISH_BONUS_FISHFOOD_PICKEM] = new PaylineShape(2, 2, 3, 2, 2);			// Fish Food PickEm, for tracking picks
        pPaylineShapes[GOLDFISH_BONUS_FISHFOOD_TRANS_OUT] = new PaylineShape(1, 3, 1, 3, 1);		// Fish Food Bonus transition (to base game)
        pPaylineShapes[GOLDFISH_BONUS_FISHFOOD_TRANS_OUT_SCALE] = new PaylineShape(3, 1, 3, 1, 3);	// Transition out of Fish Food Bonus Scale Feature
        pPaylineShapes[GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED] = new PaylineShape(3, 1, 2, 1, 3);	// Signal a fish bonus has been triggered (Red, Green, Blue, Fish_Food).
        pPaylineShapes[20] = new PaylineShape(1, 3, 2, 3, 1);
        pPaylineShapes[21] = new PaylineShape(1, 3, 3, 3, 1);
        pPaylineShapes[22] = new PaylineShape(3, 1, 1, 1, 3);
        pPaylineShapes[23] = new PaylineShape(2, 1, 3, 1, 2);
        pPaylineShapes[24] = new PaylineShape(2, 3, 1, 3, 2);
        // The shape array is passed whole, so its indices become the payline indices.
        SlotUtilityFunctions.SetCustomClassicPaylineShapes(pPaylineShapes);

        // Gotta Set Custom Payline Colors too
        PhantomColor[] pPaylineColors = new PhantomColor[m_iNumberOfPaylines];
        // Colours are written as 0..255 byte values divided by 255, with full alpha. For example,
        // 249/255 is about 0.976 red. Each index matches the payline shape at the same index.
        pPaylineColors[0] = new PhantomColor(249.0f / 255.0f, 159.0f / 255.0f, 7.0f / 255.0f, 1.0f);
        pPaylineColors[1] = new PhantomColor(235.0f / 255.0f, 87.0f / 255.0f, 0.0f / 255.0f, 1.0f);
        pPaylineColors[2] = new PhantomColor(250.0f / 255.0f, 231.0f / 255.0f, 14.0f / 255.0f, 1.0f);
        pPaylineColors[3] = new PhantomColor(255.0f / 255.0f, 17.0f / 255.0f, 17.0f / 255.0f, 1.0f);
        pPaylineColors[4] = new PhantomColor(254.0f / 255.0f, 248.0f / 255.0f, 3.0f / 255.0f, 1.0f);
        pPaylineColors[5] = new PhantomColor(254.0f / 255.0f, 123.0f / 255.0f, 0.0f / 255.0f, 1.0f);
        pPaylineColors[6] = new PhantomColor(254.0f / 255.0f, 200.0f / 255.0f, 40.0f / 255.0f, 1.0f);
        pPaylineColors[7] = new PhantomColor(221.0f / 255.0f, 34.0f / 255.0f, 21.0f / 255.0f, 1.0f);
        pPaylineColors[8] = new PhantomColor(213.0f / 255.0f, 225.0f / 255.0f, 7.0f / 255.0f, 1.0f);
        pPaylineColors[9] = new PhantomColor(171.0f / 255.0f, 3.0f / 255.0f, 0.0f / 255.0f, 1.0f);
        pPaylineColors[10] = new PhantomColor(196.0f / 255.0f, 250.0f / 255.0f, 9.0f / 255.0f, 1.0f);
        pPaylineColors[11] = new PhantomColor(251.0f / 255.0f, 141.0f / 255.0f, 0.0f / 255.0f, 1.0f);
        pPaylineColors[GOLDFISH_BONUS_BLUE_SUPERSCATTER] = new PhantomColor(252.0f / 255.0f, 174.0f / 255.0f, 0.0f / 255.0f, 1.0f);
        pPaylineColors[GOLDFISH_BONUS_BLUE_TRANS_OUT] = new PhantomColor(252.0f / 255.0f, 107.0f / 255.0f, 0.0f / 255.0f, 1.0f);
        pPaylineColors[GOLDFISH_BONUS_GREEN_PICKEM] = new PhantomColor(248.0f / 255.0f, 207.0f / 255.0f, 0.0f / 255.0f, 1.0f);
        pPaylineColors[GOLDFISH_BONUS_FISHFOOD_TRANS_IN] = new PhantomColor(3.0f / 255.0f, 233.0f / 255.0f, 238.0f / 255.0f, 1.0f);
        pPaylineColors[GOLDFISH_BONUS_FISHFOOD_PICKEM] = new PhantomColor(175.0f / 255.0f, 15.0f / 255.0f, 253.0f / 255.0f, 1.0f);
        pPaylineColors[GOLDFISH_BONUS_FISHFOOD_TRANS_OUT] = new PhantomColor(176.0f / 255.0f, 255.0f / 255.0f, 9.0f / 255.0f, 1.0f);
        pPaylineColors[GOLDFISH_BONUS_FISHFOOD_TRANS_OUT_SCALE] = new PhantomColor(209.0f / 255.0f, 33.0f / 255.0f, 111.0f / 255.0f, 1.0f);
        pPaylineColors[GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED] = new PhantomColor(206.0f / 255.0f, 38.0f / 255.0f, 154.0f / 255.0f, 1.0f);
        pPaylineColors[20] = new PhantomColor(144.0f / 255.0f, 254.0f / 255.0f, 09.0f / 255.0f, 1.0f);
        pPaylineColors[21] = new PhantomColor(29.0f / 255.0f, 216.0f / 255.0f, 1.0f / 255.0f, 1.0f);
        pPaylineColors[22] = new PhantomColor(205.0f / 255.0f, 32.0f / 255.0f, 203.0f / 255.0f, 1.0f);
        pPaylineColors[23] = new PhantomColor(8.0f / 255.0f, 186.0f / 255.0f, 223.0f / 255.0f, 1.0f);
        pPaylineColors[24] = new PhantomColor(0.0f / 255.0f, 74.0f / 255.0f, 155.0f / 255.0f, 1.0f);
        SlotUtilityFunctions.SetCustomClassicPaylineColors(pPaylineColors);
    }

    /// <summary>
    /// Calls the base first, then creates the reel plates, eleven help pages, four info texts and
    /// the three help navigation buttons, all from named regions in jsonData.
    /// </summary>
    public override void InitPhantomTextures()
    {
        base.InitPhantomTextures();

        const int SCREEN_WIDTH = 1280;
        const int SCREEN_HEIGHT = 720;

        PhantomPoint drawPoint;
        drawPoint = new PhantomPoint();
        drawPoint.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
        drawPoint.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
        // Initializing Helper Frames, Overlays, etc...
        reelPlateDrawable = new PhantomTexture(jsonData, "Background", SCREEN_WIDTH, SCREEN_HEIGHT);
        // The normal and free-spin reel plates are two separate PhantomTexture objects built from
        // the same "Background" region.
        freeSpinReelPlateDrawable = new PhantomTexture(jsonData, "Background", SCREEN_WIDTH, SCREEN_HEIGHT);

        // Help pages come from regions "Help01" to "Help11", with two-digit numbering.
        payglass1Drawable = new PhantomTexture(jsonData, "Help01", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass2Drawable = new PhantomTexture(jsonData, "Help02", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass3Drawable = new PhantomTexture(jsonData, "Help03", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass4Drawable = new PhantomTexture(jsonData, "Help04", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass5Drawable = new PhantomTexture(jsonData, "Help05", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass6Drawable = new PhantomTexture(jsonData, "Help06", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass7Drawable = new PhantomTexture(jsonData, "Help07", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass8Drawable = new PhantomTexture(jsonData, "Help08", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass9Drawable = new PhantomTexture(jsonData, "Help09", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass10Drawable = new PhantomTexture(jsonData, "Help10", SCREEN_WIDTH, SCREEN_HEIGHT);
        payglass11Drawable = new PhantomTexture(jsonData, "Help11", SCREEN_WIDTH, SCREEN_HEIGHT);

        // pTextureInfoTexts needs four slots, filled from "Infotext1" to "Infotext4".
        // InitPhantomSprites wraps each one in a sprite.
        for (int i = 0; i < 4; ++i) {
            pTextureInfoTexts[i] = new PhantomTexture(jsonData, "Infotext" + (i + 1), SCREEN_WIDTH, SCREEN_HEIGHT);
        }

        //Draw OBDEREL Custom Help Buttons
        oz = new PhantomRect(885.0f / 1280.0f, 515.0f / 720.0f, 94.0f / 1280.0f, 71.0f / 720.0f);
        // The rects are normalised (x, y, width, height). pa starts at 200 px, oz at 885 px and pc
        // at 1012 px, all at y = 515 px. Previous uses oz, Next uses pc and Return uses pa.
        pa = new PhantomRect(200.0f / 1280.0f, 515.0f / 720.0f, 82.0f / 1280.0f, 71.0f / 720.0f);
        pc = new PhantomRect(1012.0f / 1280.0f, 515.0f / 720.0f, 94.0f / 1280.0f, 71.0f / 720.0f);
        pTexturePreviousDraw = new PhantomTexture(jsonData, "HelpButtonsPreviousDraw", SCREEN_WIDTH, SCREEN_HEIGHT);
        pTexturePreviousMO = new PhantomTexture(jsonData, "HelpButtonsPreviousMO", SCREEN_WIDTH, SCREEN_HEIGHT);
        pTextureNextDraw = new PhantomTexture(jsonData, "HelpButtonsNextDraw", SCREEN_WIDTH, SCREEN_HEIGHT);
        pTextureNextMO = new PhantomTexture(jsonData, "HelpButtonsNextMO", SCREEN_WIDTH, SCREEN_HEIGHT);
        pTextureReturnDraw = new PhantomTexture(jsonData, "HelpButtonsReturnDraw", SCREEN_WIDTH, SCREEN_HEIGHT);
        pTextureReturnMO = new PhantomTexture(jsonData, "HelpButtonsReturnMO", SCREEN_WIDTH, SCREEN_HEIGHT);

        // Each button gets its rect twice, its draw texture twice and a mouse-over texture, with
        // null as the last argument.
        pButtonPrevious = new PhantomButton(
            oz,
            oz,
            pTexturePreviousDraw,
            pTexturePreviousDraw,
            pTexturePreviousMO,
            null);
        pButtonNext = new PhantomButton(
            pc,
            pc,
            pTextureNextDraw,
            pTextureNextDraw,
            pTextureNextMO,
            null);
        pButtonReturn = new PhantomButton(
            pa,
            pa,
            pTextureReturnDraw,
            pTextureReturnDraw,
            pTextureReturnMO,
            null);
        // When the config flag is set, the x scale of all three buttons is set to 1.175.
        if (CONFIG_useButtonScale)
        {
            pButtonPrevious.SetXScale(1.175f);
            pButtonNext.SetXScale(1.175f);
            pButtonReturn.SetXScale(1.175f);
        }
    }

    /// <summary>
    /// Builds eleven static symbol tile maps (indices 0..10) but animation maps only for indices
    /// 0..4.
    /// </summary>
    public override void InitPhantomTileMaps()
    {
        base.InitPhantomTileMaps();

        const int SCREEN_WIDTH = 1280;
        const int SCREEN_HEIGHT = 720;

        // Index i here is paired with animatingSymbols[i] in InitAnimatingTileMaps, so reordering
        // one list means reordering the other.
        tileMapSymbols[0] = new PhantomTileMap(jsonData, "GoldFish", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[1] = new PhantomTileMap(jsonData, "RedFish", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[2] = new PhantomTileMap(jsonData, "PurpleFish", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[3] = new PhantomTileMap(jsonData, "BlueFish", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[4] = new PhantomTileMap(jsonData, "GreenFish", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[5] = new PhantomTileMap(jsonData, "Turtle", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[6] = new PhantomTileMap(jsonData, "Crab", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[7] = new PhantomTileMap(jsonData, "Coral", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[8] = new PhantomTileMap(jsonData, "Net", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[9] = new PhantomTileMap(jsonData, "Plant", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbols[10] = new PhantomTileMap(jsonData, "Scatter", SCREEN_WIDTH, SCREEN_HEIGHT);

        //This array must correlate with the init of WILD and SPECIAL symbols in Reel0-5 arrays.
        //If those init values change, they MUST change here as well.
        tileMapSymbolAnimations[0] = new PhantomTileMap(jsonData, "GoldFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbolAnimations[1] = new PhantomTileMap(jsonData, "RedFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbolAnimations[2] = new PhantomTileMap(jsonData, "PurpleFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbolAnimations[3] = new PhantomTileMap(jsonData, "BlueFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
        tileMapSymbolAnimations[4] = new PhantomTileMap(jsonData, "GreenFish_", SCREEN_WIDTH, SCREEN_HEIGHT);
    }

    /// <summary>
    /// Needs InitPhantomTileMaps to have run, since it reads tileMapSymbols and
    /// tileMapSymbolAnimations. It replaces animatingSymbols with a new eleven-element array.
    /// </summary>
    public override void InitAnimatingTileMaps()
    {
        base.InitAnimatingTileMaps();

        //Using hard-coded reduced frame numbers in order to skip repeat frames in animations.
        animatingSymbols = new AnimatingTileMap[11];
        // Symbols 0..4 get their animation map and a frame argument of 54. Symbols 5..10, below,
        // get a null animation map and 0 through the shorter constructor. All use 16.0f.
        animatingSymbols[0] = new AnimatingTileMap(tileMapSymbols[0], tileMapSymbolAnimations[0], 0, 0, 54, 16.0f, false, 0.0f, 0, 0);
        animatingSymbols[1] = new AnimatingTileMap(tileMapSymbols[1], tileMapSymbolAnimations[1], 0, 0, 54, 16.0f, false, 0.0f, 0, 0);
        animatingSymbols[2] = new AnimatingTileMap(tileMapSymbols[2], tileMapSymbolAnimations[2], 0, 0, 54, 16.0f, false, 0.0f, 0, 0);
        animatingSymbols[3] = new AnimatingTileMap(tileMapSymbols[3], tileMapSymbolAnimations[3], 0, 0, 54, 16.0f, false, 0.0f, 0, 0);
        animatingSymbols[4] = new AnimatingTileMap(tileMapSymbols[4], tileMapSymbolAnimations[4], 0, 0, 54, 16.0f, false, 0.0f, 0, 0);
        animatingSymbols[5] = new AnimatingTileMap(tileMapSymbols[5], null, 0, 0, 0, 16.0f);
        animatingSymbols[6] = new AnimatingTileMap(tileMapSymbols[6], null, 0, 0, 0, 16.0f);
        animatingSymbols[7] = new AnimatingTileMap(tileMapSymbols[7], null, 0, 0, 0, 16.0f);
        animatingSymbols[8] = new AnimatingTileMap(tileMapSymbols[8], null, 0, 0, 0, 16.0f);
        animatingSymbols[9] = new AnimatingTileMap(tileMapSymbols[9], null, 0, 0, 0, 16.0f);
        animatingSymbols[10] = new AnimatingTileMap(tileMapSymbols[10], null, 0, 0, 0, 16.0f);
    }

    /// <summary>
    /// Only forwards to the base; the Goldfish fonts are already built in InitAssetBundles.
    /// </summary>
    public override void InitPhantomFonts()
    {
        base.InitPhantomFonts();
    }

    public override void InitPhantomTexts()
    {
        // Only forwards to the base.
        base.InitPhantomTexts();
        // Text Stuff already initialized in JSON
    }

    /// <summary>
    /// Wraps each info-text texture in a sprite, so InitPhantomTextures must have filled
    /// pTextureInfoTexts first.
    /// </summary>
    public override void InitPhantomSprites()
    {
        base.InitPhantomSprites();

        // Init Help Text Mask Related Sprites Here
        for (int i = 0; i < 4; i++) {
            pSprInfoTexts[i] = new PhantomSprite(pTextureInfoTexts[i]);
            // Horizontally centred, with the midpoint at y = 4/48, which is about 0.083 or 60 px
            // on a 720 px screen.
            pSprInfoTexts[i].SetMidPositionXY(0.5f, 4.0f / 48.0f);
            pSprInfoTexts[i].SetFadeLevel(0.0f);
        }
        // All four start fully faded, and this then makes only the first one visible.
        pSprInfoTexts[0].SetFadeLevel(1.0f);
    }

    public override void InitButtons()
    {
        // Only forwards to the base.
        base.InitButtons();
    }

    public override void InitAllOtherAssets()
    {
        // Only forwards to the base.
        base.InitAllOtherAssets();
    }

    // Things that depend on textures/sounds/graphics to all exist.
    public override void InitPostAssetVariables()
    {
        // Both random generators are assigned before the base call, so they already exist while
        // base.InitPostAssetVariables runs.
        rworWinningWild = new RandomWithoutRepeat(0, 3);
        rworSpinMusic = new RandomWithoutRepeat(0, 8);

        base.InitPostAssetVariables();
    }


    public override void Init()
    {
        // The base init runs first. Then come the payline renderer, symbol pays, reels and reel
        // probabilities, in that order.
        base.Init();

        // atlas paylines (json) are selective vertex connect
        InitPaylineRenderer();

        //Custom Init Goldfish Symbol Pays
        InitSymbolPays();

        //Init those reels that are cyclic lists
        InitReels();

        //If there are reels with different probabilities,
        //call this function
        InitReelProbs();

        // Saved reels are applied last, after the reels and their probabilities have been set up.
        SetSavedReels();
    }

    public override void InitBonusCoords()
    {
        // Called from InitAssetBundles before any bonus graphics are built. The shared coordinates
        // are set before the per-bonus ones.
        InitSharedBonusCoords();
        InitFishFoodBonusCoords();
        InitGoldFishBonusCoords();
        InitGreenFishBonusCoords();
        InitPurpleFishBonusCoords();
    }
}
}
