/*
 * Awake sets static five-reel options, scales the reel plate horizontally and precomputes a bonus
 * region. Start computes the normal subregionRect. OnBonusEnded switches regions by bonus ID.
 * Bonus 7 saves the current region and applies the bonus one. Bonus 8 restores the saved region.
 * Any other ID leaves the region unchanged.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.FortuneSeeker;
using RENNOTIA.Foundation.Slot;

class SlotFortuneSeekerGameController : GoldfishGameController
{
	/// <summary>
	/// The bonus region is computed once in Awake and is adjusted for screen ratio only when bonus
	/// 7 applies it.
	/// </summary>
	protected PhantomRect bonusSubregionRect;
	/// <summary>
	/// Holds the region in effect when bonus 7 ended, which bonus 8 restores.
	/// </summary>
	protected PhantomRect savedSubregionRect;

	public SlotFortuneSeekerGameController() : base()
	{
	}

	public override void Awake()
	{
		base.Awake();
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		// Static, so every OBDERELFiveReelSlotGame uses this help region until it is reassigned.
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.54f, 1.25f, 1.4f);
		FortuneSeekerSlotGame.CONFIG_showingReelPlateButtons = false;
		FortuneSeekerSlotGame.CONFIG_showingCreditAndBetInfo = false;
		FortuneSeekerSlotGame.CONFIG_showingDashboardAndInfoText = false;
		// The x scale is 0.75 divided by the plate width, so a plate 0.6 wide gives 1.25. The y
		// scale stays 1.
		FiveReelSlotGame.reelPlateXScale = (0.75f / SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()));
        FiveReelSlotGame.reelPlateYScale = 1;
        
		float center_x = 0.0f;
		float center_y = 0.0f;
		float width = 1.07f;
		float height = 1.07f;
		// The bonus view has no center shift and widens the plate 1.07 times on both axes.
		PhantomRect bonus_rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - center_x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - center_y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * width, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * height);
        float widthScale = 1.0f / bonus_rect.w;
        float heightScale = 1.0f / bonus_rect.h;
		// The offset is -x/w and -y/h with scales 1/w and 1/h, so the bonus rect maps onto 0..1.
		bonusSubregionRect = new PhantomRect(-bonus_rect.x * widthScale, -bonus_rect.y * heightScale, widthScale, heightScale);

		((FortuneSeekerSlotGame)myGame).mathModel = new FortuneSeeker94Percent();
	}
	
	public override void Start()
	{
	    base.Start();
		
		float center_x = 0.0f;
		// The center y is reduced by 0.058 and both sides are 1.06 times the plate.
		float center_y = 0.058f;
		float width = 1.06f;
		float height = 1.06f;
		PhantomRect playfield_rect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - center_x, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - center_y, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * width, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * height);
        float widthScale = 1.0f / playfield_rect.w;
        float heightScale = 1.0f / playfield_rect.h;
		// This region is neither passed through ModifyRectForScreenRatio nor applied to DrawUtils
		// here.
		subregionRect = new PhantomRect(-playfield_rect.x * widthScale, -playfield_rect.y * heightScale, widthScale, heightScale);
	}
	
	public override void OnBonusEnded(SlotEvent se)
	{
		// The cast throws InvalidCastException if se is a non-null event of another type.
		SlotEventBonusEnded bonus_end_se = (SlotEventBonusEnded)se;
		
		// A second bonus 7 before an 8 would overwrite the saved value with the bonus region
		// itself.
		if (bonus_end_se.bonusID == 7)
        {
            savedSubregionRect = subregionRect;
            subregionRect = bonusSubregionRect;
            subregionRect = ModifyRectForScreenRatio(subregionRect);
            DrawUtils.SetDrawRegion(subregionRect);
		}
		else if (bonus_end_se.bonusID == 8)
		{
			// The saved region is restored as stored, with no further ModifyRectForScreenRatio
			// pass.
			subregionRect = savedSubregionRect;
			DrawUtils.SetDrawRegion(subregionRect);
		}
	}
}
