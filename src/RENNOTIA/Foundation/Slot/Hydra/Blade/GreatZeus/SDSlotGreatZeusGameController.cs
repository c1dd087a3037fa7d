
/*
 * On Awake, gives the required GreatZeusSlotGame a fixed math model and turns off the in-game
 * dashboard flag.
 */
using RENNOTIA.Foundation.Slot.Hydra.Blade;
using RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus;

using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	[RequireComponent (typeof (GreatZeusSlotGame))]
	public class SDSlotGreatZeusGameController : SGSlotGameController<GreatZeusSlotGame>
	{
		protected override void Awake ()
		{
			base.Awake();
			this.Slot.mathModel = new GreatZeus96Percent ();
			// This is set through the type name, so it is a static flag and turns the dashboard
			// off for every HydraBladeSlotGame.
			HydraBladeSlotGame.CONFIG_UseInGameDashboard = false;
		}
	}
}
