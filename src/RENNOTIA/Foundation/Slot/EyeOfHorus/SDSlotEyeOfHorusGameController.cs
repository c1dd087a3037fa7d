using UnityEngine;

namespace RENNOTIA.Foundation.Slot.EyeOfHorus {
	[
#if UNITY_EDITOR
		ExecuteInEditMode, 
#endif
		RequireComponent(typeof(EyeOfHorus))
	] public class SDSlotEyeOfHorusGameController : SGSlotGameController<EyeOfHorus> {
		[SerializeField]
		SGSlotGameSubregionRect m_freeSpinsSubregionRect;
		
		protected SGSlotGameSubregionRect FreeSpinsSubregionRect {
			get {
				return m_freeSpinsSubregionRect;
			}
		}
		
		protected SGSlotGameSubregionRect Current {
			get;
			set;
		}
		
		protected override void Awake () {
			base.Awake();
			
			OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
			OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord (.5f, .525f, 1.65f, 1.4f);

			this.Slot.mathModel = new EyeOfHorus96Percent();
			
			//Add listeners to trigger actions in this function when the corresponding message is send.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinsStarted);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
		}
		
		protected override void OnDestroy()
		{
			base.OnDestroy();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinsStarted);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
		}
		
		protected override void UpdateProjection() {
			base.UpdateProjection();
		}
		
		void OnFreeSpinsStarted (SlotEvent se) {
			SubregionRect = FreeSpinsSubregionRect.Current;
		}
		
		void OnFreeSpinsEnded (SlotEvent se) {
			SubregionRect = AspectSubregionRect.Current;
		}
	}
}
