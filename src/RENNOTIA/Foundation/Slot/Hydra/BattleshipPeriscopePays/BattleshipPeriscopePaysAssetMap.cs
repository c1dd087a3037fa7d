/*
 * Loads and holds the assets for one slot game: sounds, animated compositions, particle systems,
 * textures, a font, symbol tile maps, and the coordinate, math and payline text data.
 * InitAssetConfigs registers each file under a name in a single bundle config. InitializeAssets
 * then fetches each file by that same name into the public fields that game code reads. Adding or
 * renaming an asset therefore means changing the registration, the lookup and the field together.
 * Some assets are arranged for indexed use: reel spin sounds and help pages go into arrays, two
 * symbol animations go into a dictionary keyed by symbol index, and wild bubble particles go into
 * a pool of clones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BattleshipPeriscopePays
{
	/// <summary>
	/// The constructor hands the atlas to the base AssetMap as its ILoader, and the two overrides
	/// below supply this game's file list and lookups.
	/// </summary>
	public class BattleshipPeriscopePaysAssetMap : AssetMap
	{
		// SOUNDS //
		public PhantomSample pSample_BattleshipBangup1_Loop;
		public PhantomSample pSample_BattleshipBangup1_Stinger;
		public PhantomSample pSample_BattleshipBangupPickingBonus_Loop;
		public PhantomSample pSample_BattleshipBangupPickingBonus_Stinger;
		/// <summary>
		/// Filled in InitializeAssets with 17 entries, where index n holds ReelSpins(n+1), so index
		/// 0 is ReelSpins1 and index 16 is ReelSpins17.
		/// </summary>
		public PhantomSample[] pSamples_BattleshipReelSpins;
		public PhantomSample pSample_BattleshipReelSpins1;
		public PhantomSample pSample_BattleshipReelSpins2;
		public PhantomSample pSample_BattleshipReelSpins3;
		public PhantomSample pSample_BattleshipReelSpins4;
		public PhantomSample pSample_BattleshipReelSpins5;
		public PhantomSample pSample_BattleshipReelSpins6;
		public PhantomSample pSample_BattleshipReelSpins7;
		public PhantomSample pSample_BattleshipReelSpins8;
		public PhantomSample pSample_BattleshipReelSpins9;
		public PhantomSample pSample_BattleshipReelSpins10;
		public PhantomSample pSample_BattleshipReelSpins11;
		public PhantomSample pSample_BattleshipReelSpins12;
		public PhantomSample pSample_BattleshipReelSpins13;
		public PhantomSample pSample_BattleshipReelSpins14;
		public PhantomSample pSample_BattleshipReelSpins15;
		public PhantomSample pSample_BattleshipReelSpins16;
		public PhantomSample pSample_BattleshipReelSpins17;
		public PhantomSample pSample_BonusTrigger;
		public PhantomSample pSample_BSAnticipation;
		public PhantomSample pSample_COBonusTriggered;
		public PhantomSample pSample_PeriscopeFreeSpinMusic;
		public PhantomSample pSample_PeriscopeFreeSpinMusicEnd;
		public PhantomSample pSample_PPBubbles, pSample_PPTorpedoTransition, pSample_PPWildSequence;
		public PhantomSample pSample_reelstop;
		public PhantomSample pSample_SonarMusicLoop;
		public PhantomSample pSample_SonarPing;
		public PhantomSample pSample_WildHit;
		public PhantomSample pSample_Battleship_GameIntro;
		// ANIMATIONS //
		public AnimatingAEComposition pAEComp_Animations_FreeSpins_AECompData;
		public AnimatingAEComposition pAEComp_Animations_GreenBall_WithWild_AECompData;
		public AnimatingAEComposition pAEComp_Animations_MoreFreeSpins_AECompData;
		public AnimatingAEComposition pAEComp_Animations_Radar_Spinner_AECompData;
		public AnimatingAEComposition pAEComp_Animations_Tally_AECompData;
		public AnimatingAEComposition pAEComp_Animations_Touch_AECompData;
		public AnimatingAEComposition pAEComp_Animations_TransitionFull_AECompData;
		public AnimatingAEComposition pAEComp_Background_Base_AECompData;
		public AnimatingAEComposition pAEComp_Background_FS_AECompData;
		/// <summary>
		/// Four help pages in display order: index 0 is Help01 and index 3 is Help04.
		/// </summary>
		public AnimatingAEComposition[] pAEComps_HelpPage;
		public AnimatingAEComposition pAEComp_SymbolAnims_BonusHit_AECompData;
		public AnimatingAEComposition pAEComp_SymbolAnims_BonusTrigger_AECompData;
		/// <summary>
		/// Keyed by the symbol's position in the sSymbolNames array used in InitializeAssets: 0 is
		/// WildSymbol and 11 is BonusSymbol. The dictionary is created with the object and filled
		/// with Dictionary.Add, which throws ArgumentException if a key is already present, so
		/// filling it a second time on the same instance fails.
		/// </summary>
		public Dictionary<int, AnimatingAEComposition> pDict_SymbolAnimations = new Dictionary<int, AnimatingAEComposition> ();
		public NewPhantomParticleSystem pParticle_ReelAntic, pParticle_TransOverlay, pParticle_TransBubbles;
		public NewPhantomParticleSystem pParticle_WildBubbles, pParticle_CoinSpray_GPlus;
		/// <summary>
		/// A pool of 15 clones of the WildBubbles particle system, read through
		/// GetWildBubblesParticle. The count matches TOTAL_POSITIONS in the math model. The
		/// pParticle_WildBubbles field itself is not one of the pool entries.
		/// </summary>
		public List<NewPhantomParticleSystem> pList_WildBubbles;

		// TEXTURES //
		public PhantomTexture pTexture_WildSymbol;
		public PhantomTexture pTexture_BonusSymbol;

		// FONTS //
		public PhantomFont pFont_TallyFont;

		/// <summary>
		/// These three are built from the text assets BattleshipPP_Coords,
		/// BattleshipPeriscopePays96 and BattleshipPeriscopePays_Paylines.
		/// </summary>
		public CoordLoader pCoords;
		public MathLoader pMaths;
		public PaylineConfigData pPaylines;

		/// <summary>
		/// One entry per symbol, in the same order as sSymbolNames, so the index of a symbol here
		/// is the same number used as a key in pDict_SymbolAnimations.
		/// </summary>
		public AnimatingTileMap[] pAnims_Symbols;

		public BattleshipPeriscopePaysAssetMap (Atlas atlas) : base ((ILoader)atlas) { }

		/// <summary>
		/// Calls the base setup first, then builds one AssetConfig for this game's bundle and
		/// appends it to assetConfigs, so the base registrations come before this game's.
		/// </summary>
		protected override void InitAssetConfigs ()
		{
			base.InitAssetConfigs ();

			// Every asset in this method is registered against this single bundle.
			AssetConfig kObj1 = new AssetConfig ("BattleshipPeriscopePays.unity3d");

			AssetMapHelper.AddJsonFilesToAssetConfig (kObj1, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig (kObj1, "Fonts", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig (kObj1, "NonAlpha", 3);

			// The first argument is the name InitializeAssets later passes to GetPhantomSample, so
			// the SND_ prefix must match exactly on both sides.
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipBangup1_Loop", "BattleshipBangup1_Loop", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipBangup1_Stinger", "BattleshipBangup1_Stinger", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipBangupPickingBonus_Loop", "BattleshipBangupPickingBonus_Loop", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipBangupPickingBonus_Stinger", "BattleshipBangupPickingBonus_Stinger", AssetType.Audio));
			// These sounds are listed in string order (1, 10 to 17, then 2 to 9). The array in
			// InitializeAssets is filled by explicit names, so this order does not decide array
			// indices.
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins1", "BattleshipReelSpins1", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins10", "BattleshipReelSpins10", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins11", "BattleshipReelSpins11", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins12", "BattleshipReelSpins12", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins13", "BattleshipReelSpins13", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins14", "BattleshipReelSpins14", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins15", "BattleshipReelSpins15", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins16", "BattleshipReelSpins16", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins17", "BattleshipReelSpins17", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins2", "BattleshipReelSpins2", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins3", "BattleshipReelSpins3", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins4", "BattleshipReelSpins4", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins5", "BattleshipReelSpins5", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins6", "BattleshipReelSpins6", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins7", "BattleshipReelSpins7", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins8", "BattleshipReelSpins8", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BattleshipReelSpins9", "BattleshipReelSpins9", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BonusTrigger", "BonusTrigger", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_BSAnticipation", "BSAnticipation", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_COBonusTriggered", "COBonusTriggered", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_PeriscopeFreeSpinMusic", "PeriscopeFreeSpinMusic", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_PeriscopeFreeSpinMusicEnd", "PeriscopeFreeSpinMusicEnd", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_PPBubbles", "PPBubbles", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_PPTorpedoTransition", "PPTorpedoTransition", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_PPWildSequence", "PPWildSequence", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_reelstop", "reelstop", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_SonarMusicLoop", "SonarMusicLoop", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_SonarPing", "SonarPing", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_WildHit", "WildHit", AssetType.Audio));
			kObj1.AddFileToLoad (new AssetData ("SND_Battleship_GameIntro", "Battleship_GameIntro", AssetType.Audio));

			// Compositions are registered with viewWidth and viewHeight from the base class, while
			// the particle systems below are registered with only a name and a type.
			kObj1.AddFileToLoad (new WrappedAssetData ("Animations_FreeSpins_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("Animations_GreenBall_WithWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("Animations_MoreFreeSpins_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("Animations_Radar_Spinner_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("Animations_Tally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("Animations_Touch_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("Animations_TransitionFull_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("Background_Base_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("Background_FS_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The four help compositions end up in pAEComps_HelpPage in this order.
			kObj1.AddFileToLoad (new WrappedAssetData ("HelpAE_Help01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("HelpAE_Help02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("HelpAE_Help03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("HelpAE_Help04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("SymbolAnims_BonusHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			kObj1.AddFileToLoad (new WrappedAssetData ("SymbolAnims_BonusTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// This composition has no field of its own; it is stored only as entry 0 of
			// pDict_SymbolAnimations.
			kObj1.AddFileToLoad (new WrappedAssetData ("SymbolAnims_WildTrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			kObj1.AddFileToLoad (new WrappedAssetData ("ReelAntic", typeof(NewPhantomParticleSystem)));
			kObj1.AddFileToLoad (new WrappedAssetData ("TransOverlay", typeof(NewPhantomParticleSystem)));
			kObj1.AddFileToLoad (new WrappedAssetData ("TransBubbles", typeof(NewPhantomParticleSystem)));
			kObj1.AddFileToLoad (new WrappedAssetData ("WildBubbles", typeof(NewPhantomParticleSystem)));
			kObj1.AddFileToLoad (new WrappedAssetData ("CoinSpray_GPlus", typeof(NewPhantomParticleSystem)));

			// The text assets take a single name argument, and InitializeAssets reads them back
			// under these same names.
			kObj1.AddFileToLoad (new AssetData ("BattleshipPP_Coords", AssetType.Text));
			kObj1.AddFileToLoad (new AssetData ("BattleshipPeriscopePays_Paylines", AssetType.Text));
			kObj1.AddFileToLoad (new AssetData ("BattleshipPeriscopePays96", AssetType.Text));

			// Without this add, none of the entries above would be part of the config list.
			assetConfigs.Add (kObj1);
		}

		/// <summary>
		/// Calls the base method first, then fetches each registered asset by name. The order
		/// within this method matters where a later step reads an earlier result: the symbol
		/// animations need the tile map, the dictionary's bonus entry clones an already fetched
		/// field, and the bubble pool clones pParticle_WildBubbles.
		/// </summary>
		protected override void InitializeAssets ()
		{
			base.InitializeAssets ();

			pCoords = GetCoordLoader ("BattleshipPP_Coords");
			// The two false flags are passed through to GetMathLoader as they stand.
			pMaths = GetMathLoader ("BattleshipPeriscopePays96", false, false);
			// The payline text is parsed straight from the raw text of the asset.
			pPaylines = new PaylineConfigData (GetTextAsset ("BattleshipPeriscopePays_Paylines").text);

			// This order fixes the symbol indices used elsewhere: WildSymbol is 0, H1Symbol is 1,
			// and so on up to BonusSymbol at 11.
			string[] sSymbolNames = new string[] { "WildSymbol", "H1Symbol", "H2Symbol",
				"M1Symbol", "M2Symbol", "M3Symbol",
				"L1Symbol", "L2Symbol", "L3Symbol", "L4Symbol", "L5Symbol", "BonusSymbol" };

			PhantomTileMap kPhantomTileMap = GetPhantomTileMap (sSymbolNames);

			// Initialize array of AnimatingTileMaps in the same order as the PhantomTileMap: sSymbolNames
			int iNumOfSymbols = 12;

			pAnims_Symbols = new AnimatingTileMap[ iNumOfSymbols ];

			for ( int i = 0; i < iNumOfSymbols; i++ )	
			{
				// Every entry shares the one tile map and passes its own index i, which ties
				// pAnims_Symbols[i] to sSymbolNames[i].
				pAnims_Symbols[i] = new AnimatingTileMap( kPhantomTileMap, kPhantomTileMap, i, i, i, 16f, false, 0, 0, 0 );
			}

			pSample_BattleshipBangup1_Loop = GetPhantomSample ("SND_BattleshipBangup1_Loop");
			pSample_BattleshipBangup1_Stinger = GetPhantomSample ("SND_BattleshipBangup1_Stinger");
			pSample_BattleshipBangupPickingBonus_Loop = GetPhantomSample ("SND_BattleshipBangupPickingBonus_Loop");
			pSample_BattleshipBangupPickingBonus_Stinger = GetPhantomSample ("SND_BattleshipBangupPickingBonus_Stinger");
			// The size 17 matches the 17 ReelSpins sounds registered earlier. Each slot is filled
			// by name, so index 4 is ReelSpins5.
			pSamples_BattleshipReelSpins = new PhantomSample[ 17 ];
			pSamples_BattleshipReelSpins[ 0 ] = GetPhantomSample ("SND_BattleshipReelSpins1");
			pSamples_BattleshipReelSpins[ 1 ] = GetPhantomSample ("SND_BattleshipReelSpins2");
			pSamples_BattleshipReelSpins[ 2 ] = GetPhantomSample ("SND_BattleshipReelSpins3");
			pSamples_BattleshipReelSpins[ 3 ] = GetPhantomSample ("SND_BattleshipReelSpins4");
			pSamples_BattleshipReelSpins[ 4 ] = GetPhantomSample ("SND_BattleshipReelSpins5");
			pSamples_BattleshipReelSpins[ 5 ] = GetPhantomSample ("SND_BattleshipReelSpins6");
			pSamples_BattleshipReelSpins[ 6 ] = GetPhantomSample ("SND_BattleshipReelSpins7");
			pSamples_BattleshipReelSpins[ 7 ] = GetPhantomSample ("SND_BattleshipReelSpins8");
			pSamples_BattleshipReelSpins[ 8 ] = GetPhantomSample ("SND_BattleshipReelSpins9");
			pSamples_BattleshipReelSpins[ 9 ] = GetPhantomSample ("SND_BattleshipReelSpins10");
			pSamples_BattleshipReelSpins[ 10 ] = GetPhantomSample ("SND_BattleshipReelSpins11");
			pSamples_BattleshipReelSpins[ 11 ] = GetPhantomSample ("SND_BattleshipReelSpins12");
			pSamples_BattleshipReelSpins[ 12 ] = GetPhantomSample ("SND_BattleshipReelSpins13");
			pSamples_BattleshipReelSpins[ 13 ] = GetPhantomSample ("SND_BattleshipReelSpins14");
			pSamples_BattleshipReelSpins[ 14 ] = GetPhantomSample ("SND_BattleshipReelSpins15");
			pSamples_BattleshipReelSpins[ 15 ] = GetPhantomSample ("SND_BattleshipReelSpins16");
			pSamples_BattleshipReelSpins[ 16 ] = GetPhantomSample ("SND_BattleshipReelSpins17");
			pSample_BonusTrigger = GetPhantomSample ("SND_BonusTrigger");
			pSample_BSAnticipation = GetPhantomSample ("SND_BSAnticipation");
			pSample_COBonusTriggered = GetPhantomSample ("SND_COBonusTriggered");
			pSample_PeriscopeFreeSpinMusic = GetPhantomSample ("SND_PeriscopeFreeSpinMusic");
			pSample_PeriscopeFreeSpinMusicEnd = GetPhantomSample ("SND_PeriscopeFreeSpinMusicEnd");
			pSample_PPBubbles = GetPhantomSample ("SND_PPBubbles");
			pSample_PPTorpedoTransition = GetPhantomSample ("SND_PPTorpedoTransition");
			pSample_PPWildSequence = GetPhantomSample ("SND_PPWildSequence");
			pSample_reelstop = GetPhantomSample ("SND_reelstop");
			pSample_SonarMusicLoop = GetPhantomSample ("SND_SonarMusicLoop");
			pSample_SonarPing = GetPhantomSample ("SND_SonarPing");
			pSample_WildHit = GetPhantomSample ("SND_WildHit");
			pSample_Battleship_GameIntro = GetPhantomSample ("SND_Battleship_GameIntro");

			pAEComp_Animations_FreeSpins_AECompData = GetAeComposition ("Animations_FreeSpins_AECompData");
			pAEComp_Animations_GreenBall_WithWild_AECompData = GetAeComposition ("Animations_GreenBall_WithWild_AECompData");
			pAEComp_Animations_MoreFreeSpins_AECompData = GetAeComposition ("Animations_MoreFreeSpins_AECompData");
			pAEComp_Animations_Radar_Spinner_AECompData = GetAeComposition ("Animations_Radar_Spinner_AECompData");
			pAEComp_Animations_Tally_AECompData = GetAeComposition ("Animations_Tally_AECompData");
			pAEComp_Animations_Touch_AECompData = GetAeComposition ("Animations_Touch_AECompData");
			// This composition is the only one set to loop in this method.
			pAEComp_Animations_Touch_AECompData.SetLoopFlag( true );
			pAEComp_Animations_TransitionFull_AECompData = GetAeComposition ("Animations_TransitionFull_AECompData");
			pAEComp_Background_Base_AECompData = GetAeComposition ("Background_Base_AECompData");
			pAEComp_Background_FS_AECompData = GetAeComposition ("Background_FS_AECompData");
			pAEComps_HelpPage = new AnimatingAEComposition[ 4 ];
			pAEComps_HelpPage[ 0 ] = GetAeComposition ("HelpAE_Help01_AECompData");
			pAEComps_HelpPage[ 1 ] = GetAeComposition ("HelpAE_Help02_AECompData");
			pAEComps_HelpPage[ 2 ] = GetAeComposition ("HelpAE_Help03_AECompData");
			pAEComps_HelpPage[ 3 ] = GetAeComposition ("HelpAE_Help04_AECompData");
			pAEComp_SymbolAnims_BonusHit_AECompData = GetAeComposition ("SymbolAnims_BonusHit_AECompData");
			pAEComp_SymbolAnims_BonusTrigger_AECompData = GetAeComposition ("SymbolAnims_BonusTrigger_AECompData");

			// Key 0 is WildSymbol's index in sSymbolNames.
			pDict_SymbolAnimations.Add(0, GetAeComposition("SymbolAnims_WildTrigger_AECompData") );
			// Key 11 is BonusSymbol's index. The entry stores a clone of the BonusTrigger
			// composition rather than the field's own instance. The as cast yields null if Clone
			// returns a different type.
			pDict_SymbolAnimations.Add(11, pAEComp_SymbolAnims_BonusTrigger_AECompData.Clone() as AnimatingAEComposition );

			pParticle_ReelAntic = GetNewParticleSystem ("ReelAntic");
			pParticle_TransOverlay = GetNewParticleSystem ("TransOverlay");
			pParticle_TransBubbles = GetNewParticleSystem ("TransBubbles");
			pParticle_WildBubbles = GetNewParticleSystem ("WildBubbles");
			pParticle_CoinSpray_GPlus = GetNewParticleSystem ("CoinSpray_GPlus");
			// Fifteen clones are added one by one; changing the pool size means adding or removing
			// lines here.
			pList_WildBubbles = new List<NewPhantomParticleSystem>();
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );
			pList_WildBubbles.Add ( pParticle_WildBubbles.Clone () );

			pTexture_WildSymbol = GetPhantomTextureFromJSON ("WildSymbol");
			pTexture_BonusSymbol = GetPhantomTextureFromJSON ("BonusSymbol");

			pFont_TallyFont = GetPhantomFont ("Fonts1", "TallyFont_");
		}

		/// <summary>
		/// Returns the pooled clone at index when index is below the pool size, and otherwise falls
		/// back to clone 0. For example, with 15 clones, index 14 returns the last clone and index
		/// 20 returns clone 0. A negative index passes the check and makes the list indexer throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public NewPhantomParticleSystem GetWildBubblesParticle( int index )
		{
			if ( index < pList_WildBubbles.Count ) return( pList_WildBubbles[ index ] );
			return( pList_WildBubbles[ 0 ] );
		}
	}
}
