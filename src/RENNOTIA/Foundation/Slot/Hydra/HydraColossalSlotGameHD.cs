using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Base of the HD Colossal games: a normal reel area and a colossal reel area, each with its
	/// frame over the reels and its anticipation effect. The game creates these sprites; this
	/// base draws whichever exist.
	/// </summary>
	public abstract class HydraColossalSlotGameHD : HydraReelSlotGame
	{
		protected PhantomSprite pSprite_NormalReelFrame;
		protected PhantomSprite pSprite_ColossalReelFrame;
		protected PhantomSprite pSprite_NormalReel_Anticipation;
		protected PhantomSprite pSprite_ColossalReel_Anticipation;

		protected HydraColossalSlotGameHD() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Colossal HD";
		}

		/// <summary>
		/// Middle of the screen, in the 0 to 1 screen coordinates the sprites use.
		/// </summary>
		protected PhantomPoint GetCenterOfScreen()
		{
			return new PhantomPoint(0.5f, 0.5f);
		}

		/// <summary>
		/// The reel frames go over the reels, the anticipation effects over the frames.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			DrawIfPresent(pSprite_NormalReelFrame);
			DrawIfPresent(pSprite_ColossalReelFrame);
			DrawIfPresent(pSprite_NormalReel_Anticipation);
			DrawIfPresent(pSprite_ColossalReel_Anticipation);
		}

		private void DrawIfPresent(PhantomSprite pSprite)
		{
			if (pSprite != null)
			{
				pSprite.Update();
				pSprite.Draw();
			}
		}
	}
}
