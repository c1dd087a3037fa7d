/*
 * Sets up a five-reel game. Awake sets static options on SlotGame and OBDERELFiveReelSlotGame and
 * gives myGame a MaoriRiches96Percent math model. Start frames the reel plate: it builds a rect
 * around it, stores that rect's inverse in subregionRect and applies it as the draw region.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Legacy.MaoriRiches;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Legacy.MaoriRiches
{
	internal class SlotMaoriRichesGameController : GoldfishGameController
	{
		public SlotMaoriRichesGameController()
		{
		}

		/// <summary>
		/// The flags are set through the type names, so they are shared by every reader of those
		/// types; the following cast of myGame throws if it is not a MaoriRichesSlotGame.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			SlotGame.CONFIG_enableSkillStops = true;
			OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
			// The help-screen region is centred at (0.5, 0.545) and is larger than the unit square
			// in both directions, 1.55 by 1.3.
			OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.545f, 1.55f, 1.3f);
			((RENNOTIA.Foundation.Slot.MaoriRiches.MaoriRichesSlotGame)myGame).mathModel = new RENNOTIA.Foundation.Slot.MaoriRiches.MaoriRiches96Percent();
		}

		public override void Start()
		{
			base.Start();

			float x = 0.0f;
			float y = 0.065f;
			float w = 0.92f;
			float h = 1.006f;
			// Centred on the reel plate for this slot type, offset by y 0.065, with its size
			// scaled to 0.92 of the width and 1.006 of the height.
			PhantomRect rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * h);

			float invW = 1f / rect.w;
			float invH = 1f / rect.h;
			// Inverting stretches rect to fill the view: a rect at x 0.04 with width 0.92 gives
			// width 1.087 and x −0.0435.
			subregionRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
			DrawUtils.SetDrawRegion(subregionRect);
		}
	}
}
