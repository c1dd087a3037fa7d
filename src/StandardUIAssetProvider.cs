/*
 * A singleton that loads the shared UI assets from the "Standard/" asset bundle in its constructor
 * and hands them out. Textures load first, because the JSON atlas data and the fonts take them as
 * arguments; nine-slice UV coordinates and button sounds load alongside. The texture methods build
 * a new object over the shared atlas data on each call. Fonts and samples come back as the same
 * persisted instances every time. Every texture, font and composition is sized against a fixed
 * 1366x768 reference screen.
 */
using UnityEngine;

using RENNOTIA;
using RENNOTIA.Foundation;

public class StandardUIAssetProvider : SGSingleton<StandardUIAssetProvider> {
	/// <summary>
	/// This reference resolution is passed to every texture, font and composition built here.
	/// </summary>
	public const int SCREEN_WIDTH  = 1366;
	public const int SCREEN_HEIGHT = 768;
	
	/// <summary>
	/// Only these three fonts are exposed as properties; the others are reached through the
	/// Make*Font methods.
	/// </summary>
	public PhantomFont chunkyBlock65ptFont { get; private set; }
	public PhantomFont twentiethCenturyBold48ptShadowed { get; private set; }
	public PhantomFont twentiethCenturyBold114ptShadowed { get; private set; }
	
	protected PhantomAssetBundle            assetBundle;
	
	protected Texture2D                     standardUIElements0Texture2D              = null;
	protected Texture2D                     standard_UI_fonts_10Texture2D             = null;
	protected Texture2D                     loadingCircleTexture2D                    = null;
	
	/// <summary>
	/// The atlas description used by every texture, nine-slice and button built here.
	/// </summary>
	protected PhantomJSONData               standardUIElementsJSONData                = null;
	/// <summary>
	/// A separate atlas, used only by the loading animation.
	/// </summary>
	protected PhantomJSONData               loadingCircleJSONData;
	
	/// <summary>
	/// One set of nine-slice coordinates for each stretchable element.
	/// </summary>
	protected CoordLoader                   standardUIButtonUVCoords                  = null;
	protected CoordLoader                   standardUIButtonPressedUVCoords           = null;
	protected CoordLoader                   standardUIButtonFrameUVCoords             = null;
	protected CoordLoader                   standardPopupBackgroundBlueUVCoords       = null;
	
	protected PhantomFont                   roundsBlack96pt = null;
	protected PhantomFont                   twentiethCenturyBold48pt = null;
	protected PhantomFont                   twentiethCenturyBold48ptFixedWidthNumeric = null;
	
	protected PhantomSample buttonPressSample;
	protected PhantomSample buttonReleaseSample;
	
	/// <summary>
	/// With no access modifier this constructor is private, and all loading happens in it
	/// synchronously.
	/// </summary>
	StandardUIAssetProvider() {
		// The memory manager is initialized before the bundle is created or read.
		SGMonoBehaviourSingleton<GoldFishMemoryManager>.Instance.Init();
		
		assetBundle = new PhantomAssetBundle();
		assetBundle.Init(string.Empty, 0, "Standard/");
		// This spins without yielding until the bundle reports ready, so the constructor does not
		// return before then.
		while (!assetBundle.ReadyForLoad()) { }
		
		// The textures are loaded before the atlas data and fonts that are built on them.
		standardUIElements0Texture2D          = (Texture2D) assetBundle.Load("standard_UI_elements0", typeof(Texture2D), "StandardUIElements/");
		// The loading circle pairs "texture_sheet_0" with the "texture_data_0" atlas loaded below.
		loadingCircleTexture2D                = (Texture2D) assetBundle.Load("texture_sheet_0", typeof(Texture2D), "StandardUIElements/");
		standard_UI_fonts_10Texture2D         = (Texture2D) assetBundle.Load("standard_UI_fonts_10", typeof(Texture2D), "StandardUIElements/");
		
		standardUIElementsJSONData = new PhantomJSONData();
		standardUIElementsJSONData.Load(assetBundle, "standard_UI_elements0", "StandardUIElements/", standardUIElements0Texture2D);
		
		loadingCircleJSONData = new PhantomJSONData();
		loadingCircleJSONData.Load(assetBundle, "texture_data_0", "StandardUIElements/", loadingCircleTexture2D);
		
		standardUIButtonUVCoords              = new CoordLoader();
		standardUIButtonUVCoords.Load(assetBundle, "standard_UI_button_12px", "StandardUIElements/", 0, 0);
		
		standardUIButtonPressedUVCoords       = new CoordLoader();
		standardUIButtonPressedUVCoords.Load(assetBundle, "standard_UI_button_pressed_12px", "StandardUIElements/", 0, 0);
		
		standardUIButtonFrameUVCoords         = new CoordLoader();
		standardUIButtonFrameUVCoords.Load(assetBundle, "standard_UI_button_frame_HD", "StandardUIElements/", 0, 0);
		
		standardPopupBackgroundBlueUVCoords   = new CoordLoader();
		standardPopupBackgroundBlueUVCoords.Load(assetBundle, "standard_popup_background_blue_12px", "StandardUIElements/", 0, 0);
		
		buttonPressSample = new PhantomSample();
		buttonPressSample.LoadSound(assetBundle, "ButtonPress", "Sounds/");
		
		buttonReleaseSample = new PhantomSample();
		buttonReleaseSample.LoadSound(assetBundle, "ButtonRelease", "Sounds/");
		
		// All six fonts share one font texture and the "standard_UI_fonts_10" data, and differ
		// only by face name.
		roundsBlack96pt = new PhantomFont(assetBundle, "standard_UI_fonts_10", "StandardUIElements/", "rounds_black_header_96_pt", standard_UI_fonts_10Texture2D, SCREEN_WIDTH, SCREEN_HEIGHT);
		// Only this font gets an overlap setting.
		roundsBlack96pt.SetOverlap(2, 0);
		
		chunkyBlock65ptFont = new PhantomFont(assetBundle, "standard_UI_fonts_10", "StandardUIElements/", "chunkyblock_header_65_pt", standard_UI_fonts_10Texture2D, SCREEN_WIDTH, SCREEN_HEIGHT);
		
		twentiethCenturyBold48pt = new PhantomFont(assetBundle, "standard_UI_fonts_10", "StandardUIElements/", "tw_cent_bold_48_pt", standard_UI_fonts_10Texture2D, SCREEN_WIDTH, SCREEN_HEIGHT);
		
		twentiethCenturyBold48ptFixedWidthNumeric = new PhantomFont(assetBundle, "standard_UI_fonts_10", "StandardUIElements/", "fixed_width_numeric_tw_cent_bold_48_pt", standard_UI_fonts_10Texture2D, SCREEN_WIDTH, SCREEN_HEIGHT);
		
		twentiethCenturyBold48ptShadowed = new PhantomFont(assetBundle, "standard_UI_fonts_10", "StandardUIElements/", "twcen_body_48_pt", standard_UI_fonts_10Texture2D, SCREEN_WIDTH, SCREEN_HEIGHT);

		twentiethCenturyBold114ptShadowed = new PhantomFont(assetBundle, "standard_UI_fonts_10", "StandardUIElements/", "twcent_bold_bankroll_114_pt", standard_UI_fonts_10Texture2D, SCREEN_WIDTH, SCREEN_HEIGHT);
		
		roundsBlack96pt.Persist();
		chunkyBlock65ptFont.Persist();
		twentiethCenturyBold48pt.Persist();
		twentiethCenturyBold48ptFixedWidthNumeric.Persist();
		twentiethCenturyBold48ptShadowed.Persist();
		twentiethCenturyBold114ptShadowed.Persist();
		
		buttonPressSample.Persist();
		buttonReleaseSample.Persist();
	}
	
	/// <summary>
	/// A new instance is returned on each call, so each caller can size its own copy, as MakeButton
	/// does with SetSize.
	/// </summary>
	public SliceNinePhantomTexture MakeButtonPhantomTexture() {
		return new SliceNinePhantomTexture(standardUIButtonUVCoords, standardUIElementsJSONData, "standard_UI_button_12px", SCREEN_WIDTH, SCREEN_HEIGHT);
	}
	
	public SliceNinePhantomTexture MakeButtonPressedPhantomTexture() {
		return new SliceNinePhantomTexture(standardUIButtonPressedUVCoords, standardUIElementsJSONData, "standard_UI_button_pressed_12px", SCREEN_WIDTH, SCREEN_HEIGHT);
	}
	
	public SliceNinePhantomTexture MakeButtonFramePhantomTexture() {
		return new SliceNinePhantomTexture(standardUIButtonFrameUVCoords, standardUIElementsJSONData, "texture_frame_HD", SCREEN_WIDTH, SCREEN_HEIGHT);
	}
	
	public PhantomTexture MakeGradientEmptyPhantomTexture() {
		return new PhantomTexture(standardUIElementsJSONData, "texture_bar_background", SCREEN_WIDTH, SCREEN_HEIGHT);
	}

	public PhantomTexture MakeGradientFullHorizontalPhantomTexture() {
		return new PhantomTexture(standardUIElementsJSONData, "texture_bar_fill", SCREEN_WIDTH, SCREEN_HEIGHT);
	}

	public PhantomTexture MakeGradientFullVerticalPhantomTexture() {
		return new PhantomTexture(standardUIElementsJSONData, "texture_bar_fill_vertical", SCREEN_WIDTH, SCREEN_HEIGHT);
	}

	public PhantomTexture MakeGoldFishHeadingPhantomTexture() {
		return new PhantomTexture(standardUIElementsJSONData, "GFSClogo", SCREEN_WIDTH, SCREEN_HEIGHT);
	}
	
	public PhantomTexture MakeSingleCoinPhantomTexture() {
		return new PhantomTexture(standardUIElementsJSONData, "single_coin", SCREEN_WIDTH, SCREEN_HEIGHT);
	}
	
	public SliceNinePhantomTexture MakePopupBackgroundBluePhantomTexture() {
		return new SliceNinePhantomTexture(standardPopupBackgroundBlueUVCoords, standardUIElementsJSONData, "standard_popup_background_blue_12px", SCREEN_WIDTH, SCREEN_HEIGHT);
	}
	
	public PhantomTexture MakeBlackPopupBackgroundOverlayPhantomTexture() {
		return new PhantomTexture(standardUIElementsJSONData, "black_square_2px", SCREEN_WIDTH, SCREEN_HEIGHT);
	}
	
	public PhantomTexture MakeWhiteBarPhantomTexture() {
		return new PhantomTexture(standardUIElementsJSONData, "white_square_1_px", SCREEN_WIDTH, SCREEN_HEIGHT);
	}

	public PhantomTexture MakeCloseButtonTexture() {
		return new PhantomTexture(standardUIElementsJSONData, "close_button", SCREEN_WIDTH, SCREEN_HEIGHT);
	}

	public PhantomTexture MakeCloseButtonPressedTexture() {
		return new PhantomTexture(standardUIElementsJSONData, "close_button_pressed", SCREEN_WIDTH, SCREEN_HEIGHT);
	}

	/// <summary>
	/// Both the enabled and the pressed nine-slice are stretched to the drawable size. The
	/// pressable area is passed separately, so the touch region can differ from what is drawn. The
	/// other two texture slots are left null, and every button shares the same press and release
	/// samples.
	/// </summary>
	public PhantomButton MakeButton(PhantomRect pressableArea, PhantomRect drawableArea) {
		SliceNinePhantomTexture pressed  = MakeButtonPressedPhantomTexture();
		SliceNinePhantomTexture enabled  = MakeButtonPhantomTexture();
		
		enabled.SetSize(drawableArea.w, drawableArea.h);
		pressed.SetSize(drawableArea.w, drawableArea.h);
		
		PhantomButton result =
			new PhantomButton(pressableArea, drawableArea, enabled, null, pressed, null);
		result.SetEventSounds(buttonPressSample, buttonReleaseSample, null);
		
		return result;
	}
	
	/// <summary>
	/// The close button textures are plain rather than nine-slice and are not resized here.
	/// </summary>
	public PhantomButton MakeCloseButton(PhantomRect pressableArea, PhantomRect drawableArea) {
		PhantomTexture pressed  = MakeCloseButtonPressedTexture();
		PhantomTexture enabled  = MakeCloseButtonTexture();
		
		PhantomButton result =
			new PhantomButton(pressableArea, drawableArea, enabled, null, pressed, null);
		result.SetEventSounds(buttonPressSample, buttonReleaseSample, null);
		
		return result;
	}
	
	/// <summary>
	/// Each call builds and loads a new composition from the bundle, drawn from the loading circle
	/// atlas.
	/// </summary>
	public AnimatingAEComposition MakeLoadingAfterEffects() {
		AnimatingAEComposition result = new AnimatingAEComposition();
		
		result.LoadFromFile(assetBundle, "aftereffects_loadingcircle", "StandardUIElements/", loadingCircleJSONData, SCREEN_WIDTH, SCREEN_HEIGHT);
		return result;
	}
	
	/// <summary>
	/// Despite the name, this returns the one shared sample rather than a new one.
	/// </summary>
	public PhantomSample MakeButtonPressSample() {
		return buttonPressSample;
	}
	
	public PhantomSample MakeButtonReleaseSample() {
		return buttonReleaseSample;
	}
	
	public PhantomFont MakeRoundsBlackHeader96Font() {
		return roundsBlack96pt;
	}
	
	public PhantomFont MakeTwentiethCenturyBold48Font() {
		return twentiethCenturyBold48pt;
	}
	
	public PhantomFont MakeTwentiethCenturyBold48FixedWidthFont() {
		return twentiethCenturyBold48ptFixedWidthNumeric;
	}

	/// <summary>
	/// Channels are 0-255 values scaled to 0-1: 2/255 ≈ 0.008, 152/255 ≈ 0.596 and 203/255 ≈ 0.796.
	/// </summary>
	public PhantomColor MakeGoldfishBlueColor() {
		return new PhantomColor(2.0f / 255.0f, 152.0f / 255.0f, 203.0f / 255.0f, 1.0f);
	}

	/// <summary>
	/// 211/255 ≈ 0.827 and 42/255 ≈ 0.165, at full alpha.
	/// </summary>
	public PhantomColor MakeRedColor() {
		return new PhantomColor(211.0f / 255.0f, 42.0f / 255.0f, 42.0f / 255.0f, 1.0f);
	}
}
