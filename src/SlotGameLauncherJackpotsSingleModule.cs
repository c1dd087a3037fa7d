using RENNOTIA.Foundation;
using System;
using Theming.ThemableComponents;

/// <summary>
/// The Launcher Module for Single Jackpots
/// </summary>
public class SlotGameLauncherJackpotsSingleModule : SlotGameLauncherModule {

    /*****************************/
    /****** Member Methods ******/
    /***************************/

    /// <summary>
    /// Constructs a new Launcher Single Jackpot Module object using the given settings
    /// </summary>
    /// <param name="parentLauncher">The SlotGameLauncher that this module belongs to</param>
    /// <param name="parentComponent"></param>
    public SlotGameLauncherJackpotsSingleModule(SlotGameLauncher parentLauncher, ThemablePlaceholderComponent parentComponent) : base(parentLauncher, parentComponent) {
    }

    /// <summary>
    /// The ThemableSpriteComponent for the prize
    /// </summary>
    private ThemableSpriteComponent sprite { get; set; }

    /// <summary>
    /// The ThemableTextComponent for the prize
    /// </summary>
    private ThemableTextComponent text { get; set; }

    public override RENNOTIA.Foundation.PhantomPoint modifiedPosition {
        get {
            return new RENNOTIA.Foundation.PhantomPoint();
        }
    }

    protected override string sCollectionKey {
        get { return "game_launcher_jackpots_single"; }
    }

    /// <summary>
    /// Updates the prize and module
    /// </summary>
    public override void Update() {
        // The text changes only while a jackpot is active for this game; otherwise the last amount
        // stays on screen.
        if (Jackpots.IsJackpotActiveForSlot(parentLauncher.slotGame.iGameID)) {
            // Uses the overload without a jackpot type, unlike the multi module, which asks for
            // Small.
            text.SetText(Jackpots.GetCurrentJackpotDisplayAmount(parentLauncher.slotGame.iGameID), true);
        }

        base.Update();
    }

    /*****************************/
    /***** Initialize Methods ***/
    /***************************/

    /// <summary>
    /// Component Initializations
    /// </summary>
    protected override void InitializeComponents() {
        PhantomFont lcd48ptFont;
        // The theme's own LCD font is used when the theme has that asset. Otherwise a fixed-width
        // 48pt font from StandardUIAssetProvider is used instead.
        if (parentLauncher.parentTrack.theme.AssetAvailable("lcd_48pt_font")) {
            UnityEngine.Texture2D texture = (UnityEngine.Texture2D)parentLauncher.parentTrack.theme.assetBundle.Load("lcd_48pt_font", typeof(UnityEngine.Texture2D), string.Empty);
            // The font is built against the theme's screen width and height.
            lcd48ptFont = new PhantomFont(parentLauncher.parentTrack.theme.assetBundle, "lcd_48pt_font", string.Empty, string.Empty, texture, parentLauncher.parentTrack.theme.iScreenWidth, parentLauncher.parentTrack.theme.iScreenHeight);
        }
        else {
            lcd48ptFont = StandardUIAssetProvider.Instance.MakeTwentiethCenturyBold48FixedWidthFont();
        }

        text = (ThemableTextComponent)componentCollection.GetComponent("jackpottext",
            Theming.ThemableComponentCollection.ComponentTypes.Text);
        text.SetFont(lcd48ptFont, true);
    }
}
