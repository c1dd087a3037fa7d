// The start (stubs/UnityPlayer): the few-line host shell an embedded slot (SGSlotGameController<T>) is
// handed as its SlotInterface. The interface is found by reflection, so this compiles whatever Games holds.
using System;
using System.Reflection;
using UnityEngine;

namespace UnityPlayer
{
	/// <summary>
	/// Answers the slot's ISGSlotGameControllerInterface: Enabled, Visible and ShouldSlotHandleInput()
	/// from the fields below (all true by default).
	/// </summary>
	public class SlotHost
	{
		public bool Enabled = true;
		public bool Visible = true;
		public bool HandleInput = true;

		/// <summary>
		/// The object handed to the controller (an ISGSlotGameControllerInterface), once attached.
		/// </summary>
		public object Interface { get; private set; }

		/// <summary>
		/// Makes the interface and sets it as the controller's SlotInterface.
		/// </summary>
		public void Attach(MonoBehaviour controller)
		{
			PropertyInfo slotInterface = controller.GetType().GetProperty("SlotInterface", BindingFlags.Public | BindingFlags.Instance);
			if (slotInterface == null || !slotInterface.PropertyType.IsInterface)
			{
				throw new ArgumentException(controller.GetType().Name + " has no SlotInterface to hand a host to");
			}
			object proxy = DispatchProxy.Create(slotInterface.PropertyType, typeof(HostProxy));
			((HostProxy)proxy).Host = this;
			slotInterface.SetValue(controller, proxy, null);
			Interface = proxy;
		}

		/// <summary>
		/// Turns the interface's calls into the host's answers; members it does not know give their default.
		/// </summary>
		public class HostProxy : DispatchProxy
		{
			internal SlotHost Host;

			protected override object Invoke(MethodInfo targetMethod, object[] args)
			{
				switch (targetMethod.Name)
				{
					case "get_Enabled":
						return Host.Enabled;
					case "get_Visible":
						return Host.Visible;
					case "ShouldSlotHandleInput":
						return Host.HandleInput;
				}
				Type r = targetMethod.ReturnType;
				return r.IsValueType && r != typeof(void) ? Activator.CreateInstance(r) : null;
			}
		}
	}
}
