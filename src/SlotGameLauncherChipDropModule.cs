/// <summary>
/// The Launcher Module for the chipdrop element.  This is a temporary element and will be removed or updated at a later date as we work on the Chipdrop game.
/// </summary>
public class SlotGameLauncherChipDropModule : SlotGameLauncherModule {

    /*****************************/
    /****** Member Methods ******/
    /***************************/

    /// <summary>
    /// Constructs a new Launcher Chipdrop Module object using the given settings
    /// </summary>
    /// <param name="parentLauncher">The SlotGameLauncher that this module belongs to</param>
    /// <param name="parentComponent"></param>
    public SlotGameLauncherChipDropModule(SlotGameLauncher parentLauncher, Theming.ThemableComponents.ThemablePlaceholderComponent parentComponent) : base(parentLauncher, parentComponent) {
    }

    /// <summary>
    /// This module has no anchor point of its own and always returns a default PhantomPoint.
    /// </summary>
    public override RENNOTIA.Foundation.PhantomPoint modifiedPosition {
        get {
            return new RENNOTIA.Foundation.PhantomPoint();
        }
    }

    /// <summary>
    /// Nothing is wired up in code, so everything this module shows comes from the collection built
    /// for this key.
    /// </summary>
    protected override string sCollectionKey {
        get { return "game_launcher_chip_drop"; }
    }

    /*****************************/
    /***** Initialize Methods ***/
    /***************************/

    /// <summary>
    /// Component Initializations
    /// </summary>
    protected override void InitializeComponents() {
    }
}
