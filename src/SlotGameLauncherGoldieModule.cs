using Theming.ThemableComponents;

/// <summary>
/// The Launcher Module for the 'Goldy' element that flies across the screen.
/// </summary>
public class SlotGameLauncherGoldieModule : SlotGameLauncherModule {

    /*****************************/
    /****** Member Methods ******/
    /***************************/

    /// <summary>
    /// Constructs a new Launcher Goldie Modulen object using the given settings
    /// </summary>
    /// <param name="parentLauncher">The SlotGameLauncher that this module belongs to</param>
    /// <param name="parentComponent"></param>
    public SlotGameLauncherGoldieModule(SlotGameLauncher parentLauncher, ThemablePlaceholderComponent parentComponent) : base(parentLauncher, parentComponent) {
    }

    /// <summary>
    /// The ThemableSpriteComponent that represnts the actual Goldy component.
    /// </summary>
    private ThemableSpriteComponent goldie { get; set; }

    /// <summary>
    /// Centre of the goldie sprite once InitializeComponents has run; otherwise a default point.
    /// </summary>
    public override RENNOTIA.Foundation.PhantomPoint modifiedPosition {
        get {
                        return goldie != null ? goldie.componentCoords.Center() : new RENNOTIA.Foundation.PhantomPoint();

        }
    }

    protected override string sCollectionKey {
        get { return "game_launcher_goldie"; }
    }

    /*****************************/
    /***** Initialize Methods ***/
    /***************************/

    /// <summary>
    /// Component Initializations
    /// </summary>
    protected override void InitializeComponents() {
        // The cast assumes the collection defines a sprite named "goldie".
        goldie = (ThemableSpriteComponent) componentCollection.GetComponent("goldie", Theming.ThemableComponentCollection.ComponentTypes.Sprite);
        // Flipped horizontally when the sprite's centre x is above 0.5. This is decided once at
        // initialisation and not rechecked if the sprite moves.
        goldie.sprite.SetHorizontalFlip(goldie.componentCoords.Center().x > 0.5f);
    }
}
