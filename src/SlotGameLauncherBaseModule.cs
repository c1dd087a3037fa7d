using System.Collections.Generic;
using Theming;
using UnityEngine;
using RENNOTIA.Foundation;
using TimedPromotions.Promotions;
using ThemableComponents = Theming.ThemableComponents;

/// <summary>
/// The Launcher Module for the standard launcher element, which shows the slot game's icon and is the main way to launch the game. It has several sub-states for anything related to the launching of a game, such as locked, downloading, paused, etc.
/// </summary>
public class SlotGameLauncherBaseModule : SlotGameLauncherModule {
    /// <summary>
    /// The various states this module can be in
    /// </summary>
    protected enum State {
        Locked, //The level is locked because the player is the level is too high
        UnderMaintenance, //The game needs to be updated before play
        NotDownloaded, //We don't have the resources for this game downloaded and we're standby for download
        Paused, //The game has been paused
        Queued, //The game is in queue to download resources
        Downloading, //The game is downloading resources
        Installing, //The game's resources are being installed
        ReadyToPlay //We have everything we need and can play the game
    }

    /// <summary>
    /// The current state of the module
    /// </summary>
    protected State state;

    /// <summary>
    /// The state of the module at the last update
    /// </summary>
    protected State lastState;

    /// <summary>
    /// These start empty and are replaced by InitializeStateComponentLists. A state change switches
    /// off everything in allComponents before enabling one state's list.
    /// </summary>
    private List<ThemableComponent> allComponents = new List<ThemableComponent>();
    private List<ThemableComponent> lockedComponents = new List<ThemableComponent>();
    private List<ThemableComponent> unlockedComponents = new List<ThemableComponent>();
    private List<ThemableComponent> maintenanceComponents = new List<ThemableComponent>();
    private List<ThemableComponent> downloadingComponents = new List<ThemableComponent>();
    private List<ThemableComponent> queuedComponents = new List<ThemableComponent>();
    private List<ThemableComponent> installingComponents = new List<ThemableComponent>();
    private List<ThemableComponent> pausedComponents = new List<ThemableComponent>();

    /*****************************/
    /****** Member Methods ******/
    /***************************/

    /// <summary>
    /// Constructs a new Launcher Base Module object using the given settings
    /// </summary>
    /// <param name="parentLauncher">The SlotGameLauncher that this module belongs to</param>
    /// <param name="parentComponent"></param>
    public SlotGameLauncherBaseModule(SlotGameLauncher parentLauncher, ThemableComponents.ThemablePlaceholderComponent parentComponent) : base(parentLauncher, parentComponent) {
    }

    /// <summary>
    /// Centre of the icon placeholder once InitializeGameIcon has run; before that, or if it was
    /// never found, a default PhantomPoint.
    /// </summary>
    public override RENNOTIA.Foundation.PhantomPoint modifiedPosition {
        get {
            return slotIconPlaceholderComponent != null ? slotIconPlaceholderComponent.componentCoords.Center() : new RENNOTIA.Foundation.PhantomPoint();
        }
    }

    /// <summary>
    /// Key the theme uses to build this module's component collection; every named component looked
    /// up below must exist under it.
    /// </summary>
    protected override string sCollectionKey {
        get { return "game_launcher_base"; }
    }

    /// <summary>
    /// The slot game of the parent launcher
    /// </summary>
    private SlotGameInfo slotGame {
        get { return parentLauncher.slotGame; }
    }

    /// <summary>
    /// Has the game been unlocked?
    /// </summary>
    private bool bSlotIsUnlocked {
        // && binds tighter than ||. Game ID 39 is always unlocked. Any other game needs the track
        // not force-locked, at least one lifetime spin, and then either a QuickSpin launcher with
        // the player at or above the required level (or LevelSlotsUnlocked initialized), or time
        // remaining to play above zero in any location.
        get {
            // Reads slotGame without a null check, so callers must check for a null game first, as
            // UpdateState does.
            return (slotGame.iGameID == 39 || (!parentLauncher.parentTrack.bForceLocked
                && StaticClient.GetTotalLifetimeSpins() > 0
                && ((parentLauncher.location == SlotGameInfo.Locations.QuickSpin
                    && (StaticClient.GetPlayerLevel() >= slotGame.iRequiredLevel
                    || LevelSlotsUnlocked.Instance.bIsInitialized))
                || slotGame.timeRemainingToPlay.TotalSeconds > 0)));
        }
    }

    /// <summary>
    /// Keeps track of the last download progress so that we can compare it to the progress and see if we actually have to update anything.
    /// </summary>
    private float fLastDownloadProgress { get; set; }

    /// <summary>
    /// The Placeholder that the game icon represents (will probably be moved out of here and into the base placeholder.
    /// </summary>
    ThemableComponents.ThemablePlaceholderComponent slotIconPlaceholderComponent { get; set; }

    /// <summary>
    /// The Game Icon PhantomSprite
    /// </summary>
    PhantomSprite slotIconSprite { get; set; }

    /// <summary>
    /// The Game Icon PhantomButton
    /// </summary>
    PhantomButton slotIconButton { get; set; }

    /// <summary>
    /// The ThemableSprite for the top status area (Downloading, Merging, Queued, etc).
    /// </summary>
    ThemableComponents.ThemableSpriteComponent topStatusAreaComponent { get; set; }

    /// <summary>
    /// The ThemableSprite that represents the progress bar
    /// </summary>
    ThemableComponents.ThemableSpriteComponent progressBarComponent { get; set; }

    /// <summary>
    /// The PhantomColor representing how dark we want to make the icon when the game is unavailable for play.
    /// </summary>
    PhantomColor slotIconDarkenedColor { get; set; }

    /// <summary>
    /// PhantomColor representing the Color of the progress bar when we're queued.
    /// </summary>
    PhantomColor progressBarQueuedColor { get; set; }

    /// <summary>
    /// PhantomColor representing the Color of the progress bar when we're downloading.
    /// </summary>
    PhantomColor progressBarDownloadingColor { get; set; }

    /// <summary>
    /// PhantomColor representing the color of the progress bar when we're installing
    /// </summary>
    PhantomColor progressBarInstallingColor { get; set; }

    /// <summary>
    /// PhantomColor representing the color of th eprogress bar when we're paused
    /// </summary>
    PhantomColor progressBarPausedColor { get; set; }

    /// <summary>
    /// The ThemableText representing the top status text (Downloading, Merging, Queued, etc)
    /// </summary>
    ThemableComponents.ThemableTextComponent topStatusTextComponent { get; set; }

    /// <summary>
    /// The X Scale of our progress bar
    /// </summary>
    float fProgressBarXScale { get; set; }

    /// <summary>
    /// The X Offset value for the progress bar
    /// </summary>
    float fProgressBarXOffset { get; set; }

    /// <summary>
    /// The current game ID we're using for our icon
    /// </summary>
    int fCurrentSlotGameID { get; set; }

    /// <summary>
    /// Updates the module by updating the state, components and and download progress
    /// </summary>
    public override void Update() {

        // The state is reassessed first so the component switch below reflects this frame's game
        // state.
        UpdateState();

        // Not forced: components are only switched when the state differs from the last frame. The
        // icon tint is still refreshed every frame.
        UpdateComponentStates(false);
        base.Update();

        // Runs after the state is settled for this frame, so only the four progress states move
        // the bar.
        UpdateDownloadProgress();
    }

    public override void ResetInput()
    {
        // slotIconButton exists only after InitializeComponents, which the base constructor runs.
        slotIconButton.ResetButton();
    }

    public override void Reinitialize() {
        // Reloads the texture only when the launcher now points at a different game. The existing
        // sprite is retextured in place when a texture is found.
        if (slotGame.iGameID != fCurrentSlotGameID) {
            InitializeIconTexture();
        }
    }

    /*****************************/
    /***** Initialize Methods ***/
    /***************************/

    /// <summary>
    /// Component Initializations
    /// </summary>
    protected override void InitializeComponents() {
        // Order matters: the icon sprite and the state lists must exist before the forced
        // UpdateComponentStates below uses them.
        InitializeGameIcon();
        InitializeStateComponentLists();
        InitializeProgressBar();
        InitializeTimersAndFlags();

        // Forced because state and lastState both still hold Locked, the first enum member. An
        // unforced call would skip the disable-and-enable pass entirely.
        UpdateComponentStates(true);
    }

    private void InitializeGameIcon()
    {
        slotIconPlaceholderComponent = (ThemableComponents.ThemablePlaceholderComponent)componentCollection.GetComponent("icon",
                Theming.ThemableComponentCollection.ComponentTypes.Placeholder);
        slotIconPlaceholderComponent.updateCallback = HandleSlotIconPlaceholderUpdateCallback;
        slotIconPlaceholderComponent.drawCallback = HandleSlotIconPlaceholderDrawCallback;
        slotIconPlaceholderComponent.handleInputCallback = HandleSlotIconPlaceholderHandleInputCallback;
        slotIconDarkenedColor = componentCollection.styles.GetColor("placeholder_icon_black");

        // This creates slotIconSprite, so it must run before the sprite is positioned below.
        InitializeIconTexture();

        slotIconSprite.SetMidPosition(slotIconPlaceholderComponent.componentCoords.Center());
        // The button's hit area is the placeholder rectangle.
        slotIconButton =
            StandardUIAssetProvider.Instance.MakeButton(slotIconPlaceholderComponent.componentCoords,
                slotIconPlaceholderComponent.componentCoords);
        slotIconButton.buttonEventHandler = HandleLauncherButton;
    }

    private void InitializeIconTexture() {
        PhantomTexture iconTexture = parentLauncher.parentTrack.slotIconTextureMap.GetSlotIconTexture(this.slotGame.iGameID);
        if (iconTexture != null) {
            if (slotIconSprite == null) {
                slotIconSprite = new PhantomSprite(iconTexture);
            }
            else {
                slotIconSprite.SetPhantomTexture(iconTexture);
            }
            // Scales the texture to fill the placeholder, each axis on its own. For example, a
            // texture 256 pixels wide in a placeholder 128 wide gets an X scale of 0.5.
            slotIconSprite.SetXScale(slotIconPlaceholderComponent.componentCoords.w / iconTexture.GetWidth());
            slotIconSprite.SetYScale(slotIconPlaceholderComponent.componentCoords.h / iconTexture.GetHeight());
        }
        else {
            // With no texture, a blank sprite replaces any earlier one, so update, draw and tint
            // calls still have an object.
            slotIconSprite = new PhantomSprite();
        }
        // Recorded even when no texture was found, so Reinitialize does not retry the lookup until
        // the game ID changes.
        fCurrentSlotGameID = slotGame.iGameID;
    }

    private void InitializeProgressBar()
    {
        // "topbar" names both a sprite and a text component; the component type picks which one is
        // returned.
        topStatusAreaComponent = (ThemableComponents.ThemableSpriteComponent) componentCollection.GetComponent("topbar",
                Theming.ThemableComponentCollection.ComponentTypes.Sprite);
        topStatusTextComponent = (ThemableComponents.ThemableTextComponent) componentCollection.GetComponent("topbar",
                Theming.ThemableComponentCollection.ComponentTypes.Text);
        progressBarComponent = (ThemableComponents.ThemableSpriteComponent) componentCollection.GetComponent("full",
                Theming.ThemableComponentCollection.ComponentTypes.Sprite);
        // One progress-bar colour per progress state. UpdateComponentStates applies the matching
        // colour on each state change.
        progressBarQueuedColor = componentCollection.styles.GetColor("texture_gradient_full_queued");
        progressBarDownloadingColor = componentCollection.styles.GetColor("texture_gradient_full_downloading");
        progressBarInstallingColor = componentCollection.styles.GetColor("texture_gradient_full_installing");
        progressBarPausedColor = componentCollection.styles.GetColor("texture_gradient_full_paused");
    }

    private void InitializeTimersAndFlags() {
        // The level label is filled in only for QuickSpin launchers, the only location where
        // bSlotIsUnlocked checks the required level.
        if (parentLauncher.location == SlotGameInfo.Locations.QuickSpin) {
            componentCollection.SetTextComponentText("level", "LEVEL " + slotGame.iRequiredLevel);
        }

    }

    /*****************************/
    /** State & Display Methods */
    /***************************/

    private void InitializeStateComponentLists() {
        allComponents = componentCollection.GetComponentList(string.Empty, Theming.ThemableComponentCollection.ComponentTypes.All);
        // Each list is enabled as a group for its state by UpdateComponentStates; NotDownloaded
        // uses the unlocked list.
        lockedComponents = componentCollection.GetComponentList("locked", Theming.ThemableComponentCollection.ComponentTypes.All);
        unlockedComponents = componentCollection.GetComponentList("unlocked", Theming.ThemableComponentCollection.ComponentTypes.All);
        maintenanceComponents = componentCollection.GetComponentList("maintenance", Theming.ThemableComponentCollection.ComponentTypes.All);
        downloadingComponents = componentCollection.GetComponentList("downloading", Theming.ThemableComponentCollection.ComponentTypes.All);
        installingComponents = componentCollection.GetComponentList("installing", Theming.ThemableComponentCollection.ComponentTypes.All);
        queuedComponents = componentCollection.GetComponentList("queued", Theming.ThemableComponentCollection.ComponentTypes.All);
        pausedComponents = componentCollection.GetComponentList("paused", Theming.ThemableComponentCollection.ComponentTypes.All);
    }

    /// <summary>
    /// UpdateState() causes the module's state to be reassessed. It's set at this point to first determine if the slot is unlocked, then if it's under maintenance, then what it's downloading status is.
    /// </summary>
    private void UpdateState() {
        // A null game leaves the state unchanged. This check must come before bSlotIsUnlocked,
        // which reads slotGame directly.
        if (slotGame != null) {
            if (bSlotIsUnlocked) {
                // Maintenance wins over every download state. A game not released on mobile is
                // treated as under maintenance. A SlotGameInfo state matching none of the branches
                // below keeps the previous state.
                if (slotGame.state == SlotGameInfo.States.UnderMaintenance
                    || !AssetBundleManager.Instance.slotAssetBundleMap.ReleasedOnMobile(slotGame.iGameID)) {
                    state = State.UnderMaintenance;

                } else if (slotGame.state == SlotGameInfo.States.ReadyToPlay) {
                    state = State.ReadyToPlay;

                } else if (slotGame.state == SlotGameInfo.States.Installing) {
                    state = State.Installing;

                } else if (slotGame.state == SlotGameInfo.States.Downloading) {
                    state = State.Downloading;

                } else if (slotGame.state == SlotGameInfo.States.Queued) {
                    state = State.Queued;

                } else if (slotGame.state == SlotGameInfo.States.Paused) {
                    state = State.Paused;

                } else if (slotGame.state == SlotGameInfo.States.CanDownload) {
                    state = State.NotDownloaded;
                }
            }
            else {
                state = State.Locked;
            }
        }
    }

    /// <summary>
    /// UpdateComponentStates() causes the components to be updated according to whether the state of the module has changed.     
    /// First, it disables all components (so that we can show the right ones) and then iterates through the available states to show the right string of components.
    /// </summary>
    private void UpdateComponentStates(bool bForceUpdate = false) {
        // Everything is switched off before one state's list is enabled; this is what hides the
        // previous state's components.
        if (state != lastState || bForceUpdate) {
            //Disable all components
            for (int iComponent = 0; iComponent < allComponents.Count; iComponent++) {
                allComponents[iComponent].SetEnabled(false);
            }

            //Handle showing the icon but coloring it darkly
            slotIconSprite.SetVisible(true);
            // Locked and UnderMaintenance get the darkened tint; every other state shows the icon
            // at full colour.
            if (state == State.Locked || state == State.UnderMaintenance) {
                slotIconSprite.SetColor(slotIconDarkenedColor);
            }
            else {
                slotIconSprite.SetColor(new PhantomColor(1f, 1f, 1f, 1f));
            }

            switch (state) {
                case State.Locked:
                    //Show all locked components
                    lockedComponents.ForEach(x => x.SetEnabled(true));
                    break;
                case State.UnderMaintenance:
                    maintenanceComponents.ForEach(x => x.SetEnabled(true));
                    break;
                case State.NotDownloaded:
                    unlockedComponents.ForEach(x => x.SetEnabled(true));
                    // NotDownloaded reuses the unlocked list and the "text_unlocked" status
                    // string.
                    topStatusTextComponent.SetText(componentCollection.textFields.GetText("text_unlocked"), true);
                    break;
                case State.Downloading:
                    downloadingComponents.ForEach(x => x.SetEnabled(true));
                    progressBarComponent.sprite.SetColor(progressBarDownloadingColor);
                    topStatusTextComponent.SetText(componentCollection.textFields.GetText("text_downloading"), true);
                    break;
                case State.Installing:
                    installingComponents.ForEach(x => x.SetEnabled(true));
                    progressBarComponent.sprite.SetColor(progressBarInstallingColor);
                    topStatusTextComponent.SetText(componentCollection.textFields.GetText("text_installing"), true);
                    break;
                case State.Queued:
                    queuedComponents.ForEach(x => x.SetEnabled(true));
                    progressBarComponent.sprite.SetColor(progressBarQueuedColor);
                    topStatusTextComponent.SetText(componentCollection.textFields.GetText("text_queued"), true);
                    break;
                case State.Paused:
                    pausedComponents.ForEach(x => x.SetEnabled(true));
                    progressBarComponent.sprite.SetColor(progressBarPausedColor);
                    topStatusTextComponent.SetText(componentCollection.textFields.GetText("text_paused"), true);
                    break;
                // ReadyToPlay enables nothing, so only the icon remains after the disable-all
                // pass.
                case State.ReadyToPlay:
                    break;
            }
        }

        // Runs every frame whether or not the state changed. For any state but Locked, it replaces
        // the tint chosen above.
        UpdateSlotIconPressedState();
        // Set after the switch so the next frame compares against the state just shown.
        lastState = state;
    }

    /// <summary>
    /// Checks to see if the slotIconButton was just pressed to darken the icon.
    /// </summary>
    private void UpdateSlotIconPressedState() {
        // Locked icons never react to presses. Otherwise the icon darkens only while the primary
        // mouse button is held on it and no popup is queued.
        if (state != State.Locked) {
            if (PopupManager.NumberOfPopupsInQueue() == 0 && Input.GetMouseButton(0) && slotIconButton.IsBeingClicked()) {
                slotIconSprite.SetColor(slotIconDarkenedColor);
            }
            else {
                slotIconSprite.SetColor(new PhantomColor(1f, 1f, 1f, 1f));
            }
        }
    }

    /// <summary>
    /// Does recalculations to the progress bar on the icon in order to show that we're making progress.
    /// </summary>
    private void UpdateDownloadProgress() {
        // Only the four progress states move the bar; in other states it keeps its last scale and
        // position.
        switch (state) {
            case State.Paused:
            case State.Queued:
            case State.Downloading:
            case State.Installing:
                // Scale and offset are recomputed only when progress has moved since the last
                // frame, but the stored values are applied every frame.
                if (fLastDownloadProgress != slotGame.fDownloadProgress) {
                    //Finally, adjust the scale and position of the full sprite to show progress.
                    float fInvDownloadProgress = 1f - slotGame.fDownloadProgress;
                    // Example: progress 0.25 on a bar 200 wide gives the sprite's current X scale
                    // times 0.25, and an offset of 100 × 0.75 = 75. Shifting the centre left by
                    // that amount keeps the shortened bar on the full bar's left edge.
                    fProgressBarXScale = progressBarComponent.sprite.GetXScale() * slotGame.fDownloadProgress;
                    fProgressBarXOffset = (progressBarComponent.componentCoords.w / 2f) * fInvDownloadProgress;
                }

                progressBarComponent.sprite.ModifyXScale(fProgressBarXScale);
                progressBarComponent.sprite.ModifyMidPosition(new PhantomPoint(progressBarComponent.sprite.GetMidPosition().x - fProgressBarXOffset, progressBarComponent.sprite.GetMidPosition().y));

                // Stored after applying, so an unchanged progress skips the recomputation next
                // frame.
                fLastDownloadProgress = slotGame.fDownloadProgress;
                break;
        }
    }

    /*****************************/
    /***** Callback Methods *****/
    /***************************/

    /// <summary>
    /// The update callback method for the slot icon placeholder
    /// </summary>
    private void HandleSlotIconPlaceholderUpdateCallback() {
        // Runs in the placeholder's update pass, so the icon follows the collection's animation.
        slotIconSprite.Update();

        if (componentCollection.animationSprite != null) 
        {
            // The animation sprite's mid-position is added as an offset. The button is moved with
            // it so the hit area stays over the drawn icon.
            slotIconSprite.ModifyMidPosition(new PhantomPoint(slotIconSprite.GetMidPosition().x + componentCollection.animationSprite.GetMidPosition().x,
                slotIconSprite.GetMidPosition().y + componentCollection.animationSprite.GetMidPosition().y));
            slotIconButton.SetMidPosition(slotIconSprite.GetMidPosition());
            
        }
    }

    /// <summary>
    /// The draw callback method for the slot icon placeholder box
    /// </summary>
    private void HandleSlotIconPlaceholderDrawCallback() {
        slotIconSprite.Draw();
    }

    /// <summary>
    /// The handle input callback for the slot icon placeholder
    /// </summary>
    private bool HandleSlotIconPlaceholderHandleInputCallback() {
        // The button is updated only here, inside the collection's input pass, so clicks are seen
        // only while the collection handles input.
        slotIconButton.Update();

        // Tells the collection whether the icon was clicked in this pass.
        return slotIconButton.WasClicked();
    }

    /// <summary>
    /// The PhantomButton.WasClicked() handler for what we want to react to being clicked.
    /// </summary>
    private void HandleLauncherButton(ButtonEvent e) {
        // Tap handling uses the state from the last UpdateState.
        switch (state) {
            case State.Locked:
                SpawnLockedPopup();
                break;
            case State.NotDownloaded:
            // Paused, Downloading and Installing call DownloadSlotBundles again, the same as
            // NotDownloaded.
            case State.Paused:
            case State.Downloading:
            case State.Installing:
                InitializeAssetBundleDownload();
                break;
            case State.UnderMaintenance:
            // Taps on queued or under-maintenance icons do nothing.
            case State.Queued:
                break;
            case State.ReadyToPlay:
                // Unless the player is in the "NoWaitForSlotDownload" A/B group, a tap while a
                // slot bundle is still loading shows the wait popup instead of launching.
                if (!StaticClient.IsPlayerInABTestGroup("NoWaitForSlotDownload")
                    && AssetBundleManager.Instance.bLoadingSlotBundle) {
                    SpawnWaitingForDownloadPopup();
                }
                else {
                    LaunchSlot();
                    // Reset after launching so the icon does not stay in its pressed state.
                    slotIconButton.ResetButton();
                }
                break;
        }
    }

    /*****************************/
    /***** Launching Methods ****/
    /***************************/

    /// <summary>
    /// This launches the game.
    /// </summary>
    private void LaunchSlot() {
        // The flag tells the game whether it was launched from the Level location.
        slotGame.LaunchSlot(parentLauncher.location == SlotGameInfo.Locations.Level);
    }

    /// <summary>
    /// This spawns the popup that asks the player to wait while another slot download is in progress.
    /// </summary>
    private void SpawnWaitingForDownloadPopup() {
        PopupManager.AddPopup(new PopupWaitForDownload(slotGame.iGameID, false));
    }

    /*****************************/
    /***** Downloading Methods ***/
    /***************************/

    /// <summary>
    /// Starts downloading the bundles for the slot.
    /// </summary>
    private void InitializeAssetBundleDownload() {
        slotGame.DownloadSlotBundles();
    }

    /*****************************/
    /***** Popup Methods ********/
    /***************************/

    /// <summary>
    /// Spawns the appropriate popup when a locked slot is clicked based on the location of the slot.
    /// </summary>
    private void SpawnLockedPopup() {
        // A tap on a locked game in any other location shows no popup.
        if (parentLauncher.location == SlotGameInfo.Locations.Preview) {
            PromoSlots.SpawnEnrolledPopup(PromoSlotsComponents.PopupPromoSlotsEnrolled.PopupContext.Info);
        } else if (parentLauncher.location == SlotGameInfo.Locations.QuickSpin) {
            PopupManager.AddPopup(new PopupLockedSlotInfo());
        }
    }
}
