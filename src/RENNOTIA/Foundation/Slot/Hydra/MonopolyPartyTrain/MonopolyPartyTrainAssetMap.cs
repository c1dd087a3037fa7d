/*
 * Loads the art, sounds and layout of Monopoly Party Train's pick'em bonuses and turns them into
 * sprites, rectangles and samples for the pick'em media controllers. InitAssetConfigs lists every
 * file by name in one bundle config. InitializeAssets, run after the base class, fetches each file
 * by that same name into the protected fields, so a name changed in one place must change in the
 * other. The sprite getters wrap those fields with PhantomSpriteFactory, placing titles, messages,
 * the wheel and the tally at points from the coordinate file. The helpers at the end fall back to
 * fixed values when the coordinate loader is null or an id is out of range.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// Art, sounds and coordinates of Monopoly Party Train's pick'em bonuses (Boardwalk / Park
	/// Place, the four corners, the character pick'em). The pick'em media controllers get ready
	/// made sprites from it: every Get* of a sprite makes a new sprite (compositions are cloned),
	/// so each card or button has its own. The art is not in this project: missing files load
	/// as blanks.
	/// </summary>
	public class MonopolyPartyTrainAssetMap : AssetMap
	{
		#region Coordinates

		/// <summary>
		/// Coordinates of the pick'ems: the four Boardwalk / Park Place cards, the four corner
		/// cards, the six characters, the wheel and tally of the four corners.
		/// </summary>
		protected const int COORDS_BWPP_BUTTON_FIRST = 0;
		/// <summary>
		/// The coordinate indices are packed back to back: the four Boardwalk / Park Place cards
		/// take 0 to 3, so the corners start at 4; the corners take 4 to 7, so the six characters
		/// take 8 to 13; the wheel follows at 14. Changing a button count means shifting every
		/// index after it.
		/// </summary>
		protected const int COORDS_FOUR_CORNERS_BUTTON_FIRST = 4;
		protected const int COORDS_CHARACTER_BUTTON_FIRST = 8;
		protected const int COORDS_FOUR_CORNERS_WHEEL = 14;
		protected const int COORDS_FOUR_CORNERS_TALLY = 15;
		protected const int COORDS_FOUR_CORNERS_TALLY_PART_ONE = 16;
		protected const int COORDS_FOUR_CORNERS_TALLY_PART_TWO = 17;
		protected const int COORDS_PICK_TITLE = 18;
		protected const int COORDS_PICK_MESSAGE = 19;

		/// <summary>
		/// These counts must match the gaps between the *_FIRST indices above, or one block's
		/// rectangles run into the next.
		/// </summary>
		protected const int NUM_BWPP_BUTTONS = 4;
		protected const int NUM_FOUR_CORNERS_BUTTONS = 4;
		protected const int NUM_CHARACTER_BUTTONS = 6;
		/// <summary>
		/// Sizes the per-train character compositions and bounds both loops that register and fetch
		/// them, so adding a train effect adds one more CharacterPickem file to load.
		/// </summary>
		protected const int NUM_TRAINS = MonopolyPartyTrainSlotEnums.PARTY_TRAIN_EFFECT_COUNT;

		#endregion

		#region Art

		/// <summary>
		/// Null until InitializeAssets runs; GetMidPoint and GetRect check for that instead of
		/// throwing.
		/// </summary>
		public CoordLoader coordLoader_MPT;

		/// <summary>
		/// Pick titles and pick icons of the property and corner bonuses, by bonus id
		/// (MonopolyPartyTrainSlotEnums.BONUS_ID_*).
		/// </summary>
		protected PhantomTexture[] pTextures_PickTitles = new PhantomTexture[MonopolyPartyTrainSlotEnums.BONUS_ID_MOVE_FEATURE_COUNT];
		/// <summary>
		/// Same length as pTextures_PickTitles; the loading loop in InitializeAssets walks both
		/// with the titles' Length, so the two sizes must stay equal.
		/// </summary>
		protected PhantomTexture[] pTextures_PickIcons = new PhantomTexture[MonopolyPartyTrainSlotEnums.BONUS_ID_MOVE_FEATURE_COUNT];
		protected PhantomTexture pTexture_BWPPPickMessage;
		protected PhantomTexture pTexture_FourCornersPickMessage;
		/// <summary>
		/// The coloured award-all art is for the picked card and the grey one for the rest, chosen
		/// in GetAwardAllPrize.
		/// </summary>
		protected PhantomTexture pTexture_AwardAllColored;
		protected PhantomTexture pTexture_AwardAllGrey;
		protected PhantomTexture pTexture_FourCornersWheel;
		protected PhantomTexture pTexture_FourCornersWheelTab;
		protected PhantomTexture pTexture_FourCornersTally;
		protected PhantomTexture pTexture_MultiGlow;
		protected PhantomTexture pTexture_PickACardForAMulti;
		protected PhantomTexture pTexture_PickACharacter;

		/// <summary>
		/// Templates only: no getter hands these out directly, each one returns a clone, so
		/// advancing one card's animation leaves the stored template and the other cards untouched.
		/// </summary>
		protected AnimatingAEComposition pAEComp_FivePickem;
		protected AnimatingAEComposition pAEComp_BWPPIntro;
		protected AnimatingAEComposition pAEComp_CardPickGlow;
		protected AnimatingAEComposition pAEComp_CardPickColored;
		protected AnimatingAEComposition pAEComp_CardPickGrey;
		protected AnimatingAEComposition pAEComp_PickCard;
		protected AnimatingAEComposition pAEComp_CharacterPickemGlow;
		/// <summary>
		/// Character pick'em of each train (by railroad, MonopolyPartyTrainSlotEnums.ZONE_*).
		/// </summary>
		protected AnimatingAEComposition[] pAEComps_CharacterPickem = new AnimatingAEComposition[NUM_TRAINS];

		/// <summary>
		/// Unlike the compositions, this particle system is passed to every particle sprite as it
		/// is, not cloned.
		/// </summary>
		protected NewPhantomParticleSystem pParticle_Picked;

		/// <summary>
		/// Fonts are shared by every font sprite made from them; only the text and position differ
		/// per sprite.
		/// </summary>
		protected PhantomFont pFont_MultiColored;
		protected PhantomFont pFont_MultiGrey;
		protected PhantomFont pFont_TallyPartOne;
		protected PhantomFont pFont_TallyPartTwo;
		protected PhantomFont pFont_CharacterPrize;

		#endregion

		#region Sounds

		/// <summary>
		/// Music of the move feature pick'ems: 0 the credit pick, 1 the intro, 2 the ending, 3
		/// the loop.
		/// </summary>
		protected PhantomSample[] pSamples_MoveFeaturePickemMusics = new PhantomSample[4];
		/// <summary>
		/// Sound getters return these same instances on every call, not copies.
		/// </summary>
		protected PhantomSample pSample_CardShuffle;
		protected PhantomSample pSample_NonFSBonusBangup;
		protected PhantomSample pSample_NonFSBonusStinger;
		protected PhantomSample pSample_WheelSpin;
		protected PhantomSample pSample_WheelSpinEnd;
		/// <summary>
		/// Three takes of each voice-over, filled from files numbered 1 to 3 into indices 0 to 2.
		/// </summary>
		protected PhantomSample[] pSamples_WheelSpinVoiceOvers = new PhantomSample[3];
		protected PhantomSample[] pSamples_KeepPicking = new PhantomSample[3];
		protected PhantomSample[] pSamples_PickAgain = new PhantomSample[3];
		protected PhantomSample pSample_PickACardForAMulti;
		protected PhantomSample pSample_CharacterPick;
		protected PhantomSample pSample_WildReelVoiceOver;
		protected PhantomSample pSample_TwoWildReelVoiceOver;
		protected PhantomSample pSample_TenXVoiceOver;
		protected PhantomSample pSample_TwentyXVoiceOver;

		#endregion

		public MonopolyPartyTrainAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Registers what must be loaded; InitializeAssets later reads the loaded files back by the
		/// same names.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			int i;
			AssetConfig assetConfig = new AssetConfig("MonopolyPartyTrain.unity3d");
			assetConfig.AddJsonFilesToAssetConfig("MonopolyPartyTrainAlpha", 2);
			assetConfig.AddJsonFilesToAssetConfig("MonopolyPartyTrainFont", 1);

			assetConfig.AddAECompositionToAssetConfig(new string[] { "FivePickemAECompData", "BWPPIntroAECompData", "CardPickGlowAECompData",
				"CardPickColoredAECompData", "CardPickGreyAECompData", "PickCardAECompData", "CharacterPickemGlowAECompData" }, viewWidth, viewHeight);
			// One composition per train, named by index: train 0 loads
			// "CharacterPickem0AECompData", up to NUM_TRAINS - 1.
			for (i = 0; i < NUM_TRAINS; i++)
			{
				assetConfig.AddAECompositionToAssetConfig(new string[] { "CharacterPickem" + i.ToString() + "AECompData" }, viewWidth, viewHeight);
			}
			assetConfig.AddParticlesToAssetConfig(new string[] { "PickedParticle" });

			assetConfig.AddSoundsToAssetConfig(new string[] { "MoveFeaturePickem_CreditPick", "MoveFeaturePickem_Intro", "MoveFeaturePickem_End",
				"MoveFeaturePickem_Loop", "CardShuffle", "NonFSBonusBangup", "NonFSBonusStinger", "WheelSpin", "WheelSpinEnd",
				"en_US_PickACardForAMulti", "CharacterPick", "en_US_WildReel", "en_US_TwoWildReels", "en_US_TenX", "en_US_TwentyX" });
			// The file numbers run 1 to 3 while the arrays filled from them run 0 to 2 (i + 1).
			for (i = 0; i < 3; i++)
			{
				assetConfig.AddSoundsToAssetConfig(new string[] { "en_US_WheelSpin" + (i + 1).ToString(), "en_US_KeepPicking" + (i + 1).ToString(),
					"en_US_PickAgain" + (i + 1).ToString() });
			}

			// The coordinate file is read back as a CoordLoader at the end of InitializeAssets.
			assetConfig.AddFileToLoad(new AssetData("MonopolyPartyTrainCoords", AssetType.Text));

			// Added after the base class's configs, which base.InitAssetConfigs filled first.
			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			int i;

			// Bonus id i gets "PickTitle_i" and "PickIcon_i", so the arrays are indexed directly
			// by MonopolyPartyTrainSlotEnums.BONUS_ID_* values.
			for (i = 0; i < pTextures_PickTitles.Length; i++)
			{
				pTextures_PickTitles[i] = GetPhantomTextureFromJSON("PickTitle_" + i.ToString());
				pTextures_PickIcons[i] = GetPhantomTextureFromJSON("PickIcon_" + i.ToString());
			}
			pTexture_BWPPPickMessage = GetPhantomTextureFromJSON("BWPPPickMessage");
			pTexture_FourCornersPickMessage = GetPhantomTextureFromJSON("FourCornersPickMessage");
			pTexture_AwardAllColored = GetPhantomTextureFromJSON("AwardAll");
			pTexture_AwardAllGrey = GetPhantomTextureFromJSON("AwardAllGrey");
			pTexture_FourCornersWheel = GetPhantomTextureFromJSON("FourCornersWheel");
			pTexture_FourCornersWheelTab = GetPhantomTextureFromJSON("FourCornersWheelTab");
			pTexture_FourCornersTally = GetPhantomTextureFromJSON("FourCornersTally");
			pTexture_MultiGlow = GetPhantomTextureFromJSON("MultiGlow");
			pTexture_PickACardForAMulti = GetPhantomTextureFromJSON("PickACardForAMulti");
			pTexture_PickACharacter = GetPhantomTextureFromJSON("PickACharacter");

			pAEComp_FivePickem = GetAeComposition("FivePickemAECompData");
			pAEComp_BWPPIntro = GetAeComposition("BWPPIntroAECompData");
			pAEComp_CardPickGlow = GetAeComposition("CardPickGlowAECompData");
			pAEComp_CardPickColored = GetAeComposition("CardPickColoredAECompData");
			pAEComp_CardPickGrey = GetAeComposition("CardPickGreyAECompData");
			pAEComp_PickCard = GetAeComposition("PickCardAECompData");
			pAEComp_CharacterPickemGlow = GetAeComposition("CharacterPickemGlowAECompData");
			// Same names and order as the registration loop in InitAssetConfigs, so
			// pAEComps_CharacterPickem[i] holds train i.
			for (i = 0; i < NUM_TRAINS; i++)
			{
				pAEComps_CharacterPickem[i] = GetAeComposition("CharacterPickem" + i.ToString() + "AECompData");
			}

			pParticle_Picked = GetNewParticleSystem("PickedParticle");

			pFont_MultiColored = GetPhantomFont("MonopolyPartyTrainFont1", "MultiColoredFont_");
			pFont_MultiGrey = GetPhantomFont("MonopolyPartyTrainFont1", "MultiGreyFont_");
			pFont_TallyPartOne = GetPhantomFont("MonopolyPartyTrainFont1", "TallyOneFont_");
			pFont_TallyPartTwo = GetPhantomFont("MonopolyPartyTrainFont1", "TallyTwoFont_");
			pFont_CharacterPrize = GetPhantomFont("MonopolyPartyTrainFont1", "CharacterPrizeFont_");

			// The index order here (0 credit pick, 1 intro, 2 end, 3 loop) is what
			// GetMoveFeaturePickemMusics callers pass.
			pSamples_MoveFeaturePickemMusics[0] = GetPhantomSample("MoveFeaturePickem_CreditPick");
			pSamples_MoveFeaturePickemMusics[1] = GetPhantomSample("MoveFeaturePickem_Intro");
			pSamples_MoveFeaturePickemMusics[2] = GetPhantomSample("MoveFeaturePickem_End");
			pSamples_MoveFeaturePickemMusics[3] = GetPhantomSample("MoveFeaturePickem_Loop");
			pSample_CardShuffle = GetPhantomSample("CardShuffle");
			pSample_NonFSBonusBangup = GetPhantomSample("NonFSBonusBangup");
			pSample_NonFSBonusStinger = GetPhantomSample("NonFSBonusStinger");
			pSample_WheelSpin = GetPhantomSample("WheelSpin");
			pSample_WheelSpinEnd = GetPhantomSample("WheelSpinEnd");
			pSample_PickACardForAMulti = GetPhantomSample("en_US_PickACardForAMulti");
			pSample_CharacterPick = GetPhantomSample("CharacterPick");
			pSample_WildReelVoiceOver = GetPhantomSample("en_US_WildReel");
			pSample_TwoWildReelVoiceOver = GetPhantomSample("en_US_TwoWildReels");
			pSample_TenXVoiceOver = GetPhantomSample("en_US_TenX");
			pSample_TwentyXVoiceOver = GetPhantomSample("en_US_TwentyX");
			for (i = 0; i < 3; i++)
			{
				pSamples_WheelSpinVoiceOvers[i] = GetPhantomSample("en_US_WheelSpin" + (i + 1).ToString());
				pSamples_KeepPicking[i] = GetPhantomSample("en_US_KeepPicking" + (i + 1).ToString());
				pSamples_PickAgain[i] = GetPhantomSample("en_US_PickAgain" + (i + 1).ToString());
			}

			// Fetched last; until this line runs, sprites placed by coordinate fall back to (0.5,
			// 0.5) and rectangles to zero size.
			coordLoader_MPT = GetCoordLoader("MonopolyPartyTrainCoords");
		}

		#region Shared pick'em sprites

		/// <summary>
		/// The composition that holds the five card pick'ems' layers, full screen.
		/// </summary>
		public PhantomSprite GetFivePickemAEComp()
		{
			// Every call clones the template, so two calls give two sprites that animate
			// independently.
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_FivePickem.Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
		}

		public PhantomSprite GetCardPickGlowSprite()
		{
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_CardPickGlow.Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
		}

		/// <summary>
		/// The flip of the picked card (in colour) and of the others (in grey).
		/// </summary>
		public PhantomSprite GetCardPickColored()
		{
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_CardPickColored.Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
		}

		public PhantomSprite GetCardPickGrey()
		{
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_CardPickGrey.Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
		}

		public PhantomSprite GetPickCard()
		{
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_PickCard.Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
		}

		/// <summary>
		/// The award all prize, in colour for the picked card, in grey for the others.
		/// </summary>
		public PhantomSprite GetAwardAllPrize(bool bColored)
		{
			// Created at full opacity, unlike the title and message sprites, which start at 0 and
			// are faded in by the caller.
			return PhantomSpriteFactory.CreateTextureSprite(bColored ? pTexture_AwardAllColored : pTexture_AwardAllGrey, new PhantomPoint(0.5f, 0.5f), 1.0f);
		}

		/// <summary>
		/// A prize text in the coloured (picked) or grey font; shown at once, or hidden until the
		/// caller fades it in.
		/// </summary>
		public PhantomSprite GetMultiFontColored(bool bVisible)
		{
			// The text starts empty; the caller sets the prize text afterwards.
			return PhantomSpriteFactory.CreateFontSprite(pFont_MultiColored, new PhantomPoint(0.5f, 0.5f), bVisible ? 1.0f : 0.0f, string.Empty, 0.0f);
		}

		public PhantomSprite GetMultiFontGrey(bool bVisible)
		{
			return PhantomSpriteFactory.CreateFontSprite(pFont_MultiGrey, new PhantomPoint(0.5f, 0.5f), bVisible ? 1.0f : 0.0f, string.Empty, 0.0f);
		}

		public PhantomSprite GetMultiGlow()
		{
			// Starts at opacity 0; the caller fades the glow in.
			return PhantomSpriteFactory.CreateTextureSprite(pTexture_MultiGlow, new PhantomPoint(0.5f, 0.5f), 0.0f);
		}

		#endregion

		#region Boardwalk / Park Place

		public PhantomSprite GetBWPPIntroAnim()
		{
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_BWPPIntro.Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
		}

		public PhantomSprite GetBWPPPickTitle(int iBonusID)
		{
			// An out-of-range bonus id yields a null texture from GetBonusTexture, which is passed
			// on to the factory as it is.
			return PhantomSpriteFactory.CreateTextureSprite(GetBonusTexture(pTextures_PickTitles, iBonusID), GetMidPoint(COORDS_PICK_TITLE), 0.0f);
		}

		public PhantomSprite GetBWPPPickMessage()
		{
			return PhantomSpriteFactory.CreateTextureSprite(pTexture_BWPPPickMessage, GetMidPoint(COORDS_PICK_MESSAGE), 0.0f);
		}

		public PhantomSprite GetBWPPPickIcon(int iBonusID)
		{
			// Icons start at full opacity, while the title above starts at 0.
			return PhantomSpriteFactory.CreateTextureSprite(GetBonusTexture(pTextures_PickIcons, iBonusID), new PhantomPoint(0.5f, 0.5f), 1.0f);
		}

		public PhantomRect GetBWPPButtonRects(int iButton)
		{
			// iButton is expected to run 0 to 3; there is no range check, so 4 would read
			// coordinate 4, the first four corners card.
			return GetRect(COORDS_BWPP_BUTTON_FIRST + iButton);
		}

		#endregion

		#region Four corners

		/// <summary>
		/// Same textures and same title position as GetBWPPPickTitle; only the bonus id the caller
		/// passes differs.
		/// </summary>
		public PhantomSprite GetFourCornersPickTitle(int iBonusID)
		{
			return PhantomSpriteFactory.CreateTextureSprite(GetBonusTexture(pTextures_PickTitles, iBonusID), GetMidPoint(COORDS_PICK_TITLE), 0.0f);
		}

		public PhantomSprite GetFourCornersPickMessage()
		{
			return PhantomSpriteFactory.CreateTextureSprite(pTexture_FourCornersPickMessage, GetMidPoint(COORDS_PICK_MESSAGE), 0.0f);
		}

		public PhantomSprite GetFourCornersPickIcon(int iBonusID)
		{
			return PhantomSpriteFactory.CreateTextureSprite(GetBonusTexture(pTextures_PickIcons, iBonusID), new PhantomPoint(0.5f, 0.5f), 1.0f);
		}

		public PhantomRect GetFourCornersButtonRect(int iButton)
		{
			// iButton 0 to 3 reads coordinates 4 to 7; larger values run into the character
			// rectangles.
			return GetRect(COORDS_FOUR_CORNERS_BUTTON_FIRST + iButton);
		}

		public PhantomSprite GetFourCornersWheel()
		{
			return PhantomSpriteFactory.CreateTextureSprite(pTexture_FourCornersWheel, GetMidPoint(COORDS_FOUR_CORNERS_WHEEL), 0.0f);
		}

		public PhantomSprite GetFourCornersWheelTab()
		{
			// Uses the wheel's own midpoint, so the tab is centred over the wheel rather than
			// having a coordinate of its own.
			return PhantomSpriteFactory.CreateTextureSprite(pTexture_FourCornersWheelTab, GetMidPoint(COORDS_FOUR_CORNERS_WHEEL), 0.0f);
		}

		public PhantomSprite GetFourCornersTally()
		{
			return PhantomSpriteFactory.CreateTextureSprite(pTexture_FourCornersTally, GetMidPoint(COORDS_FOUR_CORNERS_TALLY), 0.0f);
		}

		/// <summary>
		/// The tally's two texts: the multiplier and the total won.
		/// </summary>
		public PhantomSprite GetFourCornersTallyFontPartOne()
		{
			// The text's width is taken from the width of the same coordinate rectangle whose
			// midpoint places it; the text starts empty and hidden.
			return PhantomSpriteFactory.CreateFontSprite(pFont_TallyPartOne, GetMidPoint(COORDS_FOUR_CORNERS_TALLY_PART_ONE), 0.0f, string.Empty, GetRect(COORDS_FOUR_CORNERS_TALLY_PART_ONE).w);
		}

		public PhantomSprite GetFourCornersTallyFontPartTwo()
		{
			return PhantomSpriteFactory.CreateFontSprite(pFont_TallyPartTwo, GetMidPoint(COORDS_FOUR_CORNERS_TALLY_PART_TWO), 0.0f, string.Empty, GetRect(COORDS_FOUR_CORNERS_TALLY_PART_TWO).w);
		}

		#endregion

		#region Character pick'em

		public PhantomSprite GetCharacterPickemAEComp(int iTrainID)
		{
			// Any id below 0 or at NUM_TRAINS and above falls back to train 0's composition
			// instead of throwing.
			int iTrain = (iTrainID >= 0 && iTrainID < pAEComps_CharacterPickem.Length) ? iTrainID : 0;
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComps_CharacterPickem[iTrain].Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f));
		}

		public PhantomSprite GetCharacterPickemGlow()
		{
			return PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_CharacterPickemGlow.Clone() as AnimatingAEComposition, new PhantomPoint(0.5f, 0.5f), 0.0f);
		}

		/// <summary>
		/// Builds a new array on each call from coordinates 8 to 13, one rectangle per character,
		/// so callers may keep or change it freely.
		/// </summary>
		public PhantomRect[] GetCharacterPickemButtonRects()
		{
			PhantomRect[] pRects = new PhantomRect[NUM_CHARACTER_BUTTONS];
			for (int i = 0; i < pRects.Length; i++)
			{
				pRects[i] = GetRect(COORDS_CHARACTER_BUTTON_FIRST + i);
			}
			return pRects;
		}

		/// <summary>
		/// A character's prize: its value in the prize font, larger when it is the picked one
		/// (the prize type picks nothing else: the value text says it all).
		/// </summary>
		public PhantomSprite GetCharacterPickemPrize(int iPrizeType, long iPrizeValue, bool bPicked)
		{
			// The text is the raw number with no separators or currency, so a value of 2500 shows
			// as "2500"; it starts at opacity 0 for the caller to fade in.
			PhantomSprite pSprite = PhantomSpriteFactory.CreateFontSprite(pFont_CharacterPrize, new PhantomPoint(0.5f, 0.5f), 0.0f, iPrizeValue.ToString(), 0.0f);
			// Unpicked characters' prizes are drawn at 80% of the picked one's size.
			pSprite.SetScale(bPicked ? 1.0f : 0.8f);
			return pSprite;
		}

		public PhantomSprite GetPickedParticle()
		{
			return PhantomSpriteFactory.CreateParticleSprite(pParticle_Picked, new PhantomPoint(0.5f, 0.5f), 0.0f, false);
		}

		public PhantomSprite GetPickACharacterTitle()
		{
			return PhantomSpriteFactory.CreateTextureSprite(pTexture_PickACharacter, GetMidPoint(COORDS_PICK_TITLE), 0.0f);
		}

		#endregion

		#region Sounds

		public PhantomSample GetMoveFeaturePickemMusics(int iMusic)
		{
			// Valid indices are 0 to 3 as filled in InitializeAssets; any other value throws
			// IndexOutOfRangeException.
			return pSamples_MoveFeaturePickemMusics[iMusic];
		}

		public PhantomSample GetCardShuffleSound()
		{
			return pSample_CardShuffle;
		}

		public PhantomSample GetNonFSBonusBangupSound()
		{
			return pSample_NonFSBonusBangup;
		}

		public PhantomSample GetNonFSBonusStingerSound()
		{
			return pSample_NonFSBonusStinger;
		}

		public PhantomSample GetWheelSpinSample()
		{
			return pSample_WheelSpin;
		}

		public PhantomSample GetWheelSpinEndSample()
		{
			return pSample_WheelSpinEnd;
		}

		public PhantomSample[] GetWheelSpinVoiceOvers()
		{
			// Returns the map's own array, so a caller that writes into it changes what every
			// later caller gets.
			return pSamples_WheelSpinVoiceOvers;
		}

		public PhantomSample[] GetKeepPickingSamples()
		{
			return pSamples_KeepPicking;
		}

		public PhantomSample[] GetPickAgainSamples()
		{
			return pSamples_PickAgain;
		}

		public PhantomSample GetPickACardForAMulti()
		{
			return pSample_PickACardForAMulti;
		}

		public PhantomSample GetCharacterPickSample()
		{
			return pSample_CharacterPick;
		}

		public PhantomSample GetWildReelVoiceOver()
		{
			return pSample_WildReelVoiceOver;
		}

		public PhantomSample GetTwoWildReelVoiceOver()
		{
			return pSample_TwoWildReelVoiceOver;
		}

		public PhantomSample GetTenXVoiceOver()
		{
			return pSample_TenXVoiceOver;
		}

		public PhantomSample GetTwentyXVoiceOver()
		{
			return pSample_TwentyXVoiceOver;
		}

		#endregion

		protected PhantomTexture GetBonusTexture(PhantomTexture[] pTextures, int iBonusID)
		{
			// Returns null for any id outside the array instead of throwing.
			return (iBonusID >= 0 && iBonusID < pTextures.Length) ? pTextures[iBonusID] : null;
		}

		protected PhantomPoint GetMidPoint(int iCoord)
		{
			// Falls back to the point (0.5, 0.5) while the coordinate loader has not been fetched.
			return (coordLoader_MPT != null) ? coordLoader_MPT.GetMidPoint(iCoord) : new PhantomPoint(0.5f, 0.5f);
		}

		protected PhantomRect GetRect(int iCoord)
		{
			// The all-zero fallback makes a button whose inclusive bounds test in MonopolyButton
			// matches only the point (0, 0).
			return (coordLoader_MPT != null) ? coordLoader_MPT.GetRect(iCoord) : new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
}
