// Part of the engine stand-in (stubs/UnityEngine): a component that can be switched on and off.
namespace UnityEngine
{
	/// <summary>
	/// A component with an enabled flag. Switching a script on or off sends OnEnable / OnDisable.
	/// </summary>
	public class Behaviour : Component
	{
		private bool m_bEnabled = true;

		public bool enabled
		{
			get { return m_bEnabled; }
			set
			{
				if (m_bEnabled != value)
				{
					m_bEnabled = value;
					EngineWorld.RefreshEnabledState(this);
				}
			}
		}

		public bool isActiveAndEnabled
		{
			get { return m_bEnabled && m_gameObject != null && m_gameObject.activeInHierarchy && !m_bDestroyed; }
		}
	}
}
