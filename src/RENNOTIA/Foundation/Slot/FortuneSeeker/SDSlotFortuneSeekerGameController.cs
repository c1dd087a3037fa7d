/*
 * Sets up the Fortune Seeker slot when the controller wakes. It hides several on-screen panels,
 * sets help-screen and paychart drawing options, scales the reel plate, installs the math model
 * and subscribes to bonus-ended events. When a bonus ends, it switches the drawing subregion to a
 * rectangle that depends on which bonus finished.
 */
using UnityEngine;

namespace RENNOTIA
{
	namespace Foundation
	{
		namespace Slot
		{
			namespace FortuneSeeker
			{
				/// <summary>
				/// Slot game controller for Fortune Seeker (SD).
				/// </summary>
				[RequireComponent (typeof (FortuneSeekerSlotGame))]
				public class SDSlotFortuneSeekerGameController : SGSlotGameController<FortuneSeekerSlotGame>
				{
					/// <summary>
					/// Assigned in the Unity inspector; its Current value becomes the subregion
					/// after bonus 7 ends.
					/// </summary>
					[SerializeField]
					private SGSlotGameSubregionRect m_bonusSubregionRect;

					protected SGSlotGameSubregionRect BonusSubregionRect
					{
						get { return m_bonusSubregionRect; }
					}

					protected override void Awake()
					{
						base.Awake();
						
						// These settings are set through the type names, so they are static and
						// shared by every instance of those game types, not held per controller.
						FortuneSeekerSlotGame.CONFIG_showingReelPlateButtons = false;
						FortuneSeekerSlotGame.CONFIG_showingCreditAndBetInfo = false;
						FortuneSeekerSlotGame.CONFIG_showingDashboardAndInfoText = false;

						OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
						OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
						OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(
							0.5f, 0.54f, 1.25f, 1.40f
						);

						// The X scale is 0.75 divided by this slot type's draw width, so a width
						// of 1.5 gives 0.5.
						FiveReelSlotGame.reelPlateXScale = (0.75f / SlotUtilityFunctions.GetReelPlateDrawWidth(this.Slot.GetSlotType()));
						FiveReelSlotGame.reelPlateYScale = 1.0f;

						this.Slot.mathModel = new FortuneSeeker94Percent();

						SlotEventDispatcher.AddSlotEventListener(
							SlotEventTypes.BONUS_ENDED,
							new SlotEventDispatcher.EventHandler(this.OnBonusEnded)
						);
					}

					protected void OnBonusEnded(SlotEvent se)
					{
						SlotEventBonusEnded evt = se as SlotEventBonusEnded;
						// Bonus 7 switches to the bonus rectangle and bonus 8 switches to the
						// aspect rectangle; any other ID leaves SubregionRect unchanged.
						if (evt.bonusID == 7)
						{
							this.SubregionRect = this.BonusSubregionRect.Current;
						}
						else if (evt.bonusID == 8)
						{
							this.SubregionRect = this.AspectSubregionRect.Current;
						}
					}

				} // end SDSlotFortuneSeekerGameController
			} // end namespace FortuneSeeker
		} // end namespace Slot
	} // end namespace Foundation
} // end namespace RENNOTIA
