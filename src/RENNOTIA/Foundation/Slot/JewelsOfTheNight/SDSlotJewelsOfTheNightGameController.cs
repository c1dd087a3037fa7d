/*
 * Sets up a Jewels of the Night slot scene. On Awake it sets static help-screen and
 * vault-transition subregion settings, installs a JewelsOfTheNightMath96Percent math model and
 * subscribes to the free-spin start and end events. The two handlers swap the controller's
 * SubregionRect between the free-spins rect and the aspect rect, and OnDestroy unsubscribes them.
 */
namespace RENNOTIA.Foundation.Slot.JewelsOfTheNight
{
    using UnityEngine;

    [RequireComponent (typeof (JewelsOfTheNightSlotGame))]
    public class SDSlotJewelsOfTheNightGameController : SGSlotGameController<JewelsOfTheNightSlotGame>
    {
        [SerializeField] private SGSlotGameSubregionRect m_freeSpinsSubregionRect;
        [SerializeField] private SGSlotGameSubregionRect m_vaultTransitionSubregionRect;

        // <Properties>
        protected SGSlotGameSubregionRect FreeSpinsSubregionRect        { get { return this.m_freeSpinsSubregionRect; }}
        protected SGSlotGameSubregionRect VaultTransitionSubregionRect  { get { return this.m_vaultTransitionSubregionRect; }}

        protected SGSlotGameSubregionRect Current { get; set; }
        // </Properties>

        // <SlotGameController>
        protected override void Awake()
        {
            base.Awake();

            // These are static fields, so they apply to every OBDERELFiveReelSlotGame and stay
            // set after this controller is destroyed.
            OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
            OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
            OBDERELFiveReelSlotGame.helpScreenSubRegion = base.AspectSubregionRect.Current;

            JewelsOfTheNightSlotGame.CONFIG_UseVaultTransitionSubRegion = true;
            // The vault rect's Current is read only once, here, so later changes to that rect are
            // not passed on to this static setting.
            JewelsOfTheNightSlotGame.CONFIG_VaultTransitionSubRegion = this.VaultTransitionSubregionRect.Current;

            base.Slot.mathModel = new JewelsOfTheNightMath96Percent();

            // The same method groups are passed to RemoveSlotEventListener in OnDestroy, so the
            // dispatcher stops calling this controller once it is destroyed.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinsStarted);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinsStarted);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
        }

        protected override void UpdateProjection()
        {
            base.UpdateProjection();
        }
        // </SlotGameController>

        // <SlotEventDispatcher.EventHandler>
        private void OnFreeSpinsStarted(SlotEvent se)
        {
            // The free-spins rect stays in use until FREE_SPINS_ENDED arrives.
            this.SubregionRect = this.FreeSpinsSubregionRect.Current;
        }

        private void OnFreeSpinsEnded(SlotEvent se)
        {
            // This goes back to the aspect rect even if no start event came first.
            this.SubregionRect = this.AspectSubregionRect.Current;
        }
        // </SlotEventDispatcher.EventHandler>
    }
}
