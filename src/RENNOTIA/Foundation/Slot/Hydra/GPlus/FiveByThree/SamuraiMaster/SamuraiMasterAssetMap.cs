/*
 * Gathers one slot game's reel plates, symbol tile maps, animations, font and audio into public
 * fields. InitAssetConfigs builds a single package entry that lists every JSON asset file and
 * audio file to load. InitializeAssets then looks each resource up by name and stores it in a
 * field. Several names are built in loops, and the audio names in InitializeAssets must match, one
 * for one, the names registered in InitAssetConfigs. Free-spin tile maps reuse the base name
 * arrays with an "FS" prefix, and the animating maps are indexed by each symbol's position in the
 * static symbol name arrays.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SamuraiMaster
{
    public class SamuraiMasterAssetMap : AssetMap
    {
        public SamuraiMasterAssetMap(Atlas atlas) : base(atlas) { }

        // Textures.
        public PhantomTexture pTexture_ReelPlateDrawable;
        /// <summary>
        /// Filled in InitializeAssets from the "FSReelPlate" JSON entry, alongside the base plate
        /// loaded from "BaseReelPlate".
        /// </summary>
        public PhantomTexture pTexture_FSReelPlateDrawable;

        //tilemaps
        public PhantomTileMap pTileMap_MainStaticSymbols;
        public PhantomTileMap pTileMap_FreeStaticSymbols;
        public PhantomTileMap pTileMap_BonusSymbol;
        public PhantomTileMap pTileMap_FSBonusSymbol;
        public PhantomTileMap pTileMap_BonusSymbolHit;
        public PhantomTileMap pTileMap_FSBonusSymbolHit;
        public PhantomTileMap pTileMap_WildSymbol;
        public PhantomTileMap pTileMap_FSWildSymbol;
        public PhantomTileMap pTileMap_WildSymbolShimmer;
        public PhantomTileMap pTileMap_FSWildSymbolShimmer;
        public PhantomTileMap pTileMap_SamuraiSymbol;
        public PhantomTileMap pTileMap_FSSamuraiSymbol;
        public PhantomTileMap pTileMap_InfoText;
        public PhantomTileMap pTileMap_Sun;
        public PhantomTileMap pTileMap_SunBackdrop;
        public PhantomTileMap pTileMap_CreditsWon;
        public PhantomTileMap pTileMap_FreeSpinsAwardedText;
        public PhantomTileMap pTileMap_FreeSpinsAwardedNumbers;

        //animating tilemaps
        public AnimatingTileMap[] pAnimTilemap_Main;
        /// <summary>
        /// Both arrays hold 11 entries, one per static symbol name, so an index here is the same
        /// index as in the matching static symbol array.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Free;

        // Fonts.
        public PhantomFont pFont_CreditsWonFont;

        //soundeffects
        public PhantomSample pSample_Bonus_Tally;
        public PhantomSample pSample_GoldenSamuraiFreespinIntro;
        public PhantomSample pSample_GoldenSamuraiFreespinMusic;
        public PhantomSample pSample_wildanimation;
        public PhantomSample pSample_zeusanticipation;
        /// <summary>
        /// The array length drives both the registration loop and the lookup loop, so resizing it
        /// changes which "SamuraiClump" files are requested and fetched.
        /// </summary>
        public PhantomSample[] pSamples_SamuraiClump = new PhantomSample[3];
        /// <summary>
        /// With length 5 the loops request and fetch "trig1v2" through "trig5v2".
        /// </summary>
        public PhantomSample[] pSamples_trigv2 = new PhantomSample[5];

        /// <summary>
        /// Defines the names of all the package files.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Every JSON and audio file below is added to this one package config, which is only
            // added to assetConfigs once the list is complete.
            AssetConfig assetConfig = new AssetConfig("SamuraiMaster.unity3d");
            assetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets1"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets2"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets3"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets4"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets5"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets6"));
            assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets7"));
            assetConfig.AddFileToLoad(new JsonAssetData("ReelPlates1"));
            assetConfig.AddFileToLoad(new JsonAssetData("ReelPlates2"));
            assetConfig.AddFileToLoad(new JsonAssetData("Font1"));

            //add sfx files here
            assetConfig.AddFileToLoad(new AssetData("Bonus_Tally", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("GoldenSamuraiFreespinIntro", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("GoldenSamuraiFreespinMusic", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("wildanimation", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("zeusanticipation", AssetType.Audio));

            for (int i = 0; i < pSamples_SamuraiClump.Length; ++i)
                assetConfig.AddFileToLoad(new AssetData("SamuraiClump" + (i + 3), AssetType.Audio));

            // The parentheses make i + 1 an integer sum before concatenation; without them, i = 0
            // would yield "trig01v2" rather than "trig1v2".
            for (int i = 0; i < pSamples_trigv2.Length; ++i)
                assetConfig.AddFileToLoad(new AssetData("trig" + (i + 1) + "v2", AssetType.Audio));

            assetConfigs.Add(assetConfig);
        }

        /// <summary>
        /// Gets phantom tile maps, animating tile maps and non animating tile maps
        /// </summary>
        protected override void InitializeAssets()
        {
            // One counter is reused by every name-building and sample loop below, and each loop
            // resets it to 0.
            int i = 0;

            //main symbol names
            string[] phTileMap_MainStaticSymbolNames = {
                "BaseWild",
                "BaseSamurai",
                "BaseCastle",
                "BaseChest",
                "BaseBoat",
                "BaseThrone",
                "BaseVase",
                "BaseKoi",
                "BaseCrane",
                "BaseBonsai",
                "BaseBonus"
            };

            //free symbol names
            string[] phTileMap_FreeStaticSymbolNames = {
                "FSWild",
                "FSSamurai",
                "FSCastle",
                "FSChest",
                "FSBoat",
                "FSThrone",
                "FSVase",
                "FSKoi",
                "FSCrane",
                "FSBonsai",
                "FSBonus"
            };

            //static symbols for rolling reel
            pTileMap_MainStaticSymbols = GetPhantomTileMap(phTileMap_MainStaticSymbolNames);
            // The order of these name arrays sets the symbol indices used by the animating maps:
            // index 0 is the wild and index 10 the bonus in both sets.
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(phTileMap_FreeStaticSymbolNames);

            //loads the reel plates
            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BaseReelPlate");
            pTexture_FSReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate");

            // The frame order comes from this array rather than from the name suffixes, so
            // "InfoText_04" becomes frame 0.
            string[] phTileMap_InfoTextNames = {
                "InfoText_04",
                "InfoText_01",
                "InfoText_02",
                "InfoText_03"
            };
            pTileMap_InfoText = GetPhantomTileMap(phTileMap_InfoTextNames);

            //bonus symbols
            string[] phTileMap_BonusSymbolNames = new string[17];
            string[] phTileMap_FSBonusSymbolNames = new string[17];

            for (i = 0; i < phTileMap_BonusSymbolNames.Length; ++i)
            {
                // Single-digit numbers get a leading zero, so i = 8 gives "Bonus_09" and i = 9
                // gives "Bonus_10"; the 17 names run from "Bonus_01" to "Bonus_17".
                if (i < 9)
                    phTileMap_BonusSymbolNames[i] = "Bonus_0" + (i + 1);
                else
                    phTileMap_BonusSymbolNames[i] = "Bonus_" + (i + 1);
            }

            for (i = 0; i < phTileMap_FSBonusSymbolNames.Length; ++i)
            {
                // Each free-spin name is the base name with "FS" in front, for example
                // "FSBonus_01".
                phTileMap_FSBonusSymbolNames[i] = "FS" + phTileMap_BonusSymbolNames[i];
            }

            //bonus hit
            string[] phTileMap_BonusHitSymbolNames = new string[7];
            string[] phTileMap_FSBonusHitSymbolNames = new string[7];

            for (i = 0; i < phTileMap_BonusHitSymbolNames.Length; ++i)
            {
                // No two-digit branch exists here, which is enough for 7 names ("BonusHit_01" to
                // "BonusHit_07"); with a length above 9, i = 9 would give "BonusHit_010".
                phTileMap_BonusHitSymbolNames[i] = "BonusHit_0" + (i + 1);
            }

            for (i = 0; i < phTileMap_FSBonusHitSymbolNames.Length; ++i)
            {
                phTileMap_FSBonusHitSymbolNames[i] = "FS" + phTileMap_BonusHitSymbolNames[i];
            }

            //wild
            string[] phTileMap_WildSymbolNames = new string[29];
            // The free-spin wild set has 25 frames against 29 for the base set; its loop reads the
            // first 25 base names, so it must not be longer than the base array or an
            // IndexOutOfRangeException follows.
            string[] phTileMap_FSWildSymbolNames = new string[25];

            for (i = 0; i < phTileMap_WildSymbolNames.Length; ++i)
            {
                if (i < 9)
                    phTileMap_WildSymbolNames[i] = "Wild_0" + (i + 1);
                else
                    phTileMap_WildSymbolNames[i] = "Wild_" + (i + 1);
            }

            for (i = 0; i < phTileMap_FSWildSymbolNames.Length; ++i)
            {
                // This yields "FSWild_01" to "FSWild_25", with no FS names for base frames 26 to
                // 29.
                phTileMap_FSWildSymbolNames[i] = "FS" + phTileMap_WildSymbolNames[i];
            }

            //wild shimmer
            string[] phTileMap_WildSymbolShimmerNames = new string[13];
            string[] phTileMap_FSWildSymbolShimmerNames = new string[13];

            for (i = 0; i < phTileMap_WildSymbolShimmerNames.Length; ++i)
            {
                // Same zero-padding rule as the bonus names, giving "WildShimmer_01" to
                // "WildShimmer_13".
                if (i < 9)
                    phTileMap_WildSymbolShimmerNames[i] = "WildShimmer_0" + (i + 1);
                else
                    phTileMap_WildSymbolShimmerNames[i] = "WildShimmer_" + (i + 1);
            }

            for (i = 0; i < phTileMap_FSWildSymbolShimmerNames.Length; ++i)
            {
                phTileMap_FSWildSymbolShimmerNames[i] = "FS" + phTileMap_WildSymbolShimmerNames[i];
            }


            //samurai
            string[] phTileMap_SamuraiSymbolNames = new string[25];
            // Only the first 13 of the 25 base samurai names get an FS counterpart ("FSSamurai_01"
            // to "FSSamurai_13").
            string[] phTileMap_FSSamuraiSymbolNames = new string[13];

            for (i = 0; i < phTileMap_SamuraiSymbolNames.Length; ++i)
            {
                if (i < 9)
                    phTileMap_SamuraiSymbolNames[i] = "Samurai_0" + (i + 1);
                else
                    phTileMap_SamuraiSymbolNames[i] = "Samurai_" + (i + 1);
            }

            for (i = 0; i < phTileMap_FSSamuraiSymbolNames.Length; ++i)
            {
                phTileMap_FSSamuraiSymbolNames[i] = "FS" + phTileMap_SamuraiSymbolNames[i];
            }


            // Create the symbol export tile maps.
            pTileMap_BonusSymbol = GetPhantomTileMap(phTileMap_BonusSymbolNames);
            // Each free-spin map is looked up separately from its own FS name list, so it can hold
            // a different frame count from its base map.
            pTileMap_FSBonusSymbol = GetPhantomTileMap(phTileMap_FSBonusSymbolNames);
            pTileMap_BonusSymbolHit = GetPhantomTileMap(phTileMap_BonusHitSymbolNames);
            pTileMap_FSBonusSymbolHit = GetPhantomTileMap(phTileMap_FSBonusHitSymbolNames);
            pTileMap_WildSymbol = GetPhantomTileMap(phTileMap_WildSymbolNames);
            pTileMap_FSWildSymbol = GetPhantomTileMap(phTileMap_FSWildSymbolNames);
            pTileMap_WildSymbolShimmer = GetPhantomTileMap(phTileMap_WildSymbolShimmerNames);
            pTileMap_FSWildSymbolShimmer = GetPhantomTileMap(phTileMap_FSWildSymbolShimmerNames);
            pTileMap_SamuraiSymbol = GetPhantomTileMap(phTileMap_SamuraiSymbolNames);
            pTileMap_FSSamuraiSymbol = GetPhantomTileMap(phTileMap_FSSamuraiSymbolNames);

            //FG sun animation
            string[] phTileMap_SunNames = { "Sun" };
            string[] phTileMap_SunBackdropNames = { "SunSet" };
            string[] phTileMap_CreditWonNames = { "TallyFrame" };
            string[] phTileMap_FSAwardTxtNames = { "FreeSpinsAwardedText" };
            // Three separate number frames are looked up into a single tile map, in this order.
            string[] phTileMap_FSAwardNumsNames = { "FreeSpinsAwardedNumbers_01", "FreeSpinsAwardedNumbers_02", "FreeSpinsAwardedNumbers_03" };

            pTileMap_Sun = GetPhantomTileMap(phTileMap_SunNames);
            pTileMap_SunBackdrop = GetPhantomTileMap(phTileMap_SunBackdropNames);
            pTileMap_CreditsWon = GetPhantomTileMap(phTileMap_CreditWonNames);
            pTileMap_FreeSpinsAwardedText = GetPhantomTileMap(phTileMap_FSAwardTxtNames);
            pTileMap_FreeSpinsAwardedNumbers = GetPhantomTileMap(phTileMap_FSAwardNumsNames);

            //create main animating symbol tile maps
            pAnimTilemap_Main = new AnimatingTileMap[11];
            // Indices 1 to 9 map onto static names "BaseSamurai" to "BaseBonsai"; these entries
            // get null as the second map and 0 for both frame arguments, unlike the wild and bonus
            // entries.
            pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16.0f);
            pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16.0f);
            pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16.0f);
            pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0, 16.0f);
            pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0, 16.0f);
            pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0, 16.0f);
            pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0, 16.0f);
            pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0, 16.0f);
            pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9, 0, 0, 16.0f);
            // The end frame is GetNumFrames() - 1, the last valid frame index of the wild map.
            // This needs pTileMap_WildSymbol to be assigned first, which is why these entries come
            // after the tile map lookups.
            pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_WildSymbol, 0, 0, pTileMap_WildSymbol.GetNumFrames() - 1, 16.0f, false, 0.0f);
            // Index 10 matches "BaseBonus", the last static name, and it takes its frame range
            // from the 17-name bonus map.
            pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_BonusSymbol, 10, 0, pTileMap_BonusSymbol.GetNumFrames() - 1, 16.0f, false, 0.0f);

            //create freespin animating symbol tile maps
            pAnimTilemap_Free = new AnimatingTileMap[11];
            pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 1, 0, 0, 16.0f);
            pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 2, 0, 0, 16.0f);
            pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 3, 0, 0, 16.0f);
            pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 4, 0, 0, 16.0f);
            pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 5, 0, 0, 16.0f);
            pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 6, 0, 0, 16.0f);
            pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 7, 0, 0, 16.0f);
            pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 8, 0, 0, 16.0f);
            pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 9, 0, 0, 16.0f);
            // The free-spin wild uses the FS wild map, so its end frame comes from that map's own
            // frame count rather than the base wild's.
            pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FSWildSymbol, 0, 0, pTileMap_FSWildSymbol.GetNumFrames() - 1, 16.0f, false, 0.0f);
            pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FSBonusSymbol, 10, 0, pTileMap_FSBonusSymbol.GetNumFrames() - 1, 16.0f, false, 0.0f);


            // Reads from the "Font1" JSON file registered in InitAssetConfigs, using the given
            // prefix.
            pFont_CreditsWonFont = GetPhantomFont("Font1", "CreditsWonFont_");

            //get sound effects
            pSample_Bonus_Tally = GetPhantomSample("Bonus_Tally");
            pSample_GoldenSamuraiFreespinIntro = GetPhantomSample("GoldenSamuraiFreespinIntro");
            pSample_GoldenSamuraiFreespinMusic = GetPhantomSample("GoldenSamuraiFreespinMusic");
            pSample_wildanimation = GetPhantomSample("wildanimation");
            pSample_zeusanticipation = GetPhantomSample("zeusanticipation");

            // Uses the same +3 offset as the registration loop, so slot 0 holds "SamuraiClump3".
            for (i = 0; i < pSamples_SamuraiClump.Length; ++i)
                pSamples_SamuraiClump[i] = GetPhantomSample("SamuraiClump" + (i + 3));

            // Builds the same names as the registration loop, so slot i holds "trig(i + 1)v2".
            for (i = 0; i < pSamples_trigv2.Length; ++i)
                pSamples_trigv2[i] = GetPhantomSample("trig" + (i + 1) + "v2");
        }
    }
}
