/*
 * Builds PhantomSprites in a single call, each from one kind of source (an animating composition,
 * text, a texture or a particle system), then sets the mid position and fade level. The shorter
 * overloads only fill in defaults and hand off to the longest one of their kind. A null source
 * still gives back an empty sprite, placed and faded like any other.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Builds ready-placed sprites in one call: the art, the mid position and the starting fade
	/// level.
	/// </summary>
	public class PhantomSpriteFactory
	{
		public static PhantomSprite CreateAnimatingAECompSprite(AnimatingAEComposition pComp)
		{
			// Defaults are a mid position of (0, 0) and full fade level 1.0.
			return CreateAnimatingAECompSprite(pComp, new PhantomPoint(0.0f, 0.0f), 1.0f);
		}

		public static PhantomSprite CreateAnimatingAECompSprite(AnimatingAEComposition pComp, PhantomPoint pMid)
		{
			return CreateAnimatingAECompSprite(pComp, pMid, 1.0f);
		}

		public static PhantomSprite CreateAnimatingAECompSprite(AnimatingAEComposition pComp, PhantomPoint pMid, float fFadeLevel)
		{
			PhantomSprite pSprite = new PhantomSprite();

			// With a null composition, the sprite is left without art but is still positioned and
			// faded below.
			if (pComp != null)
			{
				pSprite.CreateFromAnimatingTileMap(pComp);
			}

			pSprite.SetMidPosition(pMid);
			pSprite.SetFadeLevel(fFadeLevel);
			return pSprite;
		}

		/// <summary>
		/// A text sprite kept within fDrawWithinWidth (screen units).
		/// </summary>
		public static PhantomSprite CreateFontSprite(PhantomFont pFont, PhantomPoint pMid, float fFadeLevel, string sText, float fDrawWithinWidth)
		{
			PhantomSprite pSprite = new PhantomSprite();
			// Null text is turned into an empty string, so CreateFromText always gets a string.
			pSprite.CreateFromText(sText != null ? sText : string.Empty, pFont);
			pSprite.SetMidPosition(pMid);
			pSprite.SetFadeLevel(fFadeLevel);
			pSprite.SetDrawWithinWidth(fDrawWithinWidth);
			return pSprite;
		}

		public static PhantomSprite CreateTextureSprite(PhantomTexture pTexture, PhantomPoint pMid, float fFadeLevel)
		{
			PhantomSprite pSprite = new PhantomSprite();

			if (pTexture != null)
			{
				pSprite.CreateFromPhantomTexture(pTexture);
			}

			pSprite.SetMidPosition(pMid);
			pSprite.SetFadeLevel(fFadeLevel);
			return pSprite;
		}

		public static PhantomSprite CreateParticleSprite(NewPhantomParticleSystem pParticles, PhantomPoint pMid)
		{
			// Defaults are full fade, no looping and no immediate start; the caller must start the
			// particles later.
			return CreateParticleSprite(pParticles, pMid, 1.0f, false, false);
		}

		public static PhantomSprite CreateParticleSprite(NewPhantomParticleSystem pParticles, PhantomPoint pMid, float fFadeLevel, bool bLoop)
		{
			return CreateParticleSprite(pParticles, pMid, fFadeLevel, bLoop, false);
		}

		/// <summary>
		/// A particle sprite; bLoop keeps the effect emitting, bStartNow starts it at once.
		/// </summary>
		public static PhantomSprite CreateParticleSprite(NewPhantomParticleSystem pParticles, PhantomPoint pMid, float fFadeLevel, bool bLoop, bool bStartNow)
		{
			PhantomSprite pSprite = new PhantomSprite();

			if (pParticles != null)
			{
				// The loop flag is set on the particle system before the sprite wraps it, whatever
				// bStartNow is.
				pParticles.SetLoopFlag(bLoop);
				pSprite.CreateFromParticleSystem(pParticles);

				if (bStartNow)
				{
					// Without bStartNow the sprite holds a particle system that does not emit
					// until Start is called elsewhere.
					pParticles.Start();
				}
			}

			pSprite.SetMidPosition(pMid);
			pSprite.SetFadeLevel(fFadeLevel);
			return pSprite;
		}
	}
}
