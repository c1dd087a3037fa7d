/*
 * Fetches a countdown label and two alternative badge sets from the "game_launcher_preview" theme
 * collection, then keeps them current each frame. The base constructor calls InitializeComponents,
 * so every component here is fetched during construction, before any Update. Each Update copies
 * the slot game's remaining-time string into the timer and shows either the play pair or the
 * unlock pair, never both.
 */
using Theming.ThemableComponents;

/// <summary>
/// The Launcher Module for a Preview Slot
/// </summary>
public class SlotGameLauncherPreviewModule : SlotGameLauncherModule {

    /*****************************/
    /****** Member Methods ******/
    /***************************/

    /// <summary>
    /// Constructs a new Laucher Preview Module using the given settings
    /// </summary>
    /// <param name="parentLauncher">The SlotGameLauncher that this launcher belongs to</param>
    /// <param name="parentComponent"></param>
    public SlotGameLauncherPreviewModule(SlotGameLauncher parentLauncher, ThemablePlaceholderComponent parentComponent)
        : base(parentLauncher, parentComponent) {
    }

    /// <summary>
    /// The time remaining text component
    /// </summary>
    private ThemableTextComponent timerText { get; set; }
    /// <summary>
    /// Shown together with toPlayTextComponent, and it shares the "timerplay" key with it; the two
    /// are told apart only by component type.
    /// </summary>
    private ThemableSpriteComponent playableComponent { get; set; }
    private ThemableSpriteComponent unlockableComponent { get; set; }
    private ThemableTextComponent toPlayTextComponent { get; set; }
    private ThemableTextComponent toUnlockTextComponent { get; set; }

    public override RENNOTIA.Foundation.PhantomPoint modifiedPosition {
        get {
            // Returns an empty point; no component's position is reported.
            return new RENNOTIA.Foundation.PhantomPoint();
        }
    }

    protected override string sCollectionKey {
        get { return "game_launcher_preview"; }
    }

    protected override void InitializeComponents() {
        timerText = (ThemableTextComponent)componentCollection.GetComponent("timer", Theming.ThemableComponentCollection.ComponentTypes.Text);
        timerText.SetFont(StandardUIAssetProvider.Instance.MakeTwentiethCenturyBold48FixedWidthFont(), true);
        // A fixed placeholder shown until the first Update overwrites it with the slot game's own
        // time string.
        timerText.SetText("00:00:00", true);
        playableComponent = (ThemableSpriteComponent)componentCollection.GetComponent("timerplay", Theming.ThemableComponentCollection.ComponentTypes.Sprite);
        unlockableComponent = (ThemableSpriteComponent)componentCollection.GetComponent("timerbg", Theming.ThemableComponentCollection.ComponentTypes.Sprite);
        toPlayTextComponent = (ThemableTextComponent)componentCollection.GetComponent("timerplay", Theming.ThemableComponentCollection.ComponentTypes.Text);
        toUnlockTextComponent = (ThemableTextComponent)componentCollection.GetComponent("timerunlock", Theming.ThemableComponentCollection.ComponentTypes.Text);
    }

    public override void Update() {
        // The collection is updated before the timer text and visibility are changed below.
        base.Update();

        timerText.SetText(parentLauncher.slotGame.sTimeRemaining, false);

        // The test is strictly greater than zero. With 90 seconds left the play pair shows; at
        // exactly 0 or below, the unlock pair takes over.
        if (parentLauncher.slotGame.timeRemainingToPlay.TotalSeconds > 0) {
            playableComponent.SetEnabled(true);
            toPlayTextComponent.SetEnabled(true);
            unlockableComponent.SetEnabled(false);
            toUnlockTextComponent.SetEnabled(false);
        }
        else {
            playableComponent.SetEnabled(false);
            toPlayTextComponent.SetEnabled(false);
            unlockableComponent.SetEnabled(true);
            toUnlockTextComponent.SetEnabled(true);
        }
    }
}
