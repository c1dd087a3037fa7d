/*
 * Maps the assets of one slot game to public fields. InitAssetConfigs puts the files of a single
 * Unity bundle on the load list: JSON groups, audio clips keyed "SND_" plus the clip name, and two
 * text files. InitializeAssets then looks those names up. It builds frame-name arrays, some
 * reshaped by CombineAssetArrays or DuplicateFrameInArrayAtFrame, turns them into PhantomTileMaps,
 * and wraps those in AnimatingTileMaps that play an index range. Colour variants sit in four-slot
 * arrays indexed by enum casts, and pAnims_Symbols and pAnims_SymbolVanishOverlay share one
 * nine-symbol index order.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.AllThatGlitters
{
		/// <summary>
		/// Holds references only: besides the constructor there are two overrides, one
		/// sample-loading method and two private array helpers. The fields are filled in
		/// InitializeAssets and LoadSamples. Several arrays have four slots indexed by casting an
		/// enum to int, so a reader must use the same enum as the writer here, for example
		/// pAnims_Shatters[(int)Carver.Red].
		/// </summary>
		public class AllThatGlittersAssetMap : AssetMap
		{
				#region Textures
				/// <summary>
				/// Both text images are fetched in InitializeAssets under the words that follow
				/// "pTexture_". Renaming an atlas entry means changing the string there, not this
				/// declaration.
				/// </summary>
				public PhantomTexture pTexture_ShatterBoxText;
				public PhantomTexture pTexture_ShatterText;
		
		
				/// <summary>
				/// Six flat gem images, each fetched under the name that follows "pTexture_", such
				/// as "CyanGem". Their order here has no meaning to the code, since nothing in this
				/// class groups them into an array.
				/// </summary>
				public PhantomTexture pTexture_CyanGem;
				public PhantomTexture pTexture_PurpleGem;
				public PhantomTexture pTexture_GreenGem;
				public PhantomTexture pTexture_RedGem;
				public PhantomTexture pTexture_BlueGem;
				public PhantomTexture pTexture_MagentaGem;
				
				/// <summary>
				/// Four completion-tag images indexed by jewel as InitializeAssets assigns them: 0
				/// necklace, 1 ring, 2 pendant, 3 tiara. The assignments are written out of slot
				/// order, so go by the indices, not the order of the lines. A caller using another
				/// numbering reads another jewel's image.
				/// </summary>
				public PhantomTexture[]	pTextures_CompTag;
				
				public PhantomTexture pTexture_CompTagNecklace;
				public PhantomTexture pTexture_CompTagPendant;
				public PhantomTexture pTexture_CompTagTiara;
				public PhantomTexture pTexture_CompTagRing;

				/// <summary>
				/// Door and worktop images, fetched by the same names in InitializeAssets alongside
				/// the gem textures.
				/// </summary>
				public PhantomTexture pTexture_TransLeftDoor;
				public PhantomTexture pTexture_TransRightDoor;
				public PhantomTexture pTexture_WorkTableTop;
				
				/// <summary>
				/// Four uncut-stone images whose names end in B, R, W and G. Each is fetched under
				/// the matching name in InitializeAssets.
				/// </summary>
				public PhantomTexture pTexture_UncutGemB;
				public PhantomTexture pTexture_UncutGemR;
				public PhantomTexture pTexture_UncutGemW;
				public PhantomTexture pTexture_UncutGemG;

				public PhantomTexture pTexture_BankrollMeter;
				public PhantomTexture pTexture_TotalBetMeter;
				public PhantomTexture pTexture_WinMeter;
				
				public PhantomTexture pTexture_CompTag_01;
			
				//Screen Conversion Content
				public PhantomTexture pTexture_TallyBackground;
				/// <summary>
				/// These screen images are fetched at the end of InitializeAssets, after the
				/// animation region, under the words that follow "pTexture_". TallyBackground,
				/// ReelPlate, FSReelPlate, Finished, PickBannerTOP, ReelFrame and TwoShatters are
				/// all filled that way.
				/// </summary>
				public PhantomTexture pTexture_ReelPlate;
	  			public PhantomTexture pTexture_FSReelPlate;
				public PhantomTexture pTexture_ShatterBoxRed;
				public PhantomTexture pTexture_ShatterBoxWhite;
				public PhantomTexture pTexture_ShatterBoxBlue;
				public PhantomTexture pTexture_Finished;
				public PhantomTexture pTexture_PickBannerTOP;
				public PhantomTexture pTexture_ReelFrame;
				public PhantomTexture pTexture_ShatterBoxGreen;
				public PhantomTexture pTexture_TwoShatters;
				/// <summary>
				/// Filled from the atlas entry "GreyShatterText", not "GreyShatterWord". The field
				/// name and the lookup string differ, so a search for the field's suffix will not
				/// find the lookup.
				/// </summary>
				public PhantomTexture pTexture_GreyShatterWord;
				
				/// <summary>
				/// Six page textures in display order: slot i holds the atlas entry "Page0" plus
				/// i+1, so slot 0 is Page01 and slot 5 is Page06. The size 6 set in
				/// InitializeAssets and the six-name literal list there have to change together if
				/// pages are added.
				/// </summary>
				public PhantomTexture[] pTextures_PayglassPages;
				
				/// <summary>
				/// Each button array gets four slots from a four-name list in InitializeAssets. For
				/// Next, Previous and ReturnToGame, slot 1 holds the _02 image and slots 0, 2 and 3
				/// all hold the _01 image. The Help button takes its four names from AssetMapHelper
				/// instead of a literal list.
				/// </summary>
				public PhantomTexture[] pTextures_HelpButton;
				public PhantomTexture[] pTextures_NextButton;
				public PhantomTexture[] pTextures_ReturnToGameButton;
				public PhantomTexture[] pTextures_PreviousButton;
				#endregion
		
				#region TileMaps
				/// <summary>
				/// Built from a hand-written list of four names. Tile index 3 is the fifth numbered
				/// image, not the fourth.
				/// </summary>
				public PhantomTileMap pTileMap_InfoText;
				/// <summary>
				/// Three tiles in the order CompBar2, CompBar3, CompBar4, so tile index n holds
				/// CompBar(n+2); index 0 is CompBar2.
				/// </summary>
				public PhantomTileMap pTileMap_CompBar;
				
				/// <summary>
				/// One tile map holding five Jerry sequences end to end: Cut, Happy, Pissed,
				/// GemFlyIn, Default. Each segment starts at the sum of the lengths before it. With
				/// the requested counts 17, 24, 20, 12 and 1, the segments start at 0, 17, 41, 61
				/// and 73, and the map has 74 tiles.
				/// </summary>
				public PhantomTileMap pTileMap_JerryCombined;
				/// <summary>
				/// Four Sven sequences end to end: Pissed, PointAndTalk, Default, Happy. With 22,
				/// 5, 3 and 41 names, the segments start at 0, 22, 27 and 30, and the map has 71
				/// tiles.
				/// </summary>
				public PhantomTileMap pTileMap_SvenCombined;
				
				/// <summary>
				/// Built from the SafeDoorAnim_ names requested with a count of 11.
				/// </summary>
				public PhantomTileMap pTileMap_SafeDoor;
				/// <summary>
				/// Two-tile map from the CompTag_ names requested with a count of 2. It is separate
				/// from the four single images in pTextures_CompTag.
				/// </summary>
				public PhantomTileMap pTileMap_CompTag;
				
				/// <summary>
				/// Necklace, pendant and ring tile maps are built at the very end of
				/// InitializeAssets, each from a three-name list with its own prefix. Tiara1 and
				/// Tiara2 are built earlier and are also wrapped in pAnim_Tiara1 and pAnim_Tiara2,
				/// whose range runs from 0 to their last index.
				/// </summary>
				public PhantomTileMap pTileMap_Necklace1;
				public PhantomTileMap pTileMap_Necklace2;
				public PhantomTileMap pTileMap_Pendant1;
				public PhantomTileMap pTileMap_Pendant2;
				public PhantomTileMap pTileMap_Ring1;
				public PhantomTileMap pTileMap_Ring2;
				public PhantomTileMap pTileMap_Tiara1;
				public PhantomTileMap pTileMap_Tiara2;	
				
				/// <summary>
				/// Four tiles in the order Green, Blue, White, Red, so tile 0 is ShatterBoxGreen
				/// and tile 3 is ShatterBoxRed. The literal list in InitializeAssets sets this
				/// order; it is not indexed through the Carver enum that pAnims_Shatters uses.
				/// </summary>
				public PhantomTileMap pTileMap_ShatterBoxes;
				#endregion
		
				#region AnimatingTileMaps
					/// <summary>
					/// Five arrays of four, one slot per Carver value, filled in InitializeAssets
					/// by casting Carver.Blue, Green, Red and White to int. Each slot wraps a tile
					/// map from a colour-specific name list. The CarvedStart lists request 4 names;
					/// the Carved1Large, Carved1Small, Carved2 and Carved3 lists request 25.
					/// </summary>
					public AnimatingTileMap[] pAnims_CarvedStart;
					public AnimatingTileMap[] pAnims_Carved1Large;
					public AnimatingTileMap[] pAnims_Carved1Small;
					public AnimatingTileMap[] pAnims_Carved2;
					public AnimatingTileMap[] pAnims_Carved3;
					/// <summary>
					/// Four shatter animations in Carver slots, each from 13 requested names, built
					/// with the same argument pattern as the carved ones.
					/// </summary>
					public AnimatingTileMap[] pAnims_Shatters;

					/// <summary>
					/// Single-symbol play animations. InitializeAssets places nine of them, in a
					/// fixed order, into pAnims_Symbols. Most of them share a tile map with a slot
					/// of pAnims_SymbolVanishOverlay, which plays a later index range of the same
					/// frames.
					/// </summary>
					public AnimatingTileMap pAnim_WildSymbolAnim;
					public AnimatingTileMap pAnim_LogoSymbolAnim;
					public AnimatingTileMap pAnim_DiamondSymbolAnim;
					public AnimatingTileMap pAnim_GreenSymbolAnim;
					public AnimatingTileMap pAnim_RedSymbolAnim;
					public AnimatingTileMap pAnim_BlueSymbolAnim;
					public AnimatingTileMap pAnim_PurpleSymbolAnim;
					/// <summary>
					/// Built from the OpalSymbolAnim1 names with a copy of the first name appended,
					/// so its range ends on that copy. The vanish overlay for this symbol wraps the
					/// OpalSymbolAnim2 tile map instead.
					/// </summary>
					public AnimatingTileMap pAnim_OpalSymbolAnim1;
					public AnimatingTileMap pAnim_BonusSymbolAnim;
					public AnimatingTileMap pAnim_OpalSymbolAnim2;
					
					/// <summary>
					/// Each Jerry and Sven animation wraps its own tile map and runs from index 0
					/// to its last name. The same frames also appear, concatenated, in
					/// pTileMap_JerryCombined and pTileMap_SvenCombined.
					/// </summary>
					public AnimatingTileMap pAnim_JerryCut;
					public AnimatingTileMap pAnim_JerryHappy;
					public AnimatingTileMap pAnim_JerryPissed;
					public AnimatingTileMap pAnim_JerryGemFlyIn;
					public AnimatingTileMap pAnim_SvenPissed;
					public AnimatingTileMap pAnim_SvenPointAndTalk;
					public AnimatingTileMap pAnim_SvenDefault;
					public AnimatingTileMap pAnim_SvenHappy;
					public AnimatingTileMap pAnim_JerryDefault;
					
					
					/// <summary>
					/// Jewel-part animations, each an array of four indexed by casting the matching
					/// colour enum: Necklace1Colour, Necklace2Colour, Pendant1Colour,
					/// Pendant2Colour, Ring1Colour, Ring2Colour, Tiara1Colour or Tiara2Colour.
					/// Every slot runs its tile map from 0 to Length - 1 of its own list. A shorter
					/// list, like the nine-name Necklace1 white bottom, therefore still ends on its
					/// own last frame.
					/// </summary>
					public AnimatingTileMap[] pAnims_Necklace1TopAnim;
					public AnimatingTileMap[] pAnims_Necklace1BottomAnim;
					public AnimatingTileMap[] pAnims_Necklace2MiddleAnim;
					public AnimatingTileMap[] pAnims_Necklace2TopAnim;
					public AnimatingTileMap[] pAnims_Necklace2OuterAnim;
					public AnimatingTileMap[] pAnims_Pendant1TopAnim;
					public AnimatingTileMap[] pAnims_Pendant1BottomAnim;
					public AnimatingTileMap[] pAnims_Pendant2TopAnim;
					public AnimatingTileMap[] pAnims_Pendant2BottomAnim;
					public AnimatingTileMap[] pAnims_Ring1InnerAnim;
					public AnimatingTileMap[] pAnims_Ring1OuterAnim;
					public AnimatingTileMap[] pAnims_Ring1MiddleAnim;
					public AnimatingTileMap[] pAnims_Ring2LeftAnim;
					public AnimatingTileMap[] pAnims_Ring2MiddleAnim;
					public AnimatingTileMap[] pAnims_Ring2RightAnim;
					public AnimatingTileMap[] pAnims_Tiara1TopAnim;
					public AnimatingTileMap[] pAnims_Tiara1MiddleAnim;
					public AnimatingTileMap[] pAnims_Tiara1BottomLeftAnim;
					public AnimatingTileMap[] pAnims_Tiara1BottomRightAnim;
					/// <summary>
					/// The Tiara2 arrays are filled by asset prefix: each field gets the frames
					/// whose prefix carries the same word (Middle, Left, Right, Top). The local
					/// variables in InitializeAssets that carry those frames use other words.
					/// </summary>
					public AnimatingTileMap[] pAnims_Tiara2MiddleAnim;
					public AnimatingTileMap[] pAnims_Tiara2LeftAnim;
					public AnimatingTileMap[] pAnims_Tiara2RightAnim;
					public AnimatingTileMap[] pAnims_Tiara2TopAnim;
					
					/// <summary>
					/// Three-name tiara sequences, wrapping the same tile maps that are stored in
					/// pTileMap_Tiara1 and pTileMap_Tiara2.
					/// </summary>
					public AnimatingTileMap pAnim_Tiara1;
					public AnimatingTileMap pAnim_Tiara2;
					
					/// <summary>
					/// Sparkle and shimmer animations from 7 and 3 requested names. WinShimmerOrb
					/// is the only AnimatingTileMap here built with true in the position where all
					/// the others pass false.
					/// </summary>
					public AnimatingTileMap pAnim_RandomSparkle;
					public AnimatingTileMap pAnim_WinShimmerOrb;
					public AnimatingTileMap pAnim_SafeDoor;
					
					/// <summary>
					/// Indexed 0 Wild, 1 Logo, 2 Diamond, 3 Green, 4 Red, 5 Blue, 6 Purple, 7 Opal,
					/// 8 Bonus. pAnims_SymbolVanishOverlay uses the same nine indices, so one
					/// symbol number picks both its play animation and its vanish overlay.
					/// </summary>
					public AnimatingTileMap[] pAnims_Symbols;
					public AnimatingTileMap[] pAnims_SymbolVanishOverlay;
				#endregion
		
				#region Samples
					/// <summary>
					/// Each sample field that LoadSamples fills is looked up with "SND_" plus the
					/// text after "pSample_". That same key is the first string registered for the
					/// clip in InitAssetConfigs.
					/// </summary>
					public PhantomSample pSample_3taps;
					public PhantomSample pSample_ATG_SCREEN_BTN_COLLECT;
					public PhantomSample pSample_bangend1;
					public PhantomSample pSample_bangend2;
					public PhantomSample pSample_bangup01;
					public PhantomSample pSample_bu_groove1;
					public PhantomSample pSample_BUTTON_BACK;
					/// <summary>
					/// Four slots, but LoadSamples sets only slot 0, to the BUTTON_BACK clip. A
					/// caller reading slots 1 to 3 gets null, unlike the four filled slots of
					/// pTextures_PreviousButton.
					/// </summary>
					public PhantomSample[] pSamples_PreviousButton;
					public PhantomSample pSample_BUTTON_FORWARD;
					/// <summary>
					/// As with the Previous button, only slot 0 is set, to the BUTTON_FORWARD clip;
					/// slots 1 to 3 read null.
					/// </summary>
					public PhantomSample[] pSamples_NextButton;
					public PhantomSample pSample_BUTTONCLICK;
					public PhantomSample pSample_click1;
					public PhantomSample pSample_click2;
					public PhantomSample pSample_click3;
					public PhantomSample pSample_click4;
					public PhantomSample pSample_click5;
					public PhantomSample pSample_click6;
					public PhantomSample pSample_click7;
					public PhantomSample pSample_click8;
					public PhantomSample pSample_click9;
					/// <summary>
					/// Nine click clips in numeric order: slot i holds click(i+1), so slot 0 is
					/// click1 and slot 8 is click9.
					/// </summary>
					public PhantomSample[] pSamples_clicks;
					public PhantomSample pSample_CoinDropATG;
					public PhantomSample pSample_denom_screen_lower;
					public PhantomSample pSample_denom_screen_raise;
					public PhantomSample pSample_HELPEND;
					/// <summary>
					/// Only slot 0 is set, to the HELPEND clip; slots 1 to 3 read null.
					/// </summary>
					public PhantomSample[] pSamples_ReturnToGameButton;
					public PhantomSample pSample_highlight1;
					public PhantomSample pSample_highlight2;
					public PhantomSample pSample_highlight3;
					public PhantomSample pSample_highlight4;
					public PhantomSample pSample_highlight5;
					public PhantomSample pSample_highlight6;
					public PhantomSample pSample_jbrace1;
					public PhantomSample pSample_jcomm1;
					public PhantomSample pSample_jending1;
					public PhantomSample pSample_jending2;
					public PhantomSample pSample_jewelfly2;
					public PhantomSample pSample_jewels_fall;
					public PhantomSample pSample_jgoofagin;
					public PhantomSample pSample_jgreat1;
					public PhantomSample pSample_jlookitglitter;
					public PhantomSample pSample_jnecklace;
					public PhantomSample pSample_jnicehuh;
					public PhantomSample pSample_jnotbad1;
					public PhantomSample pSample_jooo1;
					public PhantomSample pSample_jpendant;
					public PhantomSample pSample_jpgood;
					public PhantomSample pSample_jprecut1;
					public PhantomSample pSample_jprecut2;
					public PhantomSample pSample_jpshatter1;
					public PhantomSample pSample_jpshatter2;
					public PhantomSample pSample_jpshatter5;
					public PhantomSample pSample_jpshatter6;
					public PhantomSample pSample_jtiara;
					public PhantomSample pSample_jvoila;
					public PhantomSample pSample_jwhoa1;
					public PhantomSample pSample_jwow1;
					public PhantomSample pSample_large_win_1;
					public PhantomSample pSample_large_win_end_1;
					public PhantomSample pSample_line1;
					public PhantomSample pSample_line2;
					public PhantomSample pSample_line3;
					public PhantomSample pSample_line4;
					public PhantomSample pSample_line5;
					public PhantomSample pSample_line6;
					public PhantomSample pSample_line7;
					public PhantomSample pSample_line8;
					public PhantomSample pSample_line9;
					public PhantomSample pSample_line10;
					public PhantomSample pSample_line11;
					public PhantomSample pSample_line12;
					public PhantomSample pSample_line13;
					public PhantomSample pSample_line14;
					public PhantomSample pSample_line15;
					public PhantomSample pSample_line16;
					public PhantomSample pSample_line17;
					public PhantomSample pSample_line18;
					public PhantomSample pSample_line19;
					public PhantomSample pSample_line20;
					public PhantomSample pSample_long_jewel_click;
					public PhantomSample pSample_long_jewel_click2;
					public PhantomSample pSample_long_jewel_click3;
					public PhantomSample pSample_PAYTABLE;
					public PhantomSample pSample_re01;
					public PhantomSample pSample_re02;
					public PhantomSample pSample_re04;
					public PhantomSample pSample_re05;
					public PhantomSample pSample_ReelStop;
					public PhantomSample pSample_relspn1c;
					public PhantomSample pSample_relspn2c;
					public PhantomSample pSample_relspn3c;
					/// <summary>
					/// Eight vanish clips loaded from the rockpoof numbers 2, 3, 4, 6, 7, 8, 11 and
					/// 12, in that order. Slot numbers do not follow the clip numbers: slot 3 is
					/// rockpoof6 and slot 6 is rockpoof11.
					/// </summary>
					public PhantomSample[] pSamples_SymbolVanish;
					public PhantomSample pSample_sanotherstone;
					public PhantomSample pSample_scomm1;
					public PhantomSample pSample_scomm2;
					public PhantomSample pSample_scomm3;
					public PhantomSample pSample_scomm5;
					public PhantomSample pSample_scomm6;
					public PhantomSample pSample_scomm7;
					/// <summary>
					/// Four completion clips: slots 0 to 2 are scomplete1 to scomplete3, and slot 3
					/// is scompleteall.
					/// </summary>
					public PhantomSample[] pSamples_sComplete;
					public PhantomSample pSample_scompleteall;
					public PhantomSample pSample_SCREEN_BTN_HELP;
					public PhantomSample pSample_SCREEN_BTN_SPIN;
					public PhantomSample pSample_screen_raise;
					public PhantomSample pSample_SELECT_CREDITS;
					public PhantomSample pSample_sgreat1;
					public PhantomSample pSample_sgreat3;
					public PhantomSample pSample_sgreat4;
					public PhantomSample pSample_sgreat6;
					public PhantomSample pSample_sgreatest1;
					public PhantomSample pSample_sgreatest3;
					public PhantomSample pSample_sgreatest5;
					public PhantomSample pSample_sgreatest7;
					public PhantomSample pSample_sgreatest8;
					public PhantomSample pSample_sgreatest10;
					public PhantomSample pSample_shatter1;
					public PhantomSample pSample_shatter2;
					public PhantomSample pSample_shatter3;
					public PhantomSample pSample_shmm1;
					public PhantomSample pSample_shmm2;
					public PhantomSample pSample_short_jewel_click;
					/// <summary>
					/// Two idle clips, sidle1 in slot 0 and sidle2 in slot 1.
					/// </summary>
					public PhantomSample[] pSamples_sIdle;
					public PhantomSample pSample_sinstruct1;
					public PhantomSample pSample_sj_door;
					public PhantomSample pSample_sj_vamp1;
					public PhantomSample pSample_sjustapprent;
					public PhantomSample pSample_slooksparkle;
					public PhantomSample pSample_snotbad1;
					public PhantomSample pSample_snotbad2;
					public PhantomSample pSample_sohwell1;
					public PhantomSample pSample_spickagin3;
					public PhantomSample pSample_spshatter1;
					public PhantomSample pSample_spshatter2;
					public PhantomSample pSample_spshatter3;
					public PhantomSample pSample_spshatter4;
					public PhantomSample pSample_srunout1;
					public PhantomSample pSample_srunout2;
					public PhantomSample pSample_sshatter2;
					public PhantomSample pSample_sveryimportant;
					public PhantomSample pSample_vault_handle_door;
					public PhantomSample pSample_winshatter1;
					public PhantomSample pSample_sj_intro;
					public PhantomSample pSample_sj_musicend;
					public PhantomSample pSample_sj_musicloop;
				#endregion	
					
				#region Fonts
					/// <summary>
					/// Seven fonts filled near the end of InitializeAssets. Each comes from the
					/// same source name "Fonts1" with its own prefix string, for example
					/// "MeterFont_" for pFont_Meter.
					/// </summary>
					public	PhantomFont			pFont_FSMeter;
					public	PhantomFont			pFont_FSPopUp;
					public	PhantomFont			pFont_FSSetting;
					public	PhantomFont			pFont_MessageBar;
					public	PhantomFont			pFont_Meter;
					public	PhantomFont			pFont_Tally;
					public	PhantomFont			pFont_GreyShatter;
					#endregion
				 
		   		#region Game Data
					/// <summary>
					/// Built from the text asset "AllThatGlittersUNITYScreenCoords", one of the two
					/// text files added at the end of the load list in InitAssetConfigs.
					/// </summary>
					public CoordLoader pCoords;
					/// <summary>
					/// Built from the text asset "AllThatGlitters95Percent". Both boolean flags
					/// passed with it are false and go straight to GetMathLoader.
					/// </summary>
					public MathLoader pMath;
				#endregion
			
				/// <summary>
				/// Adds no work of its own beyond passing the atlas to AssetMap; all field filling
				/// happens in the overrides below.
				/// </summary>
				public AllThatGlittersAssetMap(Atlas atlas)
				: base(atlas)
				{

				}

				/// <summary>
				/// Builds the load list: one AssetConfig for the bundle, holding the JSON groups,
				/// the audio clips and the two text files. It is appended to assetConfigs once the
				/// base call has run. Each name added here is a key that InitializeAssets or
				/// LoadSamples later passes to a lookup, so the strings on both sides have to match
				/// exactly.
				/// </summary>
				protected override void InitAssetConfigs()
				{
						//must call the base class implementation first!
						base.InitAssetConfigs();

						// Every file this class adds sits under this one bundle name. The lookups
						// in InitializeAssets and LoadSamples pass only asset names, never the
						// bundle.
						AssetConfig unityAssets = new AssetConfig("AllThatGlitters.unity3d");
						// Three JSON groups are added with the prefixes "Alpha", "NonAlpha" and
						// "Fonts" and the counts 25, 9 and 1, which AssetMapHelper receives as
						// given.
						AssetMapHelper.AddJsonFilesToAssetConfig(unityAssets, "Alpha", 25);
						AssetMapHelper.AddJsonFilesToAssetConfig(unityAssets, "NonAlpha", 9);
						AssetMapHelper.AddJsonFilesToAssetConfig(unityAssets, "Fonts", 1);
								
						// Each clip is added with two strings: a key of "SND_" plus the clip name,
						// and the clip name itself. LoadSamples asks GetPhantomSample for the
						// first string, so this list and LoadSamples must stay in step.
						unityAssets.AddFileToLoad(new AssetData("SND_3taps", "3taps", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_ATG_SCREEN_BTN_COLLECT", "ATG_SCREEN_BTN_COLLECT", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_bangend1", "bangend1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_bangend2", "bangend2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_bangup01", "bangup01", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_bu_groove1", "bu_groove1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_BUTTON_BACK", "BUTTON_BACK", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_BUTTON_FORWARD", "BUTTON_FORWARD", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_BUTTONCLICK", "BUTTONCLICK", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_click1", "click1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_click2", "click2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_click3", "click3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_click4", "click4", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_click5", "click5", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_click6", "click6", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_click7", "click7", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_click8", "click8", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_click9", "click9", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_CoinDropATG", "CoinDropATG", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_denom_screen_lower", "denom_screen_lower", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_denom_screen_raise", "denom_screen_raise", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_HELPEND", "HELPEND", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_highlight1", "highlight1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_highlight2", "highlight2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_highlight3", "highlight3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_highlight4", "highlight4", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_highlight5", "highlight5", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_highlight6", "highlight6", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jbrace1", "jbrace1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jcomm1", "jcomm1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jending1", "jending1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jending2", "jending2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jewelfly2", "jewelfly2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jewels_fall", "jewels_fall", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jgoofagin", "jgoofagin", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jgreat1", "jgreat1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jlookitglitter", "jlookitglitter", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jnecklace", "jnecklace", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jnicehuh", "jnicehuh", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jnotbad1", "jnotbad1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jooo1", "jooo1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jpendant", "jpendant", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jpgood", "jpgood", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jprecut1", "jprecut1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jprecut2", "jprecut2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jpshatter1", "jpshatter1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jpshatter2", "jpshatter2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jpshatter5", "jpshatter5", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jpshatter6", "jpshatter6", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jtiara", "jtiara", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jvoila", "jvoila", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jwhoa1", "jwhoa1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_jwow1", "jwow1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_large_win_1", "large_win_1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_large_win_end_1", "large_win_end_1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line1", "line1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line2", "line2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line3", "line3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line4", "line4", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line5", "line5", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line6", "line6", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line7", "line7", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line8", "line8", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line9", "line9", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line10", "line10", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line11", "line11", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line12", "line12", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line13", "line13", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line14", "line14", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line15", "line15", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line16", "line16", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line17", "line17", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line18", "line18", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line19", "line19", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_line20", "line20", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_long_jewel_click", "long_jewel_click", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_long_jewel_click2", "long_jewel_click2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_long_jewel_click3", "long_jewel_click3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_PAYTABLE", "PAYTABLE", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_re01", "re01", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_re02", "re02", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_re04", "re04", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_re05", "re05", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_ReelStop", "ReelStop", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_relspn1c", "relspn1c", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_relspn2c", "relspn2c", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_relspn3c", "relspn3c", AssetType.Audio));
						// The eight rockpoof clips have no fields of their own. LoadSamples puts
						// them into pSamples_SymbolVanish, slots 0 to 7, in the order listed here.
						unityAssets.AddFileToLoad(new AssetData("SND_rockpoof2", "rockpoof2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_rockpoof3", "rockpoof3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_rockpoof4", "rockpoof4", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_rockpoof6", "rockpoof6", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_rockpoof7", "rockpoof7", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_rockpoof8", "rockpoof8", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_rockpoof11", "rockpoof11", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_rockpoof12", "rockpoof12", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sanotherstone", "sanotherstone", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_scomm1", "scomm1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_scomm2", "scomm2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_scomm3", "scomm3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_scomm5", "scomm5", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_scomm6", "scomm6", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_scomm7", "scomm7", AssetType.Audio));
						// scomplete1 to scomplete3 and the scompleteall clip below become slots 0
						// to 3 of pSamples_sComplete.
						unityAssets.AddFileToLoad(new AssetData("SND_scomplete1", "scomplete1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_scomplete2", "scomplete2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_scomplete3", "scomplete3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_scompleteall", "scompleteall", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_SCREEN_BTN_HELP", "SCREEN_BTN_HELP", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_SCREEN_BTN_SPIN", "SCREEN_BTN_SPIN", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_screen_raise", "screen_raise", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_SELECT_CREDITS", "SELECT_CREDITS", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreat1", "sgreat1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreat3", "sgreat3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreat4", "sgreat4", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreat6", "sgreat6", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreatest1", "sgreatest1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreatest3", "sgreatest3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreatest5", "sgreatest5", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreatest7", "sgreatest7", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreatest8", "sgreatest8", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sgreatest10", "sgreatest10", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_shatter1", "shatter1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_shatter2", "shatter2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_shatter3", "shatter3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_shmm1", "shmm1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_shmm2", "shmm2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_short_jewel_click", "short_jewel_click", AssetType.Audio));
						// sidle1 and sidle2 become pSamples_sIdle[0] and pSamples_sIdle[1].
						unityAssets.AddFileToLoad(new AssetData("SND_sidle1", "sidle1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sidle2", "sidle2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sinstruct1", "sinstruct1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sj_door", "sj_door", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sj_vamp1", "sj_vamp1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sjustapprent", "sjustapprent", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_slooksparkle", "slooksparkle", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_snotbad1", "snotbad1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_snotbad2", "snotbad2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sohwell1", "sohwell1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_spickagin3", "spickagin3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_spshatter1", "spshatter1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_spshatter2", "spshatter2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_spshatter3", "spshatter3", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_spshatter4", "spshatter4", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_srunout1", "srunout1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_srunout2", "srunout2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sshatter2", "sshatter2", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sveryimportant", "sveryimportant", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_vault_handle_door", "vault_handle_door", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_winshatter1", "winshatter1", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sj_intro", "sj_intro", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sj_musicend", "sj_musicend", AssetType.Audio));
						unityAssets.AddFileToLoad(new AssetData("SND_sj_musicloop", "sj_musicloop", AssetType.Audio));
						
						// The two text assets are added with a single name each. InitializeAssets
						// reads them back through GetMathLoader and GetCoordLoader under the same
						// strings.
						unityAssets.AddFileToLoad(new AssetData("AllThatGlitters95Percent", AssetType.Text));
						unityAssets.AddFileToLoad(new AssetData("AllThatGlittersUNITYScreenCoords", AssetType.Text));
						assetConfigs.Add(unityAssets);
				}

				/// <summary>
				/// Fills the fields from loaded data in stages. It builds frame-name arrays,
				/// fetches single textures, turns name arrays into PhantomTileMaps, and wraps those
				/// in AnimatingTileMaps. Then it fetches screen textures, button arrays, jewel tile
				/// maps, samples through LoadSamples, fonts, coordinates and math. Later stages
				/// read locals from earlier ones, and pAnims_Symbols is filled only after its nine
				/// animations exist.
				/// </summary>
				protected override void InitializeAssets()
				{
						//must call the base class implementation first!
						base.InitializeAssets();
					
						// Most frame-name lists come from AssetMapHelper.CreateStringArrayForAsset
						// with a prefix and a count. Animations built with Length - 1 follow
						// whatever length that returns. The symbol play animations that use a
						// literal end index do not follow it.
						string[] arrayBlueCarvedStart = AssetMapHelper.CreateStringArrayForAsset("BlueCarvedStartAnim_", 4);

						string[] arrayBlueCarved1Large = AssetMapHelper.CreateStringArrayForAsset("BlueCarved1Large_", 25);
						
						string[] arrayBlueCarved1Small = AssetMapHelper.CreateStringArrayForAsset("BlueCarved1Small_", 25);
						
						string[] arrayBlueCarved2 = AssetMapHelper.CreateStringArrayForAsset("BlueCarved2_", 25);
						
						string[] arrayBlueCarved3 = AssetMapHelper.CreateStringArrayForAsset("BlueCarved3_", 25);
						
						string[] arrayGreenCarvedStart = AssetMapHelper.CreateStringArrayForAsset("GreenCarvedStartAnim_", 4);
						
						string[] arrayGreenCarved1Large = AssetMapHelper.CreateStringArrayForAsset("GreenCarved1Large_", 25);
						
						string[] arrayGreenCarved1Small = AssetMapHelper.CreateStringArrayForAsset("GreenCarved1Small_", 25);
						
						string[] arrayGreenCarved2 = AssetMapHelper.CreateStringArrayForAsset("GreenCarved2_", 25);
						
						string[] arrayGreenCarved3 = AssetMapHelper.CreateStringArrayForAsset("GreenCarved3_", 25);

						string[] arrayRedCarvedStart = AssetMapHelper.CreateStringArrayForAsset("RedCarvedStartAnim_", 4);

						string[] arrayRedCarved1Large = AssetMapHelper.CreateStringArrayForAsset("RedCarved1Large_", 25);

						string[] arrayRedCarved1Small = AssetMapHelper.CreateStringArrayForAsset("RedCarved1Small_", 25);

						string[] arrayRedCarved2 = AssetMapHelper.CreateStringArrayForAsset("RedCarved2_", 25);
						
						string[] arrayRedCarved3 = AssetMapHelper.CreateStringArrayForAsset("RedCarved3_", 25);

						string[] arrayWhiteCarvedStart = AssetMapHelper.CreateStringArrayForAsset("WhiteCarvedStartAnim_", 4);

						string[] arrayWhiteCarved1Large = AssetMapHelper.CreateStringArrayForAsset("WhiteCarved1Large_", 25);

						string[] arrayWhiteCarved1Small = AssetMapHelper.CreateStringArrayForAsset("WhiteCarved1Small_", 25);

						string[] arrayWhiteCarved2 = AssetMapHelper.CreateStringArrayForAsset("WhiteCarved2_", 25);

						string[] arrayWhiteCarved3 = AssetMapHelper.CreateStringArrayForAsset("WhiteCarved3_", 25);

						// The shatter lists for all four colours request 13 names.
						string[] arrayShatterBlue = AssetMapHelper.CreateStringArrayForAsset("ShatterBlue_", 13);
						string[] arrayShatterGreen = AssetMapHelper.CreateStringArrayForAsset("ShatterGreen_", 13);
						string[] arrayShatterRed = AssetMapHelper.CreateStringArrayForAsset("ShatterRed_", 13);
						string[] arrayShatterWhite = AssetMapHelper.CreateStringArrayForAsset("ShatterWhite_", 13);

						// Logo and Wild request 18 names. Their play animations stop at the
						// literal indices 7 and 9, and their vanish overlays start at 8 and 10 and
						// run to the last name.
						string[] arrayLogoSymbolAnim = AssetMapHelper.CreateStringArrayForAsset("LogoSymbolAnim_", 18);
						string[] arrayWildSymbolAnim = AssetMapHelper.CreateStringArrayForAsset("WildSymbolAnim_", 18);
						// Written out by hand: 17 names whose numbering has no 04, 08, 11 or 12.
						// So tile index 3 is DiamondSymbolAnim_05, and the last index, 16, is
						// DiamondSymbolAnim_21.
						string[] arrayDiamondSymbolAnim = new string[] {"DiamondSymbolAnim_01",
																	   "DiamondSymbolAnim_02",
																	   "DiamondSymbolAnim_03",
																	   "DiamondSymbolAnim_05",
																	   "DiamondSymbolAnim_06",
																	   "DiamondSymbolAnim_07",
																	   "DiamondSymbolAnim_09",
																	   "DiamondSymbolAnim_10",
																	   "DiamondSymbolAnim_13",
																	   "DiamondSymbolAnim_14",
																	   "DiamondSymbolAnim_15",
																	   "DiamondSymbolAnim_16",
																	   "DiamondSymbolAnim_17",
																	   "DiamondSymbolAnim_18",
																	   "DiamondSymbolAnim_19",
																	   "DiamondSymbolAnim_20",
																	   "DiamondSymbolAnim_21"};
																		
						string[] arrayGreenSymbolAnim = AssetMapHelper.CreateStringArrayForAsset("GreenSymbolAnim_", 18);
						// Green gets an extra frame: afterwards its first name appears at index 0
						// and again at index 8, and every original name from index 8 on moves up
						// by one. An 18-name list becomes 19 names. The tile map is built from
						// this modified array, so its indices count the copy.
						arrayGreenSymbolAnim = DuplicateFrameInArrayAtFrame(arrayGreenSymbolAnim, 1, 8);
						
						// Red and Blue keep their 18 names unchanged, so no index shifts for them.
						string[] arrayRedSymbolAnim = AssetMapHelper.CreateStringArrayForAsset("RedSymbolAnim_", 18);
						string[] arrayBlueSymbolAnim = AssetMapHelper.CreateStringArrayForAsset("BlueSymbolAnim_", 18);
						string[] arrayPurpleSymbolAnim = AssetMapHelper.CreateStringArrayForAsset("PurpleSymbolAnim_", 18);
						// Purple inserts a copy of its first name after 9 names, so index 9
						// becomes that copy. An 18-name list becomes 19 names, and the original
						// names from index 9 on move up by one.
						arrayPurpleSymbolAnim = DuplicateFrameInArrayAtFrame(arrayPurpleSymbolAnim, 1, 9);
						
						string[] arrayOpalSymbolAnim1 = AssetMapHelper.CreateStringArrayForAsset("OpalSymbolAnim1_", 9);
						// Inserting after 9 names of a 9-name list appends the copy: nothing
						// shifts, and the first name lands at index 9 of a 10-name array.
						arrayOpalSymbolAnim1 = DuplicateFrameInArrayAtFrame(arrayOpalSymbolAnim1, 1, 9);
						
						// OpalSymbolAnim2 stays unmodified and feeds only the Opal slot of
						// pAnims_SymbolVanishOverlay.
						string[] arrayOpalSymbolAnim2 = AssetMapHelper.CreateStringArrayForAsset("OpalSymbolAnim2_", 9);
						
						// Bonus requests 17 names; its play animation stops at the literal 7, and
						// its overlay runs from 8 to the last name.
						string[] arrayBonusSymbolAnim = AssetMapHelper.CreateStringArrayForAsset("BonusSymbolAnim_", 17);
						
						// Each Jerry and Sven list gets its own tile map and animation. The same
						// arrays are also concatenated below for the combined tile maps.
						string[] arrayJerryCut = AssetMapHelper.CreateStringArrayForAsset("JerryCut_", 17);
						string[] arrayJerryHappy = AssetMapHelper.CreateStringArrayForAsset("JerryHappy_", 24);
						string[] arrayJerryPissed = AssetMapHelper.CreateStringArrayForAsset("JerryPissed_", 20);
						string[] arrayJerryGemFlyIn = AssetMapHelper.CreateStringArrayForAsset("JerryGemFlyIn_", 12);
						string[] arrayJerryDefault = AssetMapHelper.CreateStringArrayForAsset("JerryDefault_", 1);
						string[] arraySvenPissed = AssetMapHelper.CreateStringArrayForAsset("SvenPissed_", 22);
						// Written out by hand as five consecutive names, 01 to 05.
						string[] arraySvenPointAndTalk = new string[] {"SvenPointAndTalk_01",
																		   "SvenPointAndTalk_02",
																		   "SvenPointAndTalk_03",
																		   "SvenPointAndTalk_04",
																		   "SvenPointAndTalk_05"};
																		   
						string[] arraySvenDefault = AssetMapHelper.CreateStringArrayForAsset("SvenDefault_", 3);
						string[] arraySvenHappy = AssetMapHelper.CreateStringArrayForAsset("SvenHappy_", 41);
						
						// CombineAssetArrays returns a new array each time, so the chain reassigns
						// the result: Cut, then Happy appended, then Pissed, GemFlyIn and Default.
						// The source arrays are left as they were and still feed the separate
						// Jerry tile maps.
						string[] arrayJerryHappyPissedGemFlyIn = CombineAssetArrays(arrayJerryCut, arrayJerryHappy);
						arrayJerryHappyPissedGemFlyIn = CombineAssetArrays(arrayJerryHappyPissedGemFlyIn, arrayJerryPissed);
						arrayJerryHappyPissedGemFlyIn = CombineAssetArrays(arrayJerryHappyPissedGemFlyIn, arrayJerryGemFlyIn);
						arrayJerryHappyPissedGemFlyIn = CombineAssetArrays(arrayJerryHappyPissedGemFlyIn, arrayJerryDefault);
						
						// Same chaining for Sven in the order Pissed, PointAndTalk, Default,
						// Happy. The five PointAndTalk names land at indices 22 to 26 when Pissed
						// has 22 names.
						string[] arraySvenPissedPointAndTalk = CombineAssetArrays(arraySvenPissed, arraySvenPointAndTalk);
						arraySvenPissedPointAndTalk = CombineAssetArrays(arraySvenPissedPointAndTalk, arraySvenDefault);
						arraySvenPissedPointAndTalk = CombineAssetArrays(arraySvenPissedPointAndTalk, arraySvenHappy);
						
						// Necklace1 white requests 10 top names but only 9 bottom names; every
						// other Necklace1 list requests 10. Because each animation ends at its own
						// Length - 1, the white bottom one ends at 8 instead of 9.
						string[] arrayNecklace1WhiteTopAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace1WhiteTopAnim_", 10);
						string[] arrayNecklace1WhiteBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace1WhiteBottomAnim_", 9);
						
						string[] arrayNecklace1BlueBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace1BlueBottomAnim_", 10);
						string[] arrayNecklace1BlueTopAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace1BlueTopAnim_", 10);
						
						string[] arrayNecklace1GreenBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace1GreenBottomAnim_", 10);
						string[] arrayNecklace1GreenTopAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace1GreenTopAnim_", 10);
						
						string[] arrayNecklace1RedBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace1RedBottomAnim_", 10);
						string[] arrayNecklace1RedTopAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace1RedTopAnim_", 10);
						
						// Necklace2 has three parts per colour (middle, top, outer), each
						// requesting 10 names. The order of the three lines varies by colour, but
						// each list is kept in its own variable, so the order has no effect.
						string[] array_Necklace2Green_MiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2GreenMiddleAnim_",10);
						string[] array_Necklace2Green_TopAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2GreenTopAnim_",10);
						string[] array_Necklace2Green_OuterAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2GreenOuterAnim_",10);
						
						string[] array_Necklace2Blue_MiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2BlueMiddleAnim_",10);
						string[] array_Necklace2Blue_OuterAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2BlueOuterAnim_",10);
						string[] array_Necklace2Blue_TopAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2BlueTopAnim_",10);
						
						string[] array_Necklace2Red_OuterAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2RedOuterAnim_",10);
						string[] array_Necklace2Red_MiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2RedMiddleAnim_",10);
						string[] array_Necklace2Red_TopAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2RedTopAnim_",10);
						
						string[] array_Necklace2White_OuterAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2WhiteOuterAnim_",10);
						string[] array_Necklace2White_MiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2WhiteMiddleAnim_",10);
						string[] array_Necklace2White_TopAnim = AssetMapHelper.CreateStringArrayForAsset("Necklace2WhiteTopAnim_",10);
						
						// Pendant1 and Pendant2 each have a top and a bottom list per colour, 10
						// names apiece.
						string[] arrayPendant1GreenBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant1GreenBottomAnim_",10);
						string[] arrayPendant1GreenTopAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant1GreenTopAnim_",10);
						
						string[] arrayPendant1RedBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant1RedBottomAnim_",10);
						string[] arrayPendant1RedTopAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant1RedTopAnim_",10);
						
						string[] arrayPendant1WhiteBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant1WhiteBottomAnim_",10);
						string[] arrayPendant1WhiteTopAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant1WhiteTopAnim_",10);
						
						string[] arrayPendant1BlueTopAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant1BlueTopAnim_",10);
						string[] arrayPendant1BlueBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant1BlueBottomAnim_",10);
						
						string[] arrayPendant2BlueTopAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant2BlueTopAnim_",10);
						string[] arrayPendant2BlueBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant2BlueBottomAnim_",10);
						
						string[] arrayPendant2WhiteBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant2WhiteBottomAnim_",10);
						string[] arrayPendant2WhiteTopAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant2WhiteTopAnim_",10);
						
						string[] arrayPendant2GreenBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant2GreenBottomAnim_",10);
						string[] arrayPendant2GreenTopAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant2GreenTopAnim_",10);
						
						string[] arrayPendant2RedBottomAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant2RedBottomAnim_",10);
						string[] arrayPendant2RedTopAnim = AssetMapHelper.CreateStringArrayForAsset("Pendant2RedTopAnim_",10);

						// Ring1 uses inner, outer and middle parts, and Ring2 below uses left,
						// middle and right. Every ring list requests 10 names.
						string[] arrayRing1BlueInnerAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1BlueInnerAnim_",10);
						string[] arrayRing1BlueOuterAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1BlueOuterAnim_",10);
						string[] arrayRing1BlueMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1BlueMiddleAnim_",10);
						
						string[] arrayRing1RedOuterAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1RedOuterAnim_",10);
						string[] arrayRing1RedMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1RedMiddleAnim_",10);
						string[] arrayRing1RedInnerAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1RedInnerAnim_",10);
						
						string[] arrayRing1WhiteMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1WhiteMiddleAnim_",10);
						string[] arrayRing1WhiteOuterAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1WhiteOuterAnim_",10);
						string[] arrayRing1WhiteInnerAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1WhiteInnerAnim_",10);
						
						string[] arrayRing1GreenMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1GreenMiddleAnim_",10);
						string[] arrayRing1GreenOuterAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1GreenOuterAnim_",10);
						string[] arrayRing1GreenInnerAnim = AssetMapHelper.CreateStringArrayForAsset("Ring1GreenInnerAnim_",10);
						
						string[] arrayRing2RedLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2RedLeftAnim_",10);
						string[] arrayRing2RedMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2RedMiddleAnim_",10);
						string[] arrayRing2RedRightAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2RedRightAnim_",10);
						
						string[] arrayRing2WhiteLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2WhiteLeftAnim_",10);
						string[] arrayRing2WhiteMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2WhiteMiddleAnim_",10);
						string[] arrayRing2WhiteRightAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2WhiteRightAnim_",10);
						
						string[] arrayRing2BlueLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2BlueLeftAnim_",10);
						string[] arrayRing2BlueMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2BlueMiddleAnim_",10);
						string[] arrayRing2BlueRightAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2BlueRightAnim_",10);
						
						string[] arrayRing2GreenLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2GreenLeftAnim_",10);
						string[] arrayRing2GreenMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2GreenMiddleAnim_",10);
						string[] arrayRing2GreenRightAnim = AssetMapHelper.CreateStringArrayForAsset("Ring2GreenRightAnim_",10);

						// Tiara1 has four parts per colour (top, middle, bottom left, bottom
						// right), 10 names each.
						string[] arrayTiara1BlueTopAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1BlueTopAnim_",10);
						string[] arrayTiara1BlueMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1BlueMiddleAnim_",10);
						string[] arrayTiara1BlueBottomLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1BlueBottomLeftAnim_",10);
						string[] arrayTiara1BlueBottomRightAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1BlueBottomRightAnim_",10);
						
						string[] arrayTiara1GreenTopAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1GreenTopAnim_",10);
						string[] arrayTiara1GreenMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1GreenMiddleAnim_",10);
						string[] arrayTiara1GreenBottomLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1GreenBottomLeftAnim_",10);
						string[] arrayTiara1GreenBottomRightAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1GreenBottomRightAnim_",10);

						string[] arrayTiara1RedTopAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1RedTopAnim_",10);
						string[] arrayTiara1RedMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1RedMiddleAnim_",10);
						string[] arrayTiara1RedBottomLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1RedBottomLeftAnim_",10);
						string[] arrayTiara1RedBottomRightAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1RedBottomRightAnim_",10);
						
						string[] arrayTiara1WhiteTopAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1WhiteTopAnim_",10);
						string[] arrayTiara1WhiteMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1WhiteMiddleAnim_",10);
						string[] arrayTiara1WhiteBottomLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1WhiteBottomLeftAnim_",10);
						string[] arrayTiara1WhiteBottomRightAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara1WhiteBottomRightAnim_",10);

						// For Tiara2 the local names and the prefixes use different words.
						// arrayTiara2BlueTopAnim holds the Middle prefix, MiddleLeft holds Left,
						// MiddleRight holds Right, and BottomMiddle holds Top. The same holds for
						// White, Green and Red. Trace a frame by its prefix string, not by the
						// local name.
						string[] arrayTiara2BlueTopAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2BlueMiddleAnim_",10);
						string[] arrayTiara2BlueMiddleLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2BlueLeftAnim_",10);
						string[] arrayTiara2BlueMiddleRightAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2BlueRightAnim_",10);
						string[] arrayTiara2BlueBottomMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2BlueTopAnim_",10);
						
						string[] arrayTiara2WhiteTopAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2WhiteMiddleAnim_",10);
						string[] arrayTiara2WhiteMiddleLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2WhiteLeftAnim_",10);
						string[] arrayTiara2WhiteMiddleRightAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2WhiteRightAnim_",10);
						string[] arrayTiara2WhiteBottomMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2WhiteTopAnim_",10);
						
						string[] arrayTiara2GreenTopAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2GreenMiddleAnim_",10);
						string[] arrayTiara2GreenMiddleLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2GreenLeftAnim_",10);
						string[] arrayTiara2GreenMiddleRightAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2GreenRightAnim_",10);
						string[] arrayTiara2GreenBottomMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2GreenTopAnim_",10);
						
						string[] arrayTiara2RedTopAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2RedMiddleAnim_",10);
						string[] arrayTiara2RedMiddleLeftAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2RedLeftAnim_",10);
						string[] arrayTiara2RedMiddleRightAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2RedRightAnim_",10);
						string[] arrayTiara2RedBottomMiddleAnim = AssetMapHelper.CreateStringArrayForAsset("Tiara2RedTopAnim_",10);
						
						// Whole-tiara sequences of three names each. They are stored as field tile
						// maps and also wrapped in pAnim_Tiara1 and pAnim_Tiara2.
						string[] arrayTiara1 = AssetMapHelper.CreateStringArrayForAsset("Tiara1_",3);
						string[] arrayTiara2 = AssetMapHelper.CreateStringArrayForAsset("Tiara2_",3);
						
						string[] arrayRandomSparkle = AssetMapHelper.CreateStringArrayForAsset("RandomSparkle_",7);
						string[] arrayWinShimmerOrb = AssetMapHelper.CreateStringArrayForAsset("WinShimmerOrb_",3);
						
						// Written by hand, so only these four names are used, and the fourth tile
						// is the _05 image.
						string[] arrayInfoText = new string[] {
								"Infotext_01",
								"Infotext_02",
								"Infotext_03",
								"Infotext_05"
						};
						
						string[] arrayCompTag = AssetMapHelper.CreateStringArrayForAsset("CompTag_",2);
						
						string[] arraySafeDoor = AssetMapHelper.CreateStringArrayForAsset("SafeDoorAnim_", 11);
				
						#region Textures
						// Each name must match an entry in the JSON data the bundle supplies. The
						// fields take whatever GetPhantomTextureFromJSON returns for that name.
						pTexture_ShatterBoxText = GetPhantomTextureFromJSON("ShatterBoxText");
						pTexture_ShatterText = GetPhantomTextureFromJSON("ShatterText");

						pTexture_CyanGem = GetPhantomTextureFromJSON("CyanGem");
						pTexture_PurpleGem = GetPhantomTextureFromJSON("PurpleGem");
						pTexture_GreenGem = GetPhantomTextureFromJSON("GreenGem");
						pTexture_RedGem = GetPhantomTextureFromJSON("RedGem");
						pTexture_BlueGem = GetPhantomTextureFromJSON("BlueGem");
						pTexture_MagentaGem = GetPhantomTextureFromJSON("MagentaGem");
						
						// Slots are assigned 0 necklace, 2 pendant, 3 tiara and 1 ring. The size 4
						// holds exactly these four; an index of 4 or more would throw
						// IndexOutOfRangeException.
						pTextures_CompTag = new PhantomTexture[4];
						pTextures_CompTag[0] = GetPhantomTextureFromJSON("CompTagNecklace");
						pTextures_CompTag[2] = GetPhantomTextureFromJSON("CompTagPendant");
						pTextures_CompTag[3] = GetPhantomTextureFromJSON("CompTagTiara");
						pTextures_CompTag[1] = GetPhantomTextureFromJSON("CompTagRing");
						
						pTexture_TransLeftDoor = GetPhantomTextureFromJSON("TransLeftDoor");
						pTexture_TransRightDoor = GetPhantomTextureFromJSON("TransRightDoor");
						pTexture_WorkTableTop = GetPhantomTextureFromJSON("WorkTableTop");
					
						pTexture_UncutGemB = GetPhantomTextureFromJSON("UncutGemB");
						pTexture_UncutGemR = GetPhantomTextureFromJSON("UncutGemR");
						pTexture_UncutGemW = GetPhantomTextureFromJSON("UncutGemW");
						pTexture_UncutGemG = GetPhantomTextureFromJSON("UncutGemG");
						
						pTexture_BankrollMeter = GetPhantomTextureFromJSON("BankrollMeter");
						pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
						pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
						
						pTexture_GreyShatterWord = GetPhantomTextureFromJSON("GreyShatterText");
						#endregion
						
						#region TileMaps
							// Each name array becomes one PhantomTileMap. Most of these locals are
							// then wrapped by the AnimatingTileMaps in the next region, which pass
							// the same tile map twice per animation.
							PhantomTileMap pTileMap_BlueCarvedStart = GetPhantomTileMap(arrayBlueCarvedStart);
							PhantomTileMap pTileMap_BlueCarved1Large = GetPhantomTileMap(arrayBlueCarved1Large);
							PhantomTileMap pTileMap_BlueCarved1Small = GetPhantomTileMap(arrayBlueCarved1Small);
							PhantomTileMap pTileMap_BlueCarved2 = GetPhantomTileMap(arrayBlueCarved2);
							PhantomTileMap pTileMap_BlueCarved3 = GetPhantomTileMap(arrayBlueCarved3);
							
							PhantomTileMap pTileMap_GreenCarvedStart = GetPhantomTileMap(arrayGreenCarvedStart);
							PhantomTileMap pTileMap_GreenCarved1Large = GetPhantomTileMap(arrayGreenCarved1Large);
							PhantomTileMap pTileMap_GreenCarved1Small = GetPhantomTileMap(arrayGreenCarved1Small);
							PhantomTileMap pTileMap_GreenCarved2 = GetPhantomTileMap(arrayGreenCarved2);
							PhantomTileMap pTileMap_GreenCarved3 = GetPhantomTileMap(arrayGreenCarved3);

							PhantomTileMap pTileMap_RedCarvedStart = GetPhantomTileMap(arrayRedCarvedStart);
							PhantomTileMap pTileMap_RedCarved1Large = GetPhantomTileMap(arrayRedCarved1Large);
							PhantomTileMap pTileMap_RedCarved1Small = GetPhantomTileMap(arrayRedCarved1Small);
							PhantomTileMap pTileMap_RedCarved2 = GetPhantomTileMap(arrayRedCarved2);
							PhantomTileMap pTileMap_RedCarved3 = GetPhantomTileMap(arrayRedCarved3);
							
							PhantomTileMap pTileMap_WhiteCarvedStart = GetPhantomTileMap(arrayWhiteCarvedStart);
							PhantomTileMap pTileMap_WhiteCarved1Large = GetPhantomTileMap(arrayWhiteCarved1Large);
							PhantomTileMap pTileMap_WhiteCarved1Small = GetPhantomTileMap(arrayWhiteCarved1Small);
							PhantomTileMap pTileMap_WhiteCarved2 = GetPhantomTileMap(arrayWhiteCarved2);
							PhantomTileMap pTileMap_WhiteCarved3 = GetPhantomTileMap(arrayWhiteCarved3);
							
							PhantomTileMap pTileMap_ShatterBlue = GetPhantomTileMap(arrayShatterBlue);
							PhantomTileMap pTileMap_ShatterGreen = GetPhantomTileMap(arrayShatterGreen);
							PhantomTileMap pTileMap_ShatterRed = GetPhantomTileMap(arrayShatterRed);
							PhantomTileMap pTileMap_ShatterWhite = GetPhantomTileMap(arrayShatterWhite);
							
							// Symbol tile maps are built after the DuplicateFrameInArrayAtFrame
							// calls, so the Green, Purple and Opal1 maps hold the inserted copy,
							// and their index ranges below count it.
							PhantomTileMap pTileMap_LogoSymbolAnim = GetPhantomTileMap(arrayLogoSymbolAnim);
							PhantomTileMap pTileMap_BlueSymbolAnim = GetPhantomTileMap(arrayBlueSymbolAnim);
							PhantomTileMap pTileMap_BonusSymbolAnim = GetPhantomTileMap(arrayBonusSymbolAnim);
							PhantomTileMap pTileMap_DiamondSymbolAnim = GetPhantomTileMap(arrayDiamondSymbolAnim);
							PhantomTileMap pTileMap_WildSymbolAnim = GetPhantomTileMap(arrayWildSymbolAnim);
							PhantomTileMap pTileMap_GreenSymbolAnim = GetPhantomTileMap(arrayGreenSymbolAnim);
							PhantomTileMap pTileMap_OpalSymbolAnim1 = GetPhantomTileMap(arrayOpalSymbolAnim1);
							PhantomTileMap pTileMap_OpalSymbolAnim2 = GetPhantomTileMap(arrayOpalSymbolAnim2);
							PhantomTileMap pTileMap_PurpleSymbolAnim = GetPhantomTileMap(arrayPurpleSymbolAnim);
							PhantomTileMap pTileMap_RedSymbolAnim = GetPhantomTileMap(arrayRedSymbolAnim);
							
							PhantomTileMap pTileMap_JerryCut = GetPhantomTileMap(arrayJerryCut);
							PhantomTileMap pTileMap_JerryHappy = GetPhantomTileMap(arrayJerryHappy);
							PhantomTileMap pTileMap_JerryPissed = GetPhantomTileMap(arrayJerryPissed);
							PhantomTileMap pTileMap_JerryGemFlyIn = GetPhantomTileMap(arrayJerryGemFlyIn);
							PhantomTileMap pTileMap_SvenPissed = GetPhantomTileMap(arraySvenPissed);
							PhantomTileMap pTileMap_SvenPointAndTalk = GetPhantomTileMap(arraySvenPointAndTalk);
							PhantomTileMap pTileMap_SvenDefault = GetPhantomTileMap(arraySvenDefault);
							PhantomTileMap pTileMap_SvenHappy = GetPhantomTileMap(arraySvenHappy);
							PhantomTileMap pTileMap_JerryDefault = GetPhantomTileMap(arrayJerryDefault);
							
							// Unlike the locals around them, these three go straight into fields.
							// So do the Tiara, CompTag and SafeDoor maps below and the jewel,
							// CompBar and ShatterBoxes maps at the end of the method.
							pTileMap_InfoText = GetPhantomTileMap(arrayInfoText);
							pTileMap_JerryCombined = GetPhantomTileMap(arrayJerryHappyPissedGemFlyIn);
							pTileMap_SvenCombined = GetPhantomTileMap(arraySvenPissedPointAndTalk);
							
							PhantomTileMap pTileMap_Necklace1White_TopAnim = GetPhantomTileMap(arrayNecklace1WhiteTopAnim);
							PhantomTileMap pTileMap_Necklace1White_BottomAnim = GetPhantomTileMap(arrayNecklace1WhiteBottomAnim);
							PhantomTileMap pTileMap_Necklace1Blue_BottomAnim = GetPhantomTileMap(arrayNecklace1BlueBottomAnim);
							PhantomTileMap pTileMap_Necklace1Blue_TopAnim = GetPhantomTileMap(arrayNecklace1BlueTopAnim);
							PhantomTileMap pTileMap_Necklace1Green_BottomAnim = GetPhantomTileMap(arrayNecklace1GreenBottomAnim);
							PhantomTileMap pTileMap_Necklace1Green_TopAnim = GetPhantomTileMap(arrayNecklace1GreenTopAnim);
							PhantomTileMap pTileMap_Necklace1Red_BottomAnim = GetPhantomTileMap(arrayNecklace1RedBottomAnim);
							PhantomTileMap pTileMap_Necklace1Red_TopAnim = GetPhantomTileMap(arrayNecklace1RedTopAnim);
							
							PhantomTileMap pTileMap_Necklace2_Green_Middle = GetPhantomTileMap(array_Necklace2Green_MiddleAnim);
							PhantomTileMap pTileMap_Necklace2_Green_Top = GetPhantomTileMap(array_Necklace2Green_TopAnim);
							PhantomTileMap pTileMap_Necklace2_Green_Outer = GetPhantomTileMap(array_Necklace2Green_OuterAnim);
							
							PhantomTileMap pTileMap_Necklace2_Blue_Middle = GetPhantomTileMap(array_Necklace2Blue_MiddleAnim);
							PhantomTileMap pTileMap_Necklace2_Blue_Outer = GetPhantomTileMap(array_Necklace2Blue_OuterAnim);
							PhantomTileMap pTileMap_Necklace2_Blue_Top = GetPhantomTileMap(array_Necklace2Blue_TopAnim);
							
							PhantomTileMap pTileMap_Necklace2_Red_Outer = GetPhantomTileMap(array_Necklace2Red_OuterAnim);
							PhantomTileMap pTileMap_Necklace2_Red_Middle = GetPhantomTileMap(array_Necklace2Red_MiddleAnim);
							PhantomTileMap pTileMap_Necklace2_Red_Top = GetPhantomTileMap(array_Necklace2Red_TopAnim);
							
							PhantomTileMap pTileMap_Necklace2_White_Outer = GetPhantomTileMap(array_Necklace2White_OuterAnim);
							PhantomTileMap pTileMap_Necklace2_White_Middle = GetPhantomTileMap(array_Necklace2White_MiddleAnim);
							PhantomTileMap pTileMap_Necklace2_White_Top = GetPhantomTileMap(array_Necklace2White_TopAnim);
							
							PhantomTileMap pTileMap_Pendant1Green_BottomAnim = GetPhantomTileMap(arrayPendant1GreenBottomAnim);
							PhantomTileMap pTileMap_Pendant1Green_TopAnim = GetPhantomTileMap(arrayPendant1GreenTopAnim);
							
							PhantomTileMap pTileMap_Pendant1Red_BottomAnim = GetPhantomTileMap(arrayPendant1RedBottomAnim);
							PhantomTileMap pTileMap_Pendant1Red_TopAnim = GetPhantomTileMap(arrayPendant1RedTopAnim);
							
							PhantomTileMap pTileMap_Pendant1White_BottomAnim = GetPhantomTileMap(arrayPendant1WhiteBottomAnim);
							PhantomTileMap pTileMap_Pendant1White_TopAnim = GetPhantomTileMap(arrayPendant1WhiteTopAnim);
							
							PhantomTileMap pTileMap_Pendant1Blue_TopAnim = GetPhantomTileMap(arrayPendant1BlueTopAnim);
							PhantomTileMap pTileMap_Pendant1Blue_BottomAnim = GetPhantomTileMap(arrayPendant1BlueBottomAnim);
							
							PhantomTileMap pTileMap_Pendant2Blue_TopAnim = GetPhantomTileMap(arrayPendant2BlueTopAnim);
							PhantomTileMap pTileMap_Pendant2Blue_BottomAnim = GetPhantomTileMap(arrayPendant2BlueBottomAnim);
							
							PhantomTileMap pTileMap_Pendant2White_BottomAnim = GetPhantomTileMap(arrayPendant2WhiteBottomAnim);
							PhantomTileMap pTileMap_Pendant2White_TopAnim = GetPhantomTileMap(arrayPendant2WhiteTopAnim);
							
							PhantomTileMap pTileMap_Pendant2Green_BottomAnim = GetPhantomTileMap(arrayPendant2GreenBottomAnim);
							PhantomTileMap pTileMap_Pendant2Green_TopAnim = GetPhantomTileMap(arrayPendant2GreenTopAnim);
							
							PhantomTileMap pTileMap_Pendant2Red_BottomAnim = GetPhantomTileMap(arrayPendant2RedBottomAnim);
							PhantomTileMap pTileMap_Pendant2Red_TopAnim = GetPhantomTileMap(arrayPendant2RedTopAnim);
							
							PhantomTileMap pTileMap_Ring1Blue_InnerAnim = GetPhantomTileMap(arrayRing1BlueInnerAnim);
							PhantomTileMap pTileMap_Ring1Blue_OuterAnim = GetPhantomTileMap(arrayRing1BlueOuterAnim);
							PhantomTileMap pTileMap_Ring1Blue_MiddleAnim = GetPhantomTileMap(arrayRing1BlueMiddleAnim);
							
							PhantomTileMap pTileMap_Ring1Red_OuterAnim = GetPhantomTileMap(arrayRing1RedOuterAnim);
							PhantomTileMap pTileMap_Ring1Red_MiddleAnim = GetPhantomTileMap(arrayRing1RedMiddleAnim);
							PhantomTileMap pTileMap_Ring1Red_InnerAnim = GetPhantomTileMap(arrayRing1RedInnerAnim);
							
							PhantomTileMap pTileMap_Ring1White_MiddleAnim = GetPhantomTileMap(arrayRing1WhiteMiddleAnim);
							PhantomTileMap pTileMap_Ring1White_OuterAnim = GetPhantomTileMap(arrayRing1WhiteOuterAnim);
							PhantomTileMap pTileMap_Ring1White_InnerAnim = GetPhantomTileMap(arrayRing1WhiteInnerAnim);
							
							PhantomTileMap pTileMap_Ring1Green_MiddleAnim = GetPhantomTileMap(arrayRing1GreenMiddleAnim);
							PhantomTileMap pTileMap_Ring1Green_OuterAnim = GetPhantomTileMap(arrayRing1GreenOuterAnim);
							PhantomTileMap pTileMap_Ring1Green_InnerAnim = GetPhantomTileMap(arrayRing1GreenInnerAnim);
							
							PhantomTileMap pTileMap_Ring2Red_LeftAnim = GetPhantomTileMap(arrayRing2RedLeftAnim);
							PhantomTileMap pTileMap_Ring2Red_MiddleAnim = GetPhantomTileMap(arrayRing2RedMiddleAnim);
							PhantomTileMap pTileMap_Ring2Red_RightAnim = GetPhantomTileMap(arrayRing2RedRightAnim);
							
							PhantomTileMap pTileMap_Ring2White_LeftAnim = GetPhantomTileMap(arrayRing2WhiteLeftAnim);
							PhantomTileMap pTileMap_Ring2White_MiddleAnim = GetPhantomTileMap(arrayRing2WhiteMiddleAnim);
							PhantomTileMap pTileMap_Ring2White_RightAnim = GetPhantomTileMap(arrayRing2WhiteRightAnim);
							
							PhantomTileMap pTileMap_Ring2Blue_LeftAnim = GetPhantomTileMap(arrayRing2BlueLeftAnim);
							PhantomTileMap pTileMap_Ring2Blue_MiddleAnim = GetPhantomTileMap(arrayRing2BlueMiddleAnim);
							PhantomTileMap pTileMap_Ring2Blue_RightAnim = GetPhantomTileMap(arrayRing2BlueRightAnim);
							
							PhantomTileMap pTileMap_Ring2Green_LeftAnim = GetPhantomTileMap(arrayRing2GreenLeftAnim);
							PhantomTileMap pTileMap_Ring2Green_MiddleAnim = GetPhantomTileMap(arrayRing2GreenMiddleAnim);
							PhantomTileMap pTileMap_Ring2Green_RightAnim = GetPhantomTileMap(arrayRing2GreenRightAnim);
							
							PhantomTileMap pTileMap_Tiara1Blue_TopAnim = GetPhantomTileMap(arrayTiara1BlueTopAnim);
							PhantomTileMap pTileMap_Tiara1Blue_MiddleAnim = GetPhantomTileMap(arrayTiara1BlueMiddleAnim);
							PhantomTileMap pTileMap_Tiara1Blue_BottomLeftAnim = GetPhantomTileMap(arrayTiara1BlueBottomLeftAnim);
							PhantomTileMap pTileMap_Tiara1Blue_BottomRightAnim = GetPhantomTileMap(arrayTiara1BlueBottomRightAnim);
							
							PhantomTileMap pTileMap_Tiara1Green_TopAnim = GetPhantomTileMap(arrayTiara1GreenTopAnim);
							PhantomTileMap pTileMap_Tiara1Green_MiddleAnim = GetPhantomTileMap(arrayTiara1GreenMiddleAnim);
							PhantomTileMap pTileMap_Tiara1Green_BottomLeftAnim = GetPhantomTileMap(arrayTiara1GreenBottomLeftAnim);
							PhantomTileMap pTileMap_Tiara1Green_BottomRightAnim = GetPhantomTileMap(arrayTiara1GreenBottomRightAnim);
							
							PhantomTileMap pTileMap_Tiara1Red_TopAnim = GetPhantomTileMap(arrayTiara1RedTopAnim);
							PhantomTileMap pTileMap_Tiara1Red_MiddleAnim = GetPhantomTileMap(arrayTiara1RedMiddleAnim);
							PhantomTileMap pTileMap_Tiara1Red_BottomLeftAnim = GetPhantomTileMap(arrayTiara1RedBottomLeftAnim);
							PhantomTileMap pTileMap_Tiara1Red_BottomRightAnim = GetPhantomTileMap(arrayTiara1RedBottomRightAnim);
							
							PhantomTileMap pTileMap_Tiara1White_TopAnim = GetPhantomTileMap(arrayTiara1WhiteTopAnim);
							PhantomTileMap pTileMap_Tiara1White_MiddleAnim = GetPhantomTileMap(arrayTiara1WhiteMiddleAnim);
							PhantomTileMap pTileMap_Tiara1White_BottomLeftAnim = GetPhantomTileMap(arrayTiara1WhiteBottomLeftAnim);
							PhantomTileMap pTileMap_Tiara1White_BottomRightAnim = GetPhantomTileMap(arrayTiara1WhiteBottomRightAnim);
							
							// The Blue Tiara2 locals take the arrays described above, so
							// pTileMap_Tiara2Blue_Middle holds the Tiara2BlueMiddleAnim_ frames
							// and pTileMap_Tiara2Blue_BottomMiddle holds the Tiara2BlueTopAnim_
							// frames.
							PhantomTileMap pTileMap_Tiara2Blue_Middle = GetPhantomTileMap(arrayTiara2BlueTopAnim);
							PhantomTileMap pTileMap_Tiara2Blue_MiddleLeft = GetPhantomTileMap(arrayTiara2BlueMiddleLeftAnim);
							PhantomTileMap pTileMap_Tiara2Blue_MiddleRight = GetPhantomTileMap(arrayTiara2BlueMiddleRightAnim);
							PhantomTileMap pTileMap_Tiara2Blue_BottomMiddle = GetPhantomTileMap(arrayTiara2BlueBottomMiddleAnim);
							
							// For White, Green and Red, the local named _Top holds the
							// Middle-prefix frames and _BottomMiddle holds the Top-prefix frames.
							// The animation arrays below follow the prefixes.
							PhantomTileMap pTileMap_Tiara2White_Top = GetPhantomTileMap(arrayTiara2WhiteTopAnim);
							PhantomTileMap pTileMap_Tiara2White_MiddleLeft = GetPhantomTileMap(arrayTiara2WhiteMiddleLeftAnim);
							PhantomTileMap pTileMap_Tiara2White_MiddleRight = GetPhantomTileMap(arrayTiara2WhiteMiddleRightAnim);
							PhantomTileMap pTileMap_Tiara2White_BottomMiddle = GetPhantomTileMap(arrayTiara2WhiteBottomMiddleAnim);
							
							PhantomTileMap pTileMap_Tiara2Green_Top = GetPhantomTileMap(arrayTiara2GreenTopAnim);
							PhantomTileMap pTileMap_Tiara2Green_MiddleLeft = GetPhantomTileMap(arrayTiara2GreenMiddleLeftAnim);
							PhantomTileMap pTileMap_Tiara2Green_MiddleRight = GetPhantomTileMap(arrayTiara2GreenMiddleRightAnim);
							PhantomTileMap pTileMap_Tiara2Green_BottomMiddle = GetPhantomTileMap(arrayTiara2GreenBottomMiddleAnim);
							
							PhantomTileMap pTileMap_Tiara2Red_Top = GetPhantomTileMap(arrayTiara2RedTopAnim);
							PhantomTileMap pTileMap_Tiara2Red_MiddleLeft = GetPhantomTileMap(arrayTiara2RedMiddleLeftAnim);
							PhantomTileMap pTileMap_Tiara2Red_MiddleRight = GetPhantomTileMap(arrayTiara2RedMiddleRightAnim);
							PhantomTileMap pTileMap_Tiara2Red_BottomMiddle = GetPhantomTileMap(arrayTiara2RedBottomMiddleAnim);
							
							pTileMap_Tiara1 = GetPhantomTileMap(arrayTiara1);
							pTileMap_Tiara2 = GetPhantomTileMap(arrayTiara2);
							
							PhantomTileMap pTileMap_RandomSparkle = GetPhantomTileMap(arrayRandomSparkle);
							PhantomTileMap pTileMap_WinShimmerOrb = GetPhantomTileMap(arrayWinShimmerOrb);
							
							pTileMap_CompTag = GetPhantomTileMap(arrayCompTag);
							pTileMap_SafeDoor = GetPhantomTileMap(arraySafeDoor);
			
							#endregion
						
						#region AnimatingTileMaps	
							// Every carved array has four slots filled through (int)Carver casts.
							// A Carver value outside 0 to 3 would throw IndexOutOfRangeException,
							// and a slot that no line assigns stays null.
							pAnims_Carved1Large = new AnimatingTileMap[4];
							pAnims_Carved1Small = new AnimatingTileMap[4];
							pAnims_Carved2 = new AnimatingTileMap[4];
							pAnims_Carved3 = new AnimatingTileMap[4];
							pAnims_CarvedStart = new AnimatingTileMap[4];
							
							// The argument pattern used by most animations here is: the same tile
							// map twice, then 0 and 0, then the last index Length - 1, then 16 and
							// false. With the 4 names requested for CarvedStart, the fifth
							// argument is 3, the index of the fourth and last name.
							pAnims_CarvedStart[(int)Carver.Blue] = new AnimatingTileMap(
										pTileMap_BlueCarvedStart,
									    pTileMap_BlueCarvedStart,
										0,
									    0,
									    arrayBlueCarvedStart.Length - 1,
									    16,
										false);
							
							// Carved1Large, Carved1Small, Carved2 and Carved3 request 25 names
							// each, so their fifth argument is 24.
							pAnims_Carved1Large[(int)Carver.Blue] = new AnimatingTileMap(
										pTileMap_BlueCarved1Large,
									    pTileMap_BlueCarved1Large,
										0,
									    0,
									    arrayBlueCarved1Large.Length - 1,
									    16,
										false);
							
							pAnims_Carved1Small[(int)Carver.Blue] = new AnimatingTileMap(
									    pTileMap_BlueCarved1Small,
									    pTileMap_BlueCarved1Small,
										0,
									    0,
									    arrayBlueCarved1Small.Length - 1,
									    16,
										false);
							
							pAnims_Carved2[(int)Carver.Blue] = new AnimatingTileMap(
									    pTileMap_BlueCarved2,
									    pTileMap_BlueCarved2,
										0,
									    0,
									    arrayBlueCarved2.Length - 1,
									    16,
										false);
							
							pAnims_Carved3[(int)Carver.Blue] = new AnimatingTileMap(
									    pTileMap_BlueCarved3,
									    pTileMap_BlueCarved3,
										0,
										0,
									    arrayBlueCarved3.Length - 1,
									    16,
										false);
							
							// The Green block repeats the Blue one with its own tile maps, writing
							// slot (int)Carver.Green of each of the five carved arrays.
							pAnims_CarvedStart[(int)Carver.Green] = new AnimatingTileMap(
										pTileMap_GreenCarvedStart,
									    pTileMap_GreenCarvedStart,
										0,
									    0,
									    arrayGreenCarvedStart.Length - 1,
									    16,
										false);
							
							pAnims_Carved1Large[(int)Carver.Green] = new AnimatingTileMap(
									    pTileMap_GreenCarved1Large,
									    pTileMap_GreenCarved1Large,
										0,
									    0,
									    arrayGreenCarved1Large.Length - 1,
									    16,
										false);
							
							pAnims_Carved1Small[(int)Carver.Green] = new AnimatingTileMap(
									    pTileMap_GreenCarved1Small,
									    pTileMap_GreenCarved1Small,
										0,
									    0,
									    arrayGreenCarved1Small.Length - 1,
									    16,
										false);
							
							pAnims_Carved2[(int)Carver.Green] = new AnimatingTileMap(
									    pTileMap_GreenCarved2,
									    pTileMap_GreenCarved2,
										0,
									    0,
									    arrayGreenCarved2.Length - 1,
									    16,
										false);
							
							pAnims_Carved3[(int)Carver.Green] = new AnimatingTileMap(
									    pTileMap_GreenCarved3,
									    pTileMap_GreenCarved3,
										0,
									    0,
									    arrayGreenCarved3.Length - 1,
									    16,
										false);
							
							// The Red block writes slot (int)Carver.Red of each carved array.
							pAnims_CarvedStart[(int)Carver.Red] = new AnimatingTileMap(
										pTileMap_RedCarvedStart,
									    pTileMap_RedCarvedStart,
										0,
									    0,
									    arrayRedCarvedStart.Length - 1,
									    16,
										false);
							
							pAnims_Carved1Large[(int)Carver.Red] = new AnimatingTileMap(
										pTileMap_RedCarved1Large,
									    pTileMap_RedCarved1Large,
										0,
									    0,
									    arrayRedCarved1Large.Length - 1,
									    16,
										false);
							
							pAnims_Carved1Small[(int)Carver.Red] = new AnimatingTileMap(
									    pTileMap_RedCarved1Small,
									    pTileMap_RedCarved1Small,
										0,
									    0,
									    arrayRedCarved1Small.Length - 1,
									    16,
										false);
							
							pAnims_Carved2[(int)Carver.Red] = new AnimatingTileMap(
									    pTileMap_RedCarved2,
									    pTileMap_RedCarved2,
										0,
									    0,
									    arrayRedCarved2.Length - 1,
									    16,
										false);
							
							pAnims_Carved3[(int)Carver.Red] = new AnimatingTileMap(
									    pTileMap_RedCarved3,
									    pTileMap_RedCarved3,
										0,
									    0,
									    arrayRedCarved3.Length - 1,
									    16,
										false);
							
							// The White block completes the set: after it, each of the five carved
							// arrays has one animation per Carver value used here.
							pAnims_CarvedStart[(int)Carver.White] = new AnimatingTileMap(
											pTileMap_WhiteCarvedStart,
										    pTileMap_WhiteCarvedStart,
											0,
										    0,
										    arrayWhiteCarvedStart.Length - 1,
										    16,
											false);
								
							pAnims_Carved1Large[(int)Carver.White] = new AnimatingTileMap(
										    pTileMap_WhiteCarved1Large,
										    pTileMap_WhiteCarved1Large,
											0,
										    0,
										    arrayWhiteCarved1Large.Length - 1,
										    16,
											false);
								
							pAnims_Carved1Small[(int)Carver.White] = new AnimatingTileMap(
										    pTileMap_WhiteCarved1Small,
										    pTileMap_WhiteCarved1Small,
											0,
										    0,
										    arrayWhiteCarved1Small.Length - 1,
										    16,
											false);
								
							pAnims_Carved2[(int)Carver.White] = new AnimatingTileMap(
										    pTileMap_WhiteCarved2,
										    pTileMap_WhiteCarved2,
											0,
										    0,
										    arrayWhiteCarved2.Length - 1,
										    16,
											false);
								
							pAnims_Carved3[(int)Carver.White] = new AnimatingTileMap(
										    pTileMap_WhiteCarved3,
										    pTileMap_WhiteCarved3,
											0,
										    0,
										    arrayWhiteCarved3.Length - 1,
										    16,
											false);
							
							// Shatters follow the same four-slot Carver layout; with 13 names
							// each, every fifth argument is 12.
							pAnims_Shatters = new AnimatingTileMap[4];
							
							pAnims_Shatters[(int)Carver.Blue] = new AnimatingTileMap(
									    pTileMap_ShatterBlue,
									    pTileMap_ShatterBlue,
										0,
										0,
									    arrayShatterBlue.Length - 1,
									    16,
										false);
							
							pAnims_Shatters[(int)Carver.Green] = new AnimatingTileMap(
									    pTileMap_ShatterGreen,
									    pTileMap_ShatterGreen,
										0,
										0,
									    arrayShatterGreen.Length - 1,
									    16,
										false);
							pAnims_Shatters[(int)Carver.Red] = new AnimatingTileMap(
									    pTileMap_ShatterRed,
									    pTileMap_ShatterRed,
										0,
									    0,
									    arrayShatterRed.Length - 1,
									    16,
										false);
							pAnims_Shatters[(int)Carver.White] = new AnimatingTileMap(
									    pTileMap_ShatterWhite,
									    pTileMap_ShatterWhite,
										0,
									    0,
									    arrayShatterWhite.Length - 1,
									    16,
										false);
							
							// Created here but filled only after all nine play animations below
							// exist. Assigning the slots at this point would store null, because
							// the pAnim_ symbol fields are still unset.
							pAnims_Symbols = new AnimatingTileMap[9];
							// Wild ends at the literal 9, not Length - 1, so of its 18 requested
							// names only indices 0 to 9 belong to this animation. The overlay in
							// slot 0 takes 10 to the last index.
							pAnim_WildSymbolAnim = new AnimatingTileMap(pTileMap_WildSymbolAnim,
									     								pTileMap_WildSymbolAnim,
																		0,
																		0,
																		9,
																		16,
																		false);
															 
							// Logo runs 0 to 7 here, and its overlay runs from 8 to the last
							// index.
							pAnim_LogoSymbolAnim = new AnimatingTileMap(pTileMap_LogoSymbolAnim,
									     								pTileMap_LogoSymbolAnim,
																		0,
																		0,
																		7,
																		16,
																		false);
																		
							// Diamond runs 0 to 7, which is DiamondSymbolAnim_01 to _10 in the
							// hand-written list. Its overlay from 8 covers _13 to _21.
							pAnim_DiamondSymbolAnim = new AnimatingTileMap(pTileMap_DiamondSymbolAnim,
									     								   pTileMap_DiamondSymbolAnim,
																		   0,
									     								   0,
																		   7,
																		   16,
																		   false);
									
							// Green ends at 8, which after the insertion is the copy of the first
							// name, so this animation finishes on its opening image. Its overlay
							// begins at 10.
							pAnim_GreenSymbolAnim = new AnimatingTileMap(pTileMap_GreenSymbolAnim,
									     								 pTileMap_GreenSymbolAnim,
																		 0,
									     								 0,
																		 8,
																		 16,
																		 false);
									 
							// Red and Blue have no inserted frame, so ending at 8 stops on their
							// ninth original name. Both overlays also start at 8.
							pAnim_RedSymbolAnim = new AnimatingTileMap(pTileMap_RedSymbolAnim,
									     							   pTileMap_RedSymbolAnim,
																	   0,
									     							   0,
																	   8,
																	   16,
																	   false);
									 
							pAnim_BlueSymbolAnim = new AnimatingTileMap(pTileMap_BlueSymbolAnim,
									     								pTileMap_BlueSymbolAnim,
																		0,
									     								0,
																		8,
																		16,
																		false);
									 
							// Purple ends at 9, the index where DuplicateFrameInArrayAtFrame
							// placed the copy of the first name. Its overlay starts at 10, the
							// first index after that copy.
							pAnim_PurpleSymbolAnim = new AnimatingTileMap(pTileMap_PurpleSymbolAnim,
									     								  pTileMap_PurpleSymbolAnim,
																		  0,
									     								  0,
																		  9,
																		  16,
																		  false);
										 
							// Uses Length - 1 rather than a literal. For the 10-name modified
							// Opal1 list that is 9, the appended copy of the first name.
							pAnim_OpalSymbolAnim1 = new AnimatingTileMap(pTileMap_OpalSymbolAnim1,
									     								  pTileMap_OpalSymbolAnim1,
																		  0,
									     								  0,
																		  arrayOpalSymbolAnim1.Length - 1,
																		  16,
																		  false);
									 
							// Bonus runs 0 to 7 here; its overlay runs from 8 to 16, the last
							// index of 17 names.
							pAnim_BonusSymbolAnim = new AnimatingTileMap(pTileMap_BonusSymbolAnim,
									     								 pTileMap_BonusSymbolAnim,
																		 0,
									     								 0,
																		 7,
																		 16,
																		 false);
																
							// Overlays pass ten arguments: the start index twice, the last index,
							// 16, false, then 0 and the start index twice more. Each wraps the
							// same tile map as the matching play animation, except slot 7, which
							// wraps OpalSymbolAnim2.
							pAnims_SymbolVanishOverlay = new AnimatingTileMap[9];
							
							// The Wild overlay runs from 10 to 17 for the 18 names requested,
							// eight frames after the play range.
							pAnims_SymbolVanishOverlay[0] = new AnimatingTileMap(pTileMap_WildSymbolAnim,
									     										 pTileMap_WildSymbolAnim,
																				 10,
									     										 10,
																				 arrayWildSymbolAnim.Length - 1,
																				 16,
																				 false,
																				 0,
																				 10,
																				 10);
									 
							// The Logo overlay runs from 8 to 17 for its 18 requested names.
							pAnims_SymbolVanishOverlay[1] = new AnimatingTileMap(pTileMap_LogoSymbolAnim,
									     										 pTileMap_LogoSymbolAnim,
																				 8,
									     										 8,
																				 arrayLogoSymbolAnim.Length - 1,
																				 16,
																				 false,
																				 0,
																				 8,
																				 8);
																
							// The Diamond overlay runs from 8 to 16 of its 17 hand-listed names.
							pAnims_SymbolVanishOverlay[2] = new AnimatingTileMap(pTileMap_DiamondSymbolAnim,
									     										 pTileMap_DiamondSymbolAnim,
																				 8,
									     										 8,
																				 arrayDiamondSymbolAnim.Length - 1,
																				 16,
																				 false,
																				 0,
																				 8,
																				 8);
									 
							// The Green overlay runs from 10 to Length - 1, which is 18 for the
							// 19-name modified list: nine frames.
							pAnims_SymbolVanishOverlay[3] = new AnimatingTileMap(pTileMap_GreenSymbolAnim,
									     										 pTileMap_GreenSymbolAnim,
																				 10,
									     										 10,
																				 arrayGreenSymbolAnim.Length - 1,
																				 16,
																				 false,
																				 0,
																				 10,
																				 10);
									 
							// The Red overlay runs from 8 to 17 of its unmodified 18 names.
							pAnims_SymbolVanishOverlay[4] = new AnimatingTileMap(pTileMap_RedSymbolAnim,
									     										 pTileMap_RedSymbolAnim,
																				 8,
									     										 8,
																				 arrayRedSymbolAnim.Length - 1,
																				 16,
																				 false,
																				 0,
																				 8,
																				 8);
									 
							// The Blue overlay runs from 8 to 17 of its unmodified 18 names, the
							// same range as Red.
							pAnims_SymbolVanishOverlay[5] = new AnimatingTileMap(pTileMap_BlueSymbolAnim,
									     										 pTileMap_BlueSymbolAnim,
																				 8,
									     										 8,
																				 arrayBlueSymbolAnim.Length - 1,
																				 16,
																				 false,
																				 0,
																				 8,
																				 8);
									 
							// The Purple overlay runs from 10 to 18 of its 19-name modified list,
							// the frames after the inserted copy.
							pAnims_SymbolVanishOverlay[6] = new AnimatingTileMap(pTileMap_PurpleSymbolAnim,
									     										 pTileMap_PurpleSymbolAnim,
																				 10,
									     										 10,
																				 arrayPurpleSymbolAnim.Length - 1,
																				 16,
																				 false,
																				 0,
																				 10,
																				 10);
									 
							// The Opal overlay reads OpalSymbolAnim2 and passes 0 wherever the
							// other overlays pass their start index. With 9 names, its last index
							// is 8.
							pAnims_SymbolVanishOverlay[7] = new AnimatingTileMap(pTileMap_OpalSymbolAnim2,
									     										 pTileMap_OpalSymbolAnim2,
																				 0,
									     										 0,
																				 arrayOpalSymbolAnim2.Length - 1,
																				 16,
																				 false,
																				 0,
																				 0,
																				 0);
									 
							// The Bonus overlay runs from 8 to 16 of its 17 requested names.
							pAnims_SymbolVanishOverlay[8] = new AnimatingTileMap(pTileMap_BonusSymbolAnim,
									     										 pTileMap_BonusSymbolAnim,
																				 8,
									     										 8,
																				 arrayBonusSymbolAnim.Length - 1,
																				 16,
																				 false,
																				 0,
																				 8,
																				 8);
							
							// These assignments fix the symbol numbering shared with the overlays.
							// Slot 7 takes the Opal1 animation while overlay slot 7 wraps Opal2,
							// so the two arrays draw that symbol from different tile maps.
							pAnims_Symbols[0] = pAnim_WildSymbolAnim;
							pAnims_Symbols[1] = pAnim_LogoSymbolAnim;
							pAnims_Symbols[2] = pAnim_DiamondSymbolAnim;
							pAnims_Symbols[3] = pAnim_GreenSymbolAnim;
							pAnims_Symbols[4] = pAnim_RedSymbolAnim;
							pAnims_Symbols[5] = pAnim_BlueSymbolAnim;
							pAnims_Symbols[6] = pAnim_PurpleSymbolAnim;
							pAnims_Symbols[7] = pAnim_OpalSymbolAnim1;
							pAnims_Symbols[8] = pAnim_BonusSymbolAnim;
					
							// Each Jerry and Sven animation covers its whole list, 0 to Length -
							// 1. JerryDefault, with one requested name, gets 0 as its last index.
							pAnim_JerryCut = new AnimatingTileMap(pTileMap_JerryCut,
									     								 pTileMap_JerryCut,
																		 0,
									     								 0,
																		 arrayJerryCut.Length - 1,
																		 16,
																		 false);
									 
							pAnim_JerryHappy = new AnimatingTileMap(pTileMap_JerryHappy,
									     								 pTileMap_JerryHappy,
																		 0,
									     								 0,
																		 arrayJerryHappy.Length - 1,
																		 16,
																		 false);
									 
							pAnim_JerryPissed = new AnimatingTileMap(pTileMap_JerryPissed,
									     								 pTileMap_JerryPissed,
																		 0,
									     								 0,
																		 arrayJerryPissed.Length - 1,
																		 16,
																		 false);
									 
							pAnim_JerryGemFlyIn = new AnimatingTileMap(pTileMap_JerryGemFlyIn,
									     								 pTileMap_JerryGemFlyIn,
																		 0,
									     								 0,
																		 arrayJerryGemFlyIn.Length - 1,
																		 16,
																		 false);
									 
							pAnim_SvenPissed = new AnimatingTileMap(pTileMap_SvenPissed,
									     								 pTileMap_SvenPissed,
																		 0,
									     								 0,
																		 arraySvenPissed.Length - 1,
																		 16,
																		 false);
									 
							pAnim_SvenPointAndTalk = new AnimatingTileMap(pTileMap_SvenPointAndTalk,
									     								 pTileMap_SvenPointAndTalk,
																		 0,
									     								 0,
																		 arraySvenPointAndTalk.Length - 1,
																		 16,
																		 false);
									 
							pAnim_SvenDefault = new AnimatingTileMap(pTileMap_SvenDefault,
									     								 pTileMap_SvenDefault,
																		 0,
									     								 0,
																		 arraySvenDefault.Length - 1,
																		 16,
																		 false);
									 
							pAnim_SvenHappy = new AnimatingTileMap(pTileMap_SvenHappy,
									     								 pTileMap_SvenHappy,
																		 0,
									     								 0,
																		 arraySvenHappy.Length - 1,
																		 16,
																		 false);
									 
							pAnim_JerryDefault = new AnimatingTileMap(pTileMap_JerryDefault,
									     								 pTileMap_JerryDefault,
																		 0,
									     								 0,
																		 arrayJerryDefault.Length - 1,
																		 16,
																		 false);
							
							// The Necklace1 arrays are indexed by (int)Necklace1Colour. White is
							// set first, then blue, green and red, with bottom before top.
							pAnims_Necklace1TopAnim = new AnimatingTileMap[4];
							pAnims_Necklace1BottomAnim = new AnimatingTileMap[4];
							
							pAnims_Necklace1TopAnim[(int)Necklace1Colour.White] = new AnimatingTileMap(pTileMap_Necklace1White_TopAnim,
																									   pTileMap_Necklace1White_TopAnim,
																									   0,
																									   0,
																									   arrayNecklace1WhiteTopAnim.Length - 1,
																									   16,
																									   false);
							
							// White bottom has 9 requested names, so its last index is 8, where
							// the other Necklace1 parts have 9.
							pAnims_Necklace1BottomAnim[(int)Necklace1Colour.White] = new AnimatingTileMap(pTileMap_Necklace1White_BottomAnim,
																									      pTileMap_Necklace1White_BottomAnim,
																									      0,
																									      0,
																									      arrayNecklace1WhiteBottomAnim.Length - 1,
																									      16,
																									      false);
							
							pAnims_Necklace1BottomAnim[(int)Necklace1Colour.Blue] = new AnimatingTileMap(pTileMap_Necklace1Blue_BottomAnim,
																										 pTileMap_Necklace1Blue_BottomAnim,
																										 0,
																										 0,
																										 arrayNecklace1BlueBottomAnim.Length - 1,
																										 16,
																										 false);
							
							pAnims_Necklace1TopAnim[(int)Necklace1Colour.Blue] = new AnimatingTileMap(pTileMap_Necklace1Blue_TopAnim,
																									  pTileMap_Necklace1Blue_TopAnim,
																									  0,
																									  0,
																									  arrayNecklace1BlueTopAnim.Length - 1,
																									  16,
																									  false);
							
							pAnims_Necklace1BottomAnim[(int)Necklace1Colour.Green] = new AnimatingTileMap(pTileMap_Necklace1Green_BottomAnim,
																										  pTileMap_Necklace1Green_BottomAnim,
																										  0,
																										  0,
																										  arrayNecklace1GreenBottomAnim.Length - 1,
																										  16,
																										  false);
							
							pAnims_Necklace1TopAnim[(int)Necklace1Colour.Green] = new AnimatingTileMap(pTileMap_Necklace1Green_TopAnim,
																									   pTileMap_Necklace1Green_TopAnim,
																									   0,
																									   0,
																									   arrayNecklace1GreenTopAnim.Length - 1,
																									   16,
																									   false);
							
							pAnims_Necklace1BottomAnim[(int)Necklace1Colour.Red] = new AnimatingTileMap(pTileMap_Necklace1Red_BottomAnim,
																									    pTileMap_Necklace1Red_BottomAnim,
																									    0,
																									    0,
																									    arrayNecklace1RedBottomAnim.Length - 1,
																									    16,
																									    false);
							
							pAnims_Necklace1TopAnim[(int)Necklace1Colour.Red] = new AnimatingTileMap(pTileMap_Necklace1Red_TopAnim,
																									 pTileMap_Necklace1Red_TopAnim,
																									 0,
																									 0,
																									 arrayNecklace1RedTopAnim.Length - 1,
																									 16,
																									 false);
		
							// Necklace2 middle, top and outer arrays, four slots each, filled
							// through (int)Necklace2Colour in the order green, blue, red, white.
							pAnims_Necklace2MiddleAnim = new AnimatingTileMap[4];
							pAnims_Necklace2TopAnim = new AnimatingTileMap[4];
							pAnims_Necklace2OuterAnim = new AnimatingTileMap[4];
							
							pAnims_Necklace2MiddleAnim[(int)Necklace2Colour.Green] = new AnimatingTileMap(pTileMap_Necklace2_Green_Middle,
							                                                                              pTileMap_Necklace2_Green_Middle,
							                                                                              0,
							                                                                              0,
							                                                                              array_Necklace2Green_MiddleAnim.Length - 1,
							                                                                              16,
							                                                                              false);
							
							pAnims_Necklace2TopAnim[(int)Necklace2Colour.Green] = new AnimatingTileMap(pTileMap_Necklace2_Green_Top,
							                                                                           pTileMap_Necklace2_Green_Top,
							                                                                           0,
							                                                                           0,
							                                                                           array_Necklace2Green_TopAnim.Length - 1,
							                                                                           16,
							                                                                           false);
							
							pAnims_Necklace2OuterAnim[(int)Necklace2Colour.Green] = new AnimatingTileMap(pTileMap_Necklace2_Green_Outer,
							                                                                             pTileMap_Necklace2_Green_Outer,
							                                                                             0,
							                                                                             0,
							                                                                             array_Necklace2Green_OuterAnim.Length - 1,
							                                                                             16,
							                                                                             false);
							
							pAnims_Necklace2MiddleAnim[(int)Necklace2Colour.Blue] = new AnimatingTileMap(pTileMap_Necklace2_Blue_Middle,
							                                                                             pTileMap_Necklace2_Blue_Middle,
							                                                                             0,
							                                                                             0,
							                                                                             array_Necklace2Blue_MiddleAnim.Length - 1,
							                                                                             16,
							                                                                             false);
							
							pAnims_Necklace2OuterAnim[(int)Necklace2Colour.Blue] = new AnimatingTileMap(pTileMap_Necklace2_Blue_Outer,
							                                                                            pTileMap_Necklace2_Blue_Outer,
							                                                                            0,
							                                                                            0,
							                                                                            array_Necklace2Blue_OuterAnim.Length - 1,
							                                                                            16,
							                                                                            false);
							
							pAnims_Necklace2TopAnim[(int)Necklace2Colour.Blue] = new AnimatingTileMap(pTileMap_Necklace2_Blue_Top,
							                                                                          pTileMap_Necklace2_Blue_Top,
							                                                                          0,
							                                                                          0,
							                                                                          array_Necklace2Blue_TopAnim.Length - 1,
							                                                                          16,
							                                                                          false);
							
							pAnims_Necklace2MiddleAnim[(int)Necklace2Colour.Red] = new AnimatingTileMap(pTileMap_Necklace2_Red_Middle,
							                                                                            pTileMap_Necklace2_Red_Middle,
							                                                                            0,
							                                                                            0,
							                                                                            array_Necklace2Red_MiddleAnim.Length - 1,
							                                                                            16,
							                                                                            false);
							
							pAnims_Necklace2TopAnim[(int)Necklace2Colour.Red] = new AnimatingTileMap(pTileMap_Necklace2_Red_Top,
							                                                                         pTileMap_Necklace2_Red_Top,
							                                                                         0,
							                                                                         0,
							                                                                         array_Necklace2Red_TopAnim.Length - 1,
							                                                                         16,
							                                                                         false);
							
							pAnims_Necklace2OuterAnim[(int)Necklace2Colour.Red] = new AnimatingTileMap(pTileMap_Necklace2_Red_Outer,
							                                                                           pTileMap_Necklace2_Red_Outer,
							                                                                           0,
							                                                                           0,
							                                                                           array_Necklace2Red_OuterAnim.Length - 1,
							                                                                           16,
							                                                                           false);
							
							pAnims_Necklace2MiddleAnim[(int)Necklace2Colour.White] = new AnimatingTileMap(pTileMap_Necklace2_White_Middle,
							                                                                              pTileMap_Necklace2_White_Middle,
							                                                                              0,
							                                                                              0,
							                                                                              array_Necklace2White_MiddleAnim.Length - 1,
							                                                                              16,
							                                                                              false);
							
							pAnims_Necklace2OuterAnim[(int)Necklace2Colour.White] = new AnimatingTileMap(pTileMap_Necklace2_White_Outer,
							                                                                             pTileMap_Necklace2_White_Outer,
							                                                                             0,
							                                                                             0,
							                                                                             array_Necklace2White_OuterAnim.Length - 1,
							                                                                             16,
							                                                                             false);
							
							pAnims_Necklace2TopAnim[(int)Necklace2Colour.White] = new AnimatingTileMap(pTileMap_Necklace2_White_Top,
							                                                                           pTileMap_Necklace2_White_Top,
							                                                                           0,
							                                                                           0,
							                                                                           array_Necklace2White_TopAnim.Length - 1,
							                                                                           16,
							                                                                           false);
							
							// The Pendant1 arrays are indexed by (int)Pendant1Colour. Every list
							// has 10 requested names, so the last index is 9.
							pAnims_Pendant1TopAnim = new AnimatingTileMap[4];
							pAnims_Pendant1BottomAnim = new AnimatingTileMap[4];
							
							pAnims_Pendant1BottomAnim[(int)Pendant1Colour.Green] = new AnimatingTileMap(pTileMap_Pendant1Green_BottomAnim,
																									    pTileMap_Pendant1Green_BottomAnim,
																									    0,
																									    0,
																									    arrayPendant1GreenBottomAnim.Length - 1,
																									    16,
																									    false);

							pAnims_Pendant1TopAnim[(int)Pendant1Colour.Green] = new AnimatingTileMap(pTileMap_Pendant1Green_TopAnim,
																									 pTileMap_Pendant1Green_TopAnim,
																									 0,
																									 0,
																									 arrayPendant1GreenTopAnim.Length - 1,
																									 16,
																									 false);
							
							pAnims_Pendant1BottomAnim[(int)Pendant1Colour.Red] = new AnimatingTileMap(pTileMap_Pendant1Red_BottomAnim,
																									  pTileMap_Pendant1Red_BottomAnim,
																									  0,
																									  0,
																									  arrayPendant1RedBottomAnim.Length - 1,
																									  16,
																									  false);
								
							pAnims_Pendant1TopAnim[(int)Pendant1Colour.Red] = new AnimatingTileMap(pTileMap_Pendant1Red_TopAnim,
																								   pTileMap_Pendant1Red_TopAnim,
																								   0,
																								   0,
										    															   arrayPendant1RedTopAnim.Length - 1,
										    															   16,
										    															   false);
															
							pAnims_Pendant1BottomAnim[(int)Pendant1Colour.White] = new AnimatingTileMap(pTileMap_Pendant1White_BottomAnim,
																										pTileMap_Pendant1White_BottomAnim,
																										0,
																										0,
																										arrayPendant1WhiteBottomAnim.Length - 1,
																										16,
																										false);
																
							pAnims_Pendant1TopAnim[(int)Pendant1Colour.White] = new AnimatingTileMap(pTileMap_Pendant1White_TopAnim,
																									 pTileMap_Pendant1White_TopAnim,
																									 0,
																									 0,
																									 arrayPendant1WhiteTopAnim.Length - 1,
																									 16,
																									 false);
																
							pAnims_Pendant1BottomAnim[(int)Pendant1Colour.Blue] = new AnimatingTileMap(pTileMap_Pendant1Blue_BottomAnim,
																									   pTileMap_Pendant1Blue_BottomAnim,
																									   0,
																									   0,
																									   arrayPendant1BlueBottomAnim.Length - 1,
																									   16,
																									   false);
									
							pAnims_Pendant1TopAnim[(int)Pendant1Colour.Blue] = new AnimatingTileMap(pTileMap_Pendant1Blue_TopAnim,
																									pTileMap_Pendant1Blue_TopAnim,
																									0,
																									0,
																									arrayPendant1BlueTopAnim.Length - 1,
																									16,
																									false);
									
							// Pendant2 follows the same top and bottom layout with
							// (int)Pendant2Colour, filled blue, white, green, red.
							pAnims_Pendant2TopAnim = new AnimatingTileMap[4];
							pAnims_Pendant2BottomAnim = new AnimatingTileMap[4];
									
							pAnims_Pendant2TopAnim[(int)Pendant2Colour.Blue] = new AnimatingTileMap(pTileMap_Pendant2Blue_TopAnim,
																									pTileMap_Pendant2Blue_TopAnim,
																									0,
																									0,
																									arrayPendant2BlueTopAnim.Length - 1,
																									16,
																									false);
									
							pAnims_Pendant2BottomAnim[(int)Pendant2Colour.Blue] = new AnimatingTileMap(pTileMap_Pendant2Blue_BottomAnim,
																									   pTileMap_Pendant2Blue_BottomAnim,
																									   0,
										    															   0,
										    															   arrayPendant2BlueBottomAnim.Length - 1,
										    															   16,
										    															   false);
									
							pAnims_Pendant2TopAnim[(int)Pendant2Colour.White] = new AnimatingTileMap(pTileMap_Pendant2White_TopAnim,
																									pTileMap_Pendant2White_TopAnim,
										    															0,
										    															0,
										    															arrayPendant2WhiteTopAnim.Length - 1,
										    															16,
										    															false);
									
							pAnims_Pendant2BottomAnim[(int)Pendant2Colour.White] = new AnimatingTileMap(pTileMap_Pendant2White_BottomAnim,
																										pTileMap_Pendant2White_BottomAnim,
																										0,
																										0,
																										arrayPendant2WhiteBottomAnim.Length - 1,
																										16,
																										false);
									
							pAnims_Pendant2TopAnim[(int)Pendant2Colour.Green] = new AnimatingTileMap(pTileMap_Pendant2Green_TopAnim,
																									 pTileMap_Pendant2Green_TopAnim,
																									 0,
																									 0,
																									 arrayPendant2GreenTopAnim.Length - 1,
																									 16,
																									 false);
									
							pAnims_Pendant2BottomAnim[(int)Pendant2Colour.Green] = new AnimatingTileMap(pTileMap_Pendant2Green_BottomAnim,
																									    pTileMap_Pendant2Green_BottomAnim,
																									    0,
																									    0,
																									    arrayPendant2GreenBottomAnim.Length - 1,
																									    16,
																									    false);
									
							pAnims_Pendant2TopAnim[(int)Pendant2Colour.Red] = new AnimatingTileMap(pTileMap_Pendant2Red_TopAnim,
																								   pTileMap_Pendant2Red_TopAnim,
																								   0,
																								   0,
																								   arrayPendant2RedTopAnim.Length - 1,
																								   16,
																								   false);
									
							pAnims_Pendant2BottomAnim[(int)Pendant2Colour.Red] = new AnimatingTileMap(pTileMap_Pendant2Red_BottomAnim,
																									  pTileMap_Pendant2Red_BottomAnim,
																									  0,
																									  0,
																									  arrayPendant2RedBottomAnim.Length - 1,
																									  16,
																									  false);
									
							// The Ring1 inner, outer and middle arrays are indexed by
							// (int)Ring1Colour and filled blue, red, white, green.
							pAnims_Ring1InnerAnim = new AnimatingTileMap[4];
							pAnims_Ring1OuterAnim = new AnimatingTileMap[4];
							pAnims_Ring1MiddleAnim = new AnimatingTileMap[4];
							
							pAnims_Ring1InnerAnim[(int)Ring1Colour.Blue] = new AnimatingTileMap(pTileMap_Ring1Blue_InnerAnim,
																								pTileMap_Ring1Blue_InnerAnim,
																								0,
																								0,
																								arrayRing1BlueInnerAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Ring1OuterAnim[(int)Ring1Colour.Blue] = new AnimatingTileMap(pTileMap_Ring1Blue_OuterAnim,
																								pTileMap_Ring1Blue_OuterAnim,
																								0,
																								0,
																								arrayRing1BlueOuterAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Ring1MiddleAnim[(int)Ring1Colour.Blue] = new AnimatingTileMap(pTileMap_Ring1Blue_MiddleAnim,
																								pTileMap_Ring1Blue_MiddleAnim,
																								0,
																								0,
																								arrayRing1BlueMiddleAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Ring1InnerAnim[(int)Ring1Colour.Red] = new AnimatingTileMap(pTileMap_Ring1Red_InnerAnim,
																							   pTileMap_Ring1Red_InnerAnim,
																							   0,
																							   0,
																							   arrayRing1RedInnerAnim.Length - 1,
																							   16,
																							   false);
					        
							pAnims_Ring1OuterAnim[(int)Ring1Colour.Red] = new AnimatingTileMap(pTileMap_Ring1Red_OuterAnim,
																							   pTileMap_Ring1Red_OuterAnim,
																							   0,
																							   0,
																							   arrayRing1RedOuterAnim.Length - 1,
																							   16,
																							   false);
					        
							pAnims_Ring1MiddleAnim[(int)Ring1Colour.Red] = new AnimatingTileMap(pTileMap_Ring1Red_MiddleAnim,
																							   pTileMap_Ring1Red_MiddleAnim,
																							   0,
																							   0,
																							   arrayRing1RedMiddleAnim.Length - 1,
																							   16,
																							   false);
							
							pAnims_Ring1InnerAnim[(int)Ring1Colour.White] = new AnimatingTileMap(pTileMap_Ring1White_InnerAnim,
																								pTileMap_Ring1White_InnerAnim,
																								0,
																								0,
																								arrayRing1WhiteInnerAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Ring1OuterAnim[(int)Ring1Colour.White] = new AnimatingTileMap(pTileMap_Ring1White_OuterAnim,
																								 pTileMap_Ring1White_OuterAnim,
																								 0,
																								 0,
																								 arrayRing1WhiteOuterAnim.Length - 1,
																								 16,
																								 false);
							
							pAnims_Ring1MiddleAnim[(int)Ring1Colour.White] = new AnimatingTileMap(pTileMap_Ring1White_MiddleAnim,
																								 pTileMap_Ring1White_MiddleAnim,
																								 0,
																								 0,
																								 arrayRing1WhiteMiddleAnim.Length - 1,
																								 16,
																								 false);
					        
							pAnims_Ring1InnerAnim[(int)Ring1Colour.Green] = new AnimatingTileMap(pTileMap_Ring1Green_InnerAnim,
																								 pTileMap_Ring1Green_InnerAnim,
																								 0,
																								 0,
																								 arrayRing1GreenInnerAnim.Length - 1,
																								 16,
																								 false);
							
							pAnims_Ring1OuterAnim[(int)Ring1Colour.Green] = new AnimatingTileMap(pTileMap_Ring1Green_OuterAnim,
																								 pTileMap_Ring1Green_OuterAnim,
																								 0,
																								 0,
																					 arrayRing1GreenOuterAnim.Length - 1,
																					 16,
																					 false);
							
							pAnims_Ring1MiddleAnim[(int)Ring1Colour.Green] = new AnimatingTileMap(pTileMap_Ring1Green_MiddleAnim,
																								 pTileMap_Ring1Green_MiddleAnim,
																								 0,
																								 0,
																								 arrayRing1GreenMiddleAnim.Length - 1,
																								 16,
																								 false);
					        
							
							// The Ring2 left, middle and right arrays are indexed by
							// (int)Ring2Colour and filled red, white, blue, green.
							pAnims_Ring2LeftAnim = new AnimatingTileMap[4];
							pAnims_Ring2MiddleAnim = new AnimatingTileMap[4];
							pAnims_Ring2RightAnim = new AnimatingTileMap[4];
							
							pAnims_Ring2LeftAnim[(int)Ring2Colour.Red] = new AnimatingTileMap(pTileMap_Ring2Red_LeftAnim,
																							  pTileMap_Ring2Red_LeftAnim,
																							  0,
																							  0,
																							  arrayRing2RedLeftAnim.Length - 1,
																							  16,
																							  false);
							
							pAnims_Ring2MiddleAnim[(int)Ring2Colour.Red] = new AnimatingTileMap(pTileMap_Ring2Red_MiddleAnim,
																							    pTileMap_Ring2Red_MiddleAnim,
																							    0,
																							    0,
																							    arrayRing2RedMiddleAnim.Length - 1,
																							    16,
																							    false);
							
							pAnims_Ring2RightAnim[(int)Ring2Colour.Red] = new AnimatingTileMap(pTileMap_Ring2Red_RightAnim,
																							   pTileMap_Ring2Red_RightAnim,
																							   0,
																							   0,
																							   arrayRing2RedRightAnim.Length - 1,
																							   16,
																							   false);
					        
							pAnims_Ring2LeftAnim[(int)Ring2Colour.White] = new AnimatingTileMap(pTileMap_Ring2White_LeftAnim,
																							   pTileMap_Ring2White_LeftAnim,
																							   0,
																							   0,
																							   arrayRing2WhiteLeftAnim.Length - 1,
																							   16,
																							   false);
							
							pAnims_Ring2MiddleAnim[(int)Ring2Colour.White] = new AnimatingTileMap(pTileMap_Ring2White_MiddleAnim,
																								  pTileMap_Ring2White_MiddleAnim,
																								  0,
																								  0,
																								  arrayRing2WhiteMiddleAnim.Length - 1,
																								  16,
																								  false);
							
							pAnims_Ring2RightAnim[(int)Ring2Colour.White] = new AnimatingTileMap(pTileMap_Ring2White_RightAnim,
																								 pTileMap_Ring2White_RightAnim,
																								 0,
																								 0,
																								 arrayRing2WhiteRightAnim.Length - 1,
																								 16,
																								 false);
							
							pAnims_Ring2LeftAnim[(int)Ring2Colour.Blue] = new AnimatingTileMap(pTileMap_Ring2Blue_LeftAnim,
																							   pTileMap_Ring2Blue_LeftAnim,
																							   0,
																							   0,
																							   arrayRing2BlueLeftAnim.Length - 1,
																							   16,
																							   false);
							
							pAnims_Ring2MiddleAnim[(int)Ring2Colour.Blue] = new AnimatingTileMap(pTileMap_Ring2Blue_MiddleAnim,
																								 pTileMap_Ring2Blue_MiddleAnim,
																								 0,
																								 0,
																								 arrayRing2BlueMiddleAnim.Length - 1,
																								 16,
																								 false);
							
							pAnims_Ring2RightAnim[(int)Ring2Colour.Blue] = new AnimatingTileMap(pTileMap_Ring2Blue_RightAnim,
																								 pTileMap_Ring2Blue_RightAnim,
																								 0,
																								 0,
																								 arrayRing2BlueRightAnim.Length - 1,
																								 16,
																								 false);
							
							pAnims_Ring2LeftAnim[(int)Ring2Colour.Green] = new AnimatingTileMap(pTileMap_Ring2Green_LeftAnim,
																								pTileMap_Ring2Green_LeftAnim,
																								0,
																								0,
																								arrayRing2GreenLeftAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Ring2MiddleAnim[(int)Ring2Colour.Green] = new AnimatingTileMap(pTileMap_Ring2Green_MiddleAnim,
																								pTileMap_Ring2Green_MiddleAnim,
																								0,
																								0,
																								arrayRing2GreenMiddleAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Ring2RightAnim[(int)Ring2Colour.Green] = new AnimatingTileMap(pTileMap_Ring2Green_RightAnim,
																								pTileMap_Ring2Green_RightAnim,
																								0,
																								0,
																								arrayRing2GreenRightAnim.Length - 1,
																								16,
																								false);
							
							// The Tiara1 top, middle, bottom-left and bottom-right arrays are
							// indexed by (int)Tiara1Colour and filled blue, green, red, white.
							pAnims_Tiara1TopAnim = new AnimatingTileMap[4];
							pAnims_Tiara1MiddleAnim = new AnimatingTileMap[4];
							pAnims_Tiara1BottomLeftAnim = new AnimatingTileMap[4];
							pAnims_Tiara1BottomRightAnim = new AnimatingTileMap[4];
							
							pAnims_Tiara1TopAnim[(int)Tiara1Colour.Blue] = new AnimatingTileMap(pTileMap_Tiara1Blue_TopAnim,
																								pTileMap_Tiara1Blue_TopAnim,
																								0,
																								0,
																								arrayTiara1BlueTopAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Tiara1MiddleAnim[(int)Tiara1Colour.Blue] = new AnimatingTileMap(pTileMap_Tiara1Blue_MiddleAnim,
																								  pTileMap_Tiara1Blue_MiddleAnim,
																								  0,
																								  0,
																								  arrayTiara1BlueMiddleAnim.Length - 1,
																								  16,
																								  false);
							
							pAnims_Tiara1BottomLeftAnim[(int)Tiara1Colour.Blue] = new AnimatingTileMap(pTileMap_Tiara1Blue_BottomLeftAnim,
																									  pTileMap_Tiara1Blue_BottomLeftAnim,
																									  0,
																							  0,
																							  arrayTiara1BlueBottomLeftAnim.Length - 1,
																							  16,
																							  false);
							
							pAnims_Tiara1BottomRightAnim[(int)Tiara1Colour.Blue] = new AnimatingTileMap(pTileMap_Tiara1Blue_BottomRightAnim,
																									   pTileMap_Tiara1Blue_BottomRightAnim,
																									   0,
																									   0,
																									   arrayTiara1BlueBottomRightAnim.Length - 1,
																									   16,
																									   false);
							
							pAnims_Tiara1TopAnim[(int)Tiara1Colour.Green] = new AnimatingTileMap(pTileMap_Tiara1Green_TopAnim,
																								 pTileMap_Tiara1Green_TopAnim,
																								 0,
																								 0,
																								 arrayTiara1GreenTopAnim.Length - 1,
																								 16,
																								 false);
							
							pAnims_Tiara1MiddleAnim[(int)Tiara1Colour.Green] = new AnimatingTileMap(pTileMap_Tiara1Green_MiddleAnim,
																								   pTileMap_Tiara1Green_MiddleAnim,
																								   0,
																								   0,
																								   arrayTiara1GreenMiddleAnim.Length - 1,
																								   16,
																								   false);
							
							pAnims_Tiara1BottomLeftAnim[(int)Tiara1Colour.Green] = new AnimatingTileMap(pTileMap_Tiara1Green_BottomLeftAnim,
																									   pTileMap_Tiara1Green_BottomLeftAnim,
																									   0,
																							   0,
																							   arrayTiara1GreenBottomLeftAnim.Length - 1,
																							   16,
																							   false);
							
							pAnims_Tiara1BottomRightAnim[(int)Tiara1Colour.Green] = new AnimatingTileMap(pTileMap_Tiara1Green_BottomRightAnim,
																										 pTileMap_Tiara1Green_BottomRightAnim,
																										 0,
																										 0,
																										 arrayTiara1GreenBottomRightAnim.Length - 1,
																										 16,
																										 false);
							
							pAnims_Tiara1TopAnim[(int)Tiara1Colour.Red] = new AnimatingTileMap(pTileMap_Tiara1Red_TopAnim,
																								pTileMap_Tiara1Red_TopAnim,
																								0,
																								0,
																								arrayTiara1RedTopAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Tiara1MiddleAnim[(int)Tiara1Colour.Red] = new AnimatingTileMap(pTileMap_Tiara1Red_MiddleAnim,
																								 pTileMap_Tiara1Red_MiddleAnim,
																								 0,
																								 0,
																								 arrayTiara1RedMiddleAnim.Length - 1,
																								 16,
																								 false);
							
							pAnims_Tiara1BottomLeftAnim[(int)Tiara1Colour.Red] = new AnimatingTileMap(pTileMap_Tiara1Red_BottomLeftAnim,
																									 pTileMap_Tiara1Red_BottomLeftAnim,
																									 0,
																							 0,
																							 arrayTiara1RedBottomLeftAnim.Length - 1,
																							 16,
																							 false);
							
							pAnims_Tiara1BottomRightAnim[(int)Tiara1Colour.Red] = new AnimatingTileMap(pTileMap_Tiara1Red_BottomRightAnim,
																									 pTileMap_Tiara1Red_BottomRightAnim,
																									 0,
																									0,
																									arrayTiara1RedBottomRightAnim.Length - 1,
																									16,
																									false);
							
							pAnims_Tiara1TopAnim[(int)Tiara1Colour.White] = new AnimatingTileMap(pTileMap_Tiara1White_TopAnim,
																								 pTileMap_Tiara1White_TopAnim,
																								 0,
																								0,
																								arrayTiara1WhiteTopAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Tiara1MiddleAnim[(int)Tiara1Colour.White] = new AnimatingTileMap(pTileMap_Tiara1White_MiddleAnim,
																								   pTileMap_Tiara1White_MiddleAnim,
																								   0,
																								   0,
																								   arrayTiara1WhiteMiddleAnim.Length - 1,
																								   16,
																								   false);
							
							pAnims_Tiara1BottomLeftAnim[(int)Tiara1Colour.White] = new AnimatingTileMap(pTileMap_Tiara1White_BottomLeftAnim,
																									   pTileMap_Tiara1White_BottomLeftAnim,
																									   0,
																							   0,
																							   arrayTiara1WhiteBottomLeftAnim.Length - 1,
																							   16,
																							   false);
							
							pAnims_Tiara1BottomRightAnim[(int)Tiara1Colour.White] = new AnimatingTileMap(pTileMap_Tiara1White_BottomRightAnim,
																										 pTileMap_Tiara1White_BottomRightAnim,
																										 0,
																										 0,
																										 arrayTiara1WhiteBottomRightAnim.Length - 1,
																										 16,
																										 false);
							
							// The Tiara2 arrays use (int)Tiara2Colour. MiddleAnim gets the
							// Middle-prefix frames, LeftAnim the Left, RightAnim the Right, and
							// TopAnim the Top.
							pAnims_Tiara2MiddleAnim = new AnimatingTileMap[4];
							pAnims_Tiara2LeftAnim = new AnimatingTileMap[4];
							pAnims_Tiara2RightAnim = new AnimatingTileMap[4];
							pAnims_Tiara2TopAnim = new AnimatingTileMap[4];
							
							// The Blue middle slot takes pTileMap_Tiara2Blue_Middle, built from
							// arrayTiara2BlueTopAnim, the list with the Tiara2BlueMiddleAnim_
							// prefix. Its fifth argument reads that same array's Length.
							pAnims_Tiara2MiddleAnim[(int)Tiara2Colour.Blue] = new AnimatingTileMap(pTileMap_Tiara2Blue_Middle,
																								  pTileMap_Tiara2Blue_Middle,
																								  0,
																								  0,
																								  arrayTiara2BlueTopAnim.Length - 1,
																							  16,
																							  false);
							
							pAnims_Tiara2LeftAnim[(int)Tiara2Colour.Blue] = new AnimatingTileMap(pTileMap_Tiara2Blue_MiddleLeft,
																								pTileMap_Tiara2Blue_MiddleLeft,
																								0,
																								0,
																								arrayTiara2BlueMiddleLeftAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Tiara2RightAnim[(int)Tiara2Colour.Blue] = new AnimatingTileMap(pTileMap_Tiara2Blue_MiddleRight,
																								pTileMap_Tiara2Blue_MiddleRight,
																								0,
																								0,
																								arrayTiara2BlueMiddleRightAnim.Length - 1,
																								16,
																								false);
							
							// The Blue top slot takes pTileMap_Tiara2Blue_BottomMiddle, whose list
							// uses the Tiara2BlueTopAnim_ prefix.
							pAnims_Tiara2TopAnim[(int)Tiara2Colour.Blue] = new AnimatingTileMap(pTileMap_Tiara2Blue_BottomMiddle,
																							   pTileMap_Tiara2Blue_BottomMiddle,
																							   0,
																							   0,
																							   arrayTiara2BlueBottomMiddleAnim.Length - 1,
																							   16,
																							   false);
							
							// For White, the middle slot takes pTileMap_Tiara2White_Top, which
							// holds the Tiara2WhiteMiddleAnim_ frames. Green and Red below do the
							// same.
							pAnims_Tiara2MiddleAnim[(int)Tiara2Colour.White] = new AnimatingTileMap(pTileMap_Tiara2White_Top,
																							   pTileMap_Tiara2White_Top,
																							   0,
																							   0,
																							   arrayTiara2WhiteTopAnim.Length - 1,
																							   16,
																							   false);
							
							
							pAnims_Tiara2LeftAnim[(int)Tiara2Colour.White] = new AnimatingTileMap(pTileMap_Tiara2White_MiddleLeft,
																							  pTileMap_Tiara2White_MiddleLeft,
																							  0,
																							  0,
																							  arrayTiara2WhiteMiddleLeftAnim.Length - 1,
																							  16,
																							  false);
							
							pAnims_Tiara2RightAnim[(int)Tiara2Colour.White] = new AnimatingTileMap(pTileMap_Tiara2White_MiddleRight,
																							  pTileMap_Tiara2White_MiddleRight,
																							  0,
																							  0,
																							  arrayTiara2WhiteMiddleRightAnim.Length - 1,
																							  16,
																							  false);
							
							pAnims_Tiara2TopAnim[(int)Tiara2Colour.White] = new AnimatingTileMap(pTileMap_Tiara2White_BottomMiddle,
																								pTileMap_Tiara2White_BottomMiddle,
																								0,
																								0,
																								arrayTiara2WhiteBottomMiddleAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Tiara2MiddleAnim[(int)Tiara2Colour.Green] = new AnimatingTileMap(pTileMap_Tiara2Green_Top,
					        															  pTileMap_Tiara2Green_Top,
					        															  0,
					        															  0,
					        															  arrayTiara2GreenTopAnim.Length - 1,
					        															  16,
					        															  false);
							
							pAnims_Tiara2LeftAnim[(int)Tiara2Colour.Green] = new AnimatingTileMap(pTileMap_Tiara2Green_MiddleLeft,
					        														 pTileMap_Tiara2Green_MiddleLeft,
																					 0,
																					 0,
					        														 arrayTiara2GreenMiddleLeftAnim.Length - 1,
					        														 16,
					        														 false);
									
							pAnims_Tiara2RightAnim[(int)Tiara2Colour.Green] = new AnimatingTileMap(pTileMap_Tiara2Green_MiddleRight,
					        														  pTileMap_Tiara2Green_MiddleRight,
					        														  0,
					        														  0,
					        														  arrayTiara2GreenMiddleRightAnim.Length - 1,
					        														  16,
					        														  false);
							
							pAnims_Tiara2TopAnim[(int)Tiara2Colour.Green] = new AnimatingTileMap(pTileMap_Tiara2Green_BottomMiddle,
																								pTileMap_Tiara2Green_BottomMiddle,
																								0,
																								0,
																								arrayTiara2GreenBottomMiddleAnim.Length - 1,
																								16,
																								false);
							
							pAnims_Tiara2MiddleAnim[(int)Tiara2Colour.Red] = new AnimatingTileMap(pTileMap_Tiara2Red_Top,
					        														  pTileMap_Tiara2Red_Top,
					        														  0,
					        														  0,
					        														  arrayTiara2RedTopAnim.Length - 1,
					        														  16,
					        														  false);
									
							pAnims_Tiara2LeftAnim[(int)Tiara2Colour.Red] = new AnimatingTileMap(pTileMap_Tiara2Red_MiddleLeft,
					        													       pTileMap_Tiara2Red_MiddleLeft,
					        													       0,
					        													       0,
					        													       arrayTiara2RedMiddleLeftAnim.Length - 1,
					        													       16,
					        													       false);
									
							pAnims_Tiara2RightAnim[(int)Tiara2Colour.Red] = new AnimatingTileMap(pTileMap_Tiara2Red_MiddleRight,
					        														pTileMap_Tiara2Red_MiddleRight,
					        														0,
					        														0,
					        														arrayTiara2RedMiddleRightAnim.Length - 1,
					        														16,
					        														false);
									
							pAnims_Tiara2TopAnim[(int)Tiara2Colour.Red] = new AnimatingTileMap(pTileMap_Tiara2Red_BottomMiddle,
																								pTileMap_Tiara2Red_BottomMiddle,
																								0,
																								0,
																								arrayTiara2RedBottomMiddleAnim.Length - 1,
																								16,
																								false);
							
							// The whole-tiara animations run over their three-name lists, so the
							// last index is 2.
							pAnim_Tiara1 = new AnimatingTileMap(pTileMap_Tiara1,
					        									   pTileMap_Tiara1,
					        									   0,
					        									   0,
					        									   arrayTiara1.Length - 1,
					        									   16,
					        									   false);
							
							pAnim_Tiara2 = new AnimatingTileMap(pTileMap_Tiara2,
					        									   pTileMap_Tiara2,
					        									   0,
					        									   0,
					        									   arrayTiara2.Length - 1,
					        									   16,
					        									   false);
									
							pAnim_RandomSparkle = new AnimatingTileMap(pTileMap_RandomSparkle,
					        									   pTileMap_RandomSparkle,
					        									   0,
					        									   0,
					        									   arrayRandomSparkle.Length - 1,
					        									   16,
					        									   false);
							
							pAnim_WinShimmerOrb = new AnimatingTileMap(pTileMap_WinShimmerOrb,
					        									   pTileMap_WinShimmerOrb,
					        									   0,
					        									   0,
					        									   arrayWinShimmerOrb.Length - 1,
					        									   16,
					        									   true);
									
							#endregion	
							
							//Screen Conversion Content
							pTexture_TallyBackground = GetPhantomTextureFromJSON("TallyBackground");
							// The reel plates, finish and banner images and the reel frame are
							// fetched by name straight into their fields.
							pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
							pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSReelPlate");
							pTexture_Finished = GetPhantomTextureFromJSON("Finished");
							pTexture_PickBannerTOP = GetPhantomTextureFromJSON("PickBannerTOP");
							pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
							
							pTexture_TwoShatters = GetPhantomTextureFromJSON("TwoShatters");
							
							// The literal order Green, Blue, White, Red sets the tile indices of
							// pTileMap_ShatterBoxes.
							string[] arrayShatterBoxes = new string[] {
								"ShatterBoxGreen",
								"ShatterBoxBlue",
								"ShatterBoxWhite",
								"ShatterBoxRed"
							};
							
							// The Help button names come from AssetMapHelper with a count of 4.
							// The loop below reads indices 0 to 3 directly, so a shorter array
							// would throw IndexOutOfRangeException.
							string[] arrayHelpButton = AssetMapHelper.CreateStringArrayForAsset("HelpButton_", 4);
							
							// Four entries, with only slot 1 using the _02 image. The repeated _01
							// names make slots 0, 2 and 3 fetch the same atlas entry.
							string[] arrayNextButton = new string[] {
								"NextButton_01",
								"NextButton_02",
								"NextButton_01",
								"NextButton_01"
							};
							
							string[] arrayPreviousButton = new string[] {
								"PreviousButton_01",
								"PreviousButton_02",
								"PreviousButton_01",
								"PreviousButton_01"
							};
							
							// This list holds ReturnToGameButton names and fills
							// pTextures_ReturnToGameButton.
							string[] arrayReturnToPaytableButton = new string[] {
								"ReturnToGameButton_01",
								"ReturnToGameButton_02",
								"ReturnToGameButton_01",
								"ReturnToGameButton_01"
							};
							
							string[] arrayCompBar = new string[] {
								"CompBar2",
								"CompBar3",
								"CompBar4"
							};
							
							string[] arrayPayglassPages = new string[] {
									"Page01",
									"Page02",
									"Page03",
									"Page04",
									"Page05",
									"Page06"
							};
							
							pTextures_PayglassPages = new PhantomTexture[6];
							// The loop runs to the list's Length, while the array was sized with a
							// literal 6. The two agree only while the list has exactly six names;
							// a seventh would throw IndexOutOfRangeException.
							for(int i = 0; i < arrayPayglassPages.Length; i++)
							{
									pTextures_PayglassPages[i] = GetPhantomTextureFromJSON(arrayPayglassPages[i]);
							}
							
							pTextures_HelpButton = new PhantomTexture[4];
							// The four button loops use a fixed bound of 4, matching the four-slot
							// arrays and the four-name lists above.
							for(int i = 0; i < 4; i++)
							{
									pTextures_HelpButton[i] = GetPhantomTextureFromJSON(arrayHelpButton[i]);
							}
							
							pTextures_NextButton = new PhantomTexture[4];
							for(int i = 0; i < 4; i++)
							{
									pTextures_NextButton[i] = GetPhantomTextureFromJSON(arrayNextButton[i]);
							}
							
							pTextures_PreviousButton = new PhantomTexture[4];
							for(int i = 0; i < 4; i++)
							{
									pTextures_PreviousButton[i] = GetPhantomTextureFromJSON(arrayPreviousButton[i]);
							}
							
							pTextures_ReturnToGameButton = new PhantomTexture[4];
							for(int i = 0; i < 4; i++)
							{
									pTextures_ReturnToGameButton[i] = GetPhantomTextureFromJSON(arrayReturnToPaytableButton[i]);
							}
							
							// Jewel-piece lists of three requested names each, turned into tile
							// map fields right after.
							string[] arrayNecklace1 = AssetMapHelper.CreateStringArrayForAsset("Necklace1_",3);
							string[] array_Necklace2 = AssetMapHelper.CreateStringArrayForAsset("Necklace2_",3);
							string[] array_Pendant1 = AssetMapHelper.CreateStringArrayForAsset("Pendant1_",3);
							string[] array_Pendant2 = AssetMapHelper.CreateStringArrayForAsset("Pendant2_",3);
							string[] array_Ring1 = AssetMapHelper.CreateStringArrayForAsset("Ring1_",3);
							string[] array_Ring2 = AssetMapHelper.CreateStringArrayForAsset("Ring2_",3);
							
							pTileMap_Necklace1 = GetPhantomTileMap(arrayNecklace1);
							pTileMap_Necklace2 = GetPhantomTileMap(array_Necklace2);
							pTileMap_Pendant1 = GetPhantomTileMap(array_Pendant1);
							pTileMap_Pendant2 = GetPhantomTileMap(array_Pendant2);
							pTileMap_Ring1 = GetPhantomTileMap(array_Ring1);
							pTileMap_Ring2 = GetPhantomTileMap(array_Ring2);
							pTileMap_CompBar = GetPhantomTileMap(arrayCompBar);
							
							pTileMap_ShatterBoxes = GetPhantomTileMap(arrayShatterBoxes);
				
							#region Samples
						// Hands every sample lookup to LoadSamples, which writes only
						// PhantomSample fields and arrays.
						LoadSamples();
						#endregion
						
						#region Fonts
								pFont_FSMeter = GetPhantomFont ("Fonts1", "FSMeterFont_");
								pFont_FSPopUp = GetPhantomFont ("Fonts1", "FSPopUpFont_");
								pFont_FSSetting = GetPhantomFont ("Fonts1", "FSSettingFont_");
								pFont_MessageBar = GetPhantomFont ("Fonts1", "MessageBarFont_");
								pFont_Meter = GetPhantomFont ("Fonts1", "MeterFont_");
								pFont_Tally = GetPhantomFont ("Fonts1", "TallyFont_");
								pFont_GreyShatter = GetPhantomFont("Fonts1", "GreyShatterFont_");
								#endregion
			
						#region Game Data
								// Coordinates and math come last, read from the two text assets
								// registered at the end of InitAssetConfigs.
								pCoords = GetCoordLoader("AllThatGlittersUNITYScreenCoords");
								pMath = GetMathLoader("AllThatGlitters95Percent", false, false); 
						#endregion
				}
				
				/// <summary>
				/// Fetches clips by their "SND_" keys into single fields and grouped arrays. The
				/// click, rockpoof, scomplete and sidle clips are fetched directly into array
				/// slots. Three button arrays get only slot 0, reusing a clip already fetched into
				/// a single field.
				/// </summary>
				private void LoadSamples()
				{
					pSample_3taps = GetPhantomSample("SND_3taps");
					pSample_ATG_SCREEN_BTN_COLLECT = GetPhantomSample("SND_ATG_SCREEN_BTN_COLLECT");
					pSample_bangend1 = GetPhantomSample("SND_bangend1");
					pSample_bangend2 = GetPhantomSample("SND_bangend2");
					pSample_bangup01 = GetPhantomSample("SND_bangup01");
					pSample_bu_groove1 = GetPhantomSample("SND_bu_groove1");
					pSample_BUTTON_BACK = GetPhantomSample("SND_BUTTON_BACK");
					pSamples_PreviousButton = new PhantomSample[4];
					// Slot 0 reuses the clip already held in pSample_BUTTON_BACK rather than
					// fetching it again.
					pSamples_PreviousButton[0] = pSample_BUTTON_BACK;
					
					pSample_BUTTON_FORWARD = GetPhantomSample("SND_BUTTON_FORWARD");
					pSamples_NextButton = new PhantomSample[4];
					pSamples_NextButton[0] = pSample_BUTTON_FORWARD;
					pSample_BUTTONCLICK = GetPhantomSample("SND_BUTTONCLICK");
					// The click clips are fetched straight into slots 0 to 8, click1 to click9.
					pSamples_clicks = new PhantomSample[9];
					pSamples_clicks[0] = GetPhantomSample("SND_click1");
					pSamples_clicks[1] = GetPhantomSample("SND_click2");
					pSamples_clicks[2] = GetPhantomSample("SND_click3");
					pSamples_clicks[3] = GetPhantomSample("SND_click4");
					pSamples_clicks[4] = GetPhantomSample("SND_click5");
					pSamples_clicks[5] = GetPhantomSample("SND_click6");
					pSamples_clicks[6] = GetPhantomSample("SND_click7");
					pSamples_clicks[7] = GetPhantomSample("SND_click8");
					pSamples_clicks[8] = GetPhantomSample("SND_click9");
					pSample_CoinDropATG = GetPhantomSample("SND_CoinDropATG");
					pSample_denom_screen_lower = GetPhantomSample("SND_denom_screen_lower");
					pSample_denom_screen_raise = GetPhantomSample("SND_denom_screen_raise");
					pSample_HELPEND = GetPhantomSample("SND_HELPEND");
					pSamples_ReturnToGameButton = new PhantomSample[4];
					// Slot 0 reuses the HELPEND clip; slots 1 to 3 are left null.
					pSamples_ReturnToGameButton[0] = pSample_HELPEND;
					pSample_highlight1 = GetPhantomSample("SND_highlight1");
					pSample_highlight2 = GetPhantomSample("SND_highlight2");
					pSample_highlight3 = GetPhantomSample("SND_highlight3");
					pSample_highlight4 = GetPhantomSample("SND_highlight4");
					pSample_highlight5 = GetPhantomSample("SND_highlight5");
					pSample_highlight6 = GetPhantomSample("SND_highlight6");
					pSample_jbrace1 = GetPhantomSample("SND_jbrace1");
					pSample_jcomm1 = GetPhantomSample("SND_jcomm1");
					pSample_jending1 = GetPhantomSample("SND_jending1");
					pSample_jending2 = GetPhantomSample("SND_jending2");
					pSample_jewelfly2 = GetPhantomSample("SND_jewelfly2");
					pSample_jewels_fall = GetPhantomSample("SND_jewels_fall");
					pSample_jgoofagin = GetPhantomSample("SND_jgoofagin");
					pSample_jgreat1 = GetPhantomSample("SND_jgreat1");
					pSample_jlookitglitter = GetPhantomSample("SND_jlookitglitter");
					pSample_jnecklace = GetPhantomSample("SND_jnecklace");
					pSample_jnicehuh = GetPhantomSample("SND_jnicehuh");
					pSample_jnotbad1 = GetPhantomSample("SND_jnotbad1");
					pSample_jooo1 = GetPhantomSample("SND_jooo1");
					pSample_jpendant = GetPhantomSample("SND_jpendant");
					pSample_jpgood = GetPhantomSample("SND_jpgood");
					pSample_jprecut1 = GetPhantomSample("SND_jprecut1");
					pSample_jprecut2 = GetPhantomSample("SND_jprecut2");
					pSample_jpshatter1 = GetPhantomSample("SND_jpshatter1");
					pSample_jpshatter2 = GetPhantomSample("SND_jpshatter2");
					pSample_jpshatter5 = GetPhantomSample("SND_jpshatter5");
					pSample_jpshatter6 = GetPhantomSample("SND_jpshatter6");
					pSample_jtiara = GetPhantomSample("SND_jtiara");
					pSample_jvoila = GetPhantomSample("SND_jvoila");
					pSample_jwhoa1 = GetPhantomSample("SND_jwhoa1");
					pSample_jwow1 = GetPhantomSample("SND_jwow1");
					pSample_large_win_1 = GetPhantomSample("SND_large_win_1");
					pSample_large_win_end_1 = GetPhantomSample("SND_large_win_end_1");
					pSample_line1 = GetPhantomSample("SND_line1");
					pSample_line2 = GetPhantomSample("SND_line2");
					pSample_line3 = GetPhantomSample("SND_line3");
					pSample_line4 = GetPhantomSample("SND_line4");
					pSample_line5 = GetPhantomSample("SND_line5");
					pSample_line6 = GetPhantomSample("SND_line6");
					pSample_line7 = GetPhantomSample("SND_line7");
					pSample_line8 = GetPhantomSample("SND_line8");
					pSample_line9 = GetPhantomSample("SND_line9");
					pSample_line10 = GetPhantomSample("SND_line10");
					pSample_line11 = GetPhantomSample("SND_line11");
					pSample_line12 = GetPhantomSample("SND_line12");
					pSample_line13 = GetPhantomSample("SND_line13");
					pSample_line14 = GetPhantomSample("SND_line14");
					pSample_line15 = GetPhantomSample("SND_line15");
					pSample_line16 = GetPhantomSample("SND_line16");
					pSample_line17 = GetPhantomSample("SND_line17");
					pSample_line18 = GetPhantomSample("SND_line18");
					pSample_line19 = GetPhantomSample("SND_line19");
					pSample_line20 = GetPhantomSample("SND_line20");
					pSample_long_jewel_click = GetPhantomSample("SND_long_jewel_click");
					pSample_long_jewel_click2 = GetPhantomSample("SND_long_jewel_click2");
					pSample_long_jewel_click3 = GetPhantomSample("SND_long_jewel_click3");
					pSample_PAYTABLE = GetPhantomSample("SND_PAYTABLE");
					pSample_re01 = GetPhantomSample("SND_re01");
					pSample_re02 = GetPhantomSample("SND_re02");
					pSample_re04 = GetPhantomSample("SND_re04");
					pSample_re05 = GetPhantomSample("SND_re05");
					pSample_ReelStop = GetPhantomSample("SND_ReelStop");
					pSample_relspn1c = GetPhantomSample("SND_relspn1c");
					pSample_relspn2c = GetPhantomSample("SND_relspn2c");
					pSample_relspn3c = GetPhantomSample("SND_relspn3c");
					// Eight slots for the rockpoof clips numbered 2, 3, 4, 6, 7, 8, 11 and 12.
					// Slot 2 is rockpoof4, and slot 7 is rockpoof12.
					pSamples_SymbolVanish = new PhantomSample[8];
					pSamples_SymbolVanish[0] = GetPhantomSample("SND_rockpoof2");
					pSamples_SymbolVanish[1] = GetPhantomSample("SND_rockpoof3");
					pSamples_SymbolVanish[2] = GetPhantomSample("SND_rockpoof4");
					pSamples_SymbolVanish[3] = GetPhantomSample("SND_rockpoof6");
					pSamples_SymbolVanish[4] = GetPhantomSample("SND_rockpoof7");
					pSamples_SymbolVanish[5] = GetPhantomSample("SND_rockpoof8");
					pSamples_SymbolVanish[6] = GetPhantomSample("SND_rockpoof11");
					pSamples_SymbolVanish[7] = GetPhantomSample("SND_rockpoof12");
					pSample_sanotherstone = GetPhantomSample("SND_sanotherstone");
					pSample_scomm1 = GetPhantomSample("SND_scomm1");
					pSample_scomm2 = GetPhantomSample("SND_scomm2");
					pSample_scomm3 = GetPhantomSample("SND_scomm3");
					pSample_scomm5 = GetPhantomSample("SND_scomm5");
					pSample_scomm6 = GetPhantomSample("SND_scomm6");
					pSample_scomm7 = GetPhantomSample("SND_scomm7");
					pSamples_sComplete = new PhantomSample[4];
					pSamples_sComplete[0] = GetPhantomSample("SND_scomplete1");
					pSamples_sComplete[1] = GetPhantomSample("SND_scomplete2");
					pSamples_sComplete[2] = GetPhantomSample("SND_scomplete3");
					// Slot 3 holds scompleteall, so a caller stepping through slots 0 to 3 ends on
					// that clip.
					pSamples_sComplete[3] = GetPhantomSample("SND_scompleteall");
					pSample_SCREEN_BTN_HELP = GetPhantomSample("SND_SCREEN_BTN_HELP");
					pSample_SCREEN_BTN_SPIN = GetPhantomSample("SND_SCREEN_BTN_SPIN");
					pSample_screen_raise = GetPhantomSample("SND_screen_raise");
					pSample_SELECT_CREDITS = GetPhantomSample("SND_SELECT_CREDITS");
					pSample_sgreat1 = GetPhantomSample("SND_sgreat1");
					pSample_sgreat3 = GetPhantomSample("SND_sgreat3");
					pSample_sgreat4 = GetPhantomSample("SND_sgreat4");
					pSample_sgreat6 = GetPhantomSample("SND_sgreat6");
					pSample_sgreatest1 = GetPhantomSample("SND_sgreatest1");
					pSample_sgreatest3 = GetPhantomSample("SND_sgreatest3");
					pSample_sgreatest5 = GetPhantomSample("SND_sgreatest5");
					pSample_sgreatest7 = GetPhantomSample("SND_sgreatest7");
					pSample_sgreatest8 = GetPhantomSample("SND_sgreatest8");
					pSample_sgreatest10 = GetPhantomSample("SND_sgreatest10");
					pSample_shatter1 = GetPhantomSample("SND_shatter1");
					pSample_shatter2 = GetPhantomSample("SND_shatter2");
					pSample_shatter3 = GetPhantomSample("SND_shatter3");
					pSample_shmm1 = GetPhantomSample("SND_shmm1");
					pSample_shmm2 = GetPhantomSample("SND_shmm2");
					pSample_short_jewel_click = GetPhantomSample("SND_short_jewel_click");
					// Two slots, filled in order from sidle1 and sidle2.
					pSamples_sIdle = new PhantomSample[2];
					pSamples_sIdle[0] = GetPhantomSample("SND_sidle1");
					pSamples_sIdle[1] = GetPhantomSample("SND_sidle2");
					pSample_sinstruct1 = GetPhantomSample("SND_sinstruct1");
					pSample_sj_door = GetPhantomSample("SND_sj_door");
					pSample_sj_vamp1 = GetPhantomSample("SND_sj_vamp1");
					pSample_sjustapprent = GetPhantomSample("SND_sjustapprent");
					pSample_slooksparkle = GetPhantomSample("SND_slooksparkle");
					pSample_snotbad1 = GetPhantomSample("SND_snotbad1");
					pSample_snotbad2 = GetPhantomSample("SND_snotbad2");
					pSample_sohwell1 = GetPhantomSample("SND_sohwell1");
					pSample_spickagin3 = GetPhantomSample("SND_spickagin3");
					pSample_spshatter1 = GetPhantomSample("SND_spshatter1");
					pSample_spshatter2 = GetPhantomSample("SND_spshatter2");
					pSample_spshatter3 = GetPhantomSample("SND_spshatter3");
					pSample_spshatter4 = GetPhantomSample("SND_spshatter4");
					pSample_srunout1 = GetPhantomSample("SND_srunout1");
					pSample_srunout2 = GetPhantomSample("SND_srunout2");
					pSample_sshatter2 = GetPhantomSample("SND_sshatter2");
					pSample_sveryimportant = GetPhantomSample("SND_sveryimportant");
					pSample_vault_handle_door = GetPhantomSample("SND_vault_handle_door");
					pSample_winshatter1 = GetPhantomSample("SND_winshatter1");
					// The three music clips are fetched last, matching the last three audio
					// entries in InitAssetConfigs.
					pSample_sj_intro = GetPhantomSample("SND_sj_intro");
					pSample_sj_musicend = GetPhantomSample("SND_sj_musicend");
					pSample_sj_musicloop = GetPhantomSample("SND_sj_musicloop");
				}
		
				/* create a new array with values from both input arrays*/ 
				private string[] CombineAssetArrays(string[] arrayOne, string[] arrayTwo)
				{
						// Sizes the result to the sum of both lengths. Two empty inputs give an
						// empty result, and a null input throws NullReferenceException on .Length.
						// Neither input array is changed.
						string[] combinedArray = new string[arrayOne.Length + arrayTwo.Length];
					
						for(int i = 0; i < arrayOne.Length; i++)
						{
								// Copies arrayOne to indices 0 to arrayOne.Length - 1.
								combinedArray[i] = arrayOne[i];
						}
					
						for(int i = 0; i < arrayTwo.Length; i++)
						{
								// Offsets by arrayOne.Length: joining a 17-name and a 24-name
								// array puts arrayTwo[0] at index 17 and arrayTwo[23] at index 40,
								// in a 41-name result.
								combinedArray[i + arrayOne.Length] = arrayTwo[i];
						}
						
						return combinedArray;
				}

			/// <summary>
			/// Returns a new array one longer than the input, with a copy of one name inserted.
			/// iFrameToDuplicate is 1-based, so 1 means index 0, and iInsertAfterFrame counts how
			/// many names stay ahead of the copy. It needs 1 &lt;= iFrameToDuplicate &lt;= Length
			/// and 0 &lt;= iInsertAfterFrame &lt;= Length; values outside these ranges throw
			/// IndexOutOfRangeException. The input array is left unchanged.
			/// </summary>
			private string[] DuplicateFrameInArrayAtFrame(string[] originalFrames, int iFrameToDuplicate, int iInsertAfterFrame)
			{
				int i;
				// One extra slot holds the copy; every other name keeps its relative order.
				string[] modifiedFrames = new string[originalFrames.Length + 1];
				
				// Subtracts 1 because the frame number is 1-based: asking for frame 1 copies
				// originalFrames[0].
				string duplicateFrame = originalFrames[iFrameToDuplicate - 1];
				
				// Copies the first iInsertAfterFrame names unchanged and leaves i equal to
				// iInsertAfterFrame, the index where the copy goes next.
				for(i = 0; i < iInsertAfterFrame; i++)
				{
					modifiedFrames[i] = originalFrames[i];
				}
				
				//insert duplicated frame
				modifiedFrames[i] = duplicateFrame;
				
				//copy remaining frames from original array into modified array ( shifting them by 1 because of the duplicat frame
				for(; i < originalFrames.Length; i++)
				{
					// Worked case with 18 names, frame 1, inserted after 8. Indices 0 to 7 copy 0
					// to 7, index 8 gets originalFrames[0], and originals 8 to 17 land at 9 to 18,
					// 19 names in all. When iInsertAfterFrame equals Length, this loop never runs
					// and the copy is last.
					modifiedFrames[i + 1] = originalFrames[i];
				}
				
				return modifiedFrames;
			}
		}
}
