namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Shows or hides a sprite when a reel set move starts or ends: its fade is set to the given
	/// level.
	/// </summary>
	public class FadeSpriteAction : IReelsetMoveAction
	{
		protected PhantomSprite pSprite;
		protected float fFadeLevel;

		public FadeSpriteAction(PhantomSprite pSpriteIn, float fFadeLevelIn)
		{
			pSprite = pSpriteIn;
			fFadeLevel = fFadeLevelIn;
		}

		public void PerformAction(float fCurrentTime)
		{
			if (pSprite != null)
			{
				pSprite.SetFadeLevel(fFadeLevel);
			}
		}
	}
}
