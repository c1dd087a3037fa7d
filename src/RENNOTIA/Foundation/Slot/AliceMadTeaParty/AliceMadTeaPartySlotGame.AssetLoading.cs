/*
 * Loads the textures, fonts and sounds of the Alice Mad Tea Party slot game from one asset bundle,
 * and sets the reel geometry, payline shapes and payline colours the base slot class uses.
 * InitAssetBundles is a coroutine. It waits until the bundle is ready, then does one load per
 * step, calling InitCoroutineQueue.Increment after each step and yielding a frame, so loading is
 * spread over many frames and can be counted. Every loaded object goes into a field of this
 * partial class, and the set is complete only once the coroutine reaches
 * InitCoroutineQueue.EndInitCoroutine. The bundle field is created, used by every load and
 * unloaded within this one coroutine, while SetCustomGameSettings never touches the bundle.
 */
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
    public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
    {
        /// <summary>
        /// Fills the game's asset fields from the bundle, one item per frame. It must be driven as
        /// a coroutine to the end, because each yield return null pauses until the next frame and
        /// the steps after it run only when the enumerator is advanced again. A full run calls
        /// InitCoroutineQueue.Increment 163 times: 43 texture loads, one JSON load, two more
        /// texture loads and 117 sound loads, each followed by exactly one yield. The readiness
        /// wait and the six font constructions add no count, and each new load step written in the
        /// same pattern adds one.
        /// </summary>
        private IEnumerator InitAssetBundles()
        {
            // One counter shared by every for loop below. Each loop resets it in its own
            // initializer, so the value left by one loop never carries into the next.
            int i = 0;

            // Load asset bundle
            this.bundle = new PhantomAssetBundle();
            // The bundle is created fresh on every run and replaces whatever the field held
            // before. Init gives the file name and version, and nothing may be loaded until
            // ReadyForLoad turns true.
            this.bundle.Init( "AliceMadTeaParty.unity3d", AliceMadTeaPartySlotGameBundleVersion );
            // Polls once per frame with no timeout. If ReadyForLoad never becomes true, the
            // coroutine stays in this loop for good and no asset below is loaded.
            while ( this.bundle.ReadyForLoad() == false )
            {
                // Yielding null hands control back for one frame before the check repeats, so the
                // wait does not block the frame it started in.
                yield return null;
            }

            // Load Json file
            string[] jsonFilenameArray = {	"TeaPartyNonAlpha1", "TeaPartyNonAlpha2", "TeaPartyNonAlpha3",
												"TeaPartyAlpha1", "TeaPartyAlpha2", "TeaPartyAlpha3", "TeaPartyAlpha4", "TeaPartyAlpha5",
												"TeaPartyAlpha6", "TeaPartyAlpha7", "TeaPartyAlpha8", "TeaPartyAlpha9", "AliceFonts",
												"AliceCommonAssets1", "AliceCommonAssets2", "AliceCommonAssets3", "AliceCommonAssets4", "AliceCommonAssets5",
												"AliceCommonAssets6", "AliceCommonAssets7", "AliceCommonAssets8", "AliceCommonAssets9", "AliceCommonAssets10",
												"AliceCommonAssets11", "AliceCommonAssets12", "AliceCommonAssets13", "AliceCommonAssets14", "AliceCommonAssets15",
												"AliceCommonAssets16", "AliceCommonAssets17", "AliceCommonAssets18", "AliceCommonAssets19", "AliceCommonAssets20",
												"AliceCommonAssets21", "AliceCommonAssets22", "AliceCommonAssets23", "AliceCommonAssets24", "AliceCommonAssets25",
												"AliceCommonAssets26", "AliceCommonAssets27", "AliceCommonAssets28", "AliceCommonAssets29", "AliceCommonAssets30" };
            // jsonFilenameArray holds 43 sheet names: 3 non-alpha sheets, 9 alpha sheets, the font
            // sheet and 30 common sheets. textureArray runs parallel to it, so slot k holds the
            // texture for name k, and the same name array is later given to the JSON load, which
            // ties each sheet's data to its texture by position. "AliceFonts" is in this list and
            // is loaded again on its own further down for the fonts.
            Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

            // One texture per frame, stored at the same index as its name.
            for( i = 0; i < jsonFilenameArray.Length; i++ )
            {
                // The `as Texture2D` cast yields null instead of throwing when the returned object
                // is not a Texture2D (a null result included). A bad entry therefore reaches the
                // JSON load as a null slot rather than stopping the coroutine here.
                textureArray[i] = this.bundle.Load( jsonFilenameArray[i], typeof( Texture2D ) ) as Texture2D;
                // This is the first of the per-step Increment calls. The texture loop alone
                // contributes 43 of the 163.
                InitCoroutineQueue.Increment();
                yield return null;
            }

            this.jsonData = new PhantomJSONData();
            // Runs only after the texture loop has filled every slot, because it receives the
            // finished textureArray together with the same name list. Reordering or editing one
            // array without the other would pair data with the wrong sheet.
            this.jsonData.Load( this.bundle, jsonFilenameArray, string.Empty, textureArray );
            // The whole JSON load counts as a single step, no matter how many sheets it covers.
            InitCoroutineQueue.Increment();
            yield return null;

            // Loaded by name alone, without the typeof(Texture2D) argument the other texture loads
            // pass. The cast still leaves the field null if the result is not a Texture2D.
            this.t2d_Alice30Paylines = this.bundle.Load( "AlicePaylineColors" ) as Texture2D;
            InitCoroutineQueue.Increment();
            yield return null;

            // Must come before the PhantomFont constructors below, which all take this texture as
            // their glyph sheet.
            this.t2d_AliceFonts = this.bundle.Load( "AliceFonts", typeof( Texture2D ) ) as Texture2D;
            InitCoroutineQueue.Increment();
            yield return null;
            // These locals are passed to every font constructor. All six fonts share them, the
            // bundle, the "AliceFonts" entry and the sheet loaded above, and differ only in glyph
            // prefix, e.g. "HatterPickFont_" and its grey twin "HatterPickFontGrey_".
            int SCREEN_WIDTH = 1280;
            int SCREEN_HEIGHT = 720;
            // The six fonts are built back to back in one frame, with no Increment or yield
            // between them, so they do not show in the progress count.
            this.pFont_MadHatter = new PhantomFont( this.bundle, "AliceFonts", string.Empty, "HatterPickFont_", this.t2d_AliceFonts, SCREEN_WIDTH, SCREEN_HEIGHT );
            this.pFont_MadHatterGrey = new PhantomFont( this.bundle, "AliceFonts", string.Empty, "HatterPickFontGrey_", this.t2d_AliceFonts, SCREEN_WIDTH, SCREEN_HEIGHT );
            this.pFont_QueenCard = new PhantomFont( this.bundle, "AliceFonts", string.Empty, "CardFont_", this.t2d_AliceFonts, SCREEN_WIDTH, SCREEN_HEIGHT );
            this.pFont_QueenCardGrey = new PhantomFont( this.bundle, "AliceFonts", string.Empty, "CardFontGrey_", this.t2d_AliceFonts, SCREEN_WIDTH, SCREEN_HEIGHT );
            this.pFont_Message = new PhantomFont( this.bundle, "AliceFonts", string.Empty, "MessageFont_", this.t2d_AliceFonts, SCREEN_WIDTH, SCREEN_HEIGHT );
            this.pFont_FSCreditsWon = new PhantomFont( this.bundle, "AliceFonts", string.Empty, "PurpleFont_", this.t2d_AliceFonts, SCREEN_WIDTH, SCREEN_HEIGHT );

            // Two ambient reel-spin loops whose names come from i + 1: i = 0 loads
            // "AliceContinuousReelSpin1" and i = 1 loads "AliceContinuousReelSpin2".
            // pSamples_AmbientMusic must already exist with at least two slots, because this loop
            // only fills it.
            for( i = 0; i < 2; i++ )
            {
                // A new PhantomSample is created for every slot before its clip is loaded, so the
                // slot holds a fresh object even if it held one before.
                this.pSamples_AmbientMusic[i] = new PhantomSample();
                this.pSamples_AmbientMusic[i].LoadSound( this.bundle, "AliceContinuousReelSpin" + ( i + 1 ) );
                InitCoroutineQueue.Increment();
                yield return null;
            }

            // Each pass loads a counter loop and its matching stinger at the same index, so
            // pSamples_CounterLoops[k] and pSamples_Stingers[k] belong together. For i = 2 the
            // names are "AliceBangupLv3NEW" and "AliceBangupLv3NEW_Stinger". Each load gets its
            // own Increment and frame, so three passes add six, and both arrays need at least
            // three slots.
            for( i = 0; i < 3; i++ )
            {
                this.pSamples_CounterLoops[i] = new PhantomSample();
                this.pSamples_CounterLoops[i].LoadSound( this.bundle, "AliceBangupLv" + ( i + 1 ) + "NEW" );
                InitCoroutineQueue.Increment();
                yield return null;

                this.pSamples_Stingers[i] = new PhantomSample();
                this.pSamples_Stingers[i].LoadSound( this.bundle, "AliceBangupLv" + ( i + 1 ) + "NEW_Stinger" );
                InitCoroutineQueue.Increment();
                yield return null;
            }

            // A single reel-stop sound kept in its own field rather than in an array.
            this.pSample_ReelStop = new PhantomSample();
            this.pSample_ReelStop.LoadSound( this.bundle, "REEL_STOP_01" );
            InitCoroutineQueue.Increment();
            yield return null;

            // Passes i = 0..2 load "MadHatterRespin1" through "MadHatterRespin3" into slots 0..2
            // of pSamples_RespinSlowDownMusic.
            for( i = 0; i < 3; i++ )
            {
                this.pSamples_RespinSlowDownMusic[i] = new PhantomSample();
                this.pSamples_RespinSlowDownMusic[i].LoadSound( this.bundle, "MadHatterRespin" + ( i + 1 ) );
                InitCoroutineQueue.Increment();
                yield return null;
            }

            // Slot 0 uses the bare name with no number, so it is loaded outside the loop.
            this.pSamples_LogoThrow[0] = new PhantomSample();
            this.pSamples_LogoThrow[0].LoadSound( this.bundle, "RespinLogoDropDown" );
            InitCoroutineQueue.Increment();
            yield return null;
            // The loop starts at 1 and appends i + 1, giving "RespinLogoDropDown2" for slot 1 and
            // "RespinLogoDropDown3" for slot 2. pSamples_LogoThrow needs three slots.
            for( i = 1; i < 3; i++ )
            {
                this.pSamples_LogoThrow[i] = new PhantomSample();
                this.pSamples_LogoThrow[i].LoadSound( this.bundle, "RespinLogoDropDown" + ( i + 1 ) );
                InitCoroutineQueue.Increment();
                yield return null;
            }

            // Both idle samples are created in the same frame and then loaded one per frame below.
            // Their clip names follow no numbering a loop could build.
            for( i = 0; i < 2; i++ )
            {
                this.pSamples_PickATeapotIdle[i] = new PhantomSample();
            }
            this.pSamples_PickATeapotIdle[0].LoadSound( this.bundle, "en_US_MH_PickATeapot_Idle" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSamples_PickATeapotIdle[1].LoadSound( this.bundle, "en_US_MH_PickATeapot2" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_SuperMadRespin = new PhantomSample();
            this.pSample_SuperMadRespin.LoadSound( this.bundle, "en_US_MH_SuperMadRespin" );
            InitCoroutineQueue.Increment();
            yield return null;

            // The clip "MadHatterTouchItem" is also loaded further down into pSample_MHTouchItem.
            // The two fields hold separate PhantomSample objects built from the same clip name.
            this.pSample_RespinPickemReveal = new PhantomSample();
            this.pSample_RespinPickemReveal.LoadSound( this.bundle, "MadHatterTouchItem" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_LetsRespin = new PhantomSample();
            this.pSample_LetsRespin.LoadSound( this.bundle, "en_US_MH_LetsRespin" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_PickATeapot = new PhantomSample();
            this.pSample_PickATeapot.LoadSound( this.bundle, "en_US_MH_PickATeapot" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_LogoReelOneHighlight = new PhantomSample();
            this.pSample_LogoReelOneHighlight.LoadSound( this.bundle, "ReelOneGlowFX" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_LogoReelHighlight = new PhantomSample();
            this.pSample_LogoReelHighlight.LoadSound( this.bundle, "AliceSymbol" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_PickATeapotLoop = new PhantomSample();
            this.pSample_PickATeapotLoop.LoadSound( this.bundle, "TeapotPickingMusic" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_SMRTeapotsPopIn = new PhantomSample();
            this.pSample_SMRTeapotsPopIn.LoadSound( this.bundle, "EnchantedMirrorsAppear" );
            InitCoroutineQueue.Increment();
            yield return null;

        #region MadHatterSamples
            // Every Mad Hatter sample object, including the seven comment slots, is created before
            // any of them loads. From this frame on every field in the group is non-null, even
            // while its clip is still waiting for a later frame.
            this.pSample_MHAppears = new PhantomSample();
            this.pSample_MHTouchItem = new PhantomSample();
            this.pSample_MHMusic = new PhantomSample();
            this.pSample_MHPickATeacup = new PhantomSample();
            this.pSample_MHGoOnPickATeacup = new PhantomSample();
            this.pSample_MHClaps = new PhantomSample();
            this.pSample_MHMarchHarePooper = new PhantomSample();
            this.pSample_MHPooperTag = new PhantomSample();
            this.pSample_MHMinorPooper = new PhantomSample();
            this.pSample_MHFoundTheWhiteRabbit = new PhantomSample();
            // Fills slots 0..6, so pSample_MHComments needs at least seven slots. What each slot
            // holds is fixed by the loads further down, from 0 "AbsolutelySplendid" to 6
            // "WellDone".
            for( i = 0; i < 7; i++ )
                this.pSample_MHComments[i] = new PhantomSample();
            // The clips load one per frame, each with its own Increment, in the order the fields
            // were created above.
            this.pSample_MHAppears.LoadSound( this.bundle, "MadHatterAppears" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHTouchItem.LoadSound( this.bundle, "MadHatterTouchItem" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHMusic.LoadSound( this.bundle, "MadHatterMusic" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHPickATeacup.LoadSound( this.bundle, "en_US_MH_PickATeacup" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHGoOnPickATeacup.LoadSound( this.bundle, "en_US_MH_GoOnPickATeaCup" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHClaps.LoadSound( this.bundle, "MadHatterClaps" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHMarchHarePooper.LoadSound( this.bundle, "MadHatterMarchHarePooper" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHPooperTag.LoadSound( this.bundle, "MadHatterPooperTag" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHMinorPooper.LoadSound( this.bundle, "MadHatterMarchHarePooperOld" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHFoundTheWhiteRabbit.LoadSound( this.bundle, "en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit" );
            InitCoroutineQueue.Increment();
            yield return null;
            // The comment lines go into consecutive slots. Any code that picks a comment by index
            // sees them in this order.
            this.pSample_MHComments[0].LoadSound( this.bundle, "en_US_MH_AbsolutelySplendid" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHComments[1].LoadSound( this.bundle, "en_US_MH_Amazing" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHComments[2].LoadSound( this.bundle, "en_US_MH_ExcellentChoice" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHComments[3].LoadSound( this.bundle, "en_US_MH_Fantastic" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHComments[4].LoadSound( this.bundle, "en_US_MH_HowExciting" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHComments[5].LoadSound( this.bundle, "en_US_MH_Spectacular" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSample_MHComments[6].LoadSound( this.bundle, "en_US_MH_WellDone" );
            InitCoroutineQueue.Increment();
            yield return null;
            #endregion

        #region QueenSamples
            // Builds names as prefix + (i + 1) + "_MM", so i = 0 gives "en_US_Card_NoMe1_MM". The
            // three card-voice loops need at least 5, 4 and 3 slots in pSamples_QueenCardNoMe,
            // pSamples_QueenCardHere and pSamples_QueenCardAhem.
            for( i = 0; i < 5; i++ )
            {
                this.pSamples_QueenCardNoMe[i] = new PhantomSample();
                this.pSamples_QueenCardNoMe[i].LoadSound( this.bundle, "en_US_Card_NoMe" + ( i + 1 ) + "_MM" );
                InitCoroutineQueue.Increment();
                yield return null;
            }
            // Same naming pattern, four "Here" lines. The three card loops together add 12
            // Increments.
            for( i = 0; i < 4; i++ )
            {
                this.pSamples_QueenCardHere[i] = new PhantomSample();
                this.pSamples_QueenCardHere[i].LoadSound( this.bundle, "en_US_Card_Here" + ( i + 1 ) + "_MM" );
                InitCoroutineQueue.Increment();
                yield return null;
            }
            for( i = 0; i < 3; i++ )
            {
                this.pSamples_QueenCardAhem[i] = new PhantomSample();
                this.pSamples_QueenCardAhem[i].LoadSound( this.bundle, "en_US_Card_Ahem" + ( i + 1 ) + "_MM" );
                InitCoroutineQueue.Increment();
                yield return null;
            }

            // Slots 0..3 get Shhh1, Shhh2, Shhh4 and HushNow. The slot number does not match the
            // number in the clip name, which is why these four are loaded one at a time instead of
            // in a loop.
            this.pSamples_QueenShhh[0] = new PhantomSample();
            this.pSamples_QueenShhh[0].LoadSound( this.bundle, "en_US_Q_Shhh1_MM" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSamples_QueenShhh[1] = new PhantomSample();
            this.pSamples_QueenShhh[1].LoadSound( this.bundle, "en_US_Q_Shhh2_MM" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSamples_QueenShhh[2] = new PhantomSample();
            this.pSamples_QueenShhh[2].LoadSound( this.bundle, "en_US_Q_Shhh4_MM" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSamples_QueenShhh[3] = new PhantomSample();
            this.pSamples_QueenShhh[3].LoadSound( this.bundle, "en_US_Q_HushNow_MM" );
            InitCoroutineQueue.Increment();
            yield return null;

            // Slots run clubs, diamonds, hearts, spades. Code that chooses the announcement by
            // suit index must use this same order.
            this.pSamples_QueenSymbolIsNowWild[0] = new PhantomSample();
            this.pSamples_QueenSymbolIsNowWild[0].LoadSound( this.bundle, "en_US_Q_ClubsAreNowWild_MM" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSamples_QueenSymbolIsNowWild[1] = new PhantomSample();
            this.pSamples_QueenSymbolIsNowWild[1].LoadSound( this.bundle, "en_US_Q_DiamondsAreNowWild_MM" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSamples_QueenSymbolIsNowWild[2] = new PhantomSample();
            this.pSamples_QueenSymbolIsNowWild[2].LoadSound( this.bundle, "en_US_Q_HeartsAreNowWild_MM" );
            InitCoroutineQueue.Increment();
            yield return null;
            this.pSamples_QueenSymbolIsNowWild[3] = new PhantomSample();
            this.pSamples_QueenSymbolIsNowWild[3].LoadSound( this.bundle, "en_US_Q_SpadesAreNowWild_MM" );
            InitCoroutineQueue.Increment();
            yield return null;

            // Intro and loop music for this feature are separate samples, so whatever plays them
            // can start the loop after the intro.
            this.pSample_QueenIntroMusic = new PhantomSample();
            this.pSample_QueenIntroMusic.LoadSound( this.bundle, "QueenOfHeartsMusic_INTRO" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_QueenLoopMusic = new PhantomSample();
            this.pSample_QueenLoopMusic.LoadSound( this.bundle, "QueenOfHeartsMusic_LOOP" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_QueenEnding = new PhantomSample();
            this.pSample_QueenEnding.LoadSound( this.bundle, "QueenOfHeartsEnding" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_QueenTagMusic = new PhantomSample();
            this.pSample_QueenTagMusic.LoadSound( this.bundle, "QueenOfHeartsTag" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_QueenSoldierArmRaiseFlag = new PhantomSample();
            this.pSample_QueenSoldierArmRaiseFlag.LoadSound( this.bundle, "QueenSoldierArmRaiseFlag" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_QueenSoldierArmSwish = new PhantomSample();
            this.pSample_QueenSoldierArmSwish.LoadSound( this.bundle, "QueenSoldierArmSwish" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_QueenSoldierMarchIn = new PhantomSample();
            this.pSample_QueenSoldierMarchIn.LoadSound( this.bundle, "QueenTroopsMarchIn" );
            InitCoroutineQueue.Increment();
            yield return null;

            // Voice lines and effects for this feature each get their own field and their own
            // counted frame, like every other single sample here.
            this.pSample_QueenOffWithTheirHeads = new PhantomSample();
            this.pSample_QueenOffWithTheirHeads.LoadSound( this.bundle, "en_US_Q_PickACardAndOffWItsHead_MM" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_QueenExcellent = new PhantomSample();
            this.pSample_QueenExcellent.LoadSound( this.bundle, "en_US_Q_Excellent_MM" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_QueenYouMakeMeProud = new PhantomSample();
            this.pSample_QueenYouMakeMeProud.LoadSound( this.bundle, "en_US_Q_YouMakeMeProud_MM" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_QueenZing = new PhantomSample();
            this.pSample_QueenZing.LoadSound( this.bundle, "QueenZapsMultiplier" );
            InitCoroutineQueue.Increment();
            yield return null;
            #endregion
            // Each pass loads four level-based samples at the same index, so slot k of
            // pSamples_AWFeatureMusic, pSamples_AWSprinklesLeft, pSamples_AWSprinklesRight and
            // pSamples_AWLevel all belong to level k + 1. For example, i = 1 loads
            // "AliceFeatureMusicPart2", "AliceSprinklesPotionLeftLevel2",
            // "AliceSprinklesPotionRightLevel2" and "AliceWildLevel2". Three passes give twelve
            // Increments, and each array needs three slots.
            for( i = 0; i < 3; i++ )
            {
                this.pSamples_AWFeatureMusic[i] = new PhantomSample();
                this.pSamples_AWFeatureMusic[i].LoadSound( this.bundle, "AliceFeatureMusicPart" + ( i + 1 ) );
                InitCoroutineQueue.Increment();
                yield return null;
                this.pSamples_AWSprinklesLeft[i] = new PhantomSample();
                this.pSamples_AWSprinklesLeft[i].LoadSound( this.bundle, "AliceSprinklesPotionLeftLevel" + ( i + 1 ) );
                InitCoroutineQueue.Increment();
                yield return null;
                this.pSamples_AWSprinklesRight[i] = new PhantomSample();
                this.pSamples_AWSprinklesRight[i].LoadSound( this.bundle, "AliceSprinklesPotionRightLevel" + ( i + 1 ) );
                InitCoroutineQueue.Increment();
                yield return null;
                this.pSamples_AWLevel[i] = new PhantomSample();
                this.pSamples_AWLevel[i].LoadSound( this.bundle, "AliceWildLevel" + ( i + 1 ) );
                InitCoroutineQueue.Increment();
                yield return null;
            }

            // Reveal slots 0..2 hold the first, second and third reveal. The clip names spell the
            // order out in words, so they are loaded one by one.
            this.pSample_AWReveal[0] = new PhantomSample();
            this.pSample_AWReveal[0].LoadSound( this.bundle, "AliceFirstReveal" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_AWReveal[1] = new PhantomSample();
            this.pSample_AWReveal[1].LoadSound( this.bundle, "AliceSecondReveal" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_AWReveal[2] = new PhantomSample();
            this.pSample_AWReveal[2].LoadSound( this.bundle, "AliceThirdReveal" );
            InitCoroutineQueue.Increment();
            yield return null;

            // Single samples from here on follow the same create, load, Increment, yield step, so
            // each adds exactly one to the count.
            this.pSample_AWStinger = new PhantomSample();
            this.pSample_AWStinger.LoadSound( this.bundle, "AliceReturnToBaseGameStinger" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_AWGulpFX = new PhantomSample();
            this.pSample_AWGulpFX.LoadSound( this.bundle, "en_US_A_GulpFX2" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_AWOh1 = new PhantomSample();
            this.pSample_AWOh1.LoadSound( this.bundle, "en_US_A_Oh_1" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_AWOh3 = new PhantomSample();
            this.pSample_AWOh3.LoadSound( this.bundle, "en_US_A_Oh_3" );
            InitCoroutineQueue.Increment();
            yield return null;

            // Cat music is split into intro, loop and end samples held in separate fields.
            this.pSample_CatMusicIntro = new PhantomSample();
            this.pSample_CatMusicIntro.LoadSound( this.bundle, "CheshireCatMusic_INTRO" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_CatMusicLoop = new PhantomSample();
            this.pSample_CatMusicLoop.LoadSound( this.bundle, "CheshireCatMusic_LOOP" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_CatMusicEnd = new PhantomSample();
            this.pSample_CatMusicEnd.LoadSound( this.bundle, "CheshireCatMusicEnd" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_CatTailWild = new PhantomSample();
            this.pSample_CatTailWild.LoadSound( this.bundle, "CheshireCatTailWild" );
            InitCoroutineQueue.Increment();
            yield return null;

            // Slots 0..2 load "BonusTrigger1" through "BonusTrigger3". pSample_FSBonusTrigs needs
            // three slots.
            for( i = 0; i < 3; i++ )
            {
                this.pSample_FSBonusTrigs[i] = new PhantomSample();
                this.pSample_FSBonusTrigs[i].LoadSound( this.bundle, "BonusTrigger" + ( i + 1 ) );
                InitCoroutineQueue.Increment();
                yield return null;
            }

            this.pSample_FSBonusTriggered = new PhantomSample();
            this.pSample_FSBonusTriggered.LoadSound( this.bundle, "BonusTriggered" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_FSMadTeaPartyMusicEnding = new PhantomSample();
            this.pSample_FSMadTeaPartyMusicEnding.LoadSound( this.bundle, "MadTeaPartyMusicEnding" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_FSMadTeaPartyFreeSpinMusic = new PhantomSample();
            this.pSample_FSMadTeaPartyFreeSpinMusic.LoadSound( this.bundle, "MadTeaPartyFreeSpinMusic" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_FSMadTeaPartyIntroStinger = new PhantomSample();
            this.pSample_FSMadTeaPartyIntroStinger.LoadSound( this.bundle, "MadTeaPartyIntroStinger" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_FSRetriggerSwell = new PhantomSample();
            this.pSample_FSRetriggerSwell.LoadSound( this.bundle, "RetriggerSwell" );
            InitCoroutineQueue.Increment();
            yield return null;

            // The two free-spin intro greetings sit in slots 0 and 1 of
            // pSample_FSIntroPickATeapot. Their names are unrelated, so each is loaded by hand.
            this.pSample_FSIntroPickATeapot[0] = new PhantomSample();
            this.pSample_FSIntroPickATeapot[0].LoadSound( this.bundle, "en_US_MH_WellHelloPickATeaPot" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_FSIntroPickATeapot[1] = new PhantomSample();
            this.pSample_FSIntroPickATeapot[1].LoadSound( this.bundle, "en_US_MH_WelcomeWelcomePickATeaPot" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_FSCurtainComesDown = new PhantomSample();
            this.pSample_FSCurtainComesDown.LoadSound( this.bundle, "CurtainComesDown" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_FSCurtainGoesUp = new PhantomSample();
            this.pSample_FSCurtainGoesUp.LoadSound( this.bundle, "CurtainGoesUp" );
            InitCoroutineQueue.Increment();
            yield return null;

            // The win-celebration sounds are loaded near the end but take part in the same
            // per-frame count.
            this.pSample_BigWin = new PhantomSample();
            this.pSample_BigWin.LoadSound( this.bundle, "BigWin" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_SuperBigWin = new PhantomSample();
            this.pSample_SuperBigWin.LoadSound( this.bundle, "SuperBigWin" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_FiveOfAKind = new PhantomSample();
            this.pSample_FiveOfAKind.LoadSound( this.bundle, "FiveOfAKind" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_CaterpillarDisappearsStinger = new PhantomSample();
            this.pSample_CaterpillarDisappearsStinger.LoadSound( this.bundle, "CaterpillarDisappearsStinger" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_CaterpillarDrumRoll = new PhantomSample();
            this.pSample_CaterpillarDrumRoll.LoadSound( this.bundle, "CaterpillarDrumRoll" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_CaterpillarHookahBubbles = new PhantomSample();
            this.pSample_CaterpillarHookahBubbles.LoadSound( this.bundle, "CaterpillarHookahBubbles" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_CaterpillarInhaleExhale = new PhantomSample();
            this.pSample_CaterpillarInhaleExhale.LoadSound( this.bundle, "CaterpillarInhaleExhale" );
            InitCoroutineQueue.Increment();
            yield return null;

            this.pSample_CaterpillarMultiplier = new PhantomSample();
            this.pSample_CaterpillarMultiplier.LoadSound( this.bundle, "CaterpillarMultiplier" );
            InitCoroutineQueue.Increment();
            yield return null;

            // This is the last asset load; the bundle is not used by any step after this one.
            this.pSample_CaterpillarMusic = new PhantomSample();
            this.pSample_CaterpillarMusic.LoadSound( this.bundle, "CaterpillarMusic" );
            InitCoroutineQueue.Increment();
            yield return null;

            // We finish loading, unload the bundle
            this.bundle.Unload();

            // Reached only after every step above has run. New loads must go above the Unload
            // call, which ends this coroutine's use of the bundle, and this call must stay the
            // final statement.
            InitCoroutineQueue.EndInitCoroutine();
        }

        /// <summary>
        /// Sets the classic reel layout, 30 payline shapes and 30 payline colours through
        /// SlotUtilityFunctions. It uses no loaded assets, so it does not depend on
        /// InitAssetBundles having finished. The layout values are plain floats below 1.
        /// </summary>
        public override void SetCustomGameSettings()
        {
            // Setup custom rects
            SlotUtilityFunctions.SetCustomClassicReelPlateWidth( 0.75f );
            SlotUtilityFunctions.SetCustomClassicReelPlateHeight( 0.833333343f );
            SlotUtilityFunctions.SetCustomClassicDistanceBetweenReels( 0.14023438f );
            // Five reels and three rows fix the form of every payline below: five entries each,
            // every entry between 1 and 3.
            SlotUtilityFunctions.SetCustomClassicReelCount( 5 );
            SlotUtilityFunctions.SetCustomClassicRowCount( 3 );
            SlotUtilityFunctions.SetCustomClassicSymbolHeight( 0.119444445f );
            SlotUtilityFunctions.SetCustomClassicSymbolWidth( 0.11718750f );
            SlotUtilityFunctions.SetCustomClassicPayboxHeight( 0.123611112f );
            SlotUtilityFunctions.SetCustomClassicPayboxWidth( 0.119531250f );
            // The position of the top-left symbol's midpoint is given as a PhantomPoint built from
            // two floats.
            SlotUtilityFunctions.SetCustomClassicTopLeftSymbolMidposition( new PhantomPoint( 0.2390625f, 0.313888878f ) );
            // Runs after every size and position setter above. Any new geometry setter should go
            // above this call so that the recalculation sees its value.
            SlotUtilityFunctions.RecalibrateCustomClassicClipRect();
            // Setup custom paylines
            PaylineShape[] customPaylines = new PaylineShape[]
                                            {
                                                new PaylineShape( 2, 2, 2, 2, 2 ),
                                                new PaylineShape( 1, 1, 1, 1, 1 ),
                                                new PaylineShape( 3, 3, 3, 3, 3 ),
                                                new PaylineShape( 1, 2, 3, 2, 1 ),
                                                new PaylineShape( 3, 2, 1, 2, 3 ),
                                                new PaylineShape( 2, 1, 2, 3, 2 ),
                                                new PaylineShape( 2, 3, 2, 1, 2 ),
                                                new PaylineShape( 1, 1, 2, 3, 3 ),
                                                new PaylineShape( 3, 3, 2, 1, 1 ),
                                                new PaylineShape( 1, 2, 1, 2, 1 ),
                                                new PaylineShape( 3, 2, 3, 2, 3 ),
                                                new PaylineShape( 2, 1, 1, 1, 2 ),
                                                new PaylineShape( 2, 3, 3, 3, 2 ),
                                                new PaylineShape( 1, 2, 2, 2, 1 ),
                                                new PaylineShape( 3, 2, 2, 2, 3 ),
                                                new PaylineShape( 2, 2, 1, 2, 2 ),
                                                new PaylineShape( 2, 2, 3, 2, 2 ),

                                                new PaylineShape( 1, 3, 1, 3, 1 ),
                                                new PaylineShape( 3, 1, 3, 1, 3 ),
                                                new PaylineShape( 3, 1, 2, 1, 3 ),
                                                new PaylineShape( 1, 3, 2, 3, 1 ),
                                                new PaylineShape( 1, 3, 3, 3, 1 ),
                                                new PaylineShape( 3, 1, 1, 1, 3 ),
                                                new PaylineShape( 2, 1, 3, 1, 2 ),
                                                new PaylineShape( 2, 3, 1, 3, 2 ),
                                                new PaylineShape( 1, 1, 3, 1, 1 ),
                                                new PaylineShape( 3, 3, 1, 3, 3 ),

                                                new PaylineShape( 2, 1, 2, 1, 2 ),
                                                new PaylineShape( 2, 3, 2, 3, 2 ),
                                                new PaylineShape( 3, 3, 3, 2, 1 ),
                                            };
            // Thirty shapes, each listing one row (1..3) for reels 1 to 5 in order. For example,
            // (1, 2, 3, 2, 1) uses row 1 on reel 1, row 2 on reel 2, row 3 on reel 3, then climbs
            // back to row 1 on reel 5. The first three shapes are the straight rows 2, 1 and 3.
            SlotUtilityFunctions.SetCustomClassicPaylineShapes( customPaylines );
            // Each channel is written as a 0–255 value divided by 255f to give a float in 0..1, so
            // 249f / 255f is about 0.976 and 0f / 255f is 0. Alpha is 1 for every entry. The array
            // holds 30 colours, matching the 30 shapes above, so adding a shape without a colour
            // leaves the two lengths unequal.
            PhantomColor[] customPaylineColors = new PhantomColor[]
                                                 {
                                                     new PhantomColor( 249f / 255f, 159f / 255f, 7f / 255f, 1f ),
                                                     new PhantomColor( 235f / 255f, 87f / 255f, 0f / 255f, 1f ),
                                                     new PhantomColor( 250f / 255f, 231f / 255f, 14f / 255f, 1f ),
                                                     new PhantomColor( 255f / 255f, 17f / 255f, 17f / 255f, 1f ),
                                                     new PhantomColor( 254f / 255f, 248f / 255f, 3f / 255f, 1f ),
                                                     new PhantomColor( 254f / 255f, 123f / 255f, 0f / 255f, 1f ),
                                                     new PhantomColor( 254f / 255f, 200f / 255f, 40f / 255f, 1f ),
                                                     new PhantomColor( 221f / 255f, 34f / 255f, 21f / 255f, 1f ),
                                                     new PhantomColor( 213f / 255f, 225f / 255f, 7f / 255f, 1f ),
                                                     new PhantomColor( 171f / 255f, 3f / 255f, 0f / 255f, 1f ),
                                                     new PhantomColor( 196f / 255f, 250f / 255f, 9f / 255f, 1f ),
                                                     new PhantomColor( 251f / 255f, 141f / 255f, 0f / 255f, 1f ),
                                                     new PhantomColor( 252f / 255f, 174f / 255f, 0f / 255f, 1f ),
                                                     new PhantomColor( 252f / 255f, 107f / 255f, 0f / 255f, 1f ),
                                                     new PhantomColor( 248f / 255f, 207f / 255f, 0f / 255f, 1f ),
                                                     new PhantomColor( 3f / 255f, 233f / 255f, 238f / 255f, 1f ),
                                                     new PhantomColor( 175f / 255f, 15f / 255f, 253f / 255f, 1f ),
                                                     new PhantomColor( 176f / 255f, 255f / 255f, 9f / 255f, 1f ),
                                                     new PhantomColor( 209f / 255f, 33f / 255f, 111f / 255f, 1f ),
                                                     new PhantomColor( 206f / 255f, 38f / 255f, 154f / 255f, 1f ),
                                                     new PhantomColor( 144f / 255f, 254f / 255f, 9f / 255f, 1f ),
                                                     new PhantomColor( 29f / 255f, 216f / 255f, 1f / 255f, 1f ),
                                                     new PhantomColor( 205f / 255f, 32f / 255f, 203f / 255f, 1f ),
                                                     new PhantomColor( 8f / 255f, 186f / 255f, 223f / 255f, 1f ),
                                                     new PhantomColor( 0f / 255f, 74f / 255f, 155f / 255f, 1f ),
                                                     new PhantomColor( 93f / 255f, 255f / 255f, 145f / 255f, 1f ),
                                                     new PhantomColor( 216f / 255f, 1f / 255f, 240f / 255f, 1f ),
                                                     new PhantomColor( 3f / 255f, 225f / 255f, 184f / 255f, 1f ),
                                                     new PhantomColor( 137f / 255f, 19f / 255f, 253f / 255f, 1f ),
                                                     new PhantomColor( 3f / 255f, 233f / 255f, 141f / 255f, 1f )
                                                 };
            // Colours are set after the shapes, as a separate array passed in its own call.
            SlotUtilityFunctions.SetCustomClassicPaylineColors( customPaylineColors );
        }
    }
}
