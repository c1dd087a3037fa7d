/*
 * Keeps a separate sprite attached to a Hydra symbol. On fire it caches the parent's controller
 * sprite and updates at once. Each update then copies the parent's mid position onto the target,
 * along with the controller's fade level and scales when those flags are set. End runs one last
 * update so the target finishes matching the parent.
 */
using UnityEngine;
//=============================================================================
namespace RENNOTIA.Foundation.Slot
{
public class HydraSymbolActionChildSprite : HydraSymbolAction
{
	protected PhantomSprite
		targetSprite;
	protected PhantomSprite
		pSprite_Controller;
	public bool
		bTrackScale = true;
	public bool
		bTrackFadeLevel = true;

	public HydraSymbolActionChildSprite(float fStartTime, float fDuration, PhantomSprite targetSprite)
	: base(fStartTime, fDuration)
	{
		this.targetSprite = targetSprite;
	}

	protected override void FireAction(HydraSymbol pParent)
	{
		// FireAction must run before UpdateAction, because UpdateAction reads this cached
		// controller.
		pSprite_Controller = pParent.pSprite_Controller;
		UpdateAction(pParent);
	}

	protected override void UpdateAction(HydraSymbol pParent)
	{
		targetSprite.SetMidPosition(pParent.GetMidPosition());
		if (bTrackFadeLevel) targetSprite.SetFadeLevel(pSprite_Controller.GetFadeLevel());
		if (bTrackScale)
		{
			// The uniform scale is set first and the X and Y scales after it, so the per-axis
			// values are the last ones applied.
			targetSprite.SetScale(pSprite_Controller.GetScale());
			targetSprite.SetXScale(pSprite_Controller.GetXScale());
			targetSprite.SetYScale(pSprite_Controller.GetYScale());
		}
	}

	protected override void EndAction(HydraSymbol pParent)
	{
		UpdateAction(pParent);
	}
}
}
