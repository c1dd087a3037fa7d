//=============================================================================
namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// Fades the parent symbol's controller sprite from one level to another over fFadeDuration, which
/// is separate from the action's own fDuration.
/// </summary>
public class HydraSymbolActionFadeSymbol : HydraSymbolAction
{
    private float fStartingFade;
    private float fEndingFade;
    private float fFadeDuration;

    public HydraSymbolActionFadeSymbol(float fStartTime, float fDuration, float fStartingFadeInput, float fEndingFadeInput, float fFadeDurationInput)
    : base(fStartTime, fDuration) {
        fStartingFade = fStartingFadeInput;
        fEndingFade = fEndingFadeInput;
        fFadeDuration = fFadeDurationInput;
    }

    protected override void FireAction(HydraSymbol pParent) {
        // The fade is queued at the current time in milliseconds, so it starts as soon as the
        // action fires.
        float fTime = PhantomUtil.PhantomGetTimeMS();
        pParent.pSprite_Controller.QueueFade(fTime, fStartingFade, fEndingFade, fFadeDuration);
    }

    /// <summary>
    /// Empty because the fade was handed to the sprite's queue when the action fired.
    /// </summary>
    protected override void UpdateAction(HydraSymbol pParent)
    {

    }

    protected override void EndAction(HydraSymbol pParent) {
        // Dropping whatever is still queued and then setting the level leaves the symbol at
        // fEndingFade even if the fade has not finished, for example when fFadeDuration is longer
        // than the action's duration.
        pParent.pSprite_Controller.ClearActionsQueue();
        pParent.pSprite_Controller.SetFadeLevel(fEndingFade);
    }
}
//=============================================================================
public class HydraSymbolActionPlayAnimation : HydraSymbolAction
{

    public HydraSymbolActionPlayAnimation(float fStartTime, float fDuration)
    : base(fStartTime, fDuration) {
    }

    /// <summary>
    /// Only starts the normal payline animation. Update and end do nothing, so this action never
    /// stops the animation.
    /// </summary>
    protected override void FireAction(HydraSymbol pParent) {
        pParent.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
    }

    protected override void UpdateAction(HydraSymbol pParent) {
    }

    protected override void EndAction(HydraSymbol pParent) {
    }

}

//=============================================================================
public class HydraSymbolActionHitAnimation : HydraSymbolAction
{
    /// <summary>
    /// A copy of the symbol's animation, taken at fire time and put back at end.
    /// </summary>
    private AnimatingTileMap pAnim_SavedSymbolAnimation = null;
    private AnimatingTileMap pAnim_HitAnim = null;

    public HydraSymbolActionHitAnimation(float fStartTime, float fDuration, AnimatingTileMap pAnim_Hit)
    : base(fStartTime, fDuration)
    {
        pAnim_HitAnim = pAnim_Hit;
    }

    protected override void FireAction(HydraSymbol pParent) {
        // A clone is stored so the symbol's own animation can be restored after the hit animation
        // replaces it.
        pAnim_SavedSymbolAnimation = pParent.GetAnimatingTileMap().Clone();
        pParent.SetAnimatingTileMap(pAnim_HitAnim);
        pParent.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
    }

    protected override void UpdateAction(HydraSymbol pParent) {
    }

    protected override void EndAction(HydraSymbol pParent) {
        // The hit animation is stopped first and the saved clone is then reinstated. The restored
        // animation is not restarted here.
        pParent.StopAnimation();
        pParent.SetAnimatingTileMap(pAnim_SavedSymbolAnimation);
    }
}
}
