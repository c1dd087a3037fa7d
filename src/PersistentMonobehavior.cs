using UnityEngine;

/// <summary>
/// The object that outlives scene changes: it owns the main packet list and ticks StaticClient
/// every frame.
/// </summary>
public class PersistentMonobehavior : MonoBehaviour
{
	private static PersistentMonobehavior m_instance;

	/// <summary>
	/// Made on first use, on an object of its own that is kept across scenes.
	/// </summary>
	public static PersistentMonobehavior instance
	{
		get
		{
			if(m_instance == null)
			{
				GameObject persistentObject = new GameObject("PersistentMonobehavior");
				DontDestroyOnLoad(persistentObject);
				m_instance = persistentObject.AddComponent<PersistentMonobehavior>();
			}

			return m_instance;
		}
	}

	private PacketList m_packetList;

	public PacketList packetList
	{
		get
		{
			if(m_packetList == null)
				m_packetList = new PacketList(this);

			return m_packetList;
		}
	}

	protected void Update()
	{
		StaticClient.Update();
	}

	protected void OnDestroy()
	{
		if(m_instance == this)
			m_instance = null;
	}
}
