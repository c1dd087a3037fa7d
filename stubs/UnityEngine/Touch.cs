// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	/// <summary>
	/// One finger on the screen. The stand-in makes finger 0 from the scripted mouse button 0.
	/// </summary>
	public struct Touch
	{
		internal int m_FingerId;
		internal Vector2 m_Position;
		internal Vector2 m_PositionDelta;
		internal float m_TimeDelta;
		internal int m_TapCount;
		internal TouchPhase m_Phase;

		public int fingerId
		{
			get { return m_FingerId; }
			set { m_FingerId = value; }
		}

		public Vector2 position
		{
			get { return m_Position; }
			set { m_Position = value; }
		}

		public Vector2 deltaPosition
		{
			get { return m_PositionDelta; }
			set { m_PositionDelta = value; }
		}

		public float deltaTime
		{
			get { return m_TimeDelta; }
			set { m_TimeDelta = value; }
		}

		public int tapCount
		{
			get { return m_TapCount; }
			set { m_TapCount = value; }
		}

		public TouchPhase phase
		{
			get { return m_Phase; }
			set { m_Phase = value; }
		}
	}
}
