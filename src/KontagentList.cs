using System;
using RENNOTIA.Foundation;

/// <summary>
/// The queue of analytics events. Each call's payload is built when it is added, so it holds the
/// player's state of that moment, and is sent to the analytics address in order, apart from the
/// game's own requests.
/// </summary>
public class KontagentList
{
	private static KontagentList m_instance;

	public static KontagentList Instance
	{
		get
		{
			if(m_instance == null)
				m_instance = new KontagentList();

			return m_instance;
		}
	}

	private PacketList packetList;
	private PersistentMonobehavior packetListOwner;

	/// <summary>
	/// Events queued since the start, for the log and tests.
	/// </summary>
	public int iCallsQueued { get; private set; }

	private KontagentList()
	{
	}

	public void Add(KontagentCall call)
	{
		if(call == null)
			return;

		string sPayload;
		try
		{
			sPayload = call.GetJSONString();
		}
		catch(Exception ex)
		{
			// A feature whose data has not arrived yet must not break the game; the event is lost.
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Kontagent " + call.sEventName + " not sent: " + ex.Message);
			return;
		}

		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "Kontagent " + call.sEventName + ": " + sPayload);

		// The queue runs on the persistent object; when that was destroyed and made again, a list
		// on the old one would never send.
		if(packetList == null || packetListOwner == null)
		{
			packetListOwner = PersistentMonobehavior.instance;
			packetList = new PacketList(packetListOwner);
		}

		packetList.Add(new KontagentPacket(call.sEventName, sPayload), false);
		++iCallsQueued;
	}

	public void Clear()
	{
		if(packetList != null)
			packetList.Clear();
	}
}
