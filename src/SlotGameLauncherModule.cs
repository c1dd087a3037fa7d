using System;
using Theming;
using Theming.ThemableComponents;
using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// A SlotGameLauncherModule is a special placement element for a SlotGameLauncher.  These modules represent the different things we will do with a SlotGameLauncher, such as show the platter, or icon we want, or buried treasure, or anything else we come up with.  
/// The reason for this style is to allow us to easily update the ways we want the slots and menus to be displayed and work, allowing us to draw and update each of the elements, and use them with SlotGameLaunchers, or use them in a standalone fashion.
/// </summary>
public abstract class SlotGameLauncherModule {

    /*****************************/
    /****** Member Methods ******/
    /***************************/

    /// <summary>
    /// Constructs a new SlotGameLauncherModule using the given settings
    /// </summary>
    /// <param name="parentLauncher">The SlotGameLauncher this module belongs to</param>
    /// <param name="parentComponent">The Themable Placeholder Component this module replaces</param>
    public SlotGameLauncherModule(SlotGameLauncher parentLauncher, ThemablePlaceholderComponent parentComponent) {
        this.parentLauncher = parentLauncher;
        // sCollectionKey is read here in the base constructor, so overrides must return a constant
        // and not depend on anything a subclass constructor sets.
        componentCollection = parentLauncher.parentTrack.theme.GetComponentCollection(sCollectionKey, parentLauncher.animationSprite, parentComponent, false);
        // InitializeComponents runs before any subclass constructor body. Subclass field
        // initializers have already run, but values assigned in a subclass constructor are not yet
        // set.
        InitializeComponents();
        // Current time plus a random 0–2000 ms offset; for example, 5000 ms now and a roll of 1.5
        // gives 6500. This keeps modules built together from animating in lockstep.
        float fTimeAdjust = PhantomUtil.PhantomGetTimeMS() + UnityEngine.Random.Range(0f, 2f) * 1000f;
        componentCollection.SetAllParticleSystemsAnimateTime(fTimeAdjust);
        componentCollection.SetAllAfterEffectsAnimateTime(fTimeAdjust, true);
    }

    /// <summary>
    /// The SlotGameLauncher that is king over this module.
    /// </summary>
    protected SlotGameLauncher parentLauncher { get; private set; }

    /// <summary>
    /// The ThemableGameComponentCollection this modules uses.
    /// </summary>
    protected Theming.ThemableComponentCollection componentCollection { get; private set; }

    /// <summary>
    /// Anchor point the module reports for its launcher; modules without one return a default
    /// point.
    /// </summary>
    public abstract RENNOTIA.Foundation.PhantomPoint modifiedPosition { get; }

    /// <summary>
    /// Overrides must call base.Update, or the collection stops updating.
    /// </summary>
    public virtual void Update() {
        componentCollection.Update();
    }

    /// <summary>
    /// Draw and HandleInput are not virtual, so modules hook in through component callbacks, as the
    /// base module does.
    /// </summary>
    public void Draw() {
        componentCollection.Draw();
    }

    public bool HandleInput() {
        return componentCollection.HandleInput();
    }

    /// <summary>
    /// Default no-op for modules with no input state to clear.
    /// </summary>
    public virtual void ResetInput()
    {

    }

    /// <summary>
    /// Default no-op for modules with no per-game content to refresh.
    /// </summary>
    public virtual void Reinitialize() {
        
    }

    protected abstract string sCollectionKey {
        get;
    }

    /*****************************/
    /***** Initialize Methods ***/
    /***************************/

    /// <summary>
    /// Initializes all the ThemableGameComponents available in the ThemableGameComponentCollection that we want to use.  As abstract, this must be implemented by a subclass of SlotGameLauncherModule.
    /// </summary>
    protected abstract void InitializeComponents();
}
