/**
 * This video slot-specific infotext class sets itself up to be updated by SlotEventSlotSpecialEvent.
 */


namespace RENNOTIA.Foundation.Slot
{ 
    /// <summary>
    /// Infotext whose update check reacts only to the special event with the id given at
    /// construction.
    /// </summary>
    public class SpecialEventInfotext : HydraInfotext
    {
        private int iSpecialEventId;

        public SpecialEventInfotext(int _iUpdateStyle, int _iUpdatesTilChange, int _iSpecialEventId) : base(_iUpdateStyle, _iUpdatesTilChange)
        {
            iSpecialEventId = _iSpecialEventId;
            // Registers the special-event type as the trigger for this infotext's update check.
            SetUpdateCheckSlotEvent(SlotEventTypes.SLOT_SPECIAL_EVENT);
        
        }

        protected override void HandleUpdateInfoTextCheck( SlotEvent e ) 
        {
			SlotEventSlotSpecialEvent slotEvent = e as SlotEventSlotSpecialEvent;
			// Events carrying any other special-event id are ignored and never reach the base
			// check.
			if( slotEvent.specialEventID == iSpecialEventId )
			{
				base.HandleUpdateInfoTextCheck( e );
			}
        }
    }
}
