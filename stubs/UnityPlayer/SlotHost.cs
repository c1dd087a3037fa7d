// The start (stubs/UnityPlayer): the few-line host shell an embedded slot (SGSlotGameController<T>) is handed
// as its SlotInterface.
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace UnityPlayer
{
	/// <summary>
	/// Tells the slot each frame whether it runs, takes input and is drawn, and answers its request for money
	/// with Credits (the embedded path has no bankroll of its own; 0 = no answer).
	/// </summary>
	public class SlotHost : ISGSlotGameControllerInterface
	{
		public SlotHost()
		{
			Enabled = true;
			Visible = true;
			HandleInput = true;
			Credits = 10000;
		}

		public bool Enabled { get; set; }

		public bool Visible { get; set; }

		public bool HandleInput { get; set; }

		public long Credits { get; set; }

		public bool ShouldSlotHandleInput()
		{
			return HandleInput;
		}

		/// <summary>
		/// Hands this host to the controller as its SlotInterface and starts answering the slot's money request.
		/// </summary>
		public void Attach(MonoBehaviour controller)
		{
			((ISGSlotGameController)controller).SlotInterface = this;
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, OnShowInsertMoney);
		}

		private void OnShowInsertMoney(SlotEvent e)
		{
			if (Credits > 0)
			{
				SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(Credits, 0, false, false));
			}
		}
	}
}
