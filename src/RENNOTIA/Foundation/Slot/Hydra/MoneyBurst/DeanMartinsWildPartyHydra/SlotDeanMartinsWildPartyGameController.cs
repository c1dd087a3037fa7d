/*
 * Awake turns off the in-game dashboard and the button mouse-overs through static flags, after the
 * base setup. Start then sets subregionRect to a region scaled horizontally by the aspect ratio
 * against 4:3 and trimmed at the top.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.DeanMartinsWildPartyHydra
{
	class SlotDeanMartinsWildPartyGameController : GoldfishGameController
	{
		public SlotDeanMartinsWildPartyGameController() : base()
		{
		}
		
		public override void Awake()
		{
			base.Awake();
			
			// These are static assignments, so they apply to the types as a whole and not just to
			// this controller's game.
			HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
			HydraMoneyBurstSlotGame.CONFIG_bDisplayButtonMouseOvers = false;
		}
		
		public override void Start()
		{
		    base.Start();
			float widest_target_aspect_ratio = 4.0f / 3.0f;
	
			// The top edge is at 5/100 and the height is 95/100, so y + h = 1.0. Only the
			// horizontal terms depend on the aspect ratio.
			subregionRect = new PhantomRect((1f - DrawUtils.GetAspectRatio() / widest_target_aspect_ratio) / 2f, 5.0f / 100.0f, DrawUtils.GetAspectRatio() / widest_target_aspect_ratio, 95.0f / 100.0f);
		}
	}
}
