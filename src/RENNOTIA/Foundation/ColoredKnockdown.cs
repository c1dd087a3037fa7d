/*
 * Wraps a texture loaded from an asset bundle in a sprite centred on its midpoint and tinted with
 * the given colour, then passes fade, update and draw calls on to that sprite. The bundle object
 * is kept after loading so it can be flushed later.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{	
	public class ColoredKnockdown
	{
		#region Static

		/// <summary>
		/// The constructor reads both static fields, so set them before creating an instance.
		/// </summary>
		public static int ColoredKnockdownBundleVersion = 1;
		public static string ResourcePath = string.Empty;
		#endregion

		Texture2D			t2D_Knockdown = null;
		
		PhantomSprite		pSprite = null;

		PhantomAssetBundle			bundle;
		
		public ColoredKnockdown(PhantomColor colorIn)
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("ColoredKnockdown.unity3d", ColoredKnockdownBundleVersion, ResourcePath);
			t2D_Knockdown =		(Texture2D) bundle.Load("WhiteKnockdown", "BundleAssets/");
			bundle.Unload();
			
			PhantomTexture pTex = new PhantomTexture(t2D_Knockdown, 1,1);
			
			pSprite = new PhantomSprite(pTex);
			pSprite.SetMidPosition(0.5f, 0.5f);
			pSprite.SetColor(colorIn);
		}

		public void QueueFadeOut(float duration)
		{
			pSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, duration);
		}
		
		public void Draw()
		{
			pSprite.Draw();
		}

		public void SetFadeLevel(float fadeLevel)
		{
			pSprite.SetFadeLevel(fadeLevel);
		}
		
		public void Update()
		{
			pSprite.Update();
		}

		/// <summary>
		/// Flushes the bundle the constructor loaded from; the time argument is not read.
		/// </summary>
		public void FlushAllTextures(float fTime)
		{
			bundle.Flush();
		}
	}
}
