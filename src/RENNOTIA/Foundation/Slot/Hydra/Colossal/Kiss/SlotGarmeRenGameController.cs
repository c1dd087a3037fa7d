/*
 * Widens or narrows the game's drawing subregion to match the screen's aspect ratio and centres it
 * horizontally.
 */
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	class SlotGarmeRenGameController : GoldfishGameController
	{
		public override void Start()
		{
			base.Start();

			const float unscaledAspectRatio = 1.3333334f;
			// Width is the aspect ratio over 4:3, and x splits the leftover evenly: at 16:9 the
			// width is about 1.333 and x about -0.167.
			subregionRect = new PhantomRect( (1.0f - (DrawUtils.GetAspectRatio() / unscaledAspectRatio)) / 2.0f, 0.05f,
				DrawUtils.GetAspectRatio() / unscaledAspectRatio, 0.95f);
		}
	}
}
