/*
 * Sets this five-reel game's help-screen region and math model in Awake, then in Start narrows the
 * view to a scaled, offset rect around the reel plate by making its inverse the subregion and draw
 * region.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.QueensKnight;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.QueensKnight
{
	internal class SlotQueensKnightGameController : GoldfishGameController
	{
		public SlotQueensKnightGameController()
		{
		}

		public override void Awake()
		{
			base.Awake();
			// The region is centred at (0.5, 0.625) and spans 1.52 by 1.29, so it extends past the
			// unit square.
			OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.625f, 1.52f, 1.29f);
			// The next cast to QueensKnightSlotGame throws if myGame is another game type.
			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;

			((QueensKnightSlotGame)myGame).mathModel = new QueensKnight96Percent();
		}

		public override void Start()
		{
			base.Start();

			float x = 0.0f;
			float y = 0.115f;
			float w = 0.68f;
			float h = 0.85f;
			// Width shrinks to 0.68 and height to 0.85 of the reel plate, with the centre offset
			// by y 0.115.
			PhantomRect rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * w, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * h);

			float invW = 1f / rect.w;
			float invH = 1f / rect.h;
			// A rect 0.68 wide makes the subregion about 1.47 wide, so the framed area is enlarged
			// to fill the view.
			subregionRect = new PhantomRect(-rect.x * invW, -rect.y * invH, invW, invH);
			DrawUtils.SetDrawRegion(subregionRect);
		}
	}
}
