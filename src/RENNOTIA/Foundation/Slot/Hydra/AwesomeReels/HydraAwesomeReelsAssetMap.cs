/*
 * Declares which assets this slot game's bundle must load and binds each loaded asset to a public
 * field that other classes can read. InitAssetConfigs builds one AssetConfig for
 * "HydraAwesomeReelsHD.unity3d", fills it with JSON files, a coordinate text file, AE
 * compositions, particle systems and audio clips through AddWarppedAssets and AddSoundsToConfig,
 * then appends it to the inherited assetConfigs list. InitializeAssets reads those assets back
 * using the same name strings, so a name changed in one method must be changed in the other as
 * well. The single fields start null and the arrays start with null slots until InitializeAssets
 * fills them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels
{
    public class HydraAwesomeReelsAssetMap : AssetMap
    {
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_HelpBackground;

        public PhantomFont pFont_AwesomeReelsFont;
        public PhantomFont pFont_FreeSpinsFont;

        public AnimatingAEComposition pAEComp_GoldFrame;
        public AnimatingAEComposition pAEComp_RedFrame;
        public AnimatingAEComposition pAEComp_Winning;
        public AnimatingAEComposition pAEComp_WinningExit;
        public AnimatingAEComposition pAEComp_TouchToStartCycle;
        public AnimatingAEComposition pAEComp_TouchToStartExit;
        public AnimatingAEComposition pAEComp_TouchToStartIn;
        public AnimatingAEComposition pAEComp_AdditionalFreeSpinsAwardedStay;
        public AnimatingAEComposition pAEComp_AdditionalFreeSpinsAwardedEnter;
        public AnimatingAEComposition pAEComp_WinsMultipliedStay;
        public AnimatingAEComposition pAEComp_WinsMultipliedEnter;
        public AnimatingAEComposition pAEComp_FreeSpinsAwardedStay;
        public AnimatingAEComposition pAEComp_FreeSpinsAwardedEnter;
        public AnimatingAEComposition pAEComp_CreditsWonStay;
        public AnimatingAEComposition pAEComp_CreditsWonEnter;

        public NewPhantomParticleSystem pPart_BigWin;
        public NewPhantomParticleSystem pPart_BigWinVariation;
        public NewPhantomParticleSystem pPart_BigWinCoinSpray;
        public NewPhantomParticleSystem pPart_WinningCoinSpray;
        public NewPhantomParticleSystem pPart_BigWinSparkles;
        public NewPhantomParticleSystem pPart_MultiplyEffect;
        public NewPhantomParticleSystem pPart_BurstExplode;
        public NewPhantomParticleSystem pPart_BurstFly;
        /// <summary>
        /// Six slots, one per entry named ReelAnticipation0 to ReelAnticipation5. The loops in
        /// AddWarppedAssets and InitializeAssets both run to 6, so a change of size must be made in
        /// all three places.
        /// </summary>
        public NewPhantomParticleSystem[] pParts_ReelAnticipation = new NewPhantomParticleSystem[6];

        // Awesome reel soundclips
        public PhantomSample[] pSamples_AwesomeAnticipation = new PhantomSample[4];
        /// <summary>
        /// Indices 0 to 4 hold the clips numbered 1 to 5. The stinger array below is laid out the
        /// same way.
        /// </summary>
        public PhantomSample[] pSamples_AwesomeBangupLoop = new PhantomSample[5];
        public PhantomSample[] pSamples_AwesomeBangupStinger = new PhantomSample[5];
        /// <summary>
        /// Six slots but only five registered clips. Index i-1 holds Awesome_Bonus_Trigger i, and
        /// index 5 holds Awesome_Bonus_Trigger5 again.
        /// </summary>
        public PhantomSample[] pSamples_AwesomeBonusTrigger = new PhantomSample[6];
        /// <summary>
        /// Index 0 holds the LOW clip, index 1 the MEDIUM clip and index 2 the plain Awesome_Hit
        /// clip.
        /// </summary>
        public PhantomSample[] pSamples_AwesomeHit = new PhantomSample[3];
        /// <summary>
        /// Indices 0 to 3 hold Replication_Fireball_1 to Replication_Fireball_4.
        /// </summary>
        public PhantomSample[] pSamples_ReplicationFireball = new PhantomSample[4];

        public PhantomSample pSample_AwesomeBigWinNew2;
        public PhantomSample pSample_AwesomeBonusTriggered;
        public PhantomSample pSample_AwesomeBurstNew2;
        public PhantomSample pSample_AwesomeReelsJackpot;
        public PhantomSample pSample_AwesomeReplication;
        public PhantomSample pSample_AwesomeRespin;
        public PhantomSample pSample_AwesomeRespin_New;
        public PhantomSample pSample_AwesomeRetrigger;
        public PhantomSample pSample_AwesomeSuperBigWin;
        public PhantomSample pSample_AwesomeWinningNew2;
        public PhantomSample pSample_ExpandingWild;
        public PhantomSample pSample_Reelstop;
        public PhantomSample pSample_StartButton;

        public CoordLoader coordLoader;

        public HydraAwesomeReelsAssetMap(Atlas atlas) : base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            // The base setup runs first, and this bundle's config is then appended to the same
            // assetConfigs list.
            base.InitAssetConfigs();

            // A single config for the whole HD bundle. Every JSON, text, animation, particle and
            // audio entry below is added to this one object.
            AssetConfig awesomeReelsMobileAssets = new AssetConfig("HydraAwesomeReelsHD.unity3d");

            AssetMapHelper.AddJsonFilesToAssetConfig(awesomeReelsMobileAssets, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(awesomeReelsMobileAssets, "Font", 1);

            // Registered as text under the exact name that GetCoordLoader reads in
            // InitializeAssets to fill coordLoader.
            awesomeReelsMobileAssets.AddFileToLoad(new AssetData("AwesomeReelsUnityCoords", AssetType.Text));

            // AddSoundsToConfig is virtual, so a subclass can change the audio list while the
            // animation and particle entries stay fixed.
            AddWarppedAssets(awesomeReelsMobileAssets);
            AddSoundsToConfig(awesomeReelsMobileAssets);

            assetConfigs.Add(awesomeReelsMobileAssets);
        }

        /// <summary>
        /// Registers the AE compositions and particle systems by name. Compositions also get the
        /// inherited viewWidth and viewHeight, while particle systems get no size. Each name string
        /// is the same one later passed to GetAeComposition or GetNewParticleSystem.
        /// </summary>
        private void AddWarppedAssets(AssetConfig assetConfigFromBundle)
        {
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("GoldFrameAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("RedFrameAnimation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WinningAEComp_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WinningExitAEComp_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TouchToStart_TouchToStartCycle_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TouchToStart_TouchToStartExit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TouchToStart_TouchToStartIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_AdditionalFreeSpinsAwardedStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_AdditionalFreeSpinsAwardedEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_WinsMultipliedStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_WinsMultipliedEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_FreeSpinsAwardedStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_FreeSpinsAwardedEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_CreditsWonStay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("TallyScreen_CreditsWonEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWin", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinVariation", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinCoinSpray", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("WinningCoinSpray", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinSparkles", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("MultiplyEffect", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BurstParticleExplode", typeof(NewPhantomParticleSystem)));
            assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BurstParticleFly", typeof(NewPhantomParticleSystem)));

            // Six entries with different first names, ReelAnticipation0 to ReelAnticipation5, but
            // the same second argument "ReelAnticipation". This gives each reel its own named
            // entry to fetch into pParts_ReelAnticipation.
            for (var i = 0; i < 6; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("ReelAnticipation" + i, "ReelAnticipation", typeof(NewPhantomParticleSystem)));
            }
        }

        /// <summary>
        /// Each AssetData here gets a first name, a second name and AssetType.Audio.
        /// InitializeAssets fetches every clip by its first name.
        /// </summary>
        protected virtual void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
        {
            // Registers only three anticipation clips, although pSamples_AwesomeAnticipation has
            // four slots. InitializeAssets puts the third clip in the fourth slot as well.
            for (var i = 1; i <= 3; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Anticipation_" + i, "Awesome_Anticipation_" + i, AssetType.Audio));
            }

            for (var i = 1; i <= 5; i++)
            {
                // For the stinger, the second name ends in upper-case _STINGER, while the first
                // name, which is the one used for lookup, ends in _Stinger.
                assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Bangup_" + i + "_LOOP", "Awesome_Bangup_" + i + "_LOOP", AssetType.Audio));
                assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Bangup_" + i + "_Stinger", "Awesome_Bangup_" + i + "_STINGER", AssetType.Audio));
                // Bonus-trigger names have no underscore before the number, for example
                // Awesome_Bonus_Trigger3, and the lookup in InitializeAssets uses the same form.
                assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Bonus_Trigger" + i, "Awesome_Bonus_Trigger" + i, AssetType.Audio));
            }

            for (var i = 1; i <= 4; i++)
            {
                assetConfigFromBundle.AddFileToLoad(new AssetData("Replication_Fireball_" + i, "Replication_Fireball_" + i, AssetType.Audio));
            }

            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Big_Win_New2", "Awesome_Big_Win_New2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Bonus_Triggered", "Awesome_Bonus_Triggered", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Burst_New2", "Awesome_Burst_New2", AssetType.Audio));
            // These three hit clips end up in the pSamples_AwesomeHit array, not in single fields.
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Hit", "Awesome_Hit", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Hit_LOW", "Awesome_Hit_LOW", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Hit_MEDIUM", "Awesome_Hit_MEDIUM", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Reels_Jackpot", "Awesome_Reels_Jackpot", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Replication", "Awesome_Replication", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Respin", "Awesome_Respin", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Respin_New", "Awesome_Respin_New", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Retrigger", "Awesome_Retrigger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Super_Big_Win", "Awesome_Super_Big_Win", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Awesome_Winning_New2", "Awesome_Winning_New2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("Expanding_Wild", "Expanding_Wild", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("reelstop", "reelstop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("StartButton", "StartButton", AssetType.Audio));
        }

        /// <summary>
        /// Fetches each registered asset into its field by name. Every string here must match a
        /// registration in InitAssetConfigs or in the base helpers.
        /// </summary>
        protected override void InitializeAssets()
        {
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_HelpBackground = GetPhantomTextureFromJSON("HelpPageBackground");

            // Both fonts come from the same "Font1" source and differ only in the second name.
            pFont_AwesomeReelsFont = GetPhantomFont("Font1", "AwesomeReelsFont");
            pFont_FreeSpinsFont = GetPhantomFont("Font1", "AwesomeReelsFreeSpinsFont");

            coordLoader = GetCoordLoader("AwesomeReelsUnityCoords");

            pAEComp_GoldFrame = GetAeComposition("GoldFrameAnimation_AECompData");
            pAEComp_RedFrame = GetAeComposition("RedFrameAnimation_AECompData");
            pAEComp_Winning = GetAeComposition("WinningAEComp_AECompData");
            pAEComp_WinningExit = GetAeComposition("WinningExitAEComp_AECompData");
            pAEComp_TouchToStartCycle = GetAeComposition("TouchToStart_TouchToStartCycle_AECompData");
            pAEComp_TouchToStartExit = GetAeComposition("TouchToStart_TouchToStartExit_AECompData");
            pAEComp_TouchToStartIn = GetAeComposition("TouchToStart_TouchToStartIn_AECompData");
            pAEComp_AdditionalFreeSpinsAwardedStay = GetAeComposition("TallyScreen_AdditionalFreeSpinsAwardedStay_AECompData");
            pAEComp_AdditionalFreeSpinsAwardedEnter = GetAeComposition("TallyScreen_AdditionalFreeSpinsAwardedEnter_AECompData");
            pAEComp_WinsMultipliedStay = GetAeComposition("TallyScreen_WinsMultipliedStay_AECompData");
            pAEComp_WinsMultipliedEnter = GetAeComposition("TallyScreen_WinsMultipliedEnter_AECompData");
            pAEComp_FreeSpinsAwardedStay = GetAeComposition("TallyScreen_FreeSpinsAwardedStay_AECompData");
            pAEComp_FreeSpinsAwardedEnter = GetAeComposition("TallyScreen_FreeSpinsAwardedEnter_AECompData");
            pAEComp_CreditsWonStay = GetAeComposition("TallyScreen_CreditsWonStay_AECompData");
            pAEComp_CreditsWonEnter = GetAeComposition("TallyScreen_CreditsWonEnter_AECompData");

            pPart_BigWin = GetNewParticleSystem("BigWin");
            pPart_BigWinVariation = GetNewParticleSystem("BigWinVariation");
            pPart_BigWinCoinSpray = GetNewParticleSystem("BigWinCoinSpray");
            pPart_WinningCoinSpray = GetNewParticleSystem("WinningCoinSpray");
            pPart_BigWinSparkles = GetNewParticleSystem("BigWinSparkles");
            pPart_MultiplyEffect = GetNewParticleSystem("MultiplyEffect");
            pPart_BurstExplode = GetNewParticleSystem("BurstParticleExplode");
            // The setting calls act on the fetched objects. BurstExplode gets new-style clipping,
            // while BurstFly and, further down, MultiplyEffect get full offset.
            pPart_BurstExplode.ActivateNewStyleClipping();
            pPart_BurstFly = GetNewParticleSystem("BurstParticleFly");
            pPart_BurstFly.ActivateFullOffset();

            for (var i = 0; i < 6; i++)
            {
                pParts_ReelAnticipation[i] = GetNewParticleSystem("ReelAnticipation" + i);
            }

            pPart_MultiplyEffect.ActivateFullOffset();

            for (var i = 1; i <= 3; i++)
            {
                // Because i starts at 1, the loop fills indices 0 to 2. For example, i = 2 puts
                // Awesome_Anticipation_2 at index 1.
                pSamples_AwesomeAnticipation[i - 1] = GetPhantomSample("Awesome_Anticipation_" + i);
            }

            // The fourth slot has no clip of its own, so indices 2 and 3 both hold
            // Awesome_Anticipation_3.
            pSamples_AwesomeAnticipation[3] = GetPhantomSample("Awesome_Anticipation_3");

            for (var i = 1; i <= 5; i++)
            {
                // Each pass fills index i-1 of three arrays. For example, i = 5 fills index 4 with
                // the _5 loop, the _5 stinger and Awesome_Bonus_Trigger5.
                pSamples_AwesomeBangupLoop[i - 1] = GetPhantomSample("Awesome_Bangup_" + i + "_LOOP");
                pSamples_AwesomeBangupStinger[i - 1] = GetPhantomSample("Awesome_Bangup_" + i + "_Stinger");
                pSamples_AwesomeBonusTrigger[i - 1] = GetPhantomSample("Awesome_Bonus_Trigger" + i);
            }

            // Index 5 repeats the fifth trigger, so indices 4 and 5 both hold
            // Awesome_Bonus_Trigger5.
            pSamples_AwesomeBonusTrigger[5] = GetPhantomSample("Awesome_Bonus_Trigger5");

            for (var i = 1; i <= 4; i++)
            {
                pSamples_ReplicationFireball[i - 1] = GetPhantomSample("Replication_Fireball_" + i);
            }

            // Hit clips are ordered by name suffix: LOW at 0, MEDIUM at 1 and the plain clip at 2.
            pSamples_AwesomeHit[0] = GetPhantomSample("Awesome_Hit_LOW");
            pSamples_AwesomeHit[1] = GetPhantomSample("Awesome_Hit_MEDIUM");
            pSamples_AwesomeHit[2] = GetPhantomSample("Awesome_Hit");

            pSample_AwesomeBigWinNew2 = GetPhantomSample("Awesome_Big_Win_New2");
            pSample_AwesomeBonusTriggered = GetPhantomSample("Awesome_Bonus_Triggered");
            pSample_AwesomeBurstNew2 = GetPhantomSample("Awesome_Burst_New2");
            pSample_AwesomeReelsJackpot = GetPhantomSample("Awesome_Reels_Jackpot");
            pSample_AwesomeReplication = GetPhantomSample("Awesome_Replication");
            pSample_AwesomeRespin = GetPhantomSample("Awesome_Respin");
            pSample_AwesomeRespin_New = GetPhantomSample("Awesome_Respin_New");
            pSample_AwesomeRetrigger = GetPhantomSample("Awesome_Retrigger");
            pSample_AwesomeSuperBigWin = GetPhantomSample("Awesome_Super_Big_Win");
            pSample_AwesomeWinningNew2 = GetPhantomSample("Awesome_Winning_New2");
            pSample_ExpandingWild = GetPhantomSample("Expanding_Wild");
            pSample_Reelstop = GetPhantomSample("reelstop");
            pSample_StartButton = GetPhantomSample("StartButton");
        }
    }
}
